/*
 * Serializable enum whose only named value, GETNUMBER, is also its default.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComObtainType {
        GETNUMBER = 0,
    }
}
