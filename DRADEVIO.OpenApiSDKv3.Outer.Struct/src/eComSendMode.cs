/*
 * Serializable send modes; the default value 0 is Email.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComSendMode {
        Email = 0,
        Fax = 1,
    }
}
