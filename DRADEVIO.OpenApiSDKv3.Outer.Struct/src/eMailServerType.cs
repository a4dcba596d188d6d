/*
 * Mail server type: Pop3 0 or Imap4 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// サーバ種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMailServerType {
        Pop3 = 0,
        Imap4 = 1,
        Unidentified = -1,
    }
}
