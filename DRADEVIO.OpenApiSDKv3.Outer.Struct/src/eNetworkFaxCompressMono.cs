/*
 * Monochrome compression method: Mh 0, Mr 1, Mmr 2, with no sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// モノクロ圧縮方式 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNetworkFaxCompressMono {
        Mh = 0,
        Mr = 1,
        Mmr = 2,
    }
}
