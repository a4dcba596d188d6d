/*
 * Spool setting where Enable is 0 and Disable is 1, so a default value means Enable. Unidentified
 * is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// スプール設定可否 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralSpoolMode {
        Enable = 0,
        Disable = 1,
        Unidentified = -1,
    }
}
