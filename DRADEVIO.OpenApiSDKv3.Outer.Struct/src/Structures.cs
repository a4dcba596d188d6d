/*
 * Declares the value sets the outer structure layer uses for device settings, counters,
 * consumables, fax, file formats and status, with no methods, fields or control flow. Each type is
 * a plain int-backed enum. Many end with Unidentified = -1, a value outside the range of their
 * implicitly numbered members. The other members take 0, 1, 2… in declaration order unless a value
 * is given. Reordering or inserting members therefore changes any stored or transmitted integer,
 * while renaming changes the text XmlSerializer writes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

/// @addtogroup OpenAPISDKv3
/// @{

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    #region Structure (定義)
    /// <summary>
    /// Numbering starts at A3 = 0 and rises by one per member, so Fls1 = 7, Unknown = 52, Custom =
    /// 53, Auto = 54 and LongPaper = 101. Inserting a size anywhere before LongPaper shifts every
    /// later value.
    /// </summary>
    [Serializable]
    public enum eComSizeCode
    {
        A3,
        B4,
        A4,
        B5,
        A5,
        B6,
        A6,
        Fls1,
        Fls2,
        Fls3,
        Fls4,
        Fls5,
        Fls6,
        In11x17,
        In8_1_2x14,
        In8_1_2x11,
        In7_1_4x10_1_2,
        In5_1_2x8_1_2,
        JapanesePostCard,
        PostCard4x6,
        A3Wide,
        A4Wide,
        A5Wide,
        B4Wide,
        B5Wide,
        In11x17Wide,
        In8_1_2x11Wide,
        In5_1_2x8_1_2Wide,
        Item11x15,
        Item11x14,
        Item8K_3,
        Item16K_3,
        PhotoE,
        PhotoL,
        Item9x13,
        Item10x15,
        Item13x18,
        In4x6,
        In3x5,
        In225x325,
        A3Index,
        A4Index,
        B4Index,
        B5Index,
        In8_1_2x14Index,
        In8_1_2x11Index,
        EnvB5,
        EnvCom10,
        EnvC5,
        EnvDL,
        EnvMonarch,
        In12x18,
        /// <summary>
        /// Unknown (52) and Unidentified (-1) are separate values, so a test for one never matches
        /// the other.
        /// </summary>
        Unknown,
        Custom,
        Auto,
        Manual,
        PersonalEnvelope,
        MonarchEnvelope,
        Folio,
        B4Iso,
        B5Iso,
        DblPcJp,
        EnvelopeIt,
        Item9_11,
        UserDefined1,
        UserDefined2,
        UserDefined3,
        Item324_460mm,
        Item12_18inch,
        A0x2,
        A0,
        A1,
        A2,
        B0,
        B1,
        B2,
        B3,
        In48x64,
        In36x48,
        In24x36,
        In18x24,
        In44x68,
        In34x44,
        In22x34,
        In17x22,
        A3Wide1,
        A3Wide2,
        A6Wide,
        In8x10_1_2,
        In8x10,
        Choukei3,
        Kakukei2,
        Youkei1,
        Youkei2,
        Youkei4,
        Youkei6,
        DesignatedLongSize,
        In12x18Wide,
        In8_1_2x14Wide,
        FullArea,
        In12_1_4x18,
        LongPaper,
        /// <summary>
        /// default(eComSizeCode), which is what an unassigned field holds, is 0 = A3, not
        /// Unidentified. Code that needs an "unset" marker must assign Unidentified explicitly.
        /// </summary>
        Unidentified = -1
    }

    /// <summary>
    /// Sort = 0, Grouping = 1 and GroupingByOutputTray = 2, with -1 kept apart for an unrecognised
    /// value.
    /// </summary>
    [Serializable]
    public enum eComSortType
    {
        Sort,
        Grouping,
        GroupingByOutputTray,
        Unidentified = -1
    }

    [Serializable]
    public enum eComSourceDestination
    {
        InternalRom,
        InternalHdd,
        DownloadRam,
        DownloadHdd,
        DownloadFlashRom,
        Other,
        Unidentified = -1
    }

    [Serializable]
    public enum eComSpecialOriginModeType
    {
        MixedOrigin,
        None,
        ZFold,
        SingleFeed,
        LongOrigin,
        Unidentified = -1
    }

    /// <summary>
    /// This type has the same member names and values as eComStampCopyInsert, so an int cast
    /// between the two maps On to On, Off to Off and Skip to Skip. They stay distinct types, and
    /// assigning one to the other needs that cast.
    /// </summary>
    [Serializable]
    public enum eComStampBlankPageInsert
    {
        On,
        Off,
        Skip,
        Unidentified = -1
    }

    [Serializable]
    public enum eComStampCopyInsert
    {
        On,
        Off,
        Skip,
        Unidentified = -1
    }

    /// <summary>
    /// FrontOff = 1 and None = 2, so the zero default is On rather than None.
    /// </summary>
    [Serializable]
    public enum eComStampCover
    {
        On,
        FrontOff,
        None,
        Unidentified = -1
    }

    [Serializable]
    public enum eComStampType
    {
        Stamp1,
        Stamp2,
        Stamp3,
        Stamp4,
        Stamp5,
        Stamp6,
        Stamp7,
        Stamp8,
        Stamp9,
        Stamp10,
        Stamp11,
        Stamp12,
        Unidentified = -1
    }

    [Serializable]
    public enum eComStapleType
    {
        Corner,
        Side,
        Center,
        Unidentified = -1
    }

    [Serializable]
    public enum eComStorageType
    {
        Ram,
        HardDisk,
        Nvram,
        CopyRam,
        PrinterRam,
        CopyHardDisk,
        PrinterHardDisk,
        CopyNvram,
        PrinterNvram,
        Unidentified = -1
    }

    /// <summary>
    /// This type has no Unidentified member. Its values run from CONSTRAINT_TYPE_VALUE = 0 to
    /// CONSTRAINT_TYPE_NOT = 9, and the trailing comma after the last member is legal C#.
    /// </summary>
    [Serializable]
    public enum eComTargetType //Index:144
    {
        CONSTRAINT_TYPE_VALUE,
        CONSTRAINT_TYPE_OR_VALUE,
        CONSTRAINT_TYPE_AND_VALUE,
        CONSTRAINT_TYPE_LTEQ_MINMAX,
        CONSTRAINT_TYPE_LT_MINMAX,
        CONSTRAINT_TYPE_LTEQ_MIN,
        CONSTRAINT_TYPE_LTEQ_MAX,
        CONSTRAINT_TYPE_LT_MIN,
        CONSTRAINT_TYPE_LT_MAX,
        CONSTRAINT_TYPE_NOT,
    }

    [Serializable]
    public enum eComTimeType
    {
        Off,
        Time1,
        Time2,
        Unidentified = -1
    }

    [Serializable]
    public enum eComTonerColor
    {
        Black,
        Red,
        Green,
        Blue,
        Yellow,
        Magenta,
        Cyan,
        Unidentified = -1
    }

    [Serializable]
    public enum eComTrackType
    {
        Public,
        Private,
        Unidentified = -1
    }

    /// <summary>
    /// The numeric value is not the tray number: Auto = 0 and Manual = 1 come first, so Tray1 = 2
    /// and Tray3 = 4. Arithmetic such as (int)Tray1 + n reaches tray n+1 only while the trays stay
    /// contiguous.
    /// </summary>
    [Serializable]
    public enum eComTrayType
    {
        Auto,
        Manual,
        Tray1,
        Tray2,
        Tray3,
        Tray4,
        Tray5,
        PaperInputTray1,
        PaperInputTray2,
        Unselect,
        Unidentified = -1
    }

    [Serializable]
    public enum eComTrayUnmatch
    {
        Fix,
        Priority,
        Unidentified = -1
    }

    [Serializable]
    public enum eComTsiNotExistSpecifiedBox
    {
        Print,
        MemoryReceive,
        Unidentified = -1
    }

    /// <summary>
    /// eCounterUserType uses different values for the same names: here User = 0 and Public = 2,
    /// there Public = 0 and User = 1. Converting between the two must go by name, not by int cast.
    /// </summary>
    [Serializable]
    public enum eComUserType
    {
        User,
        Admin,
        Public,
        BoxAdmin,
        Track,
        Unidentified = -1
    }

    [Serializable]
    public enum eComVerticalDirection
    {
        Top,
        Bottom,
        Unidentified = -1
    }

    /// <summary>
    /// Mon = 0 through Sun = 6. System.DayOfWeek numbers Sunday as 0, so a direct cast such as
    /// (DayOfWeek)eComWeek.Mon yields Sunday. Convert by name or with an offset instead.
    /// </summary>
    [Serializable]
    public enum eComWeek
    {
        Mon,
        Tue,
        Wed,
        Thu,
        Fri,
        Sat,
        Sun,
        Unidentified = -1
    }

    [Serializable]
    public enum eComWidePaperImagePosition
    {
        Top,
        Center,
        Bottom,
        Unidentified = -1
    }

    /// <summary>
    /// This type has no Unidentified value, and its four members take 0 to 3.
    /// </summary>
    [Serializable]
    public enum eCommunicationMode
    {
        All,
        Send,
        Receive,
        ScanSend
    }

    /// <summary>
    /// This type carries no [Serializable] attribute, unlike its neighbours. Enum types are
    /// serializable by the runtime either way, and XmlSerializer does not use the attribute.
    /// </summary>
    public enum eCommunityAccessRight
    {
        ReadWrite,
        ReadOnly,
        Unidentified = -1
    }

    /// <summary>
    /// The eleven members take 0 to 10 in declaration order, with no Unidentified fallback.
    /// </summary>
    [Serializable]
    public enum eConfigRequestType
    {
        Regist_ProgramKey_Scan,
        Regist_ProgramKey_Fax,
        Bind_UserBox_Job,
        Print_Box_Job,
        Print_SystemBox_Job,
        Regist_Job_Scan,
        Regist_Job_FAX,
        Output_Image_ByFile,
        Output_Image_ByMemory,
        Regist_CopyKey,
        Regist_Job_Copy
    }

    [Serializable]
    public enum eConstraintDataSourceType
    {
        ConnectedDevice,
        DeviceIPAddress,
        ConstraintFolderPath
    }

    /// <summary>
    /// This type has no [Serializable] attribute. NoAction = 2 is its last value, so the zero
    /// default is ActMessage.
    /// </summary>
    public enum eConstraintsAction
    {
        ActMessage,
        ActOverwrite,
        NoAction
    }

    [Serializable]
    public enum eConsumableColor
    {
        Yellow,
        Magenta,
        Cyan,
        Black,
        Other,
        Unidentified = -1
    }

    /// <summary>
    /// Unknown = 0 is the zero default here, and it differs from Unidentified = -1. Other = 16 sits
    /// just before the negative sentinel.
    /// </summary>
    [Serializable]
    public enum eConsumableType
    {
        Unknown,
        Toner,
        Drum,
        ImagingUnit,
        WasteTonerBottle,
        Filter,
        PunchDust,
        Staple,
        Staple1,
        Staple2,
        FuserUnit,
        TransferBeltUnit,
        SecondTransferRollerUnit,
        SaddleStapleCartridge1,
        SaddleStapleCartridge2,
        SmokeFilter,
        Other,
        Unidentified = -1
    }

    [Serializable]
    public enum eDeviceStatusType //Index:24
    {
        Time,
        DetailStatus
    }

    [Serializable]
    public enum eInputMenu
    {
        Document,
        Function,
        Settings,
        OptionalFunction,
        CorrespondMenu,
        Language,
        EcoSettings,
        NetSettings,
        SecuritySettings,
        Service_Supply,
        System
    }

    [Serializable]
    public enum eControllerInfo
    {
        Emperor,
        Peerless,
        Unidentified = -1
    }

    [Serializable]
    public enum eControllerType
    {
        Printer,
        Scanner,
        Fax,
        Other,
        Unidentified = -1
    }

    /// <summary>
    /// Each member name repeats the type name as a prefix, so ToString and XmlSerializer produce
    /// the full prefixed text, for example "eGetWhichDeviceConfig_eGetConstraintType" for value 0.
    /// </summary>
    [Serializable]
    public enum eGetWhichDeviceConfig
    {
        eGetWhichDeviceConfig_eGetConstraintType,
        eGetWhichDeviceConfig_eGetConsumableInformationType,
        eGetWhichDeviceConfig_eGetConstraintType2,
        eGetWhichDeviceConfig_eGetDownloadFontType,
        eGetWhichDeviceConfig_eGetDownloadMacroType
    }

    /// <summary>
    /// The two directions are pinned to 0 and 1 explicitly, so reordering these members does not
    /// change their values.
    /// </summary>
    [Serializable]
    public enum eConvertWSDLType
    {
        WSDLtoSDKPara = 0,
        SDKtoWSDLPara = 1,
    }

    [Serializable]
    public enum eCopyA6WithPostCard
    {
        A6,
        PostCard,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyAutoBooklet
    {
        Auto,
        None,
        Unidentified = -1
    }

    /// <summary>
    /// Each base counter sits at an even value with its Large variant one above it: Bw = 0 /
    /// BwLarge = 1 up to Total = 8 / TotalLarge = 9. Code that relies on value + 1 finding the
    /// Large variant depends on this pairing.
    /// </summary>
    [Serializable]
    public enum eCopyCounterType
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
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyForceTraySelect
    {
        Before,
        Default,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyMagnification
    {
        Auto,
        None,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyPlatenCopyDirection
    {
        Auto,
        None,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyPriorityBrankSheetTray
    {
        MainTray,
        PiTray,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopySmallSizeCopy
    {
        Disable,
        EnableMin,
        EnableA4Letter,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyThreeFoldingSide
    {
        Outside,
        Inside,
        Unidentified = -1
    }

    [Serializable]
    public enum eCopyValidDigitShiftValue
    {
        NoDecimal,
        OneDecimal,
        Unidentified = -1
    }

    /// <summary>
    /// JobEnd is the only member and equals 0, so every default-initialised value of this type is
    /// JobEnd.
    /// </summary>
    [Serializable]
    public enum eCounterInfoType
    {
        JobEnd
    }

    [Serializable]
    public enum eCounterUserType
    {
        Public,
        User,
        BoxAdmin,
        Unidentified = -1
    }

    /// <summary>
    /// The members run from CopyC = 0 to TotalBk = 42, with CopyTotalNum = 16 and CopyBk = 20. The
    /// per-colour groups are not evenly strided, because the _Bk and total entries are appended
    /// after the four-colour blocks.
    /// </summary>
    [Serializable]
    public enum eCoverageCounterType
    {
        CopyC,
        CopyM,
        CopyY,
        CopyK,
        PrintC,
        PrintM,
        PrintY,
        PrintK,
        ScanC,
        ScanM,
        ScanY,
        ScanK,
        FaxC,
        FaxM,
        FaxY,
        FaxK,
        CopyTotalNum,
        PrintTotalNum,
        ScanTotalNum,
        FaxTotalNum,
        CopyBk,
        PrintBk,
        ScanBk,
        FaxBk,
        CopyTotalNum_Bk,
        PrintTotalNum_Bk,
        ScanTotalNum_Bk,
        FaxTotalNum_Bk,
        CopyPrintC,
        CopyPrintM,
        CopyPrintY,
        CopyPrintK,
        CopyPrintBk,
        ScanFaxC,
        ScanFaxM,
        ScanFaxY,
        ScanFaxK,
        ScanFaxBk,
        TotalC,
        TotalM,
        TotalY,
        TotalK,
        TotalBk,
        Unidentified = -1
    }

    /// <summary>
    /// ThousandPercentage = 0 and Sheet = 1 name the unit that goes with a coverage counter value.
    /// </summary>
    [Serializable]
    public enum eCoverageCounterUnit
    {
        ThousandPercentage,
        Sheet,
        Unidentified = -1
    }

    [Serializable]
    public enum eCycleType
    {
        None,
        Day,
        Week,
        Month,
        Unidentified = -1
    }

    [Serializable]
    public enum eDateTimeInfoDefault
    {
        DeviceTime,
        Undefined,
        Unidentified = -1
    }

    [Serializable]
    public enum eDateTimeInfoInvalidCondition
    {
        True,
        False,
        Unidentified = -1
    }

    [Serializable]
    public enum eDateTimeInfoInvalidTime
    {
        DateTimeEmpty,
        Unidentified = -1
    }

    [Serializable]
    public enum eDateTimeInfoType
    {
        DateTime1,
        DateTime2,
        Date,
        Time1,
        Time2,
        Unidentified = -1
    }

    [Serializable]
    public enum eDeleteFactor
    {
        UserCancel,
        NoSet
    }

    [Serializable]
    public enum eDeleteSmimeAddressType
    {
        Abbr,
        ProgramKey,
        SendTemporary
    }

    /// <summary>
    /// None = 0 is both the first member and the zero default, separate from Unidentified = -1.
    /// </summary>
    [Serializable]
    public enum eDestination
    {
        None,
        Box,
        Abbr,
        GroupAbbr,
        Unidentified = -1
    }

    [Serializable]
    public enum eDevSupportFunctionFunctionName
    {
        None,
        PanelCustomize,
        Unidentified = -1
    }

    [Serializable]
    public enum eDeviceAuthMethod
    {
        CardAuth,
        BiometricAuth,
        None,
        Unidentified = -1
    }

    /// <summary>
    /// eDeviceScannerStatus has the same member names and values, Attention = 0 through Ready = 6,
    /// so an int cast between the printer and scanner status maps each state to its namesake.
    /// </summary>
    [Serializable]
    public enum eDevicePrinterStatus
    {
        Attention,
        Caution,
        Error1,
        Error2,
        Fatal,
        NotReady,
        Ready,
        Unidentified = -1
    }

    [Serializable]
    public enum eDeviceScannerStatus
    {
        Attention,
        Caution,
        Error1,
        Error2,
        Fatal,
        NotReady,
        Ready,
        Unidentified = -1
    }

    [Serializable]
    public enum eDiffieHellmanGroup
    {
        Group1,
        Group2,
        Unidentified = -1
    }

    [Serializable]
    public enum eDownloadFontData
    {
        Font,
        Form,
        Unidentified = -1
    }

    [Serializable]
    public enum eDownloadFontOrientation
    {
        Portrait,
        Landscape,
        Unidentified = -1
    }

    [Serializable]
    public enum eDownloadFontPdlType
    {
        Pcl,
        Ps,
        Ooxml,
        Unidentified = -1
    }

    [Serializable]
    public enum eDownloadFontSource
    {
        Internal,
        Ram,
        Hdd,
        Unidentified = -1
    }

    [Serializable]
    public enum eDownloadMacroPdlType
    {
        Pcl,
        Ps,
        Unidentified = -1
    }

    [Serializable]
    public enum eDownloadMacroSource
    {
        Ram,
        Hdd,
        Unidentified = -1
    }

    [Serializable]
    public enum eDuplexType
    {
        Cycle,
        Stack,
        Manual,
        Unidentified = -1
    }

    [Serializable]
    public enum eEdgeMatching
    {
        Finish,
        Production,
        Control,
        Unidentified = -1
    }

    [Serializable]
    public enum eEffect
    {
        Floats,
        WhitePullingOut,
        Unidentified = -1
    }

    /// <summary>
    /// On = 0 and Off = 1. Converting from a boolean-style 1 = enabled integer by cast would
    /// therefore give Off.
    /// </summary>
    [Serializable]
    public enum eEnable
    {
        On,
        Off,
        NotSupported,
        Unidentified = -1
    }

    [Serializable]
    public enum eEncipherLevel
    {
        None,
        Level1,
        Level3,
        Unidentified = -1
    }

    /// <summary>
    /// The five named algorithms take 0 to 4, with Off = 0 as the zero default.
    /// </summary>
    [Serializable]
    public enum eEncryptionAlgorithm  //Index:252
    {
        Off,
        Des_Cbc,
        Item3Des_Cbc,
        Des,
        Cbc,
        Unidentified = -1
    }

    /// <summary>
    /// This type has no [Serializable] attribute and no Unidentified member. ENCODE_DES = 0,
    /// ENCODE_3DES = 1 and ENCODE_AES = 2.
    /// </summary>
    public enum eEncryptionType
    {
        ENCODE_DES,
        ENCODE_3DES,
        ENCODE_AES
    }

    /// <summary>
    /// The values are single bits apart from FileFormatDefault_Def = 0, and they are declared out
    /// of numeric order: Pdf = 0x04 comes before Jpeg = 0x01. The type has no [Flags] attribute, so
    /// a combination such as Pdf | Tiff = 0x06 has no name and ToString returns "6".
    /// </summary>
    [Serializable]
    public enum eEnumFileFormatDefault //Index:290
    {
        FileFormatDefault_Def = 0x00,
        Pdf = 0x04,
        Jpeg = 0x01,
        CompactPdf = 0x08,
        Tiff = 0x02,
        TiffS = 0x10,
        TiffF = 0x20,
        TiffJ = 0x40,
        Unidentified = -1,
    }

    /// <summary>
    /// Pdf, Tiff, Jpeg and CompactPdf share their values with eEnumFileFormatDefault, so an int
    /// cast maps them correctly. TiffS, TiffF and TiffJ have no counterpart here.
    /// </summary>
    public enum eEnumFaxFileFormatDefault
    {
        Pdf = 0x04,
        Tiff = 0x02,
        FaxFileFormatDefault_Def = 0x00,
        Jpeg = 0x01,
        CompactPdf = 0x08,
        Unidentified = -1
    }

    /// <summary>
    /// Dpi_Def = 0 is followed by one bit per resolution: 0x01, 0x02, 0x04 and 0x08.
    /// </summary>
    [Serializable]
    public enum eEnumDefault //Index:457
    {
        /// <summary>
        /// (Dpi_Def =0x00)：200x200dpi
        /// </summary>
        Dpi_Def = 0x00,

        /// <summary>
        /// (Dpi200x200=0x01)：200x200dpi
        /// </summary>
        Dpi200x200 = 0x01,

        /// <summary>
        /// (Dpi300x300=0x02)：300x300dpi
        /// </summary>
        Dpi300x300 = 0x02,

        /// <summary>
        /// (Dpi400x400=0x04)：400x400dpi
        /// </summary>
        Dpi400x400 = 0x04,

        /// <summary>
        /// (Dpi600x600=0x08)：600x600dpi
        /// </summary>
        Dpi600x600 = 0x08,

        /// <summary>
        /// As an int, -1 has every bit set, so a bit test such as (value &amp; Dpi600x600) != 0 is
        /// also true for Unidentified (-1 &amp; 0x08 = 0x08). Check for Unidentified before testing
        /// bits.
        /// </summary>
        Unidentified = -1
    }

    [Serializable]
    public enum eEnumColorModeDefault //Index:472
    {
        /// <summary>
        /// (ColorModeDefault_Def=0x00)：即実行
        /// </summary>
        ColorModeDefault_Def = 0x00,

        /// <summary>
        /// (Auto=0x01)：自動
        /// </summary>
        Auto = 0x01,

        /// <summary>
        /// (FullColor=0x02)：フルカラー
        /// </summary>
        FullColor = 0x02,

        /// <summary>
        /// Black takes 0x04, and the next member is Grayscale at 0x10, so 0x08 is unused in this
        /// set.
        /// </summary>
        Black = 0x04,

        /// <summary>
        /// (Grayscale=0x10)：グレースケール
        /// </summary>
        Grayscale = 0x10,

        /// <summary>
        /// As with the other bit-valued sets, -1 &amp; 0x10 = 0x10 here, so bit tests must exclude
        /// Unidentified first.
        /// </summary>
        Unidentified = -1
    }

    [Serializable]
    public enum eEnumDirectionModeDefault // Index:486
    {
        /// <summary>
        /// Only Top is pinned to 0. Left, Right and Bottom follow as 1, 2 and 3.
        /// </summary>
        Top = 0,

        Left,

        Right,

        Bottom,

        Unidentified = -1
    }
    /// <summary>
    /// FAX/I-Fax Default
    /// </summary>
    [Serializable]
    public enum eEnumFaxDefault // Index:500
    {
        /// <summary>
        /// FaxDefaultDefault_Def = 0 is followed by one bit per resolution from Normal = 0x01 to
        /// UltraSuperFine = 0x10. Unidentified = -1 again matches every bit test.
        /// </summary>
        FaxDefaultDefault_Def = 0x00,
        Normal = 0x01,
        Fine = 0x02,
        SemiSuperFine = 0x04,
        SuperFine = 0x08,
        UltraSuperFine = 0x10,
        Unidentified = -1
    }

    [Serializable]
    public enum eEnumImageQualityDefault //Index:516
    {
        /// <summary>
        /// Text = 0 anchors the sequence, and GenerationCopy ends it at 8.
        /// </summary>
        Text = 0,

        TextPhoto,

        Photo,

        LowContrastOriginal,

        TextPrintedPhoto,

        PrintedPhoto,

        LinePhoto,

        Map,

        GenerationCopy,

        Unidentified = -1
    }

    /// <summary>
    /// eEthernetSpeedConfig repeats these members with identical values, AutoConfig = 0 through
    /// Full_1Gbps = 6, so an int cast converts a current speed to the matching configured speed.
    /// </summary>
    [Serializable]
    public enum eEthernetCurrentSpeed // Index:977
    {
        AutoConfig = 0,
        Half_10Mbps,
        Full_10Mbps,
        Half_100Mbps,
        Full_100Mbps,
        Half_1Gbps,
        Full_1Gbps,
        Unidentified = -1
    }

    [Serializable]
    public enum eEthernetSpeedConfig
    {
        AutoConfig = 0,
        Half_10Mbps,
        Full_10Mbps,
        Half_100Mbps,
        Full_100Mbps,
        Half_1Gbps,
        Full_1Gbps,
        Unidentified = -1
    }

    [Serializable]
    public enum eEthernetType // Index:1029
    {
        /// <summary>
        /// Explicit 0 is followed by implicit 1 and 2 for the two gigabit-capable variants.
        /// </summary>
        Ethernet10_100BaseT = 0,
        Ethernet10_100_1000BaseT,
        Ethernet100_1000BaseT,
        Unidentified = -1
    }

    [Serializable]
    public enum eExternalIfMode // Index:1043
    {
        None = 0,
        Mode1,
        Mode2,
        Mode3,
        Other,
        Unidentified = -1
    }

    [Serializable]
    public enum eFaxDisplay // Index:1059
    {
        Program,

        Group,

        Address,

        Direct,

        Unidentified = -1
    }

    [Serializable]
    public enum eFaxErrorCounterType // Index:1073
    {
        /// <summary>
        /// FaxSendError = 0 and FaxReciveError = 1. The member name's spelling is the text
        /// XmlSerializer writes, so correcting it changes serialized output.
        /// </summary>
        FaxSendError = 0,
        FaxReciveError,
        Unidentified = -1
    }

    [Serializable]
    public enum eFaxReceiveAction // Index:1083
    {
        MemoryReceive = 0,
        Forward,
        NormalReceive,
        Unidentified = -1
    }

    [Serializable]
    public enum eFaxReceiveMode // Index:1099
    {
        All,

        Page,

        Unidentified = -1
    }

    [Serializable]
    public enum eFaxSendFcode // Index:1113
    {
        /// <summary>
        /// Confidential = 0 and None = 3, so a default-initialised value reads as Confidential
        /// rather than None.
        /// </summary>
        Confidential = 0,

        BulletinBoard,

        Relay,

        None,

        Unidentified = -1
    }

    [Serializable]
    public enum eFaxSendMode //Index:1131
    {
        Quick = 0,
        Memory,
        Unidentified = -1
    }

    /// <summary>
    /// This type has no Unidentified member, unlike the neighbouring eFileInfSource and
    /// eFileLogPdlType. Its three values are 0 to 2.
    /// </summary>
    [Serializable]
    public enum eFileInfPdlType // Index:1250
    {
        Pcl = 0,
        Ps,
        Ooxml
    }

    [Serializable]
    public enum eFileInfSource // Index:1268
    {
        Ram = 0,
        Hdd,
        Internal,
        Unidentified = -1
    }

    [Serializable]
    public enum eFileLogDataType // Index:1282
    {
        Font,
        Macro,
        Unidentified = -1
    }

    [Serializable]
    public enum eFileLogOperationType // Index:1292
    {
        Download = 0,
        Delete,
        Unidentified = -1
    }

    [Serializable]
    public enum eFileLogPdlType // Index:1302
    {
        Pcl,
        Ps,
        Unidentified = -1
    }

    [Serializable]
    public enum eFileLogSourceType // Index:1313
    {
        Ram,
        Hdd,
        Unidentified = -1
    }

    /// <summary>
    /// The members run from WebUnit = 0 to EstablishedDriveCogwheel = 112. Per-tray groups of five
    /// start at Tray1TransmitRubber = 26, so Tray2TransmitRubber = 31.
    /// </summary>
    [Serializable]
    public enum eFixPartsCounterType //Index:1495
    {
        WebUnit,
        Developer,
        OPC_Drum,
        CleaningBlade,
        TonerRecoveryRoller,
        ElectricControlPlate,
        ElectricCleanBlockUP,
        ElectricCleanBlockDOWN,
        DrumSeparationHook,
        DischargeWire,
        TranscriptionClean,
        EstablishedRollerUP,
        EstablishedRollerDOWN,
        EstablishedUP,
        EstablishedDOWN,
        InsulationSleeveUP,
        UPRollerBearing,
        TonerControlUnit,
        TranscriptionSeparateUnit,
        SeparateUnitClean,
        ElectricWire,
        UP_RollerAbnormalFindSensor,
        OzoneFilter,
        ElectricUnitPCL,
        DevelopingInstrument,
        TSL_Cover,
        Tray1TransmitRubber,
        Tray1TransReversalRubber,
        Tray1FeedPaperClutch,
        Tray1TransClutch,
        Tray1TotalPaperCount,
        Tray2TransmitRubber,
        Tray2TransReversalRubber,
        Tray2FeedPaperClutch,
        Tray2TransClutch,
        Tray2TotalPaperCount,
        Tray3TransmitRubber,
        Tray3TransReversalRubber,
        Tray3FeedPaperClutch,
        Tray3TransClutch,
        Tray3TotalPaperCount,
        Tray4TransmitRubber,
        Tray4TransReversalRubber,
        Tray4FeedPaperClutch,
        Tray4TransClutch,
        Tray4TotalPaperCount,
        HandTrayTransmitRoller,
        HandTrayTransReversalRoller,
        HandTrayTotalPaperCount,
        LctTransmitRoller,
        LctTransReversalRoller,
        LctFeedPaperClutch,
        LctTransClutch,
        LctTotalPaperCount,
        LoopRoller,
        VerticalTransExitRoller,
        VerticalTransRollerMiddle,
        VerticalTransRollerDown,
        VerticalTransClutch1,
        VerticalTransClutch2,
        WebSolenoid,
        RegistClutch,
        ADU_PreRegistClutch,
        RegistTotalPaperCount,
        ReverseExhaustTotalPaperCount,
        ADU_TotalPaperCount,
        FnsUpDownMotor,
        FnsStaplerFront,
        FnsStaplerBack,
        FnsShiftMotor,
        FnsExhaustOpenShutMotor,
        FnsMiddleFoldKnifeMotor,
        FnsBypassSD,
        FnsDM_GateSD,
        PI_SheetFeedPaperClutchUP,
        PI_TransmitRollerA,
        PI_TransmitRollerB,
        PI_ReversalRubber,
        PI_TorqueLimit,
        PI_SheetFeedPaperClutchDown,
        PI_TransmitRollerA2,
        PI_TransmitRollerB2,
        PI_ReversalRubber2,
        PI_TorqueLimit2,
        TrimmerKnife,
        PunchHole2,
        PunchHole3,
        PunchHole4,
        AdfFeedPaperRoller,
        AdfSeparateRoller,
        AdfRepeatTransPreventionRubber,
        AdfRepeatTransPreventionRoller,
        AdfExhaustSolenoid,
        AdfFeedPaperClutch,
        AdfReverseSolenoid,
        AdfSeparateRollerSolenoid,
        ExposureLampLightTime,
        SubPowerSwitch,
        DoorSW,
        DrumSeparateSolenoid,
        MainPowerSwitch,
        PI_Regist,
        PunchMotor,
        OzoneFilterS,
        DevelopmentSuctionFilter,
        LevelTransRollerRight,
        LevelTransRollerLeft,
        LevelTransClutchRight,
        LevelTransClutchLeft,
        EstablishedDecurlerRoller,
        EstablishedDecurlerAxis,
        EstablishedInputCogwheel,
        EstablishedDriveCogwheel,
        Unidentified = -1
    }

    /// <summary>
    /// Fls1 = 0 here, but eComSizeCode.Fls1 = 7. Converting between the two types must go by name
    /// or subtract 7, not by direct cast.
    /// </summary>
    [Serializable]
    public enum eFls
    {
        Fls1,
        Fls2,
        Fls3,
        Fls4,
        Fls5,
        Fls6,
        Unidentified = -1
    }

    /// <summary>
    /// The members run from Desktop = 0 to ISO8859_8Latin_Hebrew = 44, and Iso8859_1Latin1 = 9.
    /// </summary>
    [Serializable]
    public enum eFontSymbol
    {
        Desktop,
        Iso4UnitedKingdom,
        Iso6Ascii,
        Iso11Swedish,
        Iso15Italian,
        Iso17Spanish,
        Iso21German,
        Iso60NorwegianV1,
        Iso69French,
        Iso8859_1Latin1,
        Iso8859_2Latin2,
        Iso8859_9Latin5,
        Iso8859_15Latin9,
        Legal,
        Math_8,
        MicrosoftPublish,
        Pc_8CodePage437,
        Pc_8Danish_Norwegian,
        Pc_850Multilingual,
        Pc_852Latin2,
        Pc_858Multilingual,
        Pc_Turkish,
        PsMath,
        PsText,
        PiFont,
        Roman_8,
        Window30Latin1,
        Window31Latin1,
        Window31Latin2,
        Window31Latin5,
        McText,
        Pc_866,
        Iso8859_10,
        Pc1004,
        WindowcBaltic,
        Pc_755,
        Greek_8,
        PC_8Greek,
        PC_851Latin_Greek,
        ISO8859_7Latin_Greek,
        WindowsLatin_Greek,
        CP_862Latin_Hebrew,
        HPHebrew_7,
        HPHebrew_8,
        ISO8859_8Latin_Hebrew,
        Unidentified = -1
    }

    /// <summary>
    /// ResidentFont = 0 and DownloadFont = 1 are fixed explicitly, and the type has no Unidentified
    /// fallback.
    /// </summary>
    [Serializable]
    public enum eFontType   // Index:1514-1520
    {
        ResidentFont = 0,
        DownloadFont = 1,
    }

    /// <summary>
    /// The single member is 0, so every default-initialised eStatus equals eStatus_noCode.
    /// </summary>
    [Serializable]
    public enum eStatus
    {
        eStatus_noCode   // element [status.code] not exist
    }
    #endregion
}
/// @} // OpenAPISDKv3
