/*
 * Serializable paper levels from Empty (0) to Unknown (3); None is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eComPaperCurrentLevel {
        Empty = 0,
        NearEmpty = 1,
        Ready = 2,
        Unknown = 3,
        None = -1,
    }
}
