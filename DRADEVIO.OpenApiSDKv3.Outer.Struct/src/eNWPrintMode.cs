/*
 * Print mode with implicit values PServer 0 and NPrinter 1, an explicit Unidentified -1, and no
 * Serializable attribute.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
	public enum  eNWPrintMode {
		
		PServer,
		
		NPrinter,

		Unidentified = -1,
	}
}
