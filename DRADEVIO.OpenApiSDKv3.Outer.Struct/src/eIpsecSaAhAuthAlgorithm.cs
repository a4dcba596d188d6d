/*
 * IPsec AH authentication algorithm: Off 0, Md5 1, Sha1 2, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 認証アルゴリズム 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIpsecSaAhAuthAlgorithm {
        Off = 0,
        Md5 = 1,
        Sha1 = 2,
        Unidentified = -1,
    }
}
