/*
 * Jam counter kind: Manual 0, then Tray1 to Tray4 at 1 to 4, so TrayN equals N. Lct is 5, and
 * PaperFeedTrans through Adu take 6 to 13. Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 紙詰まりカウンター種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJamCounterType {
        Manual = 0,
        Tray1 = 1,
        Tray2 = 2,
        Tray3 = 3,
        Tray4 = 4,
        Lct = 5,
        PaperFeedTrans = 6,
        Transfer = 7,
        Exit = 8,
        Fuser = 9,
        DuplexUnit = 10,
        OutputOption = 11,
        Adf = 12,
        Adu = 13,
        Unidentified = -1,
    }
}
