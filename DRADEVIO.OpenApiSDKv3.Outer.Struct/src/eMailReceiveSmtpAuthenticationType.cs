/*
 * SMTP receive authentication: Off 0 or SmtpAuthentication 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 認証種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMailReceiveSmtpAuthenticationType {
        Off = 0,
        SmtpAuthentication = 1,
        Unidentified = -1,
    }
}
