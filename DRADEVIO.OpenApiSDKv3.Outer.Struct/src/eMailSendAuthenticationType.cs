/*
 * SMTP send authentication: Off 0, PopBeforeSmtp 1, Both 2, SmtpAuthentication 3. Both comes
 * before SmtpAuthentication in value, and Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// SMTP認証 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMailSendAuthenticationType {
        Off = 0,
        PopBeforeSmtp = 1,
        Both = 2,
        SmtpAuthentication = 3,
        Unidentified = -1,
    }
}
