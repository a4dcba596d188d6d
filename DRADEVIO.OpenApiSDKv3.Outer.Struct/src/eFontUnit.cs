/*
 * Serializable font-unit choice: Point is 0 and Pitch is 1, with Unidentified at -1 outside that
 * range.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// フォント設定単位 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eFontUnit {
        Point = 0,
        Pitch = 1,
        Unidentified = -1,
    }
}
