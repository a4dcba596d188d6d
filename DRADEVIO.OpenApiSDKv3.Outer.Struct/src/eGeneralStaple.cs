/*
 * Staple setting: Off 0, OnePoint 1, TwoPoint 2, Center 3, with Unidentified at -1 as the
 * sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ステープル設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralStaple {
        Off = 0,
        OnePoint = 1,
        TwoPoint = 2,
        Center = 3,
        Unidentified = -1,
    }
}
