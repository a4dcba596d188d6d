/*
 * Forwarding condition: None 0, Always 1, Interrupt 2. A default-initialised field holds None, not
 * Unidentified (-1).
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 送信条件 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eForwardingCondition {
        None = 0,
        Always = 1,
        Interrupt = 2,
        Unidentified = -1,
    }
}
