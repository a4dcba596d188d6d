/*
 * Numbering text colour: Black 0, Red 1, Blue 2, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 文字色 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNumberingColor {
        Black = 0,
        Red = 1,
        Blue = 2,
        Unidentified = -1,
    }
}
