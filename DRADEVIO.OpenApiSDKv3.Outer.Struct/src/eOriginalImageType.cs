/*
 * Original image type with nine members, Text 0 to GenerationCopy 8, and Unidentified -1. A zero
 * default selects Text.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 画質調整種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eOriginalImageType {
        Text = 0,
        TextPhoto = 1,
        Photo = 2,
        LowContrastOriginal = 3,
        TextPrintedPhoto = 4,
        PrintedPhoto = 5,
        LinePhoto = 6,
        Map = 7,
        GenerationCopy = 8,
        Unidentified = -1,
    }
}
