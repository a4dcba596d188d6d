/*
 * Server mode: Nds 0 or Both 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// サーバモード 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNWPServerMode {
        Nds = 0,
        Both = 1,
        Unidentified = -1,
    }
}
