/*
 * HDD connection state: Connecting 0, NonFormat 1, Formatted 2, Full 3, Sleep 4, and Unidentified
 * -1. A default field reads Connecting.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// HDD接続状態 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eHddStatus {
        Connecting = 0,
        NonFormat = 1,
        Formatted = 2,
        Full = 3,
        Sleep = 4,
        Unidentified = -1,
    }
}
