/*
 * IP address setting method: Direct 0 or Auto 1, with Unidentified -1. A default value means
 * Direct.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// IPアドレス設定方法 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIpDefinitionMethod {
        Direct = 0,
        Auto = 1,
        Unidentified = -1,
    }
}
