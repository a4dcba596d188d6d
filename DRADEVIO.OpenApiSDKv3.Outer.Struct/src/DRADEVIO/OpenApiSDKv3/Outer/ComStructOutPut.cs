using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DRADEVIO.OpenApiSDKv3.Outer
{
    namespace Struct
    {
        /// <summary>
        /// Relative-date time
        /// </summary>
        [Serializable()]
        public struct cTimeAccessValue
        {
            /// <summary>0-24</summary>
            public short Hour;
            /// <summary>0-59</summary>
            public short Minute;
        }
        /// <summary>
        /// Timer Setting information
        /// </summary>
        [Serializable()]
        public struct cTimer
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>Time Access Value</summary>
            public cTimeAccessValue TimeAccessValue;
        }
        /// <summary>
        /// TintBlock Watermark information
        /// </summary>
        [Serializable()]
        public struct cTintBlock
        {
            /// <summary>File ID</summary>
            public long DownloadFileID;
            /// <summary>settings/None</summary>
            public bool Entry;
            /// <summary>48characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
            public string Name;
            /// <summary>Image size</summary>
            public cWidthHeightSize ImageSize;
        }
        /// <summary>
        /// Watermark print
        /// </summary>
        [Serializable()]
        public struct cTintBlockWatermark
        {
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled Enable;
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled HidePrinting;
            /// <summary>Fixed character string information</summary>
            public cFixationString FixationString;
            /// <summary>User character string information</summary>
            public cUserString UserString;
            /// <summary>Data-and-time information</summary>
            public cPrintDateTime DateTime;
            /// <summary>Serial Number information</summary>
            public cSerialNumber SerialNumber;
            /// <summary>Confidential control information</summary>
            public cDistributionNumber DistributionNumber;
            /// <summary>Job ID information</summary>
            public cTintBlockWatermarkJobNumber JobNumber;
            /// <summary>Content ID information</summary>
            public cContentsID ContentsID;
            /// <summary>Eleven color patterns (eTintblockWatermarkColor)</summary>
            public eTintblockWatermarkColor Color;
            /// <summary>1-10</summary>
            public short Density;
            /// <summary>0° to 80°°</summary>
            public short Angle;
            /// <summary>eTintblockWatermarStyle</summary>
            public eTintblockWatermarStyle Style;
            /// <summary>TintBlock information</summary>
            public cTintBlockWatermarkTintBlock TintBlock;
            /// <summary>Composite information</summary>
            public cTintBlockWatermarkComposite Watermark;
        }
        /// <summary>
        /// Wraps one enum so the composition order sits in its own nested element, next to the
        /// TintBlock and Watermark settings it orders.
        /// </summary>
        [Serializable()]
        public struct cTintBlockWatermarkComposite
        {
            /// <summary>The composition order setting of the TintBlock and Watermark (eWatermarkPriority)</summary>
            public eWatermarkPriority WatermarkPriority;
        }
        /// <summary>
        /// The job number printed inside a tint-block watermark. StartPrintPosition counts from 1,
        /// not 0.
        /// </summary>
        [Serializable()]
        public struct cTintBlockWatermarkJobNumber
        {
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled Enable;
            /// <summary>1-99</summary>
            public short StartPrintPosition;
        }
        /// <summary>
        /// Tint-block pattern settings. Pattern and Contrast both start at 1, so a
        /// default-initialised struct (all zero) is outside the documented range.
        /// </summary>
        [Serializable()]
        public struct cTintBlockWatermarkTintBlock
        {
            /// <summary>eEffect</summary>
            public eEffect Effect;
            /// <summary>eTintBlckPriority</summary>
            public eTintBlckPriority TintBlckPriority;
            /// <summary>1-99</summary>
            public short Pattern;
            /// <summary>1-99</summary>
            public short Contrast;
        }
        /// <summary>
        /// To Address
        /// </summary>
        [Serializable()]
        public struct cTo
        {
            /// <summary>Name and address82characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
            public string To;
        }
        /// <summary>
        /// Recipient list. ArraySize is the element count for To. The list keeps it as its own
        /// field because the native side reads a count, not a managed array length.
        /// </summary>
        [Serializable()]
        public struct cToList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>To Information</summary>
            public cTo[] To;
            /// <summary>
            /// Address of the native copy of the To array, used only on the interop side. XmlIgnore
            /// keeps this process-local address out of the XML form, where it would mean nothing
            /// once read back.
            /// </summary>
            [XmlIgnore]
            public IntPtr ToPtr;
        }
        /// <summary>
        /// A two-state control shown with two labelled buttons. Value true selects TrueButtonName.
        /// These strings carry no ByValTStr size, so no fixed-length limit applies to them.
        /// </summary>
        [Serializable()]
        public struct cToggleControl
        {
            /// <summary>True/False</summary>
            public bool Value;
            /// <summary>First button name (Right or Check Box)</summary>
            public string TrueButtonName;
            /// <summary>Second button name (Left or Unchecked)</summary>
            public string FalseButtonName;
        }
        /// <summary>
        /// Toner status
        /// </summary>
        [Serializable()]
        public struct cTonerStatus
        {
            /// <summary>Toner color information</summary>
            public ePartTonerColor Color;
            /// <summary>Exist</summary>
            public bool Exist;
            /// <summary>Toner status information</summary>
            public ePartTonerStatus Status;
            /// <summary>Temporary ejection setting</summary>
            public eComOnOffEnabled TemporaryRescue;
            /// <summary>0-100</summary>
            public short LevelPer;
        }
        /// <summary>
        /// Toner Status List
        /// </summary>
        [Serializable()]
        public struct cTonerStatusList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Toner Information</summary>
            public cTonerStatus[] TonerStatus;
            /// <summary>
            /// Native address of the toner array. It is excluded from XML because an address is
            /// only valid inside the process that holds it.
            /// </summary>
            [XmlIgnore]
            public IntPtr TonerStatusPtr;
        }
        /// <summary>
        /// Total Counter
        /// </summary>
        [Serializable()]
        public struct cTotalCounter
        {
            /// <summary>Total Counter Type（eTotalCounterType2）</summary>
            public eTotalCounterType2 Type;
            /// <summary>Counter Value</summary>
            public long Count;
        }
        /// <summary>
        /// Groups the four device-wide counter lists that are read together. Each list carries its
        /// own ArraySize.
        /// </summary>
        [Serializable()]
        public struct cTotalCounterInf
        {
            /// <summary>
            /// Device-wide totals, typed by eTotalCounterType2.
            /// </summary>
            public cTotalCounterList TotalCounterList;
            /// <summary>
            /// Copy counters, one entry per eCopyCounterType value reported.
            /// </summary>
            public cCopyCounterList CopyCounterList;
            /// <summary>
            /// Print counters, one entry per ePrintCounterType value reported.
            /// </summary>
            public cPrintCounterList PrintCounterList;
            /// <summary>
            /// Scan and fax counters, one entry per eScanFaxCounterType value reported.
            /// </summary>
            public cScanFaxCounterList ScanFaxCounterList;
        }
        /// <summary>
        /// Total Counter List
        /// </summary>
        [Serializable()]
        public struct cTotalCounterList
        {
            /// <summary>List size</summary>
            public short ArraySize;
            /// <summary>Total Counter</summary>
            public cTotalCounter[] TotalCounter;
            /// <summary>
            /// Native address of the TotalCounter array. It is kept out of XML for the same reason
            /// as the other pointer fields.
            /// </summary>
            [XmlIgnore]
            public IntPtr TotalCounterPtr;
        }
        /// <summary>
        /// Settings for sending a total-counter report on a schedule. ModelName holds up to 20
        /// characters; SizeConst 21 leaves room for the terminating null in the fixed native
        /// buffer.
        /// </summary>
        [Serializable()]
        public struct cTotalCounterReportPermanentInf
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>20characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string ModelName;
            /// <summary>Schedule List</summary>
            public cScheduleList ScheduleList;
            /// <summary>Report Destination Address List</summary>
            public cReportAddressList ReportAddressList;
        }
        /// <summary>
        /// Size code counter
        /// </summary>
        [Serializable()]
        public struct cTotalSizeCounter
        {
            /// <summary>Size information</summary>
            public eComSizeCode SizeCode;
            /// <summary>Counter information</summary>
            public long Count;
        }
        /// <summary>
        /// Per-track limit on Secure Print boxes. Limit applies only while LimitOn is enabled.
        /// </summary>
        [Serializable()]
        public struct cTrackBoxLimit
        {
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled LimitOn;
            /// <summary>0-99999</summary>
            public short Limit;
        }
        /// <summary>
        /// Black-and-white print permission and page limit for one track. Limit only takes effect
        /// when LimitOn is true; Print decides whether printing is allowed at all.
        /// </summary>
        [Serializable()]
        public struct cTrackBwPrint
        {
            /// <summary>Available/Not Available</summary>
            public bool Print;
            /// <summary>Available/Not Available</summary>
            public bool LimitOn;
            /// <summary>0-99999999</summary>
            public long Limit;
        }
        /// <summary>
        /// Colour counterpart of cTrackBwPrint, with the same rule: Limit only matters while
        /// LimitOn is true.
        /// </summary>
        [Serializable()]
        public struct cTrackColorPrint
        {
            /// <summary>Available/Not Available</summary>
            public bool Print;
            /// <summary>Available/Not Available</summary>
            public bool LimitOn;
            /// <summary>0-99999999</summary>
            public long Limit;
        }
        /// <summary>
        /// Only a permit flag. Colour sending per track has no count limit in this structure.
        /// </summary>
        [Serializable()]
        public struct cTrackColorSend
        {
            /// <summary>Available/Not Available</summary>
            public bool Send;
        }
        /// <summary>
        /// Counters for one track. TrackID runs 0-99 and matches cTrackSetting.TrackID. Each list
        /// has its own ArraySize, and a list may be empty.
        /// </summary>
        [Serializable()]
        public struct cTrackCounterInf
        {
            /// <summary>0-99</summary>
            public short TrackID;
            /// <summary>eComTrackType</summary>
            public eComTrackType TrackType;
            /// <summary>TotalCounterList</summary>
            public cVariousTotalCounterList TotalCounterList;
            /// <summary>CopyCounterList</summary>
            public cVariousCopyCounterList CopyCounterList;
            /// <summary>PrintCounterList</summary>
            public cVariousPrintCounterList PrintCounterList;
            /// <summary>ScanFaxCounterList</summary>
            public cVariousScanFaxCounterList ScanFaxCounterList;
        }
        /// <summary>
        /// All track counters. ArraySize must match the number of TrackCounter entries.
        /// </summary>
        [Serializable()]
        public struct cTrackCounterInfList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>TrackCounterInf</summary>
            public cTrackCounterInf[] TrackCounter;
            /// <summary>
            /// Native address of the TrackCounter array. It is not written to XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr TrackCounterPtr;
        }
        /// <summary>
        /// Name and password of a track. Each is at most 8 one-byte characters, and SizeConst 9
        /// adds the terminating null.
        /// </summary>
        [Serializable()]
        public struct cTrackInf
        {
            /// <summary>Track name(Up to8one-byte characters.)</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string Name;
            /// <summary>Password(Up to8one-byte characters.)</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string Password;
        }
        /// <summary>
        /// Track Information
        /// </summary>
        [Serializable()]
        public struct cTrackInfo
        {
            /// <summary>Track name</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string TrackName;
            /// <summary>Track password(Printing not possible)</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string TrackPassword;
        }
        /// <summary>
        /// A single enum in its own struct so the operating mode travels as one nested element.
        /// </summary>
        [Serializable()]
        public struct cTrackMode
        {
            /// <summary>Operation mode of track information(eComAuthTrackType)</summary>
            public eComAuthTrackType TrackType;
        }
        /// <summary>
        /// Full settings for one track. Each ByValTStr SizeConst is the character limit plus 1 for
        /// the null: 8 becomes 9, and 60 becomes 61. The password is used only when
        /// EnableTrackPassword is true.
        /// </summary>
        [Serializable()]
        public struct cTrackSetting
        {
            /// <summary>0-99</summary>
            public short TrackID;
            /// <summary>eComTrackType</summary>
            public eComTrackType TrackType;
            /// <summary>8characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string TrackName;
            /// <summary>60characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
            public string TrackInfo;
            /// <summary>True/False</summary>
            public bool EnableTrackPassword;
            /// <summary>8characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string TrackPassword;
            /// <summary>Track total print limit setting information</summary>
            public cTrackTotalPrint TotalPrint;
            /// <summary>Secure Print limit setting information</summary>
            public cTrackBoxLimit BoxNumberLimit;
            /// <summary>Black-and-White print limit setting information</summary>
            public cTrackBwPrint BwPrint;
            /// <summary>Color print limit setting information</summary>
            public cTrackColorPrint ColorPrint;
            /// <summary>Limit setting information on sending on color</summary>
            public cTrackColorSend ColorSend;
        }
        /// <summary>
        /// Track settings list. ArraySize is the count of Track entries.
        /// </summary>
        [Serializable()]
        public struct cTrackSettingList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Track List</summary>
            public cTrackSetting[] Track;
            /// <summary>
            /// Native address of the Track array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr TrackPtr;
        }
        /// <summary>
        /// Total print limit for a track. Note the field order here: Limit comes before LimitOn.
        /// Native layout follows declaration order, so the two fields must not be swapped.
        /// </summary>
        [Serializable()]
        public struct cTrackTotalPrint
        {
            /// <summary>0-99999999</summary>
            public long Limit;
            /// <summary>Available/Not Available</summary>
            public bool LimitOn;
        }
        /// <summary>
        /// FTP transmission setting
        /// </summary>
        [Serializable()]
        public struct cTransFTP
        {
            /// <summary>FTP certification method(eTransFTPCertification)</summary>
            public eTransFTPCertification Certification;
            /// <summary>FTP certification method 1(eTransFTPCertificationType1)</summary>
            public eTransFTPCertificationType1 CertificationType1;
            /// <summary>FTP certification method 2(eTransFTPCertificationType)</summary>
            public eTransFTPCertificationType CertificationType;
            /// <summary>Operation mode of the PSR-Passive Session Response function(eTransFTPHostType)</summary>
            public eTransFTPHostType HostType;
            /// <summary>True/False</summary>
            public bool Proxy;
            /// <summary>True/False</summary>
            public bool Anonymous;
            /// <summary>True/False</summary>
            public bool Passive;
            /// <summary>0-999</summary>
            public int ConnectionRetry;
            /// <summary>0-999</summary>
            public int NetworkTimeout;
            /// <summary>64characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
            public string ID;
            /// <summary>32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Password;
            /// <summary>15characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public string IP;
            /// <summary>1-65535</summary>
            public long Port;
            /// <summary>96characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)]
            public string DataTxAddress;
            /// <summary>96characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)]
            public string DataRxAddress;
        }
        /// <summary>
        /// Tray Setting Information
        /// </summary>
        [Serializable()]
        public struct cTraySetting
        {
            /// <summary>Tray setting information（eComTrayType）</summary>
            public eComTrayType TrayID;
            /// <summary>Media Type Information（eComMediaType）</summary>
            public eComMediaType MediaType;
            /// <summary>Paper Size Information</summary>
            public cSpecialSize PaperSize;
        }
        /// <summary>
        /// Tray Information
        /// </summary>
        [Serializable()]
        public struct cTraySettingList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Tray Setting Information</summary>
            public cTraySetting[] TraySetting;
            /// <summary>
            /// Native address of the TraySetting array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr TraySettingPtr;
        }
        /// <summary>
        /// Paper loaded in a tray. It combines the size code, the physical dimension and the feed
        /// direction.
        /// </summary>
        [Serializable()]
        public struct cTrayStatusPaperSize
        {
            /// <summary>Paper Size Code</summary>
            public eComSizeCode SizeCode;
            /// <summary>Paper Size</summary>
            public cComDimension Dimension;
            /// <summary>Paper feed direction</summary>
            public eComDirection2 FeedDirection;
        }
        /// <summary>
        /// One tray as the device lists it. Name has room for 64 characters plus a null (SizeConst
        /// 65).
        /// </summary>
        [Serializable()]
        public struct cTrayUnit
        {
            /// <summary>Tray ID(eComTrayType)</summary>
            public eComTrayType TrayID;
            /// <summary>Tray type(eTrayListType)</summary>
            public eTrayListType Type;
            /// <summary>Name next to tray24characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
            public string Name;
            /// <summary>Paper size information</summary>
            public cTrayUnitPaperSize PaperSize;
            /// <summary>True/False</summary>
            public bool Wide;
            /// <summary>Media type information（eComMediaType）</summary>
            public eComMediaType MediaType;
            /// <summary>Remaining paper amount</summary>
            public cComPaperCurrentLevel CurrentLevel;
        }
        /// <summary>
        /// Tray list. ArraySize is the number of Tray entries.
        /// </summary>
        [Serializable()]
        public struct cTrayUnitList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Tray Information of processing choice</summary>
            public cTrayUnit[] Tray;
            /// <summary>
            /// Native address of the Tray array. It is kept out of XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr TrayPtr;
        }
        /// <summary>
        /// Same shape as cTrayStatusPaperSize, but declared separately because it is used inside
        /// cTrayUnit.
        /// </summary>
        [Serializable()]
        public struct cTrayUnitPaperSize
        {
            /// <summary>Size code Information（eComSizeCode）</summary>
            public eComSizeCode SizeCode;
            /// <summary>Paper size information</summary>
            public cComDimension Dimension;
            /// <summary>Paper feed direction（eComDirection2）</summary>
            public eComDirection2 FeedDirection;
        }
        /// <summary>
        /// TroubleCounterInfo List
        /// </summary>
        [Serializable()]
        public struct cTroubleCounterInfList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>TroubleCounterInfo</summary>
            public cTroubleCounterInfo[] TroubleCounterInfo;
            /// <summary>
            /// Native address of the trouble counter array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr TroubleCounterInfoPtr;
        }
        /// <summary>
        /// TroubleCounter Information
        /// </summary>
        [Serializable()]
        public struct cTroubleCounterInfo
        {
            /// <summary>0-11</summary>
            public short Index;
            /// <summary>256characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string Name;
            /// <summary>0-999999999</summary>
            public long Count;
        }
        /// <summary>
        /// One TSI routing entry. Index starts at 1. Which of BoxNo, AbbrNo or GroupAbbrNo applies
        /// depends on Destination. TsiInfo holds 20 characters plus a null.
        /// </summary>
        [Serializable()]
        public struct cTsi
        {
            /// <summary>Index(1 orgreater.)</summary>
            public short Index;
            /// <summary>Destination of the registered TSI information (eDestination)</summary>
            public eDestination Destination;
            /// <summary>TSI information20characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string TsiInfo;
            /// <summary>Box number0-999999</summary>
            public long BoxNo;
            /// <summary>Individual destination number1-999</summary>
            public short AbbrNo;
            /// <summary>Group destination number1-999</summary>
            public short GroupAbbrNo;
        }
        /// <summary>
        /// TSI entry list. ArraySize is the count of Tsi entries.
        /// </summary>
        [Serializable()]
        public struct cTsiList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>TSI information</summary>
            public cTsi[] Tsi;
            /// <summary>
            /// Native address of the Tsi array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr TsiPtr;
        }
        /// <summary>
        /// TSI routing switch, together with the rule for what happens when a box number is not in
        /// TsiList.
        /// </summary>
        [Serializable()]
        public struct cTsiPermanentInf
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>The processing setting of using a Box number that does not exist in the registered TSI information(eComTsiNotExistSpecifiedBox)</summary>
            public eComTsiNotExistSpecifiedBox NotExistSpecifiedBox;
            /// <summary>TSI Information</summary>
            public cTsiList TsiList;
        }
        /// <summary>
        /// USB Status
        /// </summary>
        [Serializable()]
        public struct cUSB
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>USB Version</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string Version;
            /// <summary>0-255</summary>
            public short TimeOut;
        }
        /// <summary>
        /// UPnP time-to-live. The range 0-255 is stored in a short.
        /// </summary>
        [Serializable()]
        public struct cUpnp
        {
            /// <summary>0-255</summary>
            public short Ttl;
        }
        /// <summary>
        /// SNMP-style user entry. Index starts at 0. Each password holds up to 32 characters plus a
        /// null, and is used only when its Enable flag is true.
        /// </summary>
        [Serializable()]
        public struct cUser
        {
            /// <summary>Index information（0～）</summary>
            public short Index;
            /// <summary>User Name Information32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string UserName;
            /// <summary>True/False</summary>
            public bool EnableAuthPassword;
            /// <summary>Authentication Password Information32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string AuthPassword;
            /// <summary>True/False</summary>
            public bool EnablePrivacyPassword;
            /// <summary>Encryption Password Information32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string PrivacyPassword;
            /// <summary>Access authority of the getting performer（eUserAccessType）</summary>
            public eUserAccessType AccessType;
        }
        /// <summary>
        /// Authentication data for one user. AuthDataSize gives the byte count held in AuthData.
        /// </summary>
        [Serializable()]
        public struct cUserAuthData
        {
            /// <summary>
            /// The device authentication method the data is for.
            /// </summary>
            public eDeviceAuthMethod DeviceAuthMethod;
            /// <summary>
            /// Authentication information number identifying the user.
            /// </summary>
            public long AuthNo;
            /// <summary>
            /// Card type. It is meaningful when the method is card based.
            /// </summary>
            public eCardType CardType;
            /// <summary>
            /// Number of bytes in AuthData. It is kept separate because the native side reads a
            /// length, not an array.
            /// </summary>
            public short AuthDataSize;
            /// <summary>Authentication Data</summary>
            public byte[] AuthData;
            /// <summary>
            /// Native address of the AuthData bytes. It is not written to XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr AuthDataPtr;
        }
        /// <summary>
        /// One element of cUserAuthDataList. AuthNo runs from 1 to 999999999, and AuthDataSize
        /// counts the AuthData bytes.
        /// </summary>
        [Serializable()]
        public struct cUserAuthDataElement
        {
            /// <summary>Authentication information number（1～999999999）</summary>
            public long AuthNo;
            /// <summary>Authentication data size</summary>
            public short AuthDataSize;
            /// <summary>Authentication Data</summary>
            public byte[] AuthData;
        }
        /// <summary>
        /// Authentication data list
        /// </summary>
        [Serializable()]
        public struct cUserAuthDataList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Authentication data</summary>
            public cUserAuthDataElement[] UserAuthDataElement;
        }
        /// <summary>
        /// User Authentication Information
        /// </summary>
        [Serializable()]
        public struct cUserAuthSetting
        {
            /// <summary>Authentication information number(1～999999999)</summary>
            public long AuthNo;
            /// <summary>User type information(eAuthSettingUserType）</summary>
            public eAuthSettingUserType UserType;
            /// <summary>Card Authentication Information（eAuthDataExist）</summary>
            public eAuthDataExist CardAuthData;
            /// <summary>Biometric authentication information（eAuthDataExist）</summary>
            public eAuthDataExist BiometricAuthData;
            /// <summary>User Email Address information</summary>
            public string Address;
            /// <summary>64bytes</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 193)]
            public string UserName;
            /// <summary>True/False</summary>
            public bool OverWritePassword;
            /// <summary>encrypted character string</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
            public string Password;
            /// <summary>ServerName32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string ServerName;
            /// <summary>0-99</summary>
            public short TrackID;
            /// <summary>Track name(Up to8one-byte characters.)</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string TrackName;
            /// <summary>Function details information</summary>
            public cAuthSettingFunctionLimit FunctionLimit;
            /// <summary>Secure Print limit setting information</summary>
            public cUserBoxLimit BoxNumberLimit;
            /// <summary>User Total Print Limit Setting Information</summary>
            public cUserTotalPrint TotalPrint;
            /// <summary>Black-and-White print limit setting information</summary>
            public cUserBwPrint BwPrint;
            /// <summary>Color print limit setting information</summary>
            public cUserColorPrint ColorPrint;
            /// <summary>Limit setting information on sending on color</summary>
            public cUserColorSend ColorSend;
            /// <summary>Processing details when reference authority does not exist in Level reference authority and group authority function usage setting/reference authority(eTargetTrackType)</summary>
            public eTargetTrackType TargetTrackType;
            /// <summary>Level reference authority and group reference authority function</summary>
            public cUserReferLicence ReferLicence;
        }
        /// <summary>
        /// User authentication settings list. ArraySize is the count of AuthSetting entries.
        /// </summary>
        [Serializable()]
        public struct cUserAuthSettingList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>User Information</summary>
            public cUserAuthSetting[] AuthSetting;
            /// <summary>
            /// Native address of the AuthSetting array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr AuthSettingPtr;
        }
        /// <summary>
        /// User Box Information
        /// </summary>
        [Serializable()]
        public struct cUserBoxInf
        {
            /// <summary>1-999999999</summary>
            public long BoxID;
            /// <summary>8characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string Password;
            /// <summary>Registered information</summary>
            public cComBoxInf ComInf;
            /// <summary>ServerName32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string ServerName;
            /// <summary>Track ID0-99</summary>
            public long TrackID;
            /// <summary>Print sortingeComSearchKey</summary>
            public eComSearchKey SearchKey;
            /// <summary>True/False</summary>
            public bool WellUse;
            /// <summary>8characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string CommunicationPassword;
            /// <summary>1-14, null</summary>
            public short LifeTime;
            /// <summary>Creator information</summary>
            public cCreateInf CreateInf;
            /// <summary>Generated by encrypted password True/False</summary>
            public bool ValidPassword;
        }
        /// <summary>
        /// One page of user boxes. NextFlg true means more entries follow beyond this page.
        /// </summary>
        [Serializable()]
        public struct cUserBoxInfList
        {
            /// <summary>Next ID existence Flag</summary>
            public bool NextFlg;
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>User Box List</summary>
            public cUserBoxInf[] UserBoxInf;
            /// <summary>
            /// Native address of the UserBoxInf array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr UserBoxInfPtr;
        }
        /// <summary>
        /// Per-user Secure Print box limit. Limit applies only while LimitOn is enabled.
        /// </summary>
        [Serializable()]
        public struct cUserBoxLimit
        {
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled LimitOn;
            /// <summary>0-99999</summary>
            public short Limit;
        }
        /// <summary>
        /// Per-user black-and-white limit. Unlike cTrackBwPrint, LimitOn comes before Print here,
        /// so the layouts of the two structs differ.
        /// </summary>
        [Serializable()]
        public struct cUserBwPrint
        {
            /// <summary>True/False</summary>
            public bool LimitOn;
            /// <summary>True/False</summary>
            public bool Print;
            /// <summary>0-99999999</summary>
            public long Limit;
        }
        /// <summary>
        /// Per-user black-and-white send permission and limit.
        /// </summary>
        [Serializable()]
        public struct cUserBwSend
        {
            /// <summary>True/False</summary>
            public bool Send;

            /// <summary>
            /// Whether Limit is applied.
            /// </summary>
            public bool LimitOn;

            /// <summary>
            /// Maximum send count. It only matters when LimitOn is true.
            /// </summary>
            public long Limit;
        }
        /// <summary>
        /// Per-user colour print permission and limit, ordered LimitOn, Print, Limit to match
        /// cUserBwPrint.
        /// </summary>
        [Serializable()]
        public struct cUserColorPrint
        {
            /// <summary>
            /// Whether Limit is applied.
            /// </summary>
            public bool LimitOn;

            /// <summary>
            /// Whether colour printing is allowed at all.
            /// </summary>
            public bool Print;

            /// <summary>
            /// Maximum colour pages. It only takes effect when LimitOn is true.
            /// </summary>
            public long Limit;
        }
        /// <summary>
        /// Per-user colour send permission. There is no count limit.
        /// </summary>
        [Serializable()]
        public struct cUserColorSend
        {
            /// <summary>
            /// Available/Not Available.
            /// </summary>
            public bool Send;
        }
        /// <summary>
        /// Contact Information
        /// </summary>
        [Serializable()]
        public struct cUserContact
        {
            /// <summary>256characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Contact;
            /// <summary>256characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Name;
            /// <summary>256characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Location;
            /// <summary>8characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string InternalNumber;
        }
        /// <summary>
        /// Counters for one authenticated user, keyed by AuthNo.
        /// </summary>
        [Serializable()]
        public struct cUserCounterInf
        {
            /// <summary>
            /// Authentication information number the counters belong to.
            /// </summary>
            public long AuthNo;
            /// <summary>
            /// Kind of user the entry describes.
            /// </summary>
            public eCounterUserType UserType;
            /// <summary>
            /// Total counters for this user.
            /// </summary>
            public cVariousTotalCounterList TotalCounterList;
            /// <summary>
            /// Copy counters for this user.
            /// </summary>
            public cVariousCopyCounterList CopyCounterList;
            /// <summary>
            /// Print counters for this user.
            /// </summary>
            public cVariousPrintCounterList PrintCounterList;
            /// <summary>
            /// Scan and fax counters for this user.
            /// </summary>
            public cVariousScanFaxCounterList ScanFaxCounterList;
        }
        /// <summary>
        /// Per-user counter list.
        /// </summary>
        [Serializable()]
        public struct cUserCounterInfList
        {
            /// <summary>
            /// Count of AuthCounter entries.
            /// </summary>
            public short ArraySize;
            /// <summary>
            /// Per-user counter entries.
            /// </summary>
            public cUserCounterInf[] AuthCounter;
            /// <summary>
            /// Native address of the AuthCounter array. It is kept out of XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr AuthCounterPtr;
        }
        /// <summary>
        /// User List
        /// </summary>
        [Serializable()]
        public struct cUserList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Index list</summary>
            public cUser[] User;
            /// <summary>
            /// Native address of the User array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr UserPtr;
        }
        /// <summary>
        /// User log
        /// </summary>
        [Serializable()]
        public struct cUserLog
        {
            /// <summary>Index(1originated)</summary>
            public short Index;
            /// <summary>Operation no.(0 underlimited)</summary>
            public short OperationNo;
            /// <summary>Use Function Name</summary>
            public short OperatorID;
            /// <summary>32 orlower bit from the left 20 byte character string</summary>
            public long ObjectID;
            /// <summary>Information from which the operation took off</summary>
            public int Interface;
            /// <summary>Object result type（eOperationResult）</summary>
            public eOperationResult OperationResult;
            /// <summary>Time information</summary>
            public cComTime Time;
        }
        /// <summary>
        /// One page of the user log. NextFlg true means more entries remain to be fetched.
        /// </summary>
        [Serializable()]
        public struct cUserLogList
        {
            /// <summary>Next ID existence Flag</summary>
            public bool NextFlg;
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>User log information</summary>
            public cUserLog[] UserLog;
            /// <summary>
            /// Native address of the UserLog array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr UserLogPtr;
        }
        /// <summary>
        /// Groups a user may refer to. ArraySize is the count of ReferLicenceGroup entries.
        /// </summary>
        [Serializable()]
        public struct cUserReferGroupList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Reference Authority Group Information</summary>
            public cUserReferLicenceGroup[] ReferLicenceGroup;
            /// <summary>
            /// Native address of the group array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr ReferLicenceGroupPtr;
        }
        /// <summary>
        /// User group reference authority
        /// </summary>
        [Serializable()]
        public struct cUserReferGroupSetting
        {
            /// <summary>User Reference Group Flag</summary>
            public eComOnOffEnabled EnableReferGroup;
            /// <summary>Group Reference Authority List</summary>
            public cUserReferGroupList ReferGroupList;
        }
        /// <summary>
        /// Reference level from 0 to 9. It applies only while EnableReferLevel is on.
        /// </summary>
        [Serializable()]
        public struct cUserReferLevelSetting
        {
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled EnableReferLevel;
            /// <summary>0-9</summary>
            public short ReferLevel;
        }
        /// <summary>
        /// Combines the level-based and group-based reference authority for one user.
        /// </summary>
        [Serializable()]
        public struct cUserReferLicence
        {
            /// <summary>User level reference authority</summary>
            public cUserReferLevelSetting ReferLevelSetting;
            /// <summary>User group reference authority</summary>
            public cUserReferGroupSetting ReferGroupSetting;
        }
        /// <summary>
        /// One referable group. The number is written 0000-9999, and 9999 fits in a short.
        /// </summary>
        [Serializable()]
        public struct cUserReferLicenceGroup
        {
            /// <summary>0000-9999</summary>
            public short ReferGroupNo;
            /// <summary>eComOnOffEnabled</summary>
            public eComOnOffEnabled Enable;
        }
        /// <summary>
        /// User string printed in a watermark. StartPrintPosition starts at 1.
        /// </summary>
        [Serializable()]
        public struct cUserString
        {
            /// <summary>Invalid/Valid(eComOnOffEnabled)</summary>
            public eComOnOffEnabled Enable;

            /// <summary>1-99</summary>
            public short StartPrintPosition;

            /// <summary>0-99999999</summary>
            public long DownloadFileID;
        }
        /// <summary>
        /// Per-user total print limit.
        /// </summary>
        [Serializable()]
        public struct cUserTotalPrint
        {
            /// <summary>
            /// Whether Limit is applied.
            /// </summary>
            public bool LimitOn;
            /// <summary>
            /// Maximum total pages. It only takes effect when LimitOn is true.
            /// </summary>
            public long Limit;
        }
        /// <summary>
        /// A list of value lists. It has no pointer field, unlike most lists here.
        /// </summary>
        [Serializable()]
        public struct cValueListList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Process selection value information</summary>
            public cControlValueList[] ValueList;
        }
        /// <summary>
        /// Copy counter
        /// </summary>
        [Serializable()]
        public struct cVariousCopyCounter
        {
            /// <summary>Copy counter type（eCopyCounterType）</summary>
            public eCopyCounterType Type;
            /// <summary>Counter value</summary>
            public long Count;
        }
        /// <summary>
        /// Copy counters. ArraySize is the count of CopyCounter entries.
        /// </summary>
        [Serializable()]
        public struct cVariousCopyCounterList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Copy Counter</summary>
            public cVariousCopyCounter[] CopyCounter;
            /// <summary>
            /// Native address of the CopyCounter array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr CopyCounterPtr;
        }
        /// <summary>
        /// Print counter
        /// </summary>
        [Serializable()]
        public struct cVariousPrintCounter
        {
            /// <summary>Print counter type（ePrintCounterType）</summary>
            public ePrintCounterType Type;
            /// <summary>Counter value</summary>
            public long Count;
        }
        /// <summary>
        /// Print counters. ArraySize is the count of PrintCounter entries.
        /// </summary>
        [Serializable()]
        public struct cVariousPrintCounterList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Print Counter</summary>
            public cVariousPrintCounter[] PrintCounter;
            /// <summary>
            /// Native address of the PrintCounter array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr PrintCounterPtr;
        }
        /// <summary>
        /// Scan FAX Counter
        /// </summary>
        [Serializable()]
        public struct cVariousScanFaxCounter
        {
            /// <summary>FAX counter type(eScanFaxCounterType)</summary>
            public eScanFaxCounterType Type;
            /// <summary>Counter value</summary>
            public long Count;
        }
        /// <summary>
        /// Scan FaxCounter List
        /// </summary>
        [Serializable()]
        public struct cVariousScanFaxCounterList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Scan FAX Counter</summary>
            public cVariousScanFaxCounter[] ScanFaxCounter;
            /// <summary>
            /// Native address of the ScanFaxCounter array. It is kept out of XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr ScanFaxCounterPtr;
        }
        /// <summary>
        /// Total counter
        /// </summary>
        [Serializable()]
        public struct cVariousTotalCounter
        {
            /// <summary>Total counter type（eTotalCounterType）</summary>
            public eTotalCounterType Type;
            /// <summary>Counter value</summary>
            public long Count;
        }
        /// <summary>
        /// Total counters typed by eTotalCounterType. Note that cTotalCounterList uses
        /// eTotalCounterType2 instead.
        /// </summary>
        [Serializable()]
        public struct cVariousTotalCounterList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Total Counter</summary>
            public cVariousTotalCounter[] TotalCounter;
            /// <summary>
            /// Native address of the TotalCounter array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr TotalCounterPtr;
        }
        /// <summary>
        /// Version information
        /// </summary>
        [Serializable()]
        public struct cVersion
        {
            /// <summary>Version information(First digit)</summary>
            public short Major;
            /// <summary>Version Information(Second digit)</summary>
            public short Minor;
            /// <summary>32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string Implement;
        }
        /// <summary>
        /// Version entries. ArraySize is the count of Version entries.
        /// </summary>
        [Serializable()]
        public struct cVersionInf
        {
            /// <summary>
            /// Count of Version entries.
            /// </summary>
            public short ArraySize;
            /// <summary>
            /// Version entries.
            /// </summary>
            public cGeneralVersion[] Version;
            /// <summary>
            /// Native address of the Version array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr VersionPtr;
        }
        /// <summary>
        /// One warning counter, shaped like cTroubleCounterInfo.
        /// </summary>
        [Serializable()]
        public struct cWarningCounterInf
        {
            /// <summary>
            /// Position of the counter in the device list.
            /// </summary>
            public short Index;
            /// <summary>
            /// Up to 256 characters plus a null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string Name;
            /// <summary>
            /// Counter value.
            /// </summary>
            public long Count;
        }
        /// <summary>
        /// Warning counter list.
        /// </summary>
        [Serializable()]
        public struct cWarningCounterInfList
        {
            /// <summary>
            /// Count of WarningCounterInfo entries.
            /// </summary>
            public short ArraySize;
            /// <summary>
            /// Warning counters.
            /// </summary>
            public cWarningCounterInf[] WarningCounterInfo;
            /// <summary>
            /// Native address of the WarningCounterInfo array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr WarningCounterInfoPtr;
        }
        /// <summary>
        /// Watermark information
        /// </summary>
        [Serializable()]
        public struct cWatermark
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>Watermark type(eComMarkType)</summary>
            public eComMarkType Type;
            /// <summary>Thickness(eComDensity)</summary>
            public eComDensity Density;
            /// <summary>Position adjustment</summary>
            public cComPositionAdjust PositionAdjust;
        }
        /// <summary>
        /// A repeating weekday. Cycle runs 1-9, and DayOfWeek picks the day.
        /// </summary>
        [Serializable()]
        public struct cWeekCycle
        {
            /// <summary>1-9</summary>
            public short Cycle;
            /// <summary>eComWeek</summary>
            public eComWeek DayOfWeek;
        }
        /// <summary>
        /// Weekly timer switch, with per-day settings and the lunch and overtime windows.
        /// </summary>
        [Serializable()]
        public struct cWeeklyTimerPermanentInf
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>Weekly Timer Setting List</summary>
            public cWeeklyTimerSettingList WeeklyTimerSettingList;
            /// <summary>Lunch break setting</summary>
            public cLunchTime LunchTime;
            /// <summary>Overtime setting</summary>
            public cOverTime OverTime;
        }
        /// <summary>
        /// On/off times for one weekday. It only takes effect when Enable is true.
        /// </summary>
        [Serializable()]
        public struct cWeeklyTimerSetting
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>eComWeek</summary>
            public eComWeek Week;
            /// <summary>ON setting time</summary>
            public cComTimeAccessValue OnTime;
            /// <summary>OFF setting time</summary>
            public cComTimeAccessValue OffTime;
        }
        /// <summary>
        /// Weekly timer list. ArraySize is the count of WeeklyTimerSetting entries.
        /// </summary>
        [Serializable()]
        public struct cWeeklyTimerSettingList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Weekly timer setting information</summary>
            public cWeeklyTimerSetting[] WeeklyTimerSetting;
            /// <summary>
            /// Native address of the WeeklyTimerSetting array. It is excluded from XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr WeeklyTimerSettingPtr;
        }
        /// <summary>
        /// WH mounting
        /// </summary>
        [Serializable()]
        public struct cWidthHeightSize
        {
            /// <summary>0-65535</summary>
            public long Width;
            /// <summary>0-65535</summary>
            public long Height;
        }
        /// <summary>
        /// Inforamtion on the setting of Windows network
        /// </summary>
        [Serializable()]
        [XmlType(TypeName = "WindowsNetwork")]
        public struct cWindowsNetwork
        {
            /// <summary>16character</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string WorkGroup;
            /// <summary>16character</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Host;
            /// <summary>32character</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Comment;
            /// <summary>Scan function information</summary>
            public cScanFunction ScanFunction;
            /// <summary>Print function information</summary>
            public cPrintFunction PrintFunction;
            /// <summary>WINS Settings</summary>
            public cWins Wins;
        }
        /// <summary>
        /// WINS Settings
        /// </summary>
        [Serializable()]
        public struct cWins
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>True/False</summary>
            public bool AutoObtainSetting;
            /// <summary>List of WINS Server</summary>
            public cWinsServerList ServerList;
            /// <summary>NetBIOS name resolution method(eWinsNodeType)</summary>
            public eWinsNodeType NodeType;
        }
        /// <summary>
        /// WINS Server Setting
        /// </summary>
        [Serializable()]
        public struct cWinsServer
        {
            /// <summary>Index</summary>
            public short Index;
            /// <summary>Priority(eWinsServerPriority)</summary>
            public eWinsServerPriority Priority;
            /// <summary>16character</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string IpAddress;
        }
        /// <summary>
        /// List of WINS Server
        /// </summary>
        [Serializable()]
        public struct cWinsServerList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>WINS Server List</summary>
            public cWinsServer[] Server;
            /// <summary>
            /// Native address of the Server array. It is not serialized.
            /// </summary>
            [XmlIgnore]
            public IntPtr ServerPtr;
        }
        /// <summary>
        /// Login action setting
        /// </summary>
        [Serializable()]
        public struct cWithPrint
        {
            /// <summary>Enabled or disabled（eComOnOffEnabled）</summary>
            public eComOnOffEnabled Enable;
        }
        /// <summary>
        /// One day of a month and whether it is a business day.
        /// </summary>
        [Serializable()]
        public struct cWorkingDay
        {
            /// <summary>Date</summary>
            public short Day;
            /// <summary>Business day setting</summary>
            public bool Enable;
        }
        /// <summary>
        /// Business day settings for one year and month. Day values in the list refer to this
        /// month.
        /// </summary>
        [Serializable()]
        public struct cWorkingDayInf
        {
            /// <summary>Year</summary>
            public short Year;
            /// <summary>Month</summary>
            public short Month;
            /// <summary>List of business day setting</summary>
            public cWorkingDaySettingList WorkingDayList;
        }
        /// <summary>
        /// Business day list. ArraySize is the count of WorkingDay entries.
        /// </summary>
        [Serializable()]
        public struct cWorkingDaySettingList
        {
            /// <summary>Array Size</summary>
            public short ArraySize;
            /// <summary>Business day setting</summary>
            public cWorkingDay[] WorkingDay;
            /// <summary>
            /// Native address of the WorkingDay array. It is kept out of XML.
            /// </summary>
            [XmlIgnore]
            public IntPtr WorkingDayPtr;
        }
        /// <summary>
        /// WSDL Setting
        /// </summary>
        [Serializable()]
        public struct cWsdl
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>WSDL Version number</summary>
            public cDummy Version;
            /// <summary>WSDL Implementation number</summary>
            public cDummy ImplementVersion;
        }
        /// <summary>
        /// WSDL name
        /// </summary>
        [Serializable()]
        public struct cWsdlName
        {
            /// <summary>256characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Value;
        }
        /// <summary>
        /// WSDL Setting
        /// </summary>
        [Serializable()]
        public struct cWsdlVersion
        {
            /// <summary>True/False</summary>
            public bool Enable;
            /// <summary>WSDL Protocol Version number</summary>
            public cComVersion ProtocolVersion;
            /// <summary>WSDL Implementation number</summary>
            public cImplementVersion ImplementVersion;
        }
        /// <summary>
        /// XML version. It has only the Major and Minor fields of cVersion, with no Implement
        /// string.
        /// </summary>
        [Serializable()]
        public struct cXmlVersion
        {
            /// <summary>Version information(First digit)</summary>
            public short Major;
            /// <summary>Version Information(Second digit)</summary>
            public short Minor;
        }
        /// <summary>
        /// Diversion
        /// </summary>
        [Serializable()]
        public struct cZone
        {
            /// <summary>32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Desired;
            /// <summary>32characters</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Current;
        }
        /// <summary>
        /// Zoom Information
        /// </summary>
        [Serializable()]
        public struct cZoom
        {
            /// <summary>True/False</summary>
            public bool Auto;
            /// <summary>Zoom factor</summary>
            public cComZoom XYZoom;
        }


        //--------------------------------------------
        // enum(Output only)
        //--------------------------------------------
        /// <summary>
        /// Adf duplex
        /// </summary>
        [Serializable()]
        public enum eA4WithLetterType
        {
            /// <summary>The same</summary>
            Equal,
            /// <summary>Lettar</summary>
            Letter,
            /// <summary>A4</summary>
            A4,
        }
        /// <summary>
        /// Allocation group：Scan/Fax/Send
        /// </summary>
        [Serializable()]
        public enum eAbbrSendGroup
        {
            /// <summary>Scan</summary>
            Scan,
            /// <summary>FAX</summary>
            Fax,
            /// <summary>Send</summary>
            Send,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Switching the direction of the transmission electric power receipt
        /// </summary>
        [Serializable()]
        public enum eAddressForwardOn
        {
            /// <summary>Allow reception/forwarding</summary>
            None,
            /// <summary>Allow G3 reception/forwarding</summary>
            G3,
            /// <summary>i-FAX Allow reception/forwarding</summary>
            Ifax,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Transmission information to the spool print setting
        /// </summary>
        [Serializable()]
        public enum eAddressPrintSendMode
        {
            /// <summary>E-MAIL</summary>
            Email,
            /// <summary>SMB</summary>
            Smb,
            /// <summary>Secure Print</summary>
            Box,
            /// <summary>i-FAX</summary>
            Ifax,
            /// <summary>FAX</summary>
            Fax,
            /// <summary>FTP</summary>
            Ftp,
            /// <summary>Not used</summary>
            None,
            /// <summary>Individual</summary>
            Abbr,
            /// <summary>Individual(Group)</summary>
            GroupAbbr,
            /// <summary>Direct FAX</summary>
            IPAddressFax,
        }
        /// <summary>
        /// Counter Information
        /// </summary>
        [Serializable()]
        public enum eAdfCounterType
        {
            /// <summary>ADF count</summary>
            AdfPage,
            /// <summary>Count Page ADF/DH + Duplex ADF count</summary>
            RadfPage,
            /// <summary>Count Page1 sheet1 surface Simplex ADF count</summary>
            RdhPage,
            /// <summary>Count Page1 sheet2 surface Simplex ADF count</summary>
            RrdhPage,
            /// <summary>Count Page ADF/DH + Duplex ADF + SPF count</summary>
            LdfPage,
            /// <summary>Page Count CFF count</summary>
            CffPage,
            /// <summary>Count Page SPF count</summary>
            SdfPage,
            /// <summary>(A3<- -)+(B4<-> -)Addition of two hands count</summary>
            AdfMixOriginalSize,
            /// <summary>(A4R<- -)+(B5R<-> -)Addition of two hands count</summary>
            RadfMixOriginalSize,
            /// <summary>Count Page (A3, A4, A5, A6, B4, B5, B6, DLT) </summary>
            PageOf2upMode,
            /// <summary>Count Page Z fold simplex mode count</summary>
            ZfoldingSimplex,
            /// <summary>Count Page Z fold duplex mode count </summary>
            ZfoldingDuplex,
            /// <summary>Count Page SPF duplex count </summary>
            SdfDuplex,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// The ADF and EDH, state of to keep
        /// </summary>
        [Serializable()]
        public enum eAdfStatusType
        {
            /// <summary>None</summary>
            None,
            /// <summary>Having ADF</summary>
            Adf,
            /// <summary>Having EDH</summary>
            Edh,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Adf reading method
        /// </summary>
        [Serializable()]
        public enum eAdfType
        {
            /// <summary>Simplex</summary>
            Single,
            /// <summary>Duplex</summary>
            Duplex,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Level module
        /// </summary>
        [Serializable()]
        public enum eAdminSettingLevel
        {
            /// <summary>No restriction</summary>
            None,
            /// <summary>Level, 2</summary>
            Level1,
            /// <summary>Level12</summary>
            Level12,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Function to be permitted
        /// </summary>
        [Serializable()]
        public enum eAllowedFunction
        {
            /// <summary>Print</summary>

            Print,
            /// <summary>Scan to E-mail</summary>

            SendEmail,
            /// <summary>Scan to SMB</summary>

            SendSMB,
            /// <summary>Scan to FTP</summary>

            SendFTP,
            /// <summary>Scan to FAX</summary>

            SendFax,
            /// <summary>Get</summary>

            Get,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Authentication Settings when communication
        /// </summary>
        [Serializable()]
        public enum eAppCommOpenAPICertification
        {
            /// <summary>Use device authentication</summary>
            UseDeviceAuth,
            /// <summary>Input(Display the login screen and input ID · password)</summary>
            Input,
            /// <summary>Again input(Again To enter the password, Other ID used in the apply this time used for initialization）</summary>
            InputAgain,
            /// <summary>Use default</summary>
            UseDefault,
            /// <summary>None</summary>
            None,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Type of authentication setting when you communicate
        /// </summary>
        [Serializable()]
        public enum eAppCommOpenAPICertificationType
        {
            /// <summary>Only password</summary>
            OnlyPassword,
            /// <summary>Set the ID and Password</summary>
            IDAndPassword,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Application Index Type
        /// </summary>
        [Serializable()]
        public enum eAppIndexGetType
        {
            /// <summary>Static application index</summary>
            Static,
            /// <summary>Dynamic application index</summary>
            Dynamic,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Communication type of application information
        /// </summary>
        [Serializable()]
        public enum eAppInfoCommType
        {
            /// <summary>None</summary>
            None,
            /// <summary>OpenAPI</summary>
            OpenApi,
            /// <summary>RightFAX</summary>
            RightFax,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Control file application information
        /// </summary>
        [Serializable()]
        public enum eAppInfoDataControlFile
        {
            /// <summary>None</summary>
            None,
            /// <summary>.xml</summary>
            Xml,
            /// <summary>.xst</summary>
            Xst,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Terminal information of application information
        /// </summary>
        [Serializable()]
        public enum eAppInfoDataTerminal
        {
            /// <summary>None</summary>
            None,
            /// <summary>On</summary>
            On,
            /// <summary>EndVacant</summary>
            EndVacant,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Data transmission type of application information
        /// </summary>
        [Serializable()]
        public enum eAppInfoDataTransType
        {
            /// <summary>None</summary>
            None,
            /// <summary>OpenAPI</summary>
            OpenApi,
            /// <summary>FTP</summary>
            Ftp,
            /// <summary>SMB</summary>
            Smb,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// The first display screen
        /// </summary>
        [Serializable()]
        public enum eAppInfoFirstScreen
        {
            /// <summary>None(Device setting screen)</summary>
            None,
            /// <summary>Setting screent type 1(Setting screen)</summary>
            SetupScreenType1,
            /// <summary>Setting screent type 2(Setting screen 2)</summary>
            SetupScreenType2,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Functional group applications
        /// </summary>
        [Serializable()]
        public enum eAppInfoFuncGroup
        {
            /// <summary>FAX</summary>
            Fax,
            /// <summary>SCAN</summary>
            Scan,
            /// <summary>FAXSCAN</summary>
            FaxScan,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Application Information structure acquisition type
        /// </summary>
        [Serializable()]
        public enum eAppInfoGetType
        {
            /// <summary>Static</summary>
            Static,
            /// <summary>Dynamic</summary>
            Dynamic,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Application information root screen
        /// </summary>
        [Serializable()]
        public enum eAppInfoRootScrn
        {
            /// <summary>Device</summary>
            Device,
            /// <summary>Application1</summary>
            ApplicationType1,
            /// <summary>Application2</summary>
            ApplicationType2,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Existence of authentication information / no matter what
        /// </summary>
        [Serializable()]
        public enum eAuthDataExist
        {
            /// <summary>Present</summary>
            Exist,
            /// <summary>Not present</summary>
            NoExist,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Type when you pass through user authentication to limit function
        /// </summary>
        [Serializable()]
        public enum eAuthLimitAction
        {
            /// <summary>You want to pass through the limit to the function execution capability or from quota</summary>
            Passing,
            /// <summary>If there is a limit to the function execution capability and quota, to cancel the function execution</summary>
            NoPassing,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Authentication server type
        /// </summary>
        [Serializable()]
        public enum eAuthServerType
        {
            /// <summary>NTLM</summary>
            Ntlm,
            /// <summary>NTLMv2</summary>
            Ntlmv2,
            /// <summary>NDS</summary>
            Nds,
            /// <summary>ActiveDirectory</summary>
            ActiveDirectory,
            /// <summary>LDAP</summary>
            Ldap,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// User Type Information
        /// </summary>
        [Serializable()]
        public enum eAuthSettingUserType
        {
            /// <summary>User settings</summary>
            User,
            /// <summary>Public user settings</summary>
            Public,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Authentication with a password
        /// </summary>
        [Serializable()]
        public enum eAuthenticationAlgorithm
        {
            /// <summary>Off</summary>
            Off,
            /// <summary>On(MD5)</summary>
            Md5,
            /// <summary>On(SHA1)</summary>
            Sha1,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// LDAP bind method: Simple or SASL.
        /// </summary>
        [Serializable()]
        public enum eAuthenticationMethod
        {
            /// <summary>Authorization</summary>
            Simple,
            /// <summary>Overall certification</summary>
            Sasl,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Authentication with a password
        /// </summary>
        [Serializable()]
        public enum eAuthenticationWithPassword
        {
            /// <summary>Input</summary>
            Input,
            /// <summary>User authentication</summary>
            UserAuthentication,
            /// <summary>Dynamic authentication</summary>
            DynamicAuthentication,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Auto Erase manuscript type
        /// </summary>
        [Serializable()]
        public enum eAutoEraseType
        {
            /// <summary>Bevel</summary>
            Bevel,
            /// <summary>Straight line</summary>
            Rect,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Punch the point which can be attached
        /// </summary>
        [Serializable()]
        public enum eAvailablePunchPoint
        {
            /// <summary>2punch</summary>
            Punch2Point,
            /// <summary>3punch</summary>
            Punch3Point,
            /// <summary>4punch</summary>
            Punch4Point,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Printing destination
        /// </summary>
        [Serializable()]
        public enum eBindDestination
        {
            /// <summary>Print</summary>
            Print,
        }
        /// <summary>
        /// Treanment when you attempt multi-user authentication is performed in the settings of any one authentication
        /// </summary>
        [Serializable()]
        public enum eBioActionSetting
        {
            /// <summary>ERROR</summary>
            OneOnMulti,
            /// <summary>Authentication is performed the first authentication successful setting</summary>
            OneOnOne,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Action when you run a Secure Print box of a five-digit or higher numbers
        /// </summary>
        [Serializable()]
        public enum eBoxErrorOver4Digit
        {
            /// <summary>Print and deleting the file</summary>
            Print,
            /// <summary>Performed communication error processing</summary>
            CommunicationError,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
        /// <summary>
        /// Action when you run a unregistered Secure Print box
        /// </summary>
        [Serializable()]
        public enum eBoxErrorUnregisteredBox
        {
            /// <summary>Print and deleting the file</summary>
            Print,
            /// <summary>Performed communication error processing</summary>
            CommunicationError,
            /// <summary>But you create a Box</summary>
            CreateBox,
            /// <summary>Undefined</summary>
            Unidentified = -1,
        }
    }
}
