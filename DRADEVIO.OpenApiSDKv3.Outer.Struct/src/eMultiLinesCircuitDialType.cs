/*
 * Dial speed: Pps20 0, Pb 1, Pps10 2, so the values do not follow the number in the name.
 * Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ダイヤル速度 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMultiLinesCircuitDialType {
        Pps20 = 0,
        Pb = 1,
        Pps10 = 2,
        Unidentified = -1,
    }
}
