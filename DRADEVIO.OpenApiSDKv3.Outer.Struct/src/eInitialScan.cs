/*
 * Scan DB reset source: Current 0 or FactoryDefault 1, with Unidentified -1. A default field means
 * Current.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// DBリセット(スキャン)集合型 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eInitialScan {
        Current = 0,
        FactoryDefault = 1,
        Unidentified = -1,
    }
}
