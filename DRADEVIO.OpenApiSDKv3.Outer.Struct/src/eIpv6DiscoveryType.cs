/*
 * IPv6 discovery scope with four members at 0 to 3 and no sentinel, so any default field reads
 * LinkLocalMultiCast.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// IPv6アドレス発見タイプ 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIpv6DiscoveryType {
        LinkLocalMultiCast = 0,
        SiteLocalMultiCast = 1,
        SubnetScope = 2,
        AdminScope = 3,
    }
}
