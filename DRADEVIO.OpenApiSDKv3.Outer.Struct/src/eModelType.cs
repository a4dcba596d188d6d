/*
 * Model type: Monochrome 0 or Color 1, with no sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 機種 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eModelType {
        Monochrome = 0,
        Color = 1,
    }
}
