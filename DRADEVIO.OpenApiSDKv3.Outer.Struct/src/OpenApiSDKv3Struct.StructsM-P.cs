using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.Diagnostics.CodeAnalysis;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    /// <summary>
    ///　[Structure] Mail transmission settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable(), XmlType(TypeName = "MailSend"), SuppressMessage("Microsoft.Naming", "CA1720")]
    public struct cMailSend
    {
        /// <summary>
        ///　Whether to specify
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　E-mail transmission settings
        /// </summary>
        public bool ScanSending;

        /// <summary>
        ///　SMTP Server Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] //255+1
        public string ServerAddress;

        /// <summary>
        ///　Port Number
        /// </summary>
        public int PortNo;

        /// <summary>
        ///　From Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)] //320+1
        public string From;

        /// <summary>
        ///　User Reply-To
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)] //320+1
        public string ReplyTo;

        /// <summary>
        ///　SSL/TLS use or not [True:on] [False:OFF]
        /// </summary>
        public bool UserSslTsl;

        /// <summary>
        ///　Port number (SSL/TLS communication)
        /// </summary>
        public int SslTslPortNo;

        /// <summary>
        ///　Sent-status report
        /// </summary>
        public bool StatusNotify;

        /// <summary>
        ///　Total count report
        /// </summary>
        public bool TotalCounterNotify;

        /// <summary>
        ///　SMTP authentication
        /// </summary>
        public cMailSendAuthentication Authentication;

        /// <summary>
        ///　Sender address permission setting
        /// </summary>
        public eComOnOffEnabled FromSelect;

        /// <summary>
        ///　Timeout (second)
        /// </summary>
        public short TimeOut;

        /// <summary>
        ///　Number of delivery the destination per mail [0] [Disable] [1 to 100] [Number]
        /// </summary>
        public cServerLimit ServerLimit;

        /// <summary>
        ///　Division of E-mail 
        /// </summary>
        public cBinaryDivision BinaryDivision;
    }

    /// <summary>
    /// Structure [mail delivery setting SMTP authentication]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMailSendAuthentication
    {
        /// <summary>
        ///　Type
        /// </summary>
        public eMailSendAuthenticationType Type;

        /// <summary>
        ///　POP before SMTP setting
        /// </summary>
        public short PopBeforeSmtpSetting;

        /// <summary>
        ///　SMTP authentication setting
        /// </summary>
        public cSmtpAuthSetting SmtpAuthSetting;
    }

    /// <summary>
    /// Structure [Margin Adjustment]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMargin
    {
        /// <summary>
        /// Top registration　x　millimeters　[-6　ms - 6]
        /// </summary>
        public float Top;

        /// <summary>
        /// Bottom registration　x　millimeters　[-6　ms - 6]
        /// </summary>
        public float Bottom;

        /// <summary>
        /// Left registration　x　millimeters　[-4　ms - 4]
        /// </summary>
        public float Left;

        /// <summary>
        /// Right registration　x　millimeters　[-4　ms - 4]
        /// </summary>
        public float Right;
    }

    /// <summary>
    ///　[Structure] Identification Stamp (edit processing)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMarker
    {
        /// <summary>
        ///　Color
        /// </summary>
        public eMarkerColor Color;

        /// <summary>
        ///　Stamp resolution
        /// </summary>
        public cComResolution Resolution;

        /// <summary>
        ///　Print position setting
        /// </summary>
        public cMargin Margin;
    }

    /// <summary>
    ///　[structure] notify delivery history settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMdnDsn
    {
        /// <summary>
        ///　MDN notification
        /// </summary>
        public bool MdnRequest;

        /// <summary>
        ///　DSN notification
        /// </summary>
        public bool DsnRequest;

        /// <summary>
        ///　MDN returns
        /// </summary>
        public bool MdnResponse;

        /// <summary>
        ///　Confirm action
        /// </summary>
        public bool ResponseCheck;

        /// <summary>
        ///　Response waiting time (minutes)
        /// </summary>
        public int ResponseTime;
    }

    /// <summary>
    ///　[Structure] media path
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMediaPath
    {
        /// <summary>
        /// Single-sided
        /// </summary>
        public cSimplex Simplex;

        /// <summary>
        ///　Two-sided
        /// </summary>
        public cDuplexMode DuplexMode;
    }

    /// <summary>
    ///　[Structure] capacity of memory
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMemoryCapacity
    {
        /// <summary>
        ///　Mount or not
        /// </summary>
        public bool Installed;

        /// <summary>
        ///　capacity
        /// </summary>
        public long Capacity;
    }

    /// <summary>
    ///　[Structure] LJ Memory reception settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMemoryReceive
    {
        /// <summary>
        ///　Enable memory reception settings
        /// </summary>
        public bool ReceiveOn;
    }

    /// <summary>
    ///　[Structure] cover page
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMiddleCover
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　Insertion position
        /// </summary>
        public eComInsertion Insertion;

        /// <summary>
        ///　The list of designated page
        /// </summary>
        public cSheetList SheetList;
    }

    /// <summary>
    ///　[Structure] special item
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMiddleServerAuthentication
    {
        /// <summary>
        ///　Title name
        /// </summary>
        public string Title;

        /// <summary>
        ///　Extended setting
        /// </summary>
        public cExtensionSetting ExtensionSetting;
    }

    /// <summary>
    ///　[Structure] intermediate server item acquisition interface information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMiddleServerControl
    {
        /// <summary>
        ///　Item Name
        /// </summary>
        public short Name;

        /// <summary>
        ///　Call item name
        /// </summary>
        public string CustomName;

        /// <summary>
        ///　Message
        /// </summary>
        public string Message;

        /// <summary>
        ///　Item ID
        /// </summary>
        public string Id;

        /// <summary>
        ///　Intended for use item
        /// </summary>
        public short UsageType;

        /// <summary>
        ///　Edit item type
        /// </summary>
        public short EditType;

        /// <summary>
        ///　Icon information
        /// </summary>
        public cIconControl Icon;

        /// <summary>
        ///　Item you choose from the type
        /// </summary>
        public short Type;

        /// <summary>
        ///　Character string input type control information
        /// </summary>
        public cStringInputControl StringControl;

        /// <summary>
        ///　Numeric control information
        /// </summary>
        public cNumericControl NumericControl;

        /// <summary>
        ///　Functionality switch control information
        /// </summary>
        public cToggleControl ToggleControl;

        /// <summary>
        ///　Date and time Control information
        /// </summary>
        public cDateAndTimeControl DateAndTimeControl;

        /// <summary>
        ///　Text Control information
        /// </summary>
        public cTextControl TextControl;

        /// <summary>
        ///　Static selection control information
        /// </summary>
        public cStaticSelectionControl StaticSelectionControl;

        /// <summary>
        /// Static multiple selection control information
        /// </summary>
        public cStaticMultipleSelectionControl StaticMultipleSelectionControl;

        /// <summary>
        ///　label selection control information
        /// </summary>
        public cStringSelectionControl StringSelectionControl;

        /// <summary>
        ///　Search string control information
        /// </summary>
        public cStringControl SearchStringControl;
    }

    /// <summary>
    ///　[Structure] intermediate server item acquisition information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMiddleServerInf
    {
        /// <summary>
        ///　Display language
        /// </summary>
        public eComPanelLanguage Language;

        /// <summary>
        ///　Intermediate server acquisition item information list
        /// </summary>
        public cMiddleServerList MiddleServerList;

        /// <summary>
        ///　Screen information
        /// </summary>
        public cScreenInf ScreenInf;
    }

    /// <summary>
    /// Structure [Intermediate server acquisition item list]　Define the intermediate server information list for SetAtr. DoMiddleWarePluginServer/GetMiddleWarePluginServer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMiddleServerList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　control
        /// </summary>
        public cMiddleServerControl[] MiddleServerControl;
    }
  
    /// <summary>
    ///　[structure] Mode-specific counter information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cModeCounterInf
    {
        /// <summary>
        ///　Type
        /// </summary>
        public eModeCounterType Type;

        /// <summary>
        ///　Count
        /// </summary>
        public long Count;
    }
  
    /// <summary>
    ///　[structure] Mode-specific counter information list (counter by mode)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cModeCounterInfList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Mode-specific counter information
        /// </summary>
        public cModeCounterInf[] ModeCounterInfo;

        /// <summary>
        /// ModeCounterInfo Address
        /// </summary>
        [XmlIgnore]
        public IntPtr ModeCounterInfoPtr;
    }
   
    /// <summary>
    ///　[structure] Black and white / color selection items
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMonoColor
    {
        /// <summary>
        ///　Mode
        /// </summary>
        public eComMonoColorMode Mode;

        /// <summary>
        ///　Color
        /// </summary>
        public eComColor Color;
    }

    /// <summary>
    ///　[Structure] Date and the cycle of the monthly
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMonthCycle
    {
        /// <summary>
        ///　month cycles
        /// </summary>
        public short Cycle;

        /// <summary>
        ///　Date
        /// </summary>
        public short Date;
    }
   
    /// <summary>
    ///　[Structure] Move a Box job IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMoveBoxJobIPData
    {
        /// <summary>
        ///　Access authority
        /// </summary>
        public cAccessBoxJob AccessInf;

        /// <summary>
        ///　Moving destination BOX-ID
        /// </summary>
        public long BoxID;

        /// <summary>
        ///　Password
        /// </summary>
        public string Password;
    }

    /// <summary>
    ///　[Structure] authentication transmission information is set for each local personal authentication user.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiAddressInfo
    {
        /// <summary>
        ///　Scan enabled mode
        /// </summary>
        public cMultiSendModeInfo SendModeInfo;

        /// <summary>
        ///　Email
        /// </summary>
        public cMultiEmailMode EmailMode;

        /// <summary>
        ///　FTP server information list
        /// </summary>
        public cFtpServerModeList FtpServerModeList;

        /// <summary>
        ///　SMB Server Information List
        /// </summary>
        public cSmbModeList SmbModeList;

        /// <summary>
        ///　In the box
        /// </summary>
        public cBoxMode BoxMode;

        /// <summary>
        ///　BOX User Information List
        /// </summary>
        public cBoxModeList BoxModeList;
        
        /// <summary>
        ///　Fax
        /// </summary>
        public cMultiFaxMode FaxMode;

        /// <summary>
        ///　Ifax
        /// </summary>
        public cMultiIfaxAddress IfaxMode;

        /// <summary>
        ///　abbreviation
        /// </summary>
        public cAbbrNoList AbbrNoList;
       
        /// <summary>
        ///　SIPFAX
        /// </summary>
        public cMultiSipFaxMode SipFaxMode;

        /// <summary>
        ///　IP fax information list
        /// </summary>
        public cIPAddressFaxModeList IPAddressFaxModeList;
    }

    /// <summary>
    /// [Structure] e-mail
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiEmailMode
    {
        /// <summary>
        ///　To　Address list
        /// </summary>
        public cToList ToList;
    }

    /// <summary>
    ///　[structure] fax
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiFaxMode
    {
        /// <summary>
        ///　Fax number list 
        /// </summary>
        public cPhoneNumberList PhoneNumberList;
    }

    /// <summary>
    ///　[Structure] I- fax mode information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiIfaxAddress
    {
        /// <summary>
        ///　To Address list
        /// </summary>
        public cToList ToList;
    }

    /// <summary>
    ///　[Structure] circuit monitor sound per line
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiLinesCircuitMonitorSound
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;
    }
   
    /// <summary>
    ///　[Structure] circuit parameters per line
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiLinesCircuitParameter
    {
        /// <summary>
        ///　Circuit connection method
        /// </summary>
        public eMultiLinesCircuitDialType DialType;

        /// <summary>
        ///　Minimum number of receptions
        /// </summary>
        public short NumberOfReceive;

        /// <summary>
        ///　Monitoring sound per line
        /// </summary>
        public cMultiLinesCircuitMonitorSound CircuitMonitorSound;
    }
   
    /// <summary>
    ///　[structure] setting for each line function
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiLinesFunction
    {
        /// <summary>
        ///　PC-FAX reception settings
        /// </summary>
        public ePcFaxSetting PcFaxSetting;

        /// <summary>
        ///　Number display
        /// </summary>
        public bool NumberDisplay;

        /// <summary>
        ///　Name Display
        /// </summary>
        public bool NameDisplay;
    }
   
    /// <summary>
    ///　[structure] per line setting printing setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiLinesLineSetting
    {
        /// <summary>
        ///　Second line of settings
        /// </summary>
        public eLine2Setting Line2Setting;
    }
  
    /// <summary>
    ///　[structure] multi-Line settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiLinesSetting
    {
        /// <summary>
        ///　Circuit parameters per line
        /// </summary>
        public cMultiLinesCircuitParameter CircuitParameter;

        /// <summary>
        ///　setting for each line function
        /// </summary>
        public cMultiLinesFunction Function;

        /// <summary>
        ///　per line settings
        /// </summary>
        public cMultiLinesLineSetting LineSetting;
    }

    /// <summary>
    ///　[Structure] Scan permission setting data per user.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiSendModeInfo
    {
        /// <summary>
        ///　E-mail transmission
        /// </summary>
        public bool Email;

        /// <summary>
        ///　SMB transmission
        /// </summary>
        public bool Smb;

        /// <summary>
        ///　Storage in the box
        /// </summary>
        public bool Box;
   
        /// <summary>
        ///　I- fax sending
        /// </summary>
        public bool Ifax;

        /// <summary>
        ///　Fax transmission
        /// </summary>
        public bool Fax;

        /// <summary>
        ///　Sending Destination
        /// </summary>
        public bool Abbr;

        /// <summary>
        ///　Group send
        /// </summary>
        public bool GroupAbbr;

        /// <summary>
        ///　Folder / e-mail sending
        /// </summary>
        public bool UniversalSend;
        
        /// <summary>
        ///　FTP Sending
        /// </summary>
        public bool Ftp;

        /// <summary>
        ///　SIPFAX transmission
        /// </summary>
        public bool SipFax;

        /// <summary>
        ///　IP address specified FAX transmission
        /// </summary>
        public bool IPAddressFax;
    }

    /// <summary>
    ///　[Structure] IP user. Per permission settings for the information and external SERVER scan transmission settings (shared) SIP server.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cMultiSipFaxMode
    {
        /// <summary>
        ///　SIPFAX Mode List  externalFAX External SERVER Settings List (shared)
        /// </summary>
        public cSipFaxModeList SipFaxModeList;
    }

    /// <summary>
    ///　[Structure] NetWare
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    [SuppressMessage("Microsoft.Naming", "CA1720")]
    public struct cNPrinter
    {
        /// <summary>
        ///　index
        /// </summary>
        public short Index;

        /// <summary>
        ///　name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string Name;

        /// <summary>
        ///　number
        /// </summary>
        public short Number;
    }

    /// <summary>
    ///　[Structure] NetWare printer mode information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNPrinterList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　cNPrinter
        /// </summary>
        public cNPrinter[] NPrinter;

        /// <summary>
        /// NPrinter Address
        /// </summary>
        [XmlIgnore]
        public IntPtr NPrinterPtr;
    }

    /// <summary>
    ///　[Structure] [NDS]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNdsInfo
    {
        /// <summary>
        ///　[NDS] Tree name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string NdsTree;

        /// <summary>
        ///　[NDS] Context
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] //127+1
        public string NdsContext;
    }

    /// <summary>
    ///　[Structure] [NetWare]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable(), XmlType(TypeName = "NetWare"), SuppressMessage("Microsoft.Naming", "CA1720")]
    public struct cNetWare
    {
        /// <summary>
        ///　[NetWare] Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　[NetWare] frame type
        /// </summary>
        public eNWFrameType FrameType;

        /// <summary>
        ///　[NetWare] Printing mode
        /// </summary>
        public eNWPrintMode PrintMode;

        /// <summary>
        ///　[NetWare] Authentication method 
        /// </summary>
        public bool EnableAuthenticationSystem;

        /// <summary>
        ///　[NetWare] IPX protocol is usable 
        /// </summary>
        public bool EnableIpx;
        
        /// <summary>
        ///　[NetWare] print Server Mode List 
        /// </summary>
        public cPServerList PServerList;

        /// <summary>
        ///　[NetWare] Printer(remote printer mode) Mode List 
        /// </summary>
        public cNPrinterList NPrinterList;
    }

    /// <summary>
    ///　[Structure] Network FAX common settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable(), XmlType(TypeName = "NetworkFax")]
    public struct cNetworkFax
    {
        /// <summary>
        ///　SMTP transmission
        /// </summary>
        public cSmtpSend SmtpSend;

        /// <summary>
        ///　SMTP reception
        /// </summary>
        public cSmtpReceive SmtpReceive;
    }
    
    /// <summary>
    ///　[Structure] Network send the detailed settings of the function
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), SuppressMessage("Microsoft.Naming", "CA1720")]
    public struct cNetworkFaxMode
    {
        /// <summary>
        ///　model
        /// </summary>
        public eModelType Model;
    }

    /// <summary>
    ///　[Structure] information net FAX permanent
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNetworkFaxPermanentInf
    {
        /// <summary>
        ///　Report Settings
        /// </summary>
        public cNetworkFaxReport Report;

        /// <summary>
        ///　Network faxt ransmission-related settings
        /// </summary>
        public cNetworkFaxSetting NetworkFaxSetting;
    }

    /// <summary>
    ///　[Structure] Report Settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNetworkFaxReport
    {
        /// <summary>
        ///　Fax Communication Error Report
        /// </summary>
        public bool NetworkFaxError;
    }
   
    /// <summary>
    ///　[Structure] Network faxt ransmission-related settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNetworkFaxSetting
    {
        /// <summary>
        ///　Network FAX communication method
        /// </summary>
        public eNetworkFaxType Type;
        
        /// <summary>
        ///　SIP FAX
        /// </summary>
        public cSipFax SipFax;
                
        /// <summary>
        ///　Black-and-white or grayscale of Fax file format setting at the time of transmission
        /// </summary>
        public eNetworkFaxCompressMono CompressMono;
    }
 
    /// <summary>
    ///　[Structure] Network Settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNetworkInf
    {
        /// <summary>
        /// Enabled / disabled SNMP settings
        /// </summary>
        public cSnmpData Snmp;

        /// <summary>
        ///　TCP/IP common information
        /// </summary>
        public cTcpipGeneral TcpipGeneral;

        /// <summary>
        ///　LPR
        /// </summary>
        public cLpr Lpr;

        /// <summary>
        ///　RAW
        /// </summary>
        public cRawPort RawPort;

        /// <summary>
        ///　IPP information
        /// </summary>
        public cIpp Ipp;

        /// <summary>
        ///　FTPD
        /// </summary>
        public cFtpd Ftpd;

        /// <summary>
        ///　FTP Client
        /// </summary>
        public cFtpClient FtpClient;

        /// <summary>
        ///　Http
        /// </summary>
        public cHttp Http;

        /// <summary>
        ///　Mail transmission
        /// </summary>
        public cMailSend MailSend;

        /// <summary>
        ///　Mail reception
        /// </summary>
        public cMailReceive MailReceive;

        /// <summary>
        ///　Mail Receive SMTP
        /// </summary>
        public cMailReceiveSmtp MailReceiveSmtp;

        /// <summary>
        ///　SLP
        /// </summary>
        public cSlp Slp;

        /// <summary>
        /// Ldap
        /// </summary>
        public cLdap Ldap;

        /// <summary>
        ///　Open API
        /// </summary>
        public cOpenAPIInf OpenApi;

        /// <summary>
        ///　Filtering settings
        /// </summary>
        public cFiltering Filtering;

        /// <summary>
        ///　NTP
        /// </summary>
        public cNtp Ntp;

        /// <summary>
        ///　NetWare
        /// </summary>
        public cNetWare NetWare;

        /// <summary>
        ///　AppleTalk
        /// </summary>
        public cAppleTalk AppleTalk;

        /// <summary>
        ///　Windows network
        /// </summary>
        public cWindowsNetwork WindowsNetwork;

        /// <summary>
        ///　TCP socket settings
        /// </summary>
        public cTcpSocket TcpSocket;

        /// <summary>
        ///　Bonjour settings
        /// </summary>
        public cBonjour Bonjour;

        /// <summary>
        ///　Network FAX common settings
        /// </summary>
        public cNetworkFax NetworkFax;

        /// <summary>
        ///　S/MIME setting
        /// </summary>
        public cSmimeSetting Smime;
    }

    /// <summary>
    ///　[Structure] network general settings permanent settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNetworkPermanentInf
    {
        /// <summary>
        ///　PSWC　setting
        /// </summary>
        public cPswc Pswc;

        /// <summary>
        ///　Disable-SSL setting in authentication printing job
        /// </summary>
        public eJobForDisableSsl JobForDisableSsl;
    }

    /// <summary>
    ///　[Structure] Reset setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNextJobReset
    {
        /// <summary>
        ///　Staple
        /// </summary>
        public bool Staple;

        /// <summary>
        ///　Reversing
        /// </summary>
        public bool Direction;

        /// <summary>
        ///　Send
        /// </summary>
        public bool Send;
    }
    
    /// <summary>
    ///　[Structure] nighttime settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNightTime
    {
        /// <summary>
        ///　Enable print during time   [ON:Enable][OFF:Disable]
        /// </summary>
        public bool PrintOn;

        /// <summary>
        ///　Start time (hour: minute)
        /// </summary>
        public cComTimeAccessValue StartTime;

        /// <summary>
        ///　End time (hour: minute)
        /// </summary>
        public cComTimeAccessValue EndTime;
    }

    /// <summary>
    /// Structure：notice terms
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNotificationMode
    {
        /// <summary>
        ///　Notice type
        /// </summary>
        public bool Notification;

        /// <summary>
        ///　E-mail mode
        /// </summary>
        public cEmailMode EmailMode;
    }
   
    /// <summary>
    ///　[Structure] NTLM domain name
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNtlmInfo
    {
        /// <summary>
        /// NTLM domain
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] //15+1
        public string NtlmDomain;
    }

    /// <summary>
    ///　[Structure] [NTP]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable(), XmlType(TypeName = "Ntp")]
    public struct cNtp
    {
        /// <summary>
        ///　[Common] Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　[NTP] Server name or IP address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] //255+1
        public string ServerAddress;

        /// <summary>
        ///　[NTP] Port number
        /// </summary>
        public int PortNo;
    }
 
    /// <summary>
    ///　[Structure] numbering setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNumbering
    {
        /// <summary>
        ///　Select Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　Excluding over 2 On the second sheet or later spaces  If it is set to False punch all pages
        /// </summary>
        public bool Only1stPage;

        /// <summary>
        ///　start number
        /// </summary>
        public long StartDocument;

        /// <summary>
        ///　The printing rules    --this is also used for the stamp
        /// </summary>
        public eComNumberingType Type;

        /// <summary>
        ///　printing
        /// </summary>
        public eComDensity Density;

        /// <summary>
        ///　Color --this is also used for the stamp
        /// </summary>
        public eNumberingColor Color;
    }

    /// <summary>
    ////　[Structure] Numeric control information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNumericControl
    {
        /// <summary>
        ///　Display value
        /// </summary>
        public long Value;

        /// <summary>
        ///　Display type
        /// </summary>
        public short DisplayType;

        /// <summary>
        ///　Input type
        /// </summary>
        public short InputType;

        /// <summary>
        ///　MIN value
        /// </summary>
        public long Min;

        /// <summary>
        ///　MAX value
        /// </summary>
        public long Max;
    }

    /// <summary>
    ///　[Structure] numerical information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNumericInfo
    {
        /// <summary>
        ///　Default value
        /// </summary>
        public int Default;

        /// <summary>
        ///　Lower limit
        /// </summary>
        public int MinimumNum;

        /// <summary>
        ///　Upper limit
        /// </summary>
        public int MaximumNum;

        /// <summary>
        ///　Display Type
        /// </summary>
        public eNumericInfoShowType ShowType;

        /// <summary>
        ///　Non-conditional setting
        /// </summary>
        public eNumericInfoInvalidCondition InvalidCondition;

        /// <summary>
        ///　Invalid value
        /// </summary>
        public int InvalidValue;

        /// <summary>
        ///　Output type
        /// </summary>
        public eNumericInfoOutputType OutputType;

        /// <summary>
        ///　The inside of such text
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)] //96+1
        public string Message;
    }

    /// <summary>
    /// [structure] Settings Combining
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cNup
    {
        /// <summary>
        ///　Setting Mode
        /// </summary>
        public eComNupMode Mode;

        /// <summary>
        ///　Mode for setting the order in which
        /// </summary>
        public eComNupModeOrder NupModeOrder;
    }
    
    /// <summary>
    ///　[Structure] document sensor information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOdh
    {
        /// <summary>
        ///　Panel information
        /// </summary>
        public cFlatbed Flatbed;

        /// <summary>
        ///　Adf information
        /// </summary>
        public cAdfInf Adf;
    }

    /// <summary>
    ///　[Structure] settings OHP interleaving
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOhpInterleaving
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;
        /// <summary>
        ///　OHPInterleaving target
        /// </summary>
        public bool OhpInterleavingImage;

        /// <summary>
        ///　The original setting paper feeding tray
        /// </summary>
        public eComTrayType PaperSource;
    }
 
    /// <summary>
    ///　[Structure] Open API custom message IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOpenAPICustomMessageIPData
    {
        /// <summary>
        ///　Operator information presence
        /// </summary>
        public bool OperatorInfoEnabled;
        
        /// <summary>
        ///　Message
        /// </summary>
        public string Message; 

        /// <summary>
        ///　XML-data
        /// </summary>
        public string XmlData;
    }

    /// <summary>
    ///　[Structure] Open API custom message OP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOpenAPICustomMessageOPData
    {     
        /// <summary>
        ///　XML-data
        /// </summary>
        public string XmlData;
    }

    /// <summary>
    ///　[Structure] Open API Settings Information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable(), XmlType(TypeName = "OpenApi")]
    public struct cOpenAPIInf
    {
        /// <summary>
        ///　[OPEN API] Enable
        /// </summary>
        public eOpenApiEnable OpenApiEnable;

        /// <summary>
        ///　[OPEN API] Communication port
        /// </summary>
        public int PortNo;

        /// <summary>
        ///　[OPEN API] Authentication user name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] //8+1
        public string UserName;

        /// <summary>
        ///　[OPEN API] Authentication password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] //8+1
        public string Password;

        /// <summary>
        ///　[OPEN API] Use SSL
        /// </summary>
        public bool Ssl;

        /// <summary>
        ///　[OPEN API] Port number of communication using SSL
        /// </summary>
        public int SslPortNo;
    }

    /// <summary>
    ///　[Structure] [Open API settings]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOpenApiConfiguration
    {
        /// <summary>
        ///　API spec
        /// </summary>
        public EnumOpenApiConfiguration Type;

        /// <summary>
        ///　SSL communication
        /// </summary>
        public bool Ssl;

        /// <summary>
        ///　Port number
        /// </summary>
        public int PortNo;
    }

    /// <summary>
    ///　[Structure] Open API
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOpenApiVersion
    {
        /// <summary>
        ///　Open API supported spec version　[MAJOR.MINOR]
        /// </summary>
        public cComVersion ProtocolVersion;

        /// <summary>
        ///　Open API supported implement version　[MAJOR.MINOR]
        /// </summary>
        public cImplementVersion ImplementVersion;
    }
  
    /// <summary>
    ///　[Structure]Open API
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOpenApiVersionInf
    {
        /// <summary>
        ///　API supported version
        /// </summary>
        public cComSupportVersionList SupportVersion;
    }
  
    /// <summary>
    ///　[Structure] [Protocol details]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOperation
    {
        /// <summary>
        ///　function
        /// </summary>
        public short Index;

        /// <summary>
        ///　Type
        /// </summary>
        public eIppOperationType Type;

        /// <summary>
        ///　Physical availability
        /// </summary>
        public bool Enable;
    }

    /// <summary>
    ///　[Structure] operation lock permanent information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOperationLevelPermanentInf
    {
        /// <summary>
        ///　Copy program protection list
        /// </summary>
        public cProtectCopyProgramList ProtectCopyProgramList;

        /// <summary>
        ///　Magnification lock
        /// </summary>
        public bool MagnificationLock;

        /// <summary>
        ///　Overlay lock
        /// </summary>
        public bool OverlayLock;

        /// <summary>
        ///　Address lock
        /// </summary>
        public bool AddressLock;

        /// <summary>
        ///　Job deletion lock
        /// </summary>
        public bool DeleteJobLock;

        /// <summary>
        ///　Job priority change lock
        /// </summary>
        public bool PriorityJobChangeLock;

        /// <summary>
        ///　Direct address entry lock
        /// </summary>
        public bool DirectEditAddressLock;

        /// <summary>
        ///　From address lock
        /// </summary>
        public bool FromAddressLock;
    }

    /// <summary>
    ///　[Structure] protocol details list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOperationList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;
        
        /// <summary>
        ///　Function List
        /// </summary>
        public cOperation[] Operation;

        /// <summary>
        /// Operation Address
        /// </summary>
        [XmlIgnore]
        public IntPtr OperationPtr;
    }
    
    /// <summary>
    ///　[Structure] Options
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct cOption
    {
        /// <summary>
        ///　Option name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string Name;

        /// <summary>
        ///　Attached
        /// </summary>
        public bool Attached;
    }

    /// <summary>
    ///　[Structure] option list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct cOptionList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　option
        /// </summary>
        public cOption[] Option;

        /// <summary>
        /// Option Address
        /// </summary>
        [XmlIgnore]
        public IntPtr OptionPtr;
    }

    /// <summary>
    ///　[Structure] Original deletion
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOriginalErase
    {
        /// <summary>
        ///　Frame deletion
        /// </summary>
        public bool FrameErase;

        /// <summary>
        ///　Center
        /// </summary>
        public float Center;

        /// <summary>
        ///　Top
        /// </summary>
        public float Top;

        /// <summary>
        ///　Bottom
        /// </summary>
        public float Bottom;

        /// <summary>
        ///　Left
        /// </summary>
        public float Left;

        /// <summary>
        ///　Right
        /// </summary>
        public float Right;
    }

    /// <summary>
    ///　[Structure] Document type selection item
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOriginalImage
    {
        /// <summary>
        ///　Document type
        /// </summary>
        public eOriginalImageType Type;
    }

    /// <summary>
    ///　[Structure] original direction
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOriginalOrientation
    {
        /// <summary>
        ///　direction
        /// </summary>
        public eComOriginalOrientationDirection Direction;
    }

    /// <summary>
    ///　[Structure] original size
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOriginalSize
    {
        /// <summary>
        ///　Automatic paper sorting
        /// </summary>
        public bool Auto;

        /// <summary>
        ///　size code
        /// </summary>
        public eComSizeCode SizeCode;

        /// <summary>
        ///　Dimension
        /// </summary>
        public cComDimension Dimension;

        /// <summary>
        ///　Push-down direction
        /// </summary>
        public eComFeedDirection FeedDirection;
    }

    /// <summary>
    ///　[Structure] External TEL
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOuterTelephone
    {
        /// <summary>
        ///　Sound
        /// </summary>
        public bool Sound;

        /// <summary>
        ///　Call time
        /// </summary>
        public short CallTime;
    }

    /// <summary>
    ///　[Structure] Output function list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputFunction
    {
        /// <summary>
        ///　Shift
        /// </summary>
        public bool Shift;

        /// <summary>
        ///　Mail Bin
        /// </summary>
        public bool MailBin;

        /// <summary>
        ///　Corner Staple
        /// </summary>
        public bool CornerStaple;

        /// <summary>
        ///　Side Staple
        /// </summary>
        public bool SideStaple;

        /// <summary>
        ///　Center Staple
        /// </summary>
        public bool CenterStaple;
       
        /// <summary>
        ///　Punch 2 Point
        /// </summary>
        public bool Punch2Point;

        /// <summary>
        ///　Punch 3 Point
        /// </summary>
        public bool Punch3Point;

        /// <summary>
        ///　Punch 4 Point
        /// </summary>
        public bool Punch4Point;

        /// <summary>
        ///　Center Fold
        /// </summary>
        public bool CenterFold;

        /// <summary>
        ///　Multi Center Fold
        /// </summary>
        public bool MultiCenterFold;

        /// <summary>
        ///　Z Fold
        /// </summary>
        public bool ZFold;
 
        /// <summary>
        ///　Zigzag Fold
        /// </summary>
        public bool ZigzagFold;

        /// <summary>
        ///　Letter Fold
        /// </summary>
        public bool LetterFold;

        /// <summary>
        ///　Multi Letter Fold
        /// </summary>
        public bool MultiLetterFold;

        /// <summary>
        ///　Double Parallel Fold
        /// </summary>
        public bool DoubleParallelFold;

        /// <summary>
        ///　Magazine Folding
        /// </summary>
        public bool MagazineFolding;

        /// <summary>
        ///　Gate Fold
        /// </summary>
        public bool GateFold;

        /// <summary>
        ///　Saddle Stich
        /// </summary>
        public bool SaddleStich;

        /// <summary>
        ///　Perfect Binding
        /// </summary>
        public bool PerfectBinding;

        /// <summary>
        ///　Cover Insert
        /// </summary>
        public bool CoverInsert;

        /// <summary>
        ///　Trimming
        /// </summary>
        public bool Trimming;
    }

    /// <summary>
    ///　[Structure] Graphs periodical by using the profile
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputGraphicProfile
    {
        /// <summary>
        ///　Profile selection method
        /// </summary>
        public eComOnOffEnabled Auto;

        /// <summary>
        ///　Profile ID
        /// </summary>
        public short ProfileID;
    }

    /// <summary>
    ///　[Structure] Output image file name IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputImageFileNameIPData
    {
        /// <summary>
        ///　Image data output format
        /// </summary>
        public cOutputImageInf OutputImageInf;
        
        /// <summary>
        ///　File name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)] //256+1
        public string FileName;
    }

    /// <summary>
    ///　[Structure] Output image file name OP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputImageFileNameOPData
    {
        /// <summary>
        //　Job ID
        /// </summary>
        public long JobID;     //Job ID
    }

    /// <summary>
    ///　[Structure] Image output information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputImageInf
    {
        /// <summary>
        ///　Output job information
        /// </summary>
        public cOutputJob OutputJob;
    }
 
    /// <summary>
    ///　[Structure] output image memo IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputImageMemIPData
    {
        /// <summary>
        ///　Image output information
        /// </summary>
        public cOutputImageInf OutputImageInf;
    }

    /// <summary>
    ///　[Structure] output image memo OP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputImageMemOPData
    {
        /// <summary>
        //　Job ID
        /// </summary>
        public long JobID;
    }

    /// <summary>
    ///　[Structure] output job information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputJob
    {
        /// <summary>
        ///　JOB basic setting
        /// </summary>
        public cJobCommonConfiguration JobCommonConfiguration;

        /// <summary>
        ///　Read settings
        /// </summary>
        public cScanConfiguration ScanConfiguration;

        /// <summary>
        ///　Sending settings
        /// </summary>
        public cSendConfiguration SendConfiguration;
    }

    /// <summary>
    ///　[Structure] Image optimization profile
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputPhotoProfile
    {
        /// <summary>
        ///　Profile selection method (section-specific automatic selection / select manually)
        /// </summary>
        public eComOnOffEnabled Auto;

        /// <summary>
        ///　Profile ID
        /// </summary>
        public short ProfileID;
    }

    /// <summary>
    ///　[Structure] image optimization profile
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputProfile
    {
        /// <summary>
        ///　Text selection profiles
        /// </summary>
        public cOutputTextProfile OutputTextProfile;

        /// <summary>
        ///　Photo Setting Profile
        /// </summary>
        public cOutputPhotoProfile OutputPhotoProfile;

        /// <summary>
        ///　Graph Setting Profile
        /// </summary>
        public cOutputGraphicProfile OutputGraphicProfile;
    }

    /// <summary>
    ///　Using the image optimization profiles periodical structure text
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputTextProfile
    {
        /// <summary>
        ///　Profile selection method (section-specific automatic selection / select manually)
        /// </summary>
        public eComOnOffEnabled Auto;

        /// <summary>
        ///　Profile ID
        /// </summary>
        public short ProfileID;
    }

    /// <summary>
    ///　[Structure] Output tray information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputTray
    {
        /// <summary>
        ///　Tray type
        /// </summary>
        public ePartOutputTrayType Type;

        /// <summary>
        ///　Tray status
        /// </summary>
        public ePartOutputTrayStatus Status;
    }
    
    /// <summary>
    ///　[structure] Output tray information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputTrayInfo
    {
        /// <summary>
        ///　Select Enable
        /// </summary>
        public bool Auto;

        /// <summary>
        ///　Output tray ID
        /// </summary>
        public eComOutputTrayID OutputTrayID;
    }

    /// <summary>
    ///　[Structure] output tray priority order
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputTrayPriority
    {
        /// <summary>
        ///　Copy
        /// </summary>
        public eOutputTrayCopy Copy;

        /// <summary>
        ///　Print
        /// </summary>
        public eOutputTrayPrint Print;

        /// <summary>
        ///　Fax
        /// </summary>
        public eOutputTrayFax Fax;

        /// <summary>
        ///　Print list
        /// </summary>
        public eOutputTrayPrintList PrintList;
    }

    /// <summary>
    ///　[Structure] output tray status list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputTrayStatusList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Output tray configuration bin
        /// </summary>
        public cOutputTray[] OutputTray;

        /// <summary>
        /// OutputTray Address
        /// </summary>
        [XmlIgnore]
        public IntPtr OutputTrayPtr;
    }

    /// <summary>
    ///　[Structure] Output processor
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOutputUnit
    {
        /// <summary>
        ///　Output processor name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string Name;

        /// <summary>
        ///　Output function list
        /// </summary>
        public cOutputFunction Function;
    }

    /// <summary>
    ///　[Structure] excess time deletion setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOverTime
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] //8+1
        public string Password;
    }

    /// <summary>
    ///　[Structure] overlay
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cOverlay
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;
      
        /// <summary>
        ///　Overlay image ID
        /// </summary>
        public short OverlayID;

        /// <summary>
        ///　Do not print the first sheet or overlap described
        /// </summary>
        public eComOnOffEnabled Only1stPage;

        /// <summary>
        ///　To be used in overlay color
        /// </summary>
        public eComTonerColor Color;
    }
  
    /// <summary>
    ///　[Structure] NetWare print server mode information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPServer
    {
        /// <summary>
        ///　index
        /// </summary>
        public short Index;

        /// <summary>
        ///　job
        /// </summary>
        public eNWPServerMode Mode;

        /// <summary>
        ///　name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string Name;

        /// <summary>
        ///　password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string Password;

        /// <summary>
        ///　File server
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)] //47+1
        public string FileServer;

        /// <summary>
        ///　[NDS] Tree name 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string Tree;

        /// <summary>
        ///　[NDS] Context
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 192)] //191+1
        public string Context;

        /// <summary>
        ///　Query interval
        /// </summary>
        public int QueueScanRate;

        /// <summary>
        ///　Queue information list
        /// </summary>
        public cPServerQueueList QueueList;
    }

    /// <summary>
    ///　[Structure] NetWare print server mode information list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPServerList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　cPServer
        /// </summary>
        public cPServer[] PServer;

        /// <summary>
        /// PServer Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PServerPtr;
    }

    /// <summary>
    ///　[Structure] NetWare-print server mode information queue
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct cPServerQueue
    {
        /// <summary>
        ///　index
        /// </summary>
        public short Index;

        /// <summary>
        ///　Is you connected to the queue file server
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)] //47+1
        public string FileServer;

        /// <summary>
        ///　Queue name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] //127+1
        public string QueueName;

        /// <summary>
        ///　queue status
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string Status;
    }

    /// <summary>
    ///　[Structure] NetWare print server mode information queue list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPServerQueueList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Queue
        /// </summary>
        public cPServerQueue[] Queue;

        /// <summary>
        /// Queue Address
        /// </summary>
        [XmlIgnore]
        public IntPtr QueuePtr;
    }

    /// <summary>
    ///　[Structure] page editing information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPageEditInfo
    {
        /// <summary>
        ///　OHP Interleaving
        /// </summary>
        public cOhpInterleaving OhpInterleaving;

        /// <summary>
        ///　Layer paper (OPT)
        /// </summary>
        public cInterSheet InterSheet;

        /// <summary>
        ///　chapter
        /// </summary>
        public cChapter Chapter;

        /// <summary>
        ///　Inserted image
        /// </summary>
        public cInsertImage InsertImage;
    }

    /// <summary>
    ////　[Structure] page information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPageInfo
    {
        /// <summary>
        ///　Transfer Page
        /// </summary>
        public short TransferPage;

        /// <summary>
        ///　Document page
        /// </summary>
        public short DocumentPage;
    }

    /// <summary>
    ///　[Structure] page list information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPageList
    {
        /// <summary>
        ////　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Page
        /// </summary>
        public short[] Page;
    }
      
    /// <summary>
    ///　[Structure] new page stamp
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPageStamp
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　type
        /// </summary>
        public eComPageType Type;

        /// <summary>
        ///　Start Page
        /// </summary>
        public long StartPage;

        /// <summary>
        ////　Start chapter
        /// </summary>
        public short StartChapter;

        /// <summary>
        ///　position
        /// </summary>
        public eComPosition Position;

        /// <summary>
        ///　Position adjustment information
        /// </summary>
        public cComPositionAdjust PositionAdjust;

        /// <summary>
        ///　Front back / front and back covers
        /// </summary>
        public eComStampCover StampCover;

        /// <summary>
        ///　Copy inserted page 
        /// </summary>
        public eComStampCopyInsert StampCopyInsert;

        /// <summary>
        ///　Blank page inserted
        /// </summary>
        public eComStampBlankPageInsert StampBlankPageInsert;

        /// <summary>
        ///　color
        /// </summary>
        public eComTonerColor Color;

        /// <summary>
        ////　size
        /// </summary>
        public eComCharacterSize CharacterPoint;
    }

    /// <summary>
    ///　[Structure] panel permanent information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPanelPermanentInf
    {
        /// <summary>
        ///　System auto reset
        /// </summary>
        public cSystemAutoReset SystemAutoReset;

        /// <summary>
        ///　Auto Reset
        /// </summary>
        public cAutoReset AutoReset;

        /// <summary>
        ///　ADF Reset
        /// </summary>
        public bool AdfReset;

        /// <summary>
        ///　Reset each job
        /// </summary>
        public cNextJobReset NextJobReset;

        /// <summary>
        ///　User automatically delete
        /// </summary>
        public bool AutoClearByUser;

        /// <summary>
        ////　Initial mode
        /// </summary>
        public cInitialMode InitialMode;

        /// <summary>
        ////　Scan initial display
        /// </summary>
        public cScanDisplay ScanDisplay;

        /// <summary>
        ////　FAX initial display
        /// </summary>
        public cFaxDisplay FaxDisplay;

        /// <summary>
        ////　Job initial display
        /// </summary>
        public bool JobDisplay;

        /// <summary>
        ////　Copy initial display
        /// </summary>
        public bool CopyDisplay;

        /// <summary>
        ////　Display language
        /// </summary>
        public eComPanelLanguage Language;

        /// <summary>
        ///　Unit
        /// </summary>
        public ePanelUnit Unit;
    }

    /// <summary>
    ///　[Structure] paper properties
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPaperCapability
    {
        /// <summary>
        ///　Supported FAX transmit original width A
        /// </summary>
        public bool FaxOriginalWidth1;

        /// <summary>
        ///　Supported FAX transmit original width B
        /// </summary>
        public bool FaxOriginalWidth2;

        /// <summary>
        ///　Supported FAX transmit original width C
        /// </summary>
        public bool FaxOriginalWidth3;
    }

    /// <summary>
    ///　[Structure] paper settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPaperConfiguration
    {
        /// <summary>
        ///　A4setting　Letter
        /// </summary>
        public cA4WithLetter A4WithLetter;


        /// <summary>
        ///　Print paper information
        /// </summary>
        public cPrintPaperInfo PrintPaperInfo;
    }
 
    /// <summary>
    ///　[Structure] manual feeding
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPaperSelect
    {
        /// <summary>
        ///　Type
        /// </summary>
        public ePaperSelectType Type;
        
        /// <summary>
        ///　Output dimension
        /// </summary>
        public ePaperSelectSizeCode SizeCode;
    }
   
    /// <summary>
    ///　[Structure] Parallel Port
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cParallel
    {
        /// <summary>
        ///　Parallel use
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　Mode
        /// </summary>
        public eParallelMode Mode;

        /// <summary>
        ///　TimeOut
        /// </summary>
        public short TimeOut;
    }
 
    /// <summary>
    ///　[Structure] Scan destination mode to refer to when you distribute the parent schema
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cParentSchema
    {
        /// <summary>
        ///　index
        /// </summary>
        public int Index;

        /// <summary>
        ///　Server name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string Name;
    }

    /// <summary>
    ///　[Structure] [PBX connection environment]
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPbx
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　Outline access code
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)] //4+1
        public string OutlineAccessCode;
    }

    /// <summary>
    ///　[Structure] PCL font
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPclFont
    {
        /// <summary>
        ///　Type
        /// </summary>
        public eFontType FontType;

        /// <summary>
        ///　font size
        /// </summary>
        public long Point;

        /// <summary>
        ///　Charactor Pitch
        /// </summary>
        public long Pitch;

        /// <summary>
        ///　Pitch unit
        /// </summary>
        public eFontUnit Unit;

        /// <summary>
        ///　simbols
        /// </summary>
        public eFontSymbol Symbol;

        /// <summary>
        ///　font
        /// </summary>
        public eFontTypeface Typeface;

        /// <summary>
        ///　Download font ID
        /// </summary>
        public int DownloadFontID;
    }

    /// <summary>
    ///　[Structure] PCL setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPclSetting
    {
        /// <summary>
        ///　Number of lines per page
        /// </summary>
        public long LinePerPage;
        
        /// <summary>
        ///　PCL font
        /// </summary>
        public cPclFont Font;

        /// <summary>
        ///　CR · LF mapping setting
        /// </summary>
        public ePclCrLfMapping CrLfMapping;

        /// <summary>
        ///　Font source setting
        /// </summary>
        public ePclFontSource FontSource;
    }

    /// <summary>
    ////　[Structure] PDL version Information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPdlInfo
    {
        /// <summary>
        ///　PDL type
        /// </summary>
        public ePdlType PdlType;

        /// <summary>
        ///　PDL version
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] //31+1
        public string Version;

        /// <summary>
        ///　Control software information
        /// </summary>
        public eControllerInfo ControllerInfo;
    }

    /// <summary>
    ///　[Structure] PDL Version Information List
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPdlInfoList
    {
        /// <summary>
        ////　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　PDL version Info
        /// </summary>
        public cPdlInfo[] PdlInfo;

        /// <summary>
        /// PdlInfo Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PdlInfoPtr;
    }

    /// <summary>
    ////　[Structure] Permission printing
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPermission
    {
        /// <summary>
        ////　Fax print permission
        /// </summary>
        public bool FaxPrint;

        /// <summary>
        ///　PC print permission
        /// </summary>
        public bool PcPrint;
    }

    /// <summary>
    ///　[Structure] phase 2 transmit the information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPfsInfo
    {
        /// <summary>
        ////　index
        /// </summary>
        public short Index;

        /// <summary>
        ////　Entry in the Phase 2 address list 
        /// </summary>
        public bool Entry;

        /// <summary>
        ////　[PFS] Enable communication of the phase 2
        /// </summary>
        public eComOnOffEnabled PerfectForwardSecrecy;

        /// <summary>
        ////　Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] //39+1
        public string Address;

        /// <summary>
        ////　Pre-shared key
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)] //64+1
        public string PreSharedKey;

        /// <summary>
        ///　VPN-mode
        /// </summary>
        public ePerfectForwardSecrecy CapsuleMode;
    }

    /// <summary>
    ///　[Structure] phase 2 transmit information list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPfsInfoList
    {
        /// <summary>
        ////　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Phase 2 Transmission Information
        /// </summary>
        public cPfsInfo[] PfsInfo;

        /// <summary>
        /// PfsInfo Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PfsInfoPtr;
    }
    
    /// <summary>
    ////　[Structure] Phone number 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPhoneNumber
    {
        /// <summary>
        ////　Fax number [0 to 9, *, #, (Space,) (Hyphen) available]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 39)] //38+1
        public string PhoneNumber;
    }

    /// <summary>
    ////　[Structure] Phone number list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPhoneNumberList
    {
        /// <summary>
        ////　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ////　Set with　a limit of 100 faxes per sender
        /// </summary>
        public cPhoneNumber[] PhoneNumber;

        /// <summary>
        /// PhoneNumber Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PhoneNumberPtr;
    }

    /// <summary>
    ///　[Structure] Ping
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPing
    {
        /// <summary>
        ///　Start address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] //39+1
        public string StartAddress;

        /// <summary>
        ///　Last address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] //39+1
        public string EndAddress;

        /// <summary>
        ///  Resend  
        /// </summary>
        public short Retry;
    }
    
    /// <summary>
    ///　[Structure] platen
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPlaten
    {
        /// <summary>
        ///　Temporary rescue planner
        /// </summary>
        public eComOnOffEnabled TemporaryRescue;
        
        /// <summary>
        ///　Document exists on the platen♯
        /// </summary>
        public bool PaperExist;

        /// <summary>
        ///　Top panel open / close status Open♯
        /// </summary>
        public bool Open;
    }
 
    /// <summary>
    ///　[Structure] usage restriction information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPmCounterInf
    {
        /// <summary>
        ///　Restricted value #
        /// </summary>
        public long Limit;

        /// <summary>
        ///　Count ☆
        /// </summary>
        public long Count;

        /// <summary>
        ///　Management start date and time ☆
        /// </summary>
        public cComTime StartTime;
    }

    /// <summary>
    ///　[Structure] pop
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPop
    {
        /// <summary>
        ///　Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] //255+1
        public string Address;

        /// <summary>
        ///　Server Type
        /// </summary>
        public eIFaxPopServerType ServerType;

        /// <summary>
        ///　Port number
        /// </summary>
        public int Port;

        /// <summary>
        ///　user name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] //63+1
        public string Name;

        /// <summary>
        ///　password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] //15+1
        public string Password;

        /// <summary>
        ///　Auto
        /// </summary>
        public bool Auto;

        /// <summary>
        ///　Interval
        /// </summary>
        public int Interval;

        /// <summary>
        ///　Timeout
        /// </summary>
        public int Timeout;
    }

    /// <summary>
    ///　[Structure] port number
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPort
    {
        /// <summary>
        ///　index
        /// </summary>
        public short Index;
       
        /// <summary>
        ///　Port number
        /// </summary>
        public int PortNo;
    }

    /// <summary>
    ///　[Structure] port information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPortInfo
    {
        /// <summary>
        ///　index
        /// </summary>
        public short Index;

        /// <summary>
        ///　Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　port number
        /// </summary>
        public int PortNo;

        /// <summary>
        ///　Print settings
        /// </summary>
        public cPortInfoPrintSetting PrintSetting;
    }
 
    /// <summary>
    ///　[Structure] port information list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPortInfoList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Port information
        /// </summary>
        public cPortInfo[] PortInfo;

        /// <summary>
        /// PortInfo Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PortInfoPtr;
    }

    /// <summary>
    ///　[Structure] port information print setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPortInfoPrintSetting
    {
        /// <summary>
        ///　Print Settings Enable
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　Number of prints
        /// </summary>
        public short PrintNumber;

        /// <summary>
        ///　Two-sided
        /// </summary>
        public ePortInfoPrintSettingDuplex Duplex;

        /// <summary>
        ///　Staple
        /// </summary>
        public ePortInfoPrintSettingStaple Staple;

        /// <summary>
        ///　Punch
        /// </summary>
        public ePortInfoPrintSettingPunch Punch;

        /// <summary>
        ///　Binding
        /// </summary>
        public ePortInfoPrintSettingBinding Binding;
    }

    /// <summary>
    ///　[Structure] port number list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPortList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Port number
        /// </summary>
        public cPort[] Port;

        /// <summary>
        /// Port Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PortPtr;
    }

    /// <summary>
    ///　[Structure] power setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPowerPermanentInf
    {
        /// <summary>
        ///　Low power consumption mode setting
        /// </summary>
        public cLowPower LowPower;

        /// <summary>
        ////　Sleep mode setting
        /// </summary>
        public cSleepMode SleepMode;

        /// <summary>
        ////　Power saving mode switching operation
        /// </summary>
        public eSavePowerKey SavePowerKey;
    }

    /// <summary>
    ///　[Structure] power status
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPowerStatus
    {
        /// <summary>
        ///　Sub power saving mode
        /// </summary>
        public bool SubPower;

        /// <summary>
        ///　Sleep mode
        /// </summary>
        public bool Sleep;

        /// <summary>
        ///　Low power consumption mode
        /// </summary>
        public bool LowPower;
    }

    /// <summary>
    ////　[Structure] prefix information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrefixInfo
    {
        /// <summary>
        ////　index
        /// </summary>
        public short Index;
        
        /// <summary>
        ////　Prefix
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string Prefix;
    }

    /// <summary>
    ///　[Structure] prefix information list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrefixInfoList
    {
        /// <summary>
        ////　Array size
        /// </summary>
        public short ArraySize;

        /// <summary>
        ///　Prefix information
        /// </summary>
        public cPrefixInfo[] PrefixInfo;

        /// <summary>
        /// PrefixInfo Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PrefixInfoPtr;
    }

    /// <summary>
    ///　[Structure] Print Box job IP  data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintBoxJobIPData
    {
        /// <summary>
        ///　Output mode
        /// </summary>
        public cBoxJobInf OutputMode;
    }

    /// <summary>
    ///　[Structure] PrintBoxJobOutput data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintBoxJobOPData
    {
        /// <summary>
        ///　Job ID
        /// </summary>
        public long JobID;

        /// <summary>
        ////　Specify時の出力モードParameter情報
        /// </summary>
        public cBoxJobInf OutputModeParaInf;
    }

    /// <summary>
    ///　[Structure] Print Common
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintCommon
    {
        /// <summary>
        ///　Number of Copies
        /// </summary>
        public short Copies;

        /// <summary>
        ///　Source paper feeding tray
        /// </summary>
        public eComTrayType PaperSource;

        /// <summary>
        ///　Output tray Select Enable
        /// </summary>
        public cOutputTrayInfo OutputTrayInfo;
        
        /// <summary>
        ///　Two-sided
        /// </summary>
        public ePrintDuplexMode DuplexMode;

        /// <summary>
        ///　sort
        /// </summary>
        public cSort Sort;
    }
    
    /// <summary>
    ///　[Structure] print settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintConfiguration
    {
        /// <summary>
        ///　Printing common
        /// </summary>
        public cPrintCommon PrintCommon;

        /// <summary>
        ///　Finishing settings
        /// </summary>
        public cFinishing Finishing;

        /// <summary>
        ///　Print position
        /// </summary>
        public cImagePrintPositionInfo ImagePrintPositionInfo;

        /// <summary>
        ///　Page edits
        /// </summary>
        public cPageEditInfo PageEditInfo;

        /// <summary>
        ///　Text print
        /// </summary>
        public cTextPrintInfo TextPrintInfo;

        /// <summary>
        ///　Image quality adjustment
        /// </summary>
        public cImageAdjustInfo ImageAdjustInfo;

        /// <summary>
        ///　Paper information
        /// </summary>
        public cPaperConfiguration PaperConfiguration;
    }
 
    /// <summary>
    ///　[Structure] Print counter
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintCounter
    {
        /// <summary>
        /// Counter category this entry's Count belongs to; in a list, each entry carries its own
        /// Type.
        /// </summary>
        public eTotalPrintCounterType Type;
        /// <summary>
        /// Declared as C# long, so it is always 64 bits wide in this sequential layout, whatever
        /// size the native side gives its own long.
        /// </summary>
        public long Count;
    }

    /// <summary>
    ///　[Structure] Print counter list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintCounterList
    {
        /// <summary>
        /// Number of entries the native side is told to expect. Being a short, it caps the list at
        /// 32767 entries, unlike the int counter in cPrintSizeCounterList. It should agree with the
        /// length of PrintCounter.
        /// </summary>
        public short ArraySize;
        /// <summary>
        /// Managed copy of the counters, which is what XML serialization writes out.
        /// PrintCounterPtr carries the native address of the same block.
        /// </summary>
        public cPrintCounter[] PrintCounter;

        /// <summary>
        /// Kept out of XML because a native address means nothing once written out or read back,
        /// and XmlSerializer cannot handle an IntPtr member.
        /// </summary>
        [XmlIgnore]
        public IntPtr PrintCounterPtr;
    }

    /// <summary>
    ///　[Structure] time stamp
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintDateTime
    {
        /// <summary>
        ///　Enable
        /// </summary>
        public eComOnOffEnabled Enable;

        /// <summary>
        ///　Print position
        /// </summary>
        public short StartPrintPosition;

        /// <summary>
        ///　date
        /// </summary>
        public eComDateType DateType;

        /// <summary>
        ///　time
        /// </summary>
        public eComTimeType TimeType;
    }

    /// <summary>
    ///　[Structure] print file IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintFileIPData
    {
        /// <summary>
        ///　Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] //255+1
        public string IPAddress;

        /// <summary>
        ///　Port number
        /// </summary>
        public int Port;
        
        /// <summary>
        ////　file name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] //255+1
        public string FileName;
    }

    /// <summary>
    ///　[Structure] printing features
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintFunction
    {
        /// <summary>
        ///　Use Flag
        /// </summary>
        public bool Enable;

        /// <summary>
        ///　Printer list
        /// </summary>
        public cSmbPrinterList SmbPrinterList;
    }

    /// <summary>
    ///　[Structure] Underprint setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintInPrinting
    {
        /// <summary>
        ///　Printing ink back print settings
        /// </summary>
        public cForcedPrintInPrinting ForcedPrintInPrinting;

        /// <summary>
        ///　Enable
        /// </summary>
        public eComOnOffEnabled WhitePaperPrintingEnable;
    }
 
    /// <summary>
    ///　[Structure] print information printing page IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintInfPageIPData
    {
        /// <summary>
        ///　Print information on pages
        /// </summary>
        public cPrintInfoPageInf PrintInfoPageInf;
    }

    /// <summary>
    ///　[Structure] The print information printing page information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintInfoPageInf
    {
        /// <summary>
        ///　Printing location
        /// </summary>
        public ePrintInfoPage PrintInfoPage;

        /// <summary>
        ////　Paper source
        /// </summary>
        public eComTrayType PaperSource;
        
        /// <summary>
        ///　Duplexing
        /// </summary>
        public bool DuplexMode;

        /// <summary>
        ///　Address printing information
        /// </summary>
        public cAddressPrintInfo AddressPrintInfo;
    }

    /// <summary>
    ///　[Structure] paper types and paper color handling setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintPaperInfo
    {
        /// <summary>
        ///　type
        /// </summary>
        public eComMediaType Type;

        /// <summary>
        ///　color
        /// </summary>
        public eComPaperTypeColor Color;

        /// <summary>
        ///　Feed two-side
        /// </summary>
        public bool Feed2ndSidedPaper;

        /// <summary>
        ///　Wide paper print position
        /// </summary>
        public eComWidePaperImagePosition WidePaperImagePosition;
    }

    /// <summary>
    ///　[Structure] permanent information print
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintPermanentInf
    {
        /// <summary>
        ///　share setting
        /// </summary>
        public cGeneralSetting GeneralSetting;

        /// <summary>
        ///　PCL setting
        /// </summary>
        public cPclSetting PclSetting;

        /// <summary>
        ///　PS Setting
        /// </summary>
        public cPsSetting PsSetting;
    }

    /// <summary>
    /// Structure：print size counter
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintSizeCounter
    {
        /// <summary>
        ///　size code
        /// </summary>
        public eComSizeCode SizeCode;

        /// <summary>
        ///　count
        /// </summary>
        public long Count;
    }

    /// <summary>
    ////　[Structure] print size counter list
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintSizeCounterList
    {
        /// <summary>
        ///　Array size
        /// </summary>
        public int ArraySize;

        /// <summary>
        ///　A cPrintSizeCounter structure
        /// </summary>
        public cPrintSizeCounter[] PrintSizeCounter;

        /// <summary>
        /// PrintSizeCounter Address
        /// </summary>
        [XmlIgnore]
        public IntPtr PrintSizeCounterPtr;
    }

    /// <summary>
    ///　[Structure] print system BOX job  IP data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable()]
    public struct cPrintSystemBoxJobIPData
    {
        /// <summary>
        ///　出力モード
        /// </summary>
        public cBoxJobInf OutputMode;
    }
}
