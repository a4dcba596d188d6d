/*
 * Horizontal print position for tray feeding: left 0, middle 1, right 2, with -1 as Unidentified.
 * The zero default is the left position.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 給紙段給紙印刷時中央・左位置決め設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralPrintPositionWide {
        LeftPosition = 0,
        MiddlePosition = 1,
        RightPosition = 2,
        Unidentified = -1,
    }
}
