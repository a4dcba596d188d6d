/*
 * Output status: Unknown 0 and Idle 1, then Waiting through Processing at 2 to 8, with
 * Unidentified -1. Processing (8) comes after PrintingEnd (7).
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// アウトプットステータス 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobOutputStatus {
        Unknown = 0,
        Idle = 1,
        Waiting = 2,
        Printing = 3,
        PrintingPause = 4,
        PrintingPauseWithError = 5,
        PrintingLastPage = 6,
        PrintingEnd = 7,
        Processing = 8,
        Unidentified = -1,
    }
}
