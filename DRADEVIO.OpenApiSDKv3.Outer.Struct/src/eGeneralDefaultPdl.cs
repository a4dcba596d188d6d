/*
 * Default PDL choice: Pcl 0, Ps 1, Auto 2, plus Unidentified -1. A zero default selects Pcl rather
 * than Auto.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// デフォルトPDL 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralDefaultPdl {
        Pcl = 0,
        Ps = 1,
        Auto = 2,
        Unidentified = -1,
    }
}
