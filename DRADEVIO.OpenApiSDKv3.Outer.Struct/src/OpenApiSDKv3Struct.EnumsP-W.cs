/*
 * Declares the value sets the SDK uses for device settings, status, counters and security options,
 * plus three structs that carry packaged user authentication data. Every enum is int-based except
 * eReportFlg, which is short. Members take implicit values that count up from 0 in declaration
 * order, and most add Unidentified = -1 as an explicit marker outside that range. Because the
 * values are implicit, inserting or reordering a member renumbers every member after it, which
 * changes anything stored, serialized or exchanged as a number. The structs nest:
 * sGetPackagedUserAuthDataOPData holds two sUserAuthDataList values, and each list holds an array
 * of sUserAuthDataElement.
 */
using System;
using System.Runtime.InteropServices;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    /// <summary>
    /// Normal is 0, ThinPaper1 to ThinPaper5 are 1 to 5, ThickPaper1 to ThickPaper6 are 6 to 11,
    /// and Other is 12. default(T) is 0, so an uninitialized field of this type reads as Normal,
    /// not Unidentified. The same holds for every enum here whose first member gets 0.
    /// </summary>
    [Serializable]
    public enum ePaperMediaWeight
    {
        Normal,
        ThinPaper1,
        ThinPaper2,
        ThinPaper3,
        ThinPaper4,
        ThinPaper5,
        ThickPaper1,
        ThickPaper2,
        ThickPaper3,
        ThickPaper4,
        ThickPaper5,
        ThickPaper6,
        Other,
        /// <summary>
        /// -1 lies below the 0..12 range of the other members, so it never collides with them.
        /// Enum.GetValues lists it last because it sorts by unsigned magnitude, and -1 compares as
        /// 0xFFFFFFFF.
        /// </summary>
        Unidentified = -1
    }

    /// <summary>
    /// A4 is 0, the three inch sizes are 3 to 5, and Auto is 6. Here Auto is one choice among the
    /// sizes rather than the default, which remains A4.
    /// </summary>
    [Serializable]
    public enum ePaperSelectSizeCode
    {
        A4,
        B4,
        A3,
        In8_1_2x14,
        In8_1_2x11,
        In11x17,
        Auto,
        Unidentified = -1
    }

    [Serializable]
    public enum ePaperSelectType
    {
        Auto,
        SizePriority,
        FixedPaper,
        Unidentified = -1
    }

    [Serializable]
    public enum eParallelMode
    {
        Nibble,
        Ecp,
        Compatible,
        Unidentified = -1
    }

    [Serializable]
    public enum ePartOutputTrayStatus
    {
        Ready,
        RemaindPaper,
        Overflow,
        Unidentified = -1
    }

    [Serializable]
    public enum ePartOutputTrayType
    {
        Main,
        Sub1,
        Sub2,
        Booklet,
        Process,
        Unidentified = -1
    }

    /// <summary>
    /// Yellow 0, Cyan 1, Magenta 2, Black 3. eTintblockWatermarkColor reuses some of these names
    /// with different numbers (Black 0, Magenta 1, Cyan 2), so an int cast between the two types
    /// changes the colour.
    /// </summary>
    [Serializable]
    public enum ePartTonerColor
    {
        Yellow,
        Cyan,
        Magenta,
        Black,
        Unidentified = -1
    }

    /// <summary>
    /// Values rise from Empty 0 to Ready 4. ePartTrayPaper runs the other way (Ready 0, NearEmpty
    /// 1, Empty 2), so a "greater means fuller" comparison written for one type gives the opposite
    /// answer for the other.
    /// </summary>
    [Serializable]
    public enum ePartTonerStatus
    {
        Empty,
        NearLifeEnd,
        NearEmpty,
        Enough,
        Ready,
        Unidentified = -1
    }

    [Serializable]
    public enum ePartTrayPaper
    {
        Ready,
        NearEmpty,
        Empty,
        Unidentified = -1
    }

    [Serializable]
    public enum ePartTrayType
    {
        None,
        Fix,
        Universal,
        Mpc,
        Lcc,
        Lct,
        MultiManual,
        SingleManual,
        Unidentified = -1
    }

    [Serializable]
    public enum ePcFaxSetting
    {
        None,
        Line1,
        Line2,
        Unidentified = -1
    }

    [Serializable]
    public enum ePclCrLfMapping
    {
        NoMapping,
        AddLf,
        AddCr,
        AddCrLf,
        Unidentified = -1
    }

    [Serializable]
    public enum ePclErrorPrint
    {
        Enable,
        Disable,
        Unidentified = -1
    }

    [Serializable]
    public enum ePclFontSource
    {
        InternalFont,
        DiskFont,
        SoftFont,
        Unidentified = -1
    }

    [Serializable]
    public enum ePclWideA4
    {
        On,
        Off,
        Unidentified = -1
    }

    [Serializable]
    public enum ePdfMergeType
    {
        Image,
        Character,
        Unidentified = -1
    }

    /// <summary>
    /// Pcl is 0, Auto 3, Pdf 4, Tiff 9, Escp 10 and Kcpdl 12. The member lpds keeps its lower-case
    /// name, which is what ToString and Enum.Parse use.
    /// </summary>
    [Serializable]
    public enum ePdlType
    {
        Pcl,
        PclXl,
        Ps,
        Auto,
        Pdf,
        Gdi,
        LinePrinter,
        lpds,
        Ppml,
        Tiff,
        Escp,
        Installed,
        Kcpdl,
        Unidentified = -1
    }

    [Serializable]
    public enum ePerfectForwardSecrecy
    {
        Off,
        Tunnel,
        TransPort,
        Unidentified = -1
    }

    [Serializable]
    public enum ePermitChangeLevel
    {
        Type1,
        Type2,
        Type3,
        Type4,
        Type5,
        Type6,
        Unidentified = -1
    }

    [Serializable]
    public enum ePermitPrintLevel
    {
        deneid,
        LowResolution,
        admit,
        Unidentified = -1
    }

    [Serializable]
    public enum ePortInfoPrintSettingBinding
    {
        TopBinding,
        LeftBinding,
        RightBinding,
        Unidentified = -1
    }

    /// <summary>
    /// On is 0 and Off is 1. ePortInfoPrintSettingPunch below declares them the other way round
    /// (Off 0, On 1), so casting a value from one of these types to the other swaps its meaning.
    /// </summary>
    [Serializable]
    public enum ePortInfoPrintSettingDuplex
    {
        On,
        Off,
        Unidentified = -1
    }

    [Serializable]
    public enum ePortInfoPrintSettingPunch
    {
        Off,
        On,
        Unidentified = -1
    }

    [Serializable]
    public enum ePortInfoPrintSettingStaple
    {
        None,
        OnePoint,
        TwoPoint,
        Unidentified = -1
    }

    [Serializable]
    public enum ePrintCounterType
    {
        Bw,
        BwLarge,
        FullColor,
        FullColorLarge,
        BiColor,
        BiColorLarge,
        Total,
        TotalLarge,
        Unidentified = -1
    }

    /// <summary>
    /// The @ only lets keywords serve as identifiers; the member names are "true" and "false". So
    /// ToString of 0 gives "true", and a case-sensitive Enum.Parse of "false" gives 1. Mix is 2.
    /// </summary>
    [Serializable]
    public enum ePrintDuplexMode
    {
        @true,
        @false,
        Mix,
        Unidentified = -1
    }

    /// <summary>
    /// There is no Unidentified member here; the 18 values run from Configuration 0 to IfaxSetting
    /// 17, and default(ePrintInfoPage) is Configuration. The first four names and values match
    /// eReportPrint.
    /// </summary>
    [Serializable]
    public enum ePrintInfoPage
    {
        Configuration,
        DemoPage,
        PclFontList,
        PsFontList,
        Counter,
        UserChoice,
        UserInfo,
        UnitLife,
        AbbrList,
        ProgramKeyList,
        GroupAbbrList,
        CommunicationHistory,
        SendHistory,
        ReceiveHistory,
        ScanSendHistory,
        FaxSetting,
        SendSubject,
        IfaxSetting
    }

    [Serializable]
    public enum ePrinterEncryptionType
    {
        FactoryDefault,
        UserDefined,
        Unidentified = -1
    }

    [Serializable]
    public enum ePsColorPrint
    {
        Cmyk,
        Rgb,
        Grayscale,
        Unidentified = -1
    }

    [Serializable]
    public enum eReadUserSecurityLevel
    {
        None,
        AuthPassword,
        AuthPrivPassword,
        Unidentified = -1
    }

    [Serializable]
    public enum eReceiveFaxPrint
    {
        Receive,
        ReceiveEnd,
        Unidentified = -1
    }

    [Serializable]
    public enum eReceiveMemoryCondition
    {
        Always,
        DialIn,
        Unidentified = -1
    }

    [Serializable]
    public enum eReceivePcPrint
    {
        Receive,
        ReceiveEnd,
        Unidentified = -1
    }

    [Serializable]
    public enum eReportBroadcast
    {
        All,
        Every,
        Unidentified = -1
    }

    [Serializable]
    public enum eReportComunicationList
    {
        Off,
        Daily,
        Comm100,
        Comm100Daily,
        Unidentified = -1
    }

    /// <summary>
    /// Backed by short, so a marshalled value takes 2 bytes. The values are explicit, from
    /// REPORT_SCAN -1 to REPORT_NOIMAGE 4. There is no Unidentified member, and default(eReportFlg)
    /// is REPORT_OK.
    /// </summary>
    [Serializable]
    public enum eReportFlg : short
    {
        REPORT_SCAN = -1,
        REPORT_OK = 0,
        REPORT_FILESIZE = 1,
        REPORT_ERROR = 2,
        REPORT_JOBCANCEL = 3,
        REPORT_NOIMAGE = 4
    }

    /// <summary>
    /// Configuration to PsFontList hold 0 to 3, as in ePrintInfoPage. PSDemoPage and PCLDemoPage
    /// follow as 4 and 5, where ePrintInfoPage has Counter and UserChoice.
    /// </summary>
    [Serializable]
    public enum eReportPrint
    {
        Configuration,
        DemoPage,
        PclFontList,
        PsFontList,
        PSDemoPage,
        PCLDemoPage,
        Unidentified = -1
    }

    [Serializable]
    public enum eReportResult
    {
        Always,
        Error,
        Off,
        Unidentified = -1
    }

    [Serializable]
    public enum eResendKeepTime
    {
        Hour12,
        Hour24,
        Hour48,
        Hour72,
        Unidentified = -1
    }

    /// <summary>
    /// Holds 27 counters numbered 0 to 26, from PowerOn1 0 through LowPowerMode 4 and
    /// ScannerScanCount 17 to SubTrayOutputPaperCount 26. No unit is tied to a counter here;
    /// eReuseCounterUnit is a separate type with its own numbering.
    /// </summary>
    [Serializable]
    public enum eReuseCounterType
    {
        PowerOn1,
        PowerOn2,
        PowerOn3,
        PowerOn4,
        LowPowerMode,
        Wakeup,
        FrontDoorOpen,
        SimplexFaceUp,
        SimplexFaceDown,
        DuplexPrintAction,
        AdfAction,
        ImageAdjust,
        ApsSensorOn,
        JobsOfMainTray,
        JobsOfSubTray,
        JobsOfCenterFolding,
        JobsOfCenterInnerFolding,
        ScannerScanCount,
        ElectrodeCleanCount,
        ScannerCount,
        TonerEmptyStopCount,
        ManualFeedPaperPrint,
        LctFeedPaperPrint,
        StapleModePrint,
        LeftUpStaple1PointCount,
        SmallSizePunchCount,
        SubTrayOutputPaperCount,
        Unidentified = -1
    }

    [Serializable]
    public enum eReuseCounterUnit
    {
        Minute,
        Second,
        Times,
        Job,
        Sheet,
        Unidentified = -1
    }

    [Serializable]
    public enum eSavePowerKey
    {
        LowPower,
        SleepMode,
        Unidentified = -1
    }

    [Serializable]
    public enum eScanAutoOuterErase
    {
        Erase,
        AutoSizeOnly,
        NotPlaten,
        Unidentified = -1
    }

    [Serializable]
    public enum eScanCompressJpeg
    {
        High,
        Standard,
        Low,
        Unidentified = -1
    }

    [Serializable]
    public enum eScanCompressMono
    {
        Mh,
        Mmr,
        Unidentified = -1
    }

    [Serializable]
    public enum eScanDisplay
    {
        Program,
        Group,
        Ldap,
        History,
        Address,
        Direct,
        Unidentified = -1
    }

    [Serializable]
    public enum eScanFaxCounterType
    {
        PrintTotalBw,
        PrintTotalColor,
        PrintTotal,
        PrintLargeBw,
        PrintLargeColor,
        PrintTotalLarge,
        FaxSend,
        DocumentReadTotal,
        DocumentReadLarge,
        Unidentified = -1
    }

    [Serializable]
    public enum eScanFunctionNtlmSetting
    {
        V1,
        V2,
        V1V2,
        Unidentified = -1
    }

    [Serializable]
    public enum eScannerAdfType
    {
        SingleSided,
        DoubleSided,
        Unknown,
        Other,
        Unidentified = -1
    }

    [Serializable]
    public enum eScannerColorSpace
    {
        FullColor,
        Monochrome,
        GrayScale,
        Unidentified = -1
    }

    [Serializable]
    public enum eSecurityLevel
    {
        High,
        None,
        Unidentified = -1
    }

    [Serializable]
    public enum eSelectInfoInvalidCondition
    {
        /// <summary>
        /// The names are not booleans: True is 0 and False is 1. A value built from a bool with 1
        /// for true therefore lands on False.
        /// </summary>
        True,
        False,
        Unidentified = -1
    }

    [Serializable]
    public enum eSelectionValidItem
    {
        OutputData,
        OutputNo,
        Unidentified = -1
    }

    [Serializable]
    public enum eSendDestinationKind
    {
        Abbr,
        Group,
        Program,
        Temporary,
        Direct,
        Unidentified = -1
    }

    [Serializable]
    public enum eSendReceiveDuplexPrint
    {
        On,
        Off,
        Unidentified = -1
    }

    [Serializable]
    public enum eSendReceiveOutputTray
    {
        Tray1,
        Tray2,
        Tray3,
        Tray4,
        Unidentified = -1
    }

    [Serializable]
    public enum eSendReceivePowerSave
    {
        Normal,
        Just,
        Unidentified = -1
    }

    [Serializable]
    public enum eSendReceiveRefuse
    {
        NoReply,
        Disconnect,
        Unidentified = -1
    }

    /// <summary>
    /// Has only Abbr 0 and ProgramKey 1 and no Unidentified member, so a default or zeroed field
    /// reads as Abbr.
    /// </summary>
    [Serializable]
    public enum eSetSMimeAddressType
    {
        Abbr,
        ProgramKey
    }

    [Serializable]
    public enum eSetupItemShow
    {
        ShowEnable,
        ShowEnableMandatory,
        ShowDisable,
        Hide,
        Unidentified = -1
    }

    [Serializable]
    public enum eSetupItemUI
    {
        String,
        Numeric,
        DateTime,
        Selection,
        Unidentified = -1
    }

    [Serializable]
    public enum eSmimeData
    {
        Exist,
        NoExist,
        Unidentified = -1
    }

    /// <summary>
    /// RC2_40 is 0, DES 3, Item3DES 4 and AES_256 7. The Item prefix exists because an identifier
    /// cannot begin with a digit; Item16Mbps, Item16K and Item8K below follow the same pattern.
    /// </summary>
    [Serializable]
    public enum eSmimeEncryption
    {
        RC2_40,
        RC2_64,
        RC2_128,
        DES,
        Item3DES,
        AES_128,
        AES_192,
        AES_256,
        Unidentified = -1
    }

    [Serializable]
    public enum eSmimeSignature
    {
        NotSign,
        Sign,
        SelectWhenSending,
        Unidentified = -1
    }

    [Serializable]
    public enum eSslTlsSetting
    {
        None,
        Admin,
        UserAdmin,
        Unidentified = -1
    }

    [Serializable]
    public enum eStampCharacterSize
    {
        Large,
        Small,
        Unidentified = -1
    }

    [Serializable]
    public enum eStampTypeSelect
    {
        FixedStamp,
        UserStamp,
        Unidentified = -1
    }

    [Serializable]
    public enum eStatusType
    {
        DeviceStatus,
        JobStatus,
        CounterInf,
        FeedTray,
        OutputTray,
        Adf,
        Platen,
        KeyDevice,
        JobTrace,
        Unidentified = -1
    }

    [Serializable]
    public enum eStringInfoInvalidCondition
    {
        None,
        NullString,
        OptionalString,
        Unidentified = -1
    }

    [Serializable]
    public enum eStringInfoKeyboardType
    {
        Ascii,
        Device,
        Unidentified = -1
    }

    [Serializable]
    public enum eStringInfoOutputType
    {
        NoPad,
        SpacePad,
        Unidentified = -1
    }

    [Serializable]
    public enum eStringInfoShowType
    {
        Normal,
        NormalSpacePad,
        Asterisk,
        HideSpacePad,
        Unidentified = -1
    }

    [Serializable]
    public enum eSystemAutoDefault
    {
        Copy,
        Scanner,
        Fax,
        Unidentified = -1
    }

    [Serializable]
    public enum eTargetAddressType
    {
        Single,
        Multi,
        Unidentified = -1
    }

    /// <summary>
    /// Both is 3, which equals TrackID | TrackName (1 | 2). The type has no Flags attribute, so a
    /// combination prints as Both only because a member with value 3 exists.
    /// </summary>
    [Serializable]
    public enum eTargetTrackType
    {
        None,
        TrackID,
        TrackName,
        Both,
        Unidentified = -1
    }

    [Serializable]
    public enum eTiffAutoPaperSelect
    {
        On,
        Off,
        Unidentified = -1
    }

    [Serializable]
    public enum eTiffImagePosition
    {
        LeftPosition,
        CenterPosition,
        Unidentified = -1
    }

    [Serializable]
    public enum eTintBlckPriority
    {
        TintBlock,
        Paper,
        Unidentified = -1
    }

    [Serializable]
    public enum eTintblockWatermarStyle
    {
        Small,
        Normal,
        Big,
        Unidentified = -1
    }

    [Serializable]
    public enum eTintblockWatermarkColor
    {
        Black,
        Magenta,
        Cyan,
        Unidentified = -1
    }

    /// <summary>
    /// eTokenRingCurrentSpeed and eTokenRingSpeedConfig declare the same names with the same values
    /// (AutoConfig 0, Tr_4Mbps 1, Tr_16Mbps 2, Tr_32Mbps 3), so an int cast between them keeps the
    /// name.
    /// </summary>
    [Serializable]
    public enum eTokenRingCurrentSpeed
    {
        AutoConfig,
        Tr_4Mbps,
        Tr_16Mbps,
        Tr_32Mbps,
        Unidentified = -1
    }

    [Serializable]
    public enum eTokenRingSpeedConfig
    {
        AutoConfig,
        Tr_4Mbps,
        Tr_16Mbps,
        Tr_32Mbps,
        Unidentified = -1
    }

    [Serializable]
    public enum eTokenRingType
    {
        TokenRing4,
        Item16Mbps,
        Unidentified = -1
    }

    [Serializable]
    public enum eTotalCopyCounterType
    {
        BwTotal,
        FullColorTotal,
        MonoColorTotal,
        BiColorTotal,
        Total,
        BwLarge,
        FullColorLarge,
        MonoColorLarge,
        BiColorLarge,
        Unidentified = -1
    }

    [Serializable]
    public enum eTotalCounterType
    {
        Bw,
        BwLarge,
        FullColor,
        FullColorLarge,
        MonoColor,
        MonoColorLarge,
        BiColor,
        BiColorLarge,
        Total,
        TotalLarge,
        Document,
        Paper,
        Unidentified = -1
    }

    [Serializable]
    public enum eTotalCounterType2
    {
        Total,
        DuplexTotal,
        Document,
        Paper,
        TotalLarge,
        Unidentified = -1
    }

    [Serializable]
    public enum eTotalPrintCounterType
    {
        BwTotal,
        FullColorTotal,
        BiColorTotal,
        Total,
        BwLarge,
        FullColorLarge,
        BiColorLarge,
        Unidentified = -1
    }

    [Serializable]
    public enum eTotalScanFaxCounterType
    {
        DocumentReadTotal,
        DocumentReadLarge,
        FaxReceive,
        FaxSend,
        PrintTotal,
        PrintLarge,
        FaxPrintTotal,
        ScanPrintBwTotal,
        ScanPrintColorTotal,
        ScanPrintBwLarge,
        ScanPrintColorLarge,
        Unidentified = -1
    }

    [Serializable]
    public enum eTraceStatus
    {
        Deleted,
        TimeOut,
        Create,
        End,
        Scanning,
        PauseScanning,
        PauseDividedScanning,
        ErrorScanning,
        Printing,
        PausePrinting,
        WaitPrinting,
        ErrorPrinting,
        PendPrinting,
        MemorySaving,
        Receiving,
        Sending,
        WaitSending,
        Dialing,
        TimerWaitSending,
        WaitRedialing,
        Deleting,
        Unidentified = -1
    }

    [Serializable]
    public enum eTransFTPCertification
    {
        UserDeviceAuth,
        Input,
        InputAgain,
        UseDefault,
        None,
        Unidentified = -1
    }

    /// <summary>
    /// These values are explicit and listed out of numeric order: IDAndPassword is 0 and
    /// OnlyPassword is 1. default(eTransFTPCertificationType) is therefore IDAndPassword, and
    /// Enum.GetValues returns IDAndPassword, OnlyPassword, Unidentified in that order.
    /// </summary>
    [Serializable]
    public enum eTransFTPCertificationType
    {
        OnlyPassword = 1,
        IDAndPassword = 0,
        Unidentified = -1
    }

    [Serializable]
    public enum eTransFTPCertificationType1
    {
        Basic,
        KerberosV5,
        NtlmV1,
        NtlmV2,
        Nds,
        Unidentified = -1
    }

    [Serializable]
    public enum eTransFTPHostType
    {
        AutomaticDetect,
        Others,
        Unidentified = -1
    }

    [Serializable]
    public enum eTrayListType
    {
        FixedTray,
        UniversalTray,
        Lct,
        Lcc,
        MultiManual,
        MultiPurposeTray,
        Unidentified = -1
    }

    [Serializable]
    public enum eTrobleResetCause
    {
        ResetSw,
        Unidentified = -1
    }

    /// <summary>
    /// The numbered sizes Item16K_1 to Item16K_5 hold 0 to 4, and the plain Item16K holds 5.
    /// eType8K uses the same layout, so equal positions have equal numbers.
    /// </summary>
    [Serializable]
    public enum eType16K
    {
        Item16K_1,
        Item16K_2,
        Item16K_3,
        Item16K_4,
        Item16K_5,
        Item16K,
        Unidentified = -1
    }

    [Serializable]
    public enum eType8K
    {
        Item8K_1,
        Item8K_2,
        Item8K_3,
        Item8K_4,
        Item8K_5,
        Item8K,
        Unidentified = -1
    }

    [Serializable]
    public enum eUseReferLicence
    {
        Level,
        Group,
        Unidentified = -1
    }

    [Serializable]
    public enum eUserAccessType
    {
        ReadWrite,
        ReadOnly,
        Discovery,
        Unidentified = -1
    }

    /// <summary>
    /// This is the only member, ConnectedDevice 0, so every default or zeroed value of this type is
    /// ConnectedDevice.
    /// </summary>
    [Serializable]
    public enum eWSDLSourceType
    {
        ConnectedDevice
    }

    [Serializable]
    public enum eWatermarkPriority
    {
        Watermark,
        Transparent,
        Paper,
        Unidentified = -1
    }

    [Serializable]
    public enum eWepKeyLength
    {
        Bit40,
        Bit128,
        Unidentified = -1
    }

    [Serializable]
    public enum eWepKeyType
    {
        Ascii,
        Infrastructure,
        Unidentified = -1
    }

    [Serializable]
    public enum eWepUseKey
    {
        KeyIndex1,
        KeyIndex2,
        KeyIndex3,
        KeyIndex4,
        Unidentified = -1
    }

    [Serializable]
    public enum eWinsNodeType
    {
        BNode,
        PNode,
        MNode,
        HNode,
        Unidentified = -1
    }

    [Serializable]
    public enum eWinsServerPriority
    {
        Primary,
        Secondary,
        Unidentified = -1
    }

    /// <summary>
    /// Both is 2, not a bitwise OR of OpenSystem 0 and SharedKey 1, which would give 1.
    /// </summary>
    [Serializable]
    public enum eWirelessAuthenticationType
    {
        OpenSystem,
        SharedKey,
        Both,
        Unidentified = -1
    }

    /// <summary>
    /// Auto is 0 and the fixed rates follow from highest to lowest: Wi_11 1, Wi_5_5 2, Wi_2 3, Wi_1
    /// 4. A larger number therefore means a slower fixed rate.
    /// </summary>
    [Serializable]
    public enum eWirelessDataRate
    {
        Auto,
        Wi_11,
        Wi_5_5,
        Wi_2,
        Wi_1,
        Unidentified = -1
    }

    [Serializable]
    public enum eWirelessMode
    {
        Ad_hoc,
        Ad_hoc_802_11,
        Infrastructure,
        Unidentified = -1
    }

    /// <summary>
    /// Other comes first as 0, then A 1, B 2 and G 3, so a default field reads as Other.
    /// </summary>
    [Serializable]
    public enum eWirelessType
    {
        Other,
        A,
        B,
        G,
        Unidentified = -1
    }

    /// <summary>
    /// Names and values match eReadUserSecurityLevel exactly: None 0, AuthPassword 1,
    /// AuthPrivPassword 2.
    /// </summary>
    [Serializable]
    public enum eWriteUserSecurityLevel
    {
        None,
        AuthPassword,
        AuthPrivPassword,
        Unidentified = -1
    }

    /// <summary>
    /// Both fields share the type sUserAuthDataList. Copying this struct copies both lists by
    /// value, but each copy still refers to the same element arrays.
    /// </summary>
    [Serializable]
    public struct sGetPackagedUserAuthDataOPData
    {
        public sUserAuthDataList UserAuthDataList;
        public sUserAuthDataList UserAuthDataListInf;
    }

    [Serializable]
    public struct sUserAuthDataElement
    {
        /// <summary>
        /// A 64-bit signed number, twice the width of the short size and count fields in these
        /// structs.
        /// </summary>
        public long AuthNo;
        /// <summary>
        /// This is set separately from AuthData; nothing in this struct ties it to the string's
        /// length, so code that changes one must update the other.
        /// </summary>
        public short AuthDataSize;
        /// <summary>
        /// When marshalled, ByValTStr places AuthData inline as a fixed 377-character buffer. A
        /// longer string is cut to 376 characters plus a terminating null, and the width of each
        /// character follows the struct's character set.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 377)]
        public string AuthData;
    }

    [Serializable]
    public struct sUserAuthDataList
    {
        /// <summary>
        /// A short, so it cannot express more than 32767 entries. It is a plain field, not the
        /// array's Length, and default(sUserAuthDataList) has ArraySize 0 with a null array.
        /// </summary>
        public short ArraySize;
        /// <summary>
        /// An array reference, null until assigned. Assigning the struct copies this reference, not
        /// the elements, so a write through either copy shows up in both.
        /// </summary>
        public sUserAuthDataElement[] UserAuthDataElement;
    }
}
