/*
 * Chooses which detailed level family applies, AeLevel 0 or AcsLevel 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 地肌除去レベル詳細分類区分 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eImageAdjestLevelType {
        AeLevel = 0,
        AcsLevel = 1,
        Unidentified = -1,
    }
}
