/*
 * Fold and binding finish setting: Off is 0, then Z_Fold1, Saddle, CenterFold, CenterFoldOut,
 * LetterFold and LetterFoldOut take 1 to 6. Each Out variant directly follows its base fold.
 * Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 製本折り設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralStapleFoldTrimming {
        Off = 0,
        Z_Fold1 = 1,
        Saddle = 2,
        CenterFold = 3,
        CenterFoldOut = 4,
        LetterFold = 5,
        LetterFoldOut = 6,
        Unidentified = -1,
    }
}
