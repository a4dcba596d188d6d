/*
 * Serializable error codes; the default value 0 matches none, as Err_OK is 1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComErrorCode {
        Err_OK = 1,
        Err_SDKInner = 8,
        Err_PARA_ERROR = 9,
    }
}
