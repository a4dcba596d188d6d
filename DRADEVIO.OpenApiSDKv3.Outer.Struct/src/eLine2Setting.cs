namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 2系統使い方設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eLine2Setting {
        /// <summary>
        /// A new field defaults to 0, which is TxRx, meaning both send and receive.
        /// </summary>
        TxRx = 0,
        ReceiveOnly = 1,
        SendOnly = 2,
        Unidentified = -1,
    }
}
