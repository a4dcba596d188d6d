/*
 * Serializable on/off state; every alias shares the value of Off, On or Unknown, so aliases
 * compare equal.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComOnOffEnabled {
        Off = 0,
        On = 1,
        Unknown = -1,
        OffEnable = Off,
        OnEnable = On,
        None = Unknown,
        DISABLE = Off,
        ENABLE = On,
    }
}
