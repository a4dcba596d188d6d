/*
 * Network fax type: SipFax 0, IPAddressFax 1, None 2. None is last, so a default value is SipFax.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNetworkFaxType {
        SipFax = 0,
        IPAddressFax = 1,
        None = 2,
    }
}
