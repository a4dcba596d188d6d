/*
 * Fax job state: Idle 0 through RedialWait 6, contiguous, with Unidentified -1. A default field
 * reads Idle.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// FAXジョブステータス 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobFaxJobStatus {
        Idle = 0,
        Receiving = 1,
        Xmt = 2,
        XmtWaiting = 3,
        Dialing = 4,
        TimerWait = 5,
        RedialWait = 6,
        Unidentified = -1,
    }
}
