/*
 * HDD overwrite mode: Mode1 is 0 and Mode2 is 1, each one below its number, with Unidentified at
 * -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// HDD上書きモード 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eHddOverwriteMode {
        Mode1 = 0,
        Mode2 = 1,
        Unidentified = -1,
    }
}
