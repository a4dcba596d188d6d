/*
 * IPsec security protocol: Off 0, Ah 1, Esp 2, and the combined Esp_Ah at 3. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// セキュリティプロトコル 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIpsecSaSecurityProtocol {
        Off = 0,
        Ah = 1,
        Esp = 2,
        Esp_Ah = 3,
        Unidentified = -1,
    }
}
