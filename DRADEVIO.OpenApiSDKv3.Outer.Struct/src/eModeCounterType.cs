/*
 * Mode counter kind, numbered 0 to 34 without gaps, plus Unidentified at -1. The folding, staple
 * and punch counters take 0 to 6. The BoxIn counters follow at 7 to 16 and the BoxOut counters at
 * 17 to 34. Each of these names joins a source (Copy, Print, Scan, FaxRead, FaxReceive) with an
 * action, so BoxOutScanSendMail is 26.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// モードカウンター種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eModeCounterType {
        CenterInnerFolding = 0,
        CenterOuterFolding = 1,
        LetterInFolding = 2,
        Zfolding = 3,
        Staple1 = 4,
        Staple2 = 5,
        Punch = 6,
        BoxInCopyCheckPrint = 7,
        BoxInCopyBoxStored = 8,
        BoxInPrintCheckPrint = 9,
        BoxInPrintBoxStored = 10,
        BoxInPrintSecure = 11,
        BoxInScanBoxStored = 12,
        BoxInFaxReadBoxStored = 13,
        BoxInFaxReceiveBoxStoredFCode = 14,
        BoxInFaxReceiveBoxStoredTsi = 15,
        BoxInFaxReceiveBoxStoredOther = 16,
        /// <summary>
        /// The BoxOut entries go by source in the order Copy, Print, Scan, FaxRead, FaxReceive.
        /// Copy, Print and Scan each take the four actions Print, SendMail, SendFtp and SendSmb,
        /// while the two fax sources take three actions each.
        /// </summary>
        BoxOutCopyPrint = 17,
        BoxOutCopySendMail = 18,
        BoxOutCopySendFtp = 19,
        BoxOutCopySendSmb = 20,
        BoxOutPrintPrint = 21,
        BoxOutPrintSendMail = 22,
        BoxOutPrintSendFtp = 23,
        BoxOutPrintSendSmb = 24,
        BoxOutScanPrint = 25,
        BoxOutScanSendMail = 26,
        BoxOutScanSendFtp = 27,
        BoxOutScanSendSmb = 28,
        BoxOutFaxReadPrint = 29,
        BoxOutFaxReadSendFax = 30,
        BoxOutFaxReadSendMailFax = 31,
        BoxOutFaxReceivePrint = 32,
        BoxOutFaxReceiveSendFax = 33,
        BoxOutFaxReceiveSendMailFax = 34,
        Unidentified = -1,
    }
}
