/*
 * Line identifier: Both 0, None 1, Line1 2, Line2 3. Unlike eForwardingLineType, LineN here is N
 * plus one, and the zero default is Both.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 識別情報 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobLine {
        Both = 0,
        None = 1,
        Line1 = 2,
        Line2 = 3,
        Unidentified = -1,
    }
}
