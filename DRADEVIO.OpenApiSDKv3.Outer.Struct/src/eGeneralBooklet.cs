/*
 * Booklet setting where On is 0 and Off is 1, so a default value means On. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 小冊子 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralBooklet {
        On = 0,
        Off = 1,
        Unidentified = -1,
    }
}
