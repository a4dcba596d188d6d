/*
 * Input unit: Metric 0, Inch 1, InchFraction 2, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 入力単位 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  ePanelUnit {
        Metric = 0,
        Inch = 1,
        InchFraction = 2,
        Unidentified = -1,
    }
}
