/*
 * Page output setting: PerPage 0 or AllPage 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ページ付け排出設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eOutputPageMode {
        PerPage = 0,
        AllPage = 1,
        Unidentified = -1,
    }
}
