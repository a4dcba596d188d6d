/*
 * GUI control type with NoShow at 0 and Grayout at 1, so a default value means NoShow.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// GUI制御タイプ 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGUICtrlType {
        NoShow = 0,
        Grayout = 1,
    }
}
