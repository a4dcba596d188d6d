/*
 * Standard maximum resolution: SuperFine 0 or UltraSuperFine 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 標準最大解像度設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMaxResolutionSetting {
        SuperFine = 0,
        UltraSuperFine = 1,
        Unidentified = -1,
    }
}
