/*
 * Background removal level on a five-step scale: Back2 0, Back1 1, Standard 2 in the middle,
 * Color1 3, Color2 4. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 地肌除去レベルの詳細設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eImageAcsLevel {
        Back2 = 0,
        Back1 = 1,
        Standard = 2,
        Color1 = 3,
        Color2 = 4,
        Unidentified = -1,
    }
}
