/*
 * Key device kind: KeyCounter 0 to PageAccess 5, plus Unidentified -1. Each member sits one below
 * the like-placed eKeyMode member (PageAccess is 5 here and 6 there), since eKeyMode adds None at
 * 0.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// キーデバイス種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eKeyDeviceType {
        KeyCounter = 0,
        ExternalManagementDevice = 1,
        Vendor = 2,
        ExternalManagementDeviceKM = 3,
        VendorKM = 4,
        PageAccess = 5,
        Unidentified = -1,
    }
}
