/*
 * Paper replacement setting: Off 0 and On 1, then the two conversion directions InchToMetric 2 and
 * MetricToInch 3. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 紙代替詳細設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralReplacePaper {
        Off = 0,
        On = 1,
        InchToMetric = 2,
        MetricToInch = 3,
        Unidentified = -1,
    }
}
