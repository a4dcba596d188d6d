namespace TeldaDor.Common
{
    /// <summary>フォントモード</summary>
    public enum SelectFontMode{
        /// <summary>
        /// All takes position zero, so every other member sits one higher than in eFdGetFontType
        /// and SelectSaveMode.
        /// </summary>
        All,        // フォントを全て表示
        PCLFont,    // PCLフォント
        PCLForm,    // PCLフォーム
        PSFont,     // PSフォント
        PSForm,     // PSフォーム
        OOXMLFont,  //OOXMLフォーム
    }
}
