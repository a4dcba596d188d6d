/*
 * Hide condition where True is 0 and False is 1, the reverse of a bool's integer form:
 * Convert.ToInt32(true) is 1, which casts to False. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 非表示条件 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eNumericInfoInvalidCondition {
        True = 0,
        False = 1,
        Unidentified = -1,
    }
}
