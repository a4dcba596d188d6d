/*
 * Print output tray with the same member names and values as eOutputTrayCopy, but as a separate
 * type.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
	[System.SerializableAttribute()]
	public enum  eOutputTrayPrint {
		
		Tray1,
		
		ElevateTray,
		
		Tray3,
		
		Tray1st_CBFN,

		Tray2nd_CBFN,

		Tray3rd_CBFN,

		Unidentified = -1,
	}
}
