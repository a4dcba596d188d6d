/*
 * Login type with implicit values: Auth 0, Track 1, All 2, NotSpecify 3.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eLoginType {
        Auth,
        
        Track,
        
        All,
        
        NotSpecify,
    }
}
