/*
 * TTI display position: Inside 0, Outside 1, Off 2. Off is the last real value, not zero, and
 * Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// TTIの表示位置 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eInformationTti {
        Inside = 0,
        Outside = 1,
        Off = 2,
        Unidentified = -1,
    }
}
