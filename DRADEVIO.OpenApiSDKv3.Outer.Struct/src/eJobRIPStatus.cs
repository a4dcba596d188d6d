/*
 * RIP state: Idle 0 through ChangeEmu 5, contiguous, with Unidentified -1. A default field reads
 * Idle.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// RIPステータス 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobRIPStatus {
        Idle = 0,
        Wait = 1,
        Exec = 2,
        Stop = 3,
        EjectWait = 4,
        ChangeEmu = 5,
        Unidentified = -1,
    }
}
