/*
 * Server type: POP3 0 or IMAP4 1, with Unidentified -1 outside that pair.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// POPサーバ種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIFaxPopServerType {
        POP3 = 0,
        IMAP4 = 1,
        Unidentified = -1,
    }
}
