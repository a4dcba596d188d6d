/*
 * Connection type: Off 0, SslOnly 1, SslBoth 2, and Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 接続種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMailReceiveSmtpSslType {
        Off = 0,
        SslOnly = 1,
        SslBoth = 2,
        Unidentified = -1,
    }
}
