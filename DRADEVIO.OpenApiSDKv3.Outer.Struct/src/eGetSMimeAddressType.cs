/*
 * Address type: Abbr 0 or ProgramKey 1. Here Unidentified is 2, the next value after ProgramKey,
 * rather than -1 as in the sibling enums.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGetSMimeAddressType {
        Abbr = 0,
        ProgramKey = 1,
        Unidentified = 2,
    }
}
