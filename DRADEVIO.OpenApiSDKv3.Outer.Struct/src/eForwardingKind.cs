/*
 * Forwarding destination kind: Abbr 0, Group 1, Direct 2, with Unidentified at -1 outside the real
 * range.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 転送先種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eForwardingKind {
        Abbr = 0,
        Group = 1,
        Direct = 2,
        Unidentified = -1,
    }
}
