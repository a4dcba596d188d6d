/*
 * Print orientation: Portrait 0, Landscape 1, Unidentified -1. A default field reads Portrait.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 印刷方向 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralOrientation {
        Portrait = 0,
        Landscape = 1,
        Unidentified = -1,
    }
}
