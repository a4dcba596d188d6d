/*
 * HDD overwrite erase mode: Mode1 to Mode8 take the values 0 to 7, so ModeN is N minus one (Mode5
 * is 4). Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// HDD上書き消去( HDDフォルダを消去する場合に使用する） 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eHddOverwriteErace {
        Mode1 = 0,
        Mode2 = 1,
        Mode3 = 2,
        Mode4 = 3,
        Mode5 = 4,
        Mode6 = 5,
        Mode7 = 6,
        Mode8 = 7,
        Unidentified = -1,
    }
}
