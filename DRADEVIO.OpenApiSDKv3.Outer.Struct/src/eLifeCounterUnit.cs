/*
 * Life counter unit: Sheets 0, second 1, Times 2, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ライフカウンター単位 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eLifeCounterUnit {
        Sheets = 0,
        second = 1,
        Times = 2,
        Unidentified = -1,
    }
}
