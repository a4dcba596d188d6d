/*
 * Paper media colour: NotSpecified 0, then White to Other at 1 to 7, with Unidentified -1.
 * NotSpecified is the zero default and is distinct from Unidentified.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 用紙カセット情報 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  ePaperMediaColor {
        NotSpecified = 0,
        White = 1,
        Transparency = 2,
        Yellow = 3,
        Pink = 4,
        Blue = 5,
        Green = 6,
        Other = 7,
        Unidentified = -1,
    }
}
