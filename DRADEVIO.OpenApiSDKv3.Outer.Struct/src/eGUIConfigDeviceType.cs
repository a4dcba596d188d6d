/*
 * Serializable choice of configuration target with only Type1 (0) and Type2 (1), and no sentinel
 * member.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 設定対象 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGUIConfigDeviceType {
        Type1 = 0,
        Type2 = 1,
    }
}
