/*
 * Display mode: Normal 0, NormalSpacePad 1, Asterisk 2, HideSpacePad 3, and Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 表示モード 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNumericInfoShowType {
        Normal = 0,
        NormalSpacePad = 1,
        Asterisk = 2,
        HideSpacePad = 3,
        Unidentified = -1,
    }
}
