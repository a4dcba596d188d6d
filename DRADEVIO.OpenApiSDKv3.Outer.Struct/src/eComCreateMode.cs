/*
 * Serializable enum with no named members; its default value is 0.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComCreateMode {
    }
}
