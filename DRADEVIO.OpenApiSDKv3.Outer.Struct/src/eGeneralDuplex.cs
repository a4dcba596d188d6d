/*
 * Duplex setting with Simplex at 0 and Duplex at 1, and Unidentified at -1 as the sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 両面印刷設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralDuplex {
        Simplex = 0,
        Duplex = 1,
        Unidentified = -1,
    }
}
