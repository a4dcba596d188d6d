/*
 * Fault code, fault text and detail, filled by CMessageUtility.GetFault.
 */
namespace DRADEVIO.OpenApiSDKv3.Inner.Data
{
    public class CFault
    {
        public string faultcode;
        public string faultstring;
        public CDetail detail = new CDetail();
    }
}
