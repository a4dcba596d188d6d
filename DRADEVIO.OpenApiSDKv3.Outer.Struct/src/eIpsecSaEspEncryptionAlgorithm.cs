/*
 * IPsec ESP encryption algorithm: Off is 0, then Des_Cbc, Item3Des_Cbc, Aes_Cbc and Aes_Ctr take 1
 * to 4, and Esp_Null is 5. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 暗号化アルゴリズム 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIpsecSaEspEncryptionAlgorithm {
        Off = 0,
        Des_Cbc = 1,
        Item3Des_Cbc = 2,
        Aes_Cbc = 3,
        Aes_Ctr = 4,
        Esp_Null = 5,
        Unidentified = -1,
    }
}
