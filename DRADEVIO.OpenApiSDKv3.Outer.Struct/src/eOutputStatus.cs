/*
 * Output status with implicit values Empty 0, Ready 1, PaperExist 2, Full 3, and an explicit
 * Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eOutputStatus {
        Empty,
        
        Ready,
        
        PaperExist,
        
        Full,

		Unidentified = -1,
	}
}
