/*
 * Binding side: top 0, left 1, right 2, with Unidentified at -1 for any other value.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// とじしろ設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralBinding {
        TopSideBinding = 0,
        LeftSideBinding = 1,
        RightSideBinding = 2,
        Unidentified = -1,
    }
}
