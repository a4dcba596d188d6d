/*
 * Intermediate events of a fax job, numbered 0 to 17 with no gaps, with Unidentified at -1. A zero
 * default reads CalledStart.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// FAXジョブ中間情報 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobFaxStatus {
        CalledStart = 0,
        CallingStart = 1,
        Dialing = 2,
        Connected = 3,
        RemoteID = 4,
        TxStart = 5,
        Xmting = 6,
        PollTxStart = 7,
        PageInfo = 8,
        RxStart = 9,
        Receiving = 10,
        PollRxStart = 11,
        /// <summary>
        /// TxPageEnd (12) and RxPageEnd (13) come after both the transmit entries (5 to 8) and the
        /// receive entries (9 to 11), not beside them, so the value order is not grouped by
        /// direction.
        /// </summary>
        TxPageEnd = 12,
        RxPageEnd = 13,
        TurnAround = 14,
        CallingCancel = 15,
        CommEnd = 16,
        NumOfJournalRecords = 17,
        Unidentified = -1,
    }
}
