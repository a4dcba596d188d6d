/*
 * Line identifier for two-line use: None 0, Line1 1, Line2 2, so each line name matches its value.
 * Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 2系統使用時表示用識別情報 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eForwardingLineType {
        None = 0,
        Line1 = 1,
        Line2 = 2,
        Unidentified = -1,
    }
}
