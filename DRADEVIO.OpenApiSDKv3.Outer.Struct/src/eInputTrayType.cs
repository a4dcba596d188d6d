/*
 * Input tray kind with six members, FixedTray to MultiManual, at 0 to 5, plus Unidentified -1. A
 * zero default reads FixedTray.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 用紙カセットの給紙段の種類 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eInputTrayType {
        FixedTray = 0,
        UniversalTray = 1,
        MultiPurposeTray = 2,
        Lct = 3,
        Lcc = 4,
        MultiManual = 5,
        Unidentified = -1,
    }
}
