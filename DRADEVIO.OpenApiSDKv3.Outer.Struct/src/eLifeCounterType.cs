/*
 * Life counter item, numbered 0 to 20 with no gaps, with Unidentified at -1. The tray rollers
 * RollerTray1 to RollerTray4 take 0 to 3, so RollerTrayN is N minus one. The per-colour imaging
 * units take 6 to 9.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ライフカウンター項目種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eLifeCounterType {
        RollerTray1 = 0,
        RollerTray2 = 1,
        RollerTray3 = 2,
        RollerTray4 = 3,
        LctParts1 = 4,
        LctParts2 = 5,
        ImagingUnitCyan = 6,
        ImagingUnitMagenta = 7,
        ImagingUnitYellow = 8,
        ImagingUnitBlack = 9,
        Finisher = 10,
        FuserUnit = 11,
        CleanerFilter = 12,
        TransferRoller = 13,
        TransferBelt = 14,
        AdfFeed = 15,
        AdfReverse = 16,
        Staple = 17,
        Punch = 18,
        Folding = 19,
        /// <summary>
        /// RollerTrayManual is at 20, apart from the other tray rollers at 0 to 3.
        /// </summary>
        RollerTrayManual = 20,
        Unidentified = -1,
    }
}
