/*
 * Job trace flow: DriverJob 0 or ActiveJob 1, with no sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ジョブ追跡対象フロー 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobTraceType {
        DriverJob = 0,
        ActiveJob = 1,
    }
}
