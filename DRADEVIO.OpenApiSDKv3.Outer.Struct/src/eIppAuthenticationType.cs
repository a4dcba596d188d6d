/*
 * IPP authentication type: RequestUserName 0, Basic 1, Digest 2, and Unidentified -1. A zero
 * default selects RequestUserName.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// IPP認証種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIppAuthenticationType {
        RequestUserName = 0,
        Basic = 1,
        Digest = 2,
        Unidentified = -1,
    }
}
