/*
 * Detailed job status, numbered 0 to 47 without gaps, plus Unidentified at -1. Most members carry
 * a Caution or Error prefix, but the two kinds interleave by value. For example, ErrorStapleEmpty
 * is 14, CautionStapleOver is 15 and ErrorKeyCounterUnset is 26, so the kind cannot be told from a
 * numeric range and has to be read member by member. A zero default reads CautionDocReturnNum1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 詳細ステータス 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobStatusDetail {
        CautionDocReturnNum1 = 0,
        CautionApsNoPaper = 1,
        CautionPaperEmpty = 2,
        CautionOhpPaperEmpty = 3,
        ErrorPaperEmpty = 4,
        ErrorDupPaperError = 5,
        ErrorDocSizeDetectErrorAms = 6,
        ErrorDocSizeDetectErrorAps = 7,
        ErrorDocSizeDetectErrorOthers = 8,
        ErrorDocSizeDetectErrorScan = 9,
        ErrorPrintPaperError = 10,
        ErrorAmsMagError = 11,
        ErrorAmsDirectionError = 12,
        ErrorDocReturnNum2 = 13,
        ErrorStapleEmpty = 14,
        CautionStapleOver = 15,
        CautionStapleWidthMix_S = 16,
        CautionStapleWidthMix = 17,
        CautionStaplePaperSizeError = 18,
        CautionStaplePaperKindError = 19,
        CautionSaddlePaperSizeError = 20,
        CautionSaddlePaperKindError = 21,
        CautionPunchPaperSizeError = 22,
        CautionPunchPaperKindError = 23,
        CautionStapleDirectionError = 24,
        CautionPunchDirectionError = 25,
        ErrorKeyCounterUnset = 26,
        ErrorMagCardUnset = 27,
        ErrorOutOfMoney2 = 28,
        ErrorFullColorTrackTotalLimit = 29,
        ErrorBlackTrackTotalLimit = 30,
        ErrorTrackTotalLimit = 31,
        ErrorFullColorUserTotalLimit = 32,
        ErrorBlackUserTotalLimit = 33,
        ErrorUserTotalLimit = 34,
        ErrorPunchScrapsFullUser = 35,
        ErrorPunchScrapsFullService = 36,
        ErrorBinOver = 37,
        ErrorLusterCopyPaperError = 38,
        ErrorEnvelopePaperError = 39,
        ErrorApsNoPaperSize = 40,
        ErrorMultiPageEnlargeMagErrorImage = 41,
        ErrorMultiPageEnlargeMagErrorPaper = 42,
        ErrorEjectPaperInSingleMan = 43,
        ErrorSetAdfDocReq = 44,
        ErrorBoxOver = 45,
        ErrorBoxDocumentOver = 46,
        /// <summary>
        /// OtherError, at 47, is the last real value and carries neither the Caution nor the Error
        /// prefix.
        /// </summary>
        OtherError = 47,
        Unidentified = -1,
    }
}
