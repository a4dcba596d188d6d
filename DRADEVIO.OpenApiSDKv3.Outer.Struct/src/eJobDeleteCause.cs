/*
 * Cause of a job deletion: None is 0, causes run from Fatal 1 to ImageLogErr 56 with no gaps, and
 * Unidentified is -1. Because the range has no gaps, any value from 0 to 56 maps to a member. A
 * cast such as (eJobDeleteCause)57 is still legal C# but names no member, so its ToString gives
 * "57".
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ジョブ削除要因 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobDeleteCause {
        None = 0,
        Fatal = 1,
        MemOver = 2,
        AdfOpen = 3,
        TotalCounterOff = 4,
        KeyCounterOff = 5,
        ServiceModeEntry = 6,
        MainPowerOff = 7,
        SubPowerOff = 8,
        Sleep = 9,
        AccountIDError = 10,
        AccountIDDisable = 11,
        FrontCoverOpen = 12,
        OutOfSupportFile = 13,
        AttachedFileError = 14,
        WorkRamMemoryOver = 15,
        EmulationError = 16,
        TimerOutError = 17,
        ServerConnectError = 18,
        LoginError = 19,
        FolderNameError = 20,
        ServerDiscFull = 21,
        TransferError = 22,
        DataSizeError = 23,
        ProtocolError = 24,
        HDDOverView = 25,
        AutoDelete = 26,
        MdnError = 27,
        DsnError = 28,
        Talking = 29,
        NotResponse = 30,
        NotAccept = 31,
        FaxImageInitialize = 32,
        FaxFileFormat = 33,
        DocSizeMixError = 34,
        AdfJam = 35,
        PrinterDoorOpen = 36,
        BoxEntryOver = 37,
        DocEntryOver = 38,
        PageEntryOver = 39,
        LongSizePrintMode = 40,
        NonAddress = 41,
        NoFrequency = 42,
        UnexpectedError = 43,
        /// <summary>
        /// SmimeCertValidity through SmimeErrPrint hold 44 to 49, and the Pdf-prefixed causes
        /// follow directly at 50 to 53.
        /// </summary>
        SmimeCertValidity = 44,
        SmimeVerify = 45,
        SmimeMultipart = 46,
        SmimeUnmatchedCert = 47,
        SmimeUnmatchedMailAddress = 48,
        SmimeErrPrint = 49,
        PdfBoxAdd = 50,
        PdfAnalizeError = 51,
        PdfPasswordError = 52,
        PdfModeError = 53,
        OHPColorModeError = 54,
        FromAddrErr = 55,
        ImageLogErr = 56,
        Unidentified = -1,
    }
}
