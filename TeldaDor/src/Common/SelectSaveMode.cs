/*
 * Picks which list is fetched: PCLFont through OOXMLFont are 0–4, and Log is 5.
 */
namespace TeldaDor.Common
{
    /// <summary>取得を行うリストの種類</summary>
    public enum SelectSaveMode
    {
        PCLFont = 0,
        PCLForm,     
        PSFont,       
        PSForm,      
        OOXMLFont,
        Log,
    }
}
