/*
 * Forced job-end cause with None at 0, ApplicationCancel 1 and TimeOut 2, and Unidentified at -1
 * as the sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ジョブ強制終了要因 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eForceEndJobCause {
        None = 0,
        ApplicationCancel = 1,
        TimeOut = 2,
        Unidentified = -1,
    }
}
