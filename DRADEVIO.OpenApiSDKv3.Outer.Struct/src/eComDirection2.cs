/*
 * Serializable directions 0 to 2, plus None as -1 outside that range.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComDirection2 {
        Lef = 0,
        Sef = 1,
        Unknown = 2,
        None = -1,
    }
}
