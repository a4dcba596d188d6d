/*
 * Collate setting: On 0, Off 1, GroupByOutputTray 2. The zero default is On, and Unidentified is
 * -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// Collate的設定
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralCollate {
        On = 0,
        Off = 1,
        GroupByOutputTray = 2,
        Unidentified = -1,
    }
}
