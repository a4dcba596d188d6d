/*
 * Key mode: None 0 through PageAccess 6, with Unidentified -1. A default field reads None.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// キーモード 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eKeyMode {
        None = 0,
        KeyCounter = 1,
        AdminMachine = 2,
        Vendor = 3,
        AdminMachineKM = 4,
        VendorKM = 5,
        PageAccess = 6,
        Unidentified = -1,
    }
}
