/*
 * Notation: NoPad 0 or SpacePad 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 表記方法 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNumericInfoOutputType {
        NoPad = 0,
        SpacePad = 1,
        Unidentified = -1,
    }
}
