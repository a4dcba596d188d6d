/*
 * Source kind for GUI control data, numbered 0 to 2 with no Unidentified member, so a default
 * value is ConnectedDevice.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// GUI制御データソースの種類 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGUICtrlDataSourceType {
        ConnectedDevice = 0,
        DeviceIPAddress = 1,
        ConstraintFolderPath = 2,
    }
}
