/*
 * Job type: Unknown 0, then Copy to Send at 1 to 6, and Unidentified -1. Unknown at 0 is a real
 * member, distinct from Unidentified.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ジョブ情報ジョブ種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobInfoJobType {
        Unknown = 0,
        Copy = 1,
        Scan = 2,
        FaxSend = 3,
        FaxReceive = 4,
        Box = 5,
        Send = 6,
        Unidentified = -1,
    }
}
