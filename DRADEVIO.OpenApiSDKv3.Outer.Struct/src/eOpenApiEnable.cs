/*
 * OpenAPI enable setting: Off 0, OnWithPassword 1, OnWithoutPassword 2. A zero default means Off,
 * and Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// OpnenAPI機能設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eOpenApiEnable {
        Off = 0,
        OnWithPassword = 1,
        OnWithoutPassword = 2,
        Unidentified = -1,
    }
}
