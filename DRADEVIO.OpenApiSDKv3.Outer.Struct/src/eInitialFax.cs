/*
 * Fax DB reset source: Current 0 or FactoryDefault 1, with Unidentified -1. A default field means
 * Current.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// DBリセット(FAX)集合型 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eInitialFax {
        Current = 0,
        FactoryDefault = 1,
        Unidentified = -1,
    }
}
