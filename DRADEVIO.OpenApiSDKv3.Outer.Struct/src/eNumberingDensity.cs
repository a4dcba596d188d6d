/*
 * Text density: Light 0, Normal 1, LittleDeep 2, Deep 3, with Unidentified -1 as the sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 文字濃度 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNumberingDensity {
        Light = 0,
        Normal = 1,
        LittleDeep = 2,
        Deep = 3,
        Unidentified = -1,
    }
}
