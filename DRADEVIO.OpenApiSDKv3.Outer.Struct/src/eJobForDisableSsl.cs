/*
 * Action when SSL is unavailable: Continue 0 or DeleteJob 1, with Unidentified -1. A default value
 * means Continue.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// SSL接続不可時の対応 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobForDisableSsl {
        Continue = 0,
        DeleteJob = 1,
        Unidentified = -1,
    }
}
