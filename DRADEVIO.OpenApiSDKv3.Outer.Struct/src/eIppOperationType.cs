/*
 * IPP operation kind with six members, PrintJob to GetPrinterAttributes, numbered 0 to 5. These
 * are ordinals local to this enum, and Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// Operation種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIppOperationType {
        PrintJob = 0,
        ValidateJob = 1,
        CancelJob = 2,
        GetJobAttributes = 3,
        GetJobs = 4,
        GetPrinterAttributes = 5,
        Unidentified = -1,
    }
}
