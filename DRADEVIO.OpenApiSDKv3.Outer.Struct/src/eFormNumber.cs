/*
 * Serializable two-state mode where Variable is 0 and Fix is 1, with Unidentified at -1 as the
 * sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// FAX転送総合按分の設定表示モード 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eFormNumber {
        Variable = 0,
        Fix = 1,
        Unidentified = -1,
    }
}
