/*
 * Character set choice whose member names are the standard charset labels with hyphens written as
 * underscores (us_ascii for us-ascii). Values run from 0 to 3, and Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 文字コードセット 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIfaxCharSet {
        us_ascii = 0,
        iso_2022_jp = 1,
        iso_8859_1 = 2,
        iso_8859_2 = 3,
        Unidentified = -1,
    }
}
