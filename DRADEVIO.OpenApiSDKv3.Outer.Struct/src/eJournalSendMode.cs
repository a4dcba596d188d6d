/*
 * Journal send method: Email 0, Ftp 1, Smb 2, Box 3, and Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ジャーナル転送方式 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJournalSendMode {
        Email = 0,
        Ftp = 1,
        Smb = 2,
        Box = 3,
        Unidentified = -1,
    }
}
