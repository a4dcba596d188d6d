/*
 * Input status: Unknown 0 and Idle 1, then the scanning states at 2 to 6 and the receiving states
 * at 7 and 8, with Unidentified -1. ScanningPauseWithDivide (6) sits after ScanningDone (5), so
 * ScanningDone is not the highest scanning value.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// インプットステータス 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobInputStatus {
        Unknown = 0,
        Idle = 1,
        Scanning = 2,
        ScanningPause = 3,
        ScanningPauseWithError = 4,
        ScanningDone = 5,
        ScanningPauseWithDivide = 6,
        Receiving = 7,
        ReceivingDone = 8,
        Unidentified = -1,
    }
}
