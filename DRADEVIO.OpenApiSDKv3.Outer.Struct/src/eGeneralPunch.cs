/*
 * Punch setting: Off 0, then TwoHoles 1, ThreeHoles 2, FourHoles 3, so each hole count is the
 * value plus one. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// パンチ設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralPunch {
        Off = 0,
        TwoHoles = 1,
        ThreeHoles = 2,
        FourHoles = 3,
        Unidentified = -1,
    }
}
