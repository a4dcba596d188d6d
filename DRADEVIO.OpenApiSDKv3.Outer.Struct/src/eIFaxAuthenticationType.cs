/*
 * Authentication type with OFF at 0 and PopBeforeSmtp at 1. Unidentified is -1, and a default
 * value means OFF.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 受信みなし認証 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIFaxAuthenticationType {
        OFF = 0,
        PopBeforeSmtp = 1,
        Unidentified = -1,
    }
}
