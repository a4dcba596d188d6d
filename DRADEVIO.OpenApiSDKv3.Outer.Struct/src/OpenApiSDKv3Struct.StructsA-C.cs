/*
 * Declares plain data structs and enums that carry device settings, address-book entries, box and
 * job records, authentication data and counters, both to unmanaged code and through serializers.
 * C# structs default to sequential layout, so field order is also the binary order. Reordering,
 * inserting or removing a field changes what unmanaged code reads. Types nest by value: containers
 * such as cAppInfo or cAddressInfo embed whole sub-structs rather than references. Most list
 * structs hold a count, a managed array and an XmlIgnore'd IntPtr. Strings marked ByValTStr are
 * fixed inline buffers that keep at most SizeConst minus one characters when marshaled.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    using System;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

    /// <summary>供給紙フラグ</summary>
    [Serializable]
    public struct cA4WithLetter
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        /// <summary>設定値</summary>
        public eA4WithLetterType Type;
    }

    /// <summary>
    /// One address-book shortcut entry. It embeds whole send, fax and licence sub-structs by value,
    /// so every element of cAbbrInfList carries all three, and its size grows with theirs.
    /// </summary>
    [Serializable]
    public struct cAbbr
    {
        /// <summary>
        /// Entry number. The same short numbering appears in cAbbrNoList.AbbrNo and in
        /// cAddressInfo.AbbrNo.
        /// </summary>
        public short AbbrNo;
        /// <summary>brief:E名称　（ただし項目登録不可はNull格納）</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=73)]
        public String Name;
        /// <summary>brief:E検索キーワード</summary>
        public eComSearchKey SearchKey;
        /// <summary>使用中</summary>
        public bool WellUse;
        /// <summary>S送信情報</summary>
        public cSendConfiguration SendConfiguration;
        /// <summary>FAX設定情報</summary>
        public cFaxConfiguration FaxConfiguration;
        /// <summary>N認可情報</summary>
        public cComReferLicence ReferLicence;
    }

    [Serializable]
    public struct cAbbrConfiguration
    {
        /// <summary>
        /// Limits for single shortcut entries, laid out as cAbbrSupport: a support flag, a short
        /// upper bound and a user-edit flag.
        /// </summary>
        public cAbbrSupport Abbr;
        public cGroupAbbrSupport GroupAbbr;
    }

    /// <summary>
    /// List wrapper: ArraySize counts the elements, Abbr holds them as a managed array, and AbbrPtr
    /// holds an address of unmanaged memory. Nothing in the struct keeps the three in step, so
    /// whoever fills it sets them together.
    /// </summary>
    [Serializable]
    public struct cAbbrInfList
    {
        /// <summary>
        /// A short count caps the list at 32767 elements.
        /// </summary>
        public short ArraySize;
        public cAbbr[] Abbr;
        /// <summary>
        /// XmlIgnore keeps the raw address out of XmlSerializer output, because a process-local
        /// pointer means nothing once deserialized elsewhere.
        /// </summary>
        [XmlIgnore]
        public IntPtr AbbrPtr;
    }

    /// <summary>
    /// Count plus an array of entry numbers, with no pointer field. It carries no Serializable
    /// attribute, so runtime binary serialization rejects it. XmlSerializer does not need that
    /// attribute.
    /// </summary>
    public struct cAbbrNoList
    {
        public short ArraySize;
        public short[] AbbrNo;
    }

    [Serializable]
    public struct cAbbrSupport
    {
        public bool Support;
        /// <summary>
        /// Upper bound held as a short, so at most 32767.
        /// </summary>
        public short MaxValue;
        public bool UserEdit;
    }

    /// <summary>
    /// Names one job inside a box: the 64-bit job ID, plus the box ID and both passwords from
    /// cAccessInf.
    /// </summary>
    [Serializable]
    public struct cAccessBoxJob
    {
        public long BoxJobID;
        public cAccessInf AccessInf;
    }

    /// <summary>
    /// Adds box attributes to cAccessBoxJob by embedding it, since structs cannot inherit from one
    /// another.
    /// </summary>
    [Serializable]
    public struct cAccessBoxJob2
    {
        public cAccessBoxJob AccessBoxJob;
        public cComBoxAttribute BoxAttribute;
    }

    /// <summary>
    /// Box credentials. Each password buffer is 9 characters inline, so at most 8 characters
    /// survive marshaling and longer text is cut off.
    /// </summary>
    [Serializable]
    public struct cAccessInf
    {
        /// <summary>
        /// A C# long is always 64 bits, whatever the platform.
        /// </summary>
        public long BoxID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String CommunicationPassword;
    }

    [Serializable]
    public struct cActiveDirectoryDomainInfo
    {
        public short Index;
        public bool Entry;
        /// <summary>
        /// The 65-character buffer keeps at most 64 characters. cActiveDirectoryInfo uses the same
        /// size, so a domain moves between the two without being cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String ActiveDirectoryDomain;
    }

    [Serializable]
    public struct cActiveDirectoryDomainInfoList
    {
        public short ArraySize;
        public cActiveDirectoryDomainInfo[] ActiveDirectoryDomainInfo;
        [XmlIgnore]
        public IntPtr ActiveDirectoryDomainInfoInfoPtr;
    }

    [Serializable]
    public struct cActiveDirectoryInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String ActiveDirectoryDomain;
    }

    /// <summary>
    /// One address-book cell. Name keeps at most 24 characters. FaxSetup and ScanSetup are value
    /// types, so they occupy the layout whether or not Setup is true.
    /// </summary>
    [Serializable]
    public struct cAddressCell
    {
        public Int32 Identify;
        /// <summary>brief:E項目名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=25)]
        public String Name;
        /// <summary>brief:E設定情報有無</summary> 
        public bool Setup;
        public cFaxSetup FaxSetup;
        public cScanSetup ScanSetup;
    }

    /// <summary>
    /// Counterpart of cAddressCell for proxy use. Name has no MarshalAs, so it is not a fixed
    /// 25-character buffer and its length is not capped at 24. The nested setups are the ForProxy
    /// variants.
    /// </summary>
    [Serializable]
    public struct cAddressCellForProxy
    {
        public Int32 Identify;
        /// <summary>brief:E項目名</summary>
        public String Name;
        /// <summary>brief:E設定情報有無</summary>
        public bool Setup;
        public cFaxSetupForProxy FaxSetup;
        public cScanSetupForProxy ScanSetup;
    }

    /// <summary>
    /// Destination record. Each send mode has its own embedded struct, and all of them are stored
    /// side by side by value whichever SendMode is set. The struct is therefore as large as all of
    /// them together.
    /// </summary>
    [Serializable]
    public struct cAddressInfo
    {
        /// <summary>S送信形態</summary>
        public eComSendMode SendMode;
        /// <summary>E送信情報</summary>
        public cEmailMode EmailMode;
        /// <summary>FSサーバー送信情報</summary>
        public cFtpServerMode FtpServerMode;
        /// <summary>フォルダ送信情報</summary>
        public cSmbMode SmbMode;
        /// <summary>ボックス送信情報</summary>
        public cBoxMode BoxMode;
        public cFaxMode FaxMode;
        public cSipFaxMode SipFaxMode;
        /// <summary>IAddressモード情報</summary>
        public cIPAddressFaxMode IPAddressFaxMode;
        /// <summary>I-Faxモード情報</summary>
        public cIfaxAddress IfaxMode;
        /// <summary>略称番号</summary>
        public short AbbrNo;
        /// <summary>グループ略称番号</summary>
        public short GroupAbbrNo;
        /// <summary>S/MIME署名/暗号化</summary>
        public eSmimeData SmimeData;
    }

    /// <summary>
    /// List of cAddressCell whose count is named AddressNum instead of ArraySize. Code that copies
    /// between lists must use that name.
    /// </summary>
    [Serializable]
    public struct cAddressList
    {
        public short AddressNum;
        public cAddressCell[] AddressCell;
        [XmlIgnore]
        public IntPtr AddressCellPtr;
    }

    /// <summary>
    /// Proxy variant of cAddressList with no pointer field, so the cells exist only as the managed
    /// array.
    /// </summary>
    [Serializable]
    public struct cAddressListForProxy
    {
        public short AddressNum;
        public cAddressCellForProxy[] AddressCell;
    }

    [Serializable]
    public struct cAddressPrintInfo
    {
        /// <summary>E送信形態</summary>
        public eAddressPrintSendMode SendMode;
        public cInfoPageAddressRange AddressRange;
    }

    /// <summary>
    /// Pairs a feeder counter kind with its 64-bit count.
    /// </summary>
    [Serializable]
    public struct cAdfCounterInf
    {
        /// <summary>S種別</summary>
        public eAdfCounterType Type;
        /// <summary>カウント値</summary>
        public long Count;
    }

    [Serializable]
    public struct cAdfCounterInfList
    {
        public short ArraySize;
        public cAdfCounterInf[] AdfCounterInfo;
        [XmlIgnore]
        public IntPtr AdfCounterInfoPtr;
    }

    /// <summary>
    /// Scanner feeder description. ProductName is cut to 63 characters and FriendlyName to 127 by
    /// their inline buffers.
    /// </summary>
    [Serializable]
    public struct cAdfInf
    {
        /// <summary>プロダクトネーム</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public String ProductName;
        /// <summary>フレンドリネーム</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public String FriendlyName;
        /// <summary>自動原稿送り装置種別</summary>
        public eScannerAdfType Type;
        /// <summary>読み取り速度</summary>
        public short Speed;
        /// <summary>最大読み取りサイズ</summary>
        public cComDimension MaxSize2;
        /// <summary>最小読み取りサイズ</summary>
        public cComDimension MinSize2;
        /// <summary>最大読み取り枚数</summary>
        public short MaxCapacity;
    }

    [Serializable]
    public struct cAdfStatus
    {
        /// <summary>自動原稿送り装置種別</summary>
        public eAdfStatusType Type;
        /// <summary>一時救難</summary>
        public eComOnOffEnabled TemporaryRescue;
        /// <summary>原稿有無</summary>
        public bool PaperExist;
        /// <summary>開閉状態</summary>
        public bool Open;
    }

    [Serializable]
    public struct cAdfUnit
    {
        /// <summary>装置の有無</summary>
        public bool Installed;
        /// <summary>ADF装置タイプ</summary>
        public eAdfType Type;
    }

    /// <summary>
    /// Installer contact record. When marshaled it keeps 60 characters of name, 8 of extension and
    /// 320 of address.
    /// </summary>
    [Serializable]
    public struct cAdminPermanentInf
    {
        /// <summary>設置者名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=61)]
        public String Name;
        /// <summary>設置者内線番号</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String InternalTelephone;
        /// <summary>設置者住所</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String Address;
    }

    [Serializable]
    public struct cAdmission
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        public cFilteringAddressRangeList AddressRangeList;
    }

    /// <summary>
    /// Alert settings. ReportAddress keeps up to 320 characters inline. ReportTime is a short with
    /// no range check here.
    /// </summary>
    [Serializable]
    public struct cAlertPermanentInf
    {
        public cReportList ReportList;
        /// <summary>有効/無効</summary>
        public bool Enable;
        /// <summary>レポート送信先アドレス</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String ReportAddress;
        /// <summary>レポート送信間隔</summary>
        public short ReportTime;
        public cReportItem ReportItem;
    }

    [Serializable]
    public struct cAmsSelect
    {
        /// <summary>有効/無効</summary>
        public bool Platen;
        /// <summary>有効/無効</summary>
        public bool Adf;
    }

    [Serializable]
    public struct cAnyPartsCounterInf
    {
        public short Index;
        /// <summary>着目カウンタ部品名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
        public String Name;
        /// <summary>上限値</summary>
        public long Limit;
        /// <summary>現在値</summary>
        public long Count;
    }

    [Serializable]
    public struct cAnyPartsCounterInfList
    {
        public short ArraySize;
        public cAnyPartsCounterInf[] AnyPartsCounterInfo;
        [XmlIgnore]
        public IntPtr AnyPartsCounterInfoPtr;
    }

    [Serializable]
    public struct cAppAddrIndex
    {
        /// <summary>カテゴリ行数</summary>
        public short CategoryNo;
        /// <summary>項目名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=25)]
        public String Name;
    }

    [Serializable]
    public struct cAppAddrIndexList
    {
        public short ArraySize;
        public cAppAddrIndex[] IndexInfo;
        [XmlIgnore]
        public IntPtr IndexInfoPtr;
    }

    /// <summary>
    /// Root screen description. Its count is an Int32 named CategoryNum rather than a short
    /// ArraySize, placed next to the AppAddrScrn array and its XmlIgnore'd pointer.
    /// </summary>
    [Serializable]
    public struct cAppAddrRoot
    {
        /// <summary>カテゴリ数</summary>
        public Int32 CategoryNum;
        /// <summary>項目名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
        public String RootTitle;
        /// <summary>カテゴリ情報</summary>
        public cAppAddrScrn[] AppAddrScrn;
        [XmlIgnore]
        public IntPtr AppAddrScrnPtr;
    }

    [Serializable]
    public struct cAppAddrScrn
    {
        public Int32 Index;
        /// <summary>ボタン表記</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=25)]
        public String ButtonName;
        /// <summary>画面タイトル</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
        public String Title;
    }

    /// <summary>
    /// OpenAPI認証情報
    /// </summary>
    [Serializable]
    public struct cAppCommOpenAPI
    {
        /// <summary>認証情報</summary>
        public eAppCommOpenAPICertification Certification;
        /// <summary>認証方式</summary>
        public eAppCommOpenAPICertificationType CertificationType;
        /// <summary>ID</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public String ID;
        /// <summary>パスワード</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String Password;
        /// <summary>IPアドレス</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
        public String IP;
        /// <summary>ポート</summary>
        public long Port;
        /// <summary>OpenAPIバージョン</summary>
        public cComVersion Version;
    }

    /// <summary>
    /// Full application registration record. Assigning it copies every nested struct. Array fields
    /// such as AppAddrRoot.AppAddrScrn are copied as references, so both copies share the same
    /// array.
    /// </summary>
    [Serializable]
    public struct cAppInfo
    {
        /// <summary>
        /// Version text, at most 16 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
        public String Version;
        /// <summary>簡易情報</summary>
        public cAppInfoMini AppInfoMini;
        /// <summary>UI通信方式</summary>
        public eAppInfoCommType CommType;
        /// <summary>OpenAPI認証情報</summary>
        public cAppCommOpenAPI AppCommOpenAPI;
        /// <summary>データ転送方式</summary>
        public eAppInfoDataTransType DataTransType;
        /// <summary>UI-FTP情報</summary>
        public cTransFTP TransFTP;
        public eAppInfoDataControlFile DataControlFile;
        /// <summary>データ転送端末指定</summary>
        public eAppInfoDataTerminal DataTerminal;
        /// <summary>プロパティグループ</summary>
        public eAppInfoFuncGroup FuncGroup;
        /// <summary>アプリケーションルート画面</summary>
        public eAppInfoRootScrn RootScrn;
        /// <summary>アプリケーション画面情報</summary>
        public cAppAddrScrn AppAddrScrn;
        /// <summary>アプリケーションルート画面情報</summary>
        public cAppAddrRoot AppAddrRoot;
        public eAppInfoFirstScreen FirstScreen;
        public cSetupScrn SetupScrn;
        public cSetupRoot SetupRoot;
        /// <summary>網機能手動設定パラメータ情報 有無</summary>
        public bool ManuSetup;
        /// <summary>
        /// Fax and scan setups. ManuSetup above flags whether they hold parameters, but as value
        /// types they sit in the layout either way.
        /// </summary>
        public cFaxSetup FaxSetup;
        public cScanSetup ScanSetup;
        public eAppIndexGetType IndexGetType;
    }

    /// <summary>
    /// Proxy-side subset of application data: mini info, a first-screen flag and the proxy setup
    /// variants.
    /// </summary>
    [Serializable]
    public struct cAppInfoForProxy
    {
        /// <summary>簡易情報</summary>
        public cAppInfoMiniForProxy AppInfoMini;
        public bool FirstScreenFlag;
        public cFaxSetupForProxy FaxSetup;
        public cScanSetupForProxy ScanSetup;
    }

    [Serializable]
    public struct cAppInfoInner
    {
        /// <summary>
        /// Holds the full and proxy forms side by side. Nothing here copies values from one to the
        /// other.
        /// </summary>
        public cAppInfo AppInfo;
        public cAppInfoForProxy AppInfoProxy;
    }

    /// <summary>
    /// Short application entry. Name keeps 48 characters and AppType 16. cAppInfoMiniForProxy has
    /// the same fields and sizes, so values map across field by field.
    /// </summary>
    [Serializable]
    public struct cAppInfoMini
    {
        /// <summary>項目名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=49)]
        public String Name;
        public bool Entry;
        public Int32 Index;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
        public String AppType;
    }

    [Serializable]
    public struct cAppInfoMiniForProxy
    {
        /// <summary>項目名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=49)]
        public String Name;
        public bool Entry;
        public Int32 Index;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
        public String AppType;
    }

    [Serializable]
    public struct cAppInfoMiniList
    {
        /// <summary>
        /// Count and array only, with no pointer field.
        /// </summary>
        public short ArraySize;
        public cAppInfoMini[] AppInfoMini;
    }

    /// <summary>
    /// Three max and registered pairs, for entries, internal and dynamic registrations. Each is a
    /// short, so none can exceed 32767.
    /// </summary>
    [Serializable]
    public struct cAppRegistration
    {
        /// <summary>最大許容数</summary>
        public short MaxEntry;
        /// <summary>登録済み数</summary>
        public short Entry;
        /// <summary>最大許容数</summary>
        public short MaxInternal;
        /// <summary>登録済み数</summary>
        public short Internal;
        /// <summary>最大許容数</summary>
        public short MaxDynamic;
        /// <summary>登録済み数</summary>
        public short Dynamic;
    }

    [Serializable]
    public struct cAppScanJob
    {
        public int Index;
        /// <summary>アプリケーション名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
        public String Name;
        public int JobID;
    }

    [Serializable]
    public struct cAppScanJobList
    {
        /// <summary>ジョブ数</summary>
        public int Num;
        public cAppScanJob[] AppScanJob;
    }

    /// <summary>
    /// XmlType renames the serialized type to AppleTalk. It is the only struct in this set that
    /// overrides its XML type name.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="AppleTalk")]
    public struct cAppleTalk
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        /// <summary>
        /// Printer name keeps 31 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public String PrinterName;
        public cZone Zone;
    }


    /// <summary>
    /// Authentication capabilities. Limits are 64-bit longs, and the embedded server list has no
    /// pointer field.
    /// </summary>
    [Serializable]
    public struct cAuthCapability
    {
        public bool EntryEnable;
        public long MaxEntry;
        public long MaxAuth;
        public long MaxTrack;
        public eComAuthType AuthType;
        public cAuthenticationServerInfoList AuthenticationServerInfoList;
        public eComAuthTrackType TrackType;
        public bool Public;
        public bool BoxAdmin;
        public long MiddleServerRenewalFlag;
    }

    [Serializable]
    public struct cAuthDeviceSetting
    {
        public eDeviceAuthMethod DeviceAuthMethod;
        public cCardAuthSetting CardAuthSetting;
        public cBiometricAuthSetting BiometricAuthSetting;
        public eComOnOffEnabled PrinterJobStoreMode;
    }

    [Serializable]
    public struct cAuthMode
    {
        public eComAuthType AuthType;

        public bool ListOn;
        public short AssignedAuthUser;
        public bool PublicUser;
        public bool BoxAdmin;

        public cServerSetting ServerSetting;
    }

    [Serializable]
    public struct cAuthPermanentInf
    {
        public cCommonMode CommonMode;
        public cAuthMode AuthMode;
        public cTrackMode TrackMode;
    }

    [Serializable]
    public struct cAuthSettingFunctionLimit
    {
        public bool EnablePrint;
        public bool EnablePrintSend;
        public bool EnableScan;
        public bool EnableCopy;
        public bool EnableFaxSend;
        public bool EnableBox;
    }

    /// <summary>
    /// One authentication server slot. ServerName keeps 32 characters. Info structs for several
    /// server kinds are all stored by value next to ServerType.
    /// </summary>
    [Serializable]
    public struct cAuthenticationServerInfo
    {
        public short Index;
        public bool Entry;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String ServerName;
        public eAuthServerType ServerType;
        public cActiveDirectoryInfo ActiveDirectoryInfo;
        public cNtlmInfo NtlmInfo;
        public cNdsInfo NdsInfo;
        public cLdapServerInfo LdapServerInfo;
    }

    [Serializable]
    public struct cAuthenticationServerInfoList
    {
        public short ArraySize;
        public cAuthenticationServerInfo[] AuthenticationServerInfo;
    }

    /// <summary>
    /// User credentials. When marshaled, User keeps 255 characters, Password 128 and DomainName 64;
    /// longer input is cut.
    /// </summary>
    [Serializable]
    public struct cAuthenticationUser
    {
        public short Index;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String User;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
        public String Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String DomainName;
    }

    [Serializable]
    public struct cAuthenticationUserList
    {
        public short ArraySize;
        public cAuthenticationUser[] AuthenticationUser;
        [XmlIgnore]
        public IntPtr AuthenticationUserPtr;
    }

    [Serializable]
    public struct cAuthorizeSetting
    {
        public bool EnableAuthority;
        /// <summary>
        /// Password keeps 32 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String ChangeAuthorizePassword;
        public ePermitPrintLevel PermitPrintLevel;
        public ePermitChangeLevel PermitChangeLevel;
        public bool ExtractImage;
    }

    [Serializable]
    public struct cAutoConfig
    {
        /// <summary>
        /// Int16 is the same type as the short used elsewhere.
        /// </summary>
        public Int16 Index;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public String Name;
        public bool Enable;
    }

    [Serializable]
    public struct cAutoConfigList
    {
        public Int16 ArraySize;
        public cAutoConfig[] AutoConfig;
        [XmlIgnore]
        public IntPtr AutoConfigPtr;
    }

    [Serializable]
    public struct cAutoErase
    {
        public bool Enable;
        public eAutoEraseType Type;
        /// <summary>濃度</summary>
        public Int16 Density;
    }

    [Serializable]
    public struct cAutoReceiveCheck
    {
        /// <summary>有効/無効</summary>
        public eComOnOffEnabled Enable;
        /// <summary>受信間隔</summary>
        public short PollingInterval;
    }

    [Serializable]
    public struct cAutoReset
    {
        /// <summary>
        /// The same cReset struct is repeated for copy, scan, fax and box.
        /// </summary>
        public cReset Copy;
        public cReset Scan;
        public cReset Fax;
        public cReset Box;
    }

    [Serializable]
    public struct cAutoTraySelect
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        public cEachTray EachTray;
        public cPriorityTrayList PriorityTrayList;
    }

    [Serializable]
    public struct cBackCover
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        /// <summary>挿入方法</summary>
        public eComInsertion Insertion;
        /// <summary>給紙先</summary>
        public eComTrayType PaperSource;
    }

    [Serializable]
    public struct cBackShiftValue
    {
        public cComHorizontal Horizontal;
        public cComVertical Vertical;
    }

    /// <summary>
    /// Per-colour balance adjustments, each a signed short from -32768 to 32767, with no range
    /// check here.
    /// </summary>
    [Serializable]
    public struct cBalance
    {
        /// <summary>イエローのバランス調整値</summary>
        public short Yellow;
        /// <summary>マゼンタのバランス調整値</summary>
        public short Magenta;
        /// <summary>シアンのバランス調整値</summary>
        public short Cyan;
        /// <summary>ブラックのバランス調整値</summary>
        public short Black;
    }

    [Serializable]
    public struct cBaseColor
    {
        public bool Enable;
        public eComColor Color;
    }

    [Serializable]
    public struct cBinSetting
    {
        /// <summary>トレイ１</summary>
        public bool Tray1;
        /// <summary>トレイ２</summary>
        public bool Tray2;
    }

    [Serializable]
    public struct cBinaryDivision
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        /// <summary>原稿の合計ページ数を第１バインダ側および第２バインダ側に振り分けるページ数</summary>
        public short DivisionSize;
    }

    /// <summary>
    /// Value is a float, so the binding margin can hold fractions. Auto and Enable are separate
    /// flags.
    /// </summary>
    [Serializable]
    public struct cBind
    {
        /// <summary>原稿のとじしろ情報有効/無効</summary>
        public bool Enable;
        /// <summary>自動幅検出有効/無効</summary>
        public bool Auto;
        /// <summary>とじしろ方向</summary>
        public eComDirection Direction;
        /// <summary>とじしろ寸法</summary>
        public float Value;
    }

    [Serializable]
    public struct cBindCreate
    {
        /// <summary>生成の有無</summary>
        public bool Enable;
        public cDirection Direction;
        public float Width;
        public bool ReduceShift;
    }

    [Serializable]
    public struct cBiometricAuthSetting
    {
        public eBioActionSetting BioActionSetting;
        public eComOnOffEnabled AlarmSound;
        public short SecurityLevel;
    }

    [Serializable]
    public struct cBonjour
    {
        public bool Enable;
        /// <summary>
        /// Bonjour name keeps 63 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public String BonjourName;
    }

    [Serializable]
    public struct cBookCopy
    {
        /// <summary>有効/無効</summary>
        public bool Enable;
        /// <summary>原稿の冊子種別</summary>
        public eComCoverType BookCopyType;
        /// <summary>製本方向</summary>
        public eComBind Bind;
    }

    [Serializable]
    public struct cBookletMode
    {
        /// <summary>冊子モード有効/無効</summary>
        public bool Booklet;
        /// <summary>冊子モードの製本方向</summary>
        public eComBind BindDirection;
    }

    [Serializable]
    public struct cBoxConfiguration
    {
        /// <summary>
        /// Relay, user and bulletin-board boxes share the cComBoxConfiguration shape.
        /// </summary>
        public cComBoxConfiguration Relay;
        public cComBoxConfiguration User;
        public cComBoxConfiguration BulletinBoard;
    }

    [Serializable]
    public struct cBoxConfigurationInf
    {
        /// <summary>システムボックス設定情報</summary>
        public cSystemBoxConfiguration SystemBoxConfiguration;
        /// <summary>ボックス設定情報</summary>
        public cBoxConfiguration BoxConfiguration;
    }

    /// <summary>
    /// Box details. Name keeps 60 characters and ServerName 32, while IDs and the file count are
    /// 64-bit.
    /// </summary>
    [Serializable]
    public struct cBoxDetailInf
    {
        public long BoxID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=61)]
        public String Name;
        public cComBoxAttribute BoxAttribute;
        public long TrackID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String ServerName;
        public cCreateInf CreateInf;
        public long NumberOfFile;
        public short LifeTime;
        public eComSearchKey SearchKey;
        public bool WellUse;
        public bool ValidPassword;
        public bool Confidential;
        public short GroupAbbrNo;
    }

    [Serializable]
    public struct cBoxError
    {
        public eBoxErrorOver4Digit Over4Digit;
        public eBoxErrorUnregisteredBox UnregisteredBox;
    }

    /// <summary>
    /// Job record. JobName keeps 90 characters, and the allowed-operation list travels with it by
    /// value.
    /// </summary>
    [Serializable]
    public struct cBoxJobContents
    {
        public long BoxID;
        public long BoxJobID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=91)]
        public String JobName;
        public cBoxJobTime JobTime;
        public cKindOfJob KindOfJob;
        public eBoxJobFileType FileType;
        public cEncipherPdfSetting EncipherPdfSetting;
        public cJobAllowedOperationInfList JobAllowedOperationInfList;
    }

    [Serializable]
    public struct cBoxJobDetailInf
    {
        public cBoxJobContents BoxJobInfo;
        public cComBoxAttribute BoxAttribute;
        public cBoxJobDetailMode BoxJobMode;
    }

    [Serializable]
    public struct cBoxJobDetailMode
    {
        /// <summary>
        /// User name keeps 30 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=31)]
        public String UserName;
        public short DocumentNumber;
        public short Copies;
        public cComResolution Resolution;
        public eBoxJobColorType ColorType;
        public short BitPerPixel;
        public eBoxJobMixOriginal MixOriginal;
    }

    [Serializable]
    public struct cBoxJobIDList
    {
        /// <summary>
        /// Count is a short, while the job IDs themselves are 64-bit longs.
        /// </summary>
        public short ArraySize;
        public long[] BoxJobID;
    }

    /// <summary>
    /// Pairs the common job configuration with print settings. cBoxTransJobInf uses the same common
    /// part with scan, send and fax parts instead.
    /// </summary>
    [Serializable]
    public struct cBoxJobInf
    {
        /// <summary>ジョブ共通情報</summary>
        public cJobCommonConfiguration JobCommonConfiguration;
        /// <summary>プリント設定情報</summary>
        public cPrintConfiguration PrintConfiguration;
    }

    [Serializable]
    public struct cBoxJobInfoList
    {
        /// <summary>
        /// NextFlg comes before the count and array, and that position is part of the sequential
        /// layout.
        /// </summary>
        public bool NextFlg;
        public short ArraySize;
        public cBoxJobContents[] BoxJobInfo;
        [XmlIgnore]
        public IntPtr BoxJobInfoPtr;
    }

    [Serializable]
    public struct cBoxJobList
    {
        public long BoxID;
        public cComBoxAttribute BoxAttribute;
        public cBoxJobInfoList BoxJobInfoList;
    }

    [Serializable]
    public struct cBoxJobListIPData
    {
        public cAccessInf AccessInf;
        public cComObtainCondition Range;
    }

    /// <summary>
    /// Holds two values of the same type, cBoxJobList: BoxJobList and BoxJobParaInf.
    /// </summary>
    [Serializable]
    public struct cBoxJobListOPData
    {
        public cBoxJobList BoxJobList;
        public cBoxJobList BoxJobParaInf;
    }

    [Serializable]
    public struct cBoxJobMode
    {
        /// <summary>
        /// 91-character buffer, the same size as cBoxJobContents.JobName, so a name read there fits
        /// here without being cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=91)]
        public String NewJobName;
    }

    [Serializable]
    public struct cBoxJobOriginalSize
    {
        public eComSizeCode SizeCode;
        public cComDimension Dimension;
    }

    [Serializable]
    public struct cBoxJobTime
    {
        public cComTime CreateTime;
        public cComTime LatestAccessTime;
    }

    [Serializable]
    public struct cBoxMode
    {
        /// <summary>
        /// Keeps 36 characters, fewer than the 60 of cBoxDetailInf.Name, so a longer name copied in
        /// is cut when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=37)]
        public String Name;
        public long BoxID;
    }

    [Serializable]
    public struct cBoxModeList
    {
        public short ArraySize;
        public cBoxMode[] BoxMode;
        [XmlIgnore]
        public IntPtr BoxModePtr;
    }

    [Serializable]
    public struct cBoxOwnerInf
    {
        public cComOperatorInf OwnerInf;
        public cAccessInf AccessInf;
    }

    [Serializable]
    public struct cBoxTransJobInf
    {
        /// <summary>ジョブ共通情報</summary>
        public cJobCommonConfiguration JobCommonConfiguration;
        public cScanConfiguration ScanConfiguration;
        public cSendConfiguration SendConfiguration;
        public cFaxConfiguration FaxConfiguration;
    }

    [Serializable]
    public struct cBroadcast
    {
        /// <summary>
        /// Address keeps 39 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
        public String Address;
    }

    /// <summary>
    /// Bulletin-board box record with its own 8-character password and 32-character server name.
    /// </summary>
    [Serializable]
    public struct cBulletinBoardBoxInf
    {
        public long BoxID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String Password;
        public cComBoxInf ComInf;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String ServerName;
        public long TrackID;
        public short LifeTime;
        public cCreateInf CreateInf;
        public bool ValidPassword;
    }

    [Serializable]
    public struct cBulletinBoardBoxInfList
    {
        public bool NextFlg;
        public short ArraySize;
        public cBulletinBoardBoxInf[] BulletinBoardBoxInf;
        [XmlIgnore]
        public IntPtr BulletinBoardBoxInfPtr;
    }

    [Serializable]
    public struct cBySizeCounterInfList
    {
        public short ArraySize;
        public cBySizeCounterInfo[] BySizeCounterInfo;
        [XmlIgnore]
        public IntPtr BySizeCounterInfoPtr;
    }

    [Serializable]
    public struct cBySizeCounterInfo
    {
        public short Index;
        public eComSizeCode SizeCode;
        public eComMediaType PaperType;
        public long Count;
    }

    [Serializable]
    public struct cByebyeInf
    {
        /// <summary>
        /// Usn keeps 320 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String Usn;
    }

    [Serializable]
    public struct cCBImageInfo
    {
        /// <summary>
        /// ImageType is a short and the sizes are ints, so TotalSize tops out at 2147483647.
        /// </summary>
        public short ImageType;
        public int CallBackDataSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String FileName;
        /// <summary>
        /// A plain Object has no fixed layout. XmlSerializer can only write it when the runtime
        /// type is one it knows, and binary serialization needs that type to be serializable too.
        /// </summary>
        public Object ImageMem;
        public cComSize ImageSize;
        public int TotalSize;
        public bool PageEnd;
        public bool LastPage;
        /// <summary>画像回転情報</summary>
        public eComRotation Rotation;
    }

    [Serializable]
    public struct cCapability
    {
        public bool IfaxCapability;
        public cResolutionCapability ResolutionCapability;
        public cPaperCapability PaperCapability;
        public cCompression Compression;
    }

    [Serializable]
    public struct cCardAuthSetting
    {
        public eCardActionSetting CardActionSetting;
        public eCardType CardType;
    }

    [Serializable]
    public struct cCertificateInfValidity
    {
        /// <summary>
        /// Validity bounds are strings of up to 255 characters, not DateTime values, so any parsing
        /// happens in the code that reads them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String notBefore;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String notAfter;
    }

    [Serializable]
    public struct cChangeBoxNameIPData
    {
        public long BoxID;
        /// <summary>
        /// New name keeps 30 characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=31)]
        public String NewBoxName;
    }

    [Serializable]
    public struct cChangeBoxOwnerIPData
    {
        public eComBoxType BoxType;
        public cBoxOwnerInf NewBoxOwnerInf;
    }

    [Serializable]
    public struct cChangeBoxOwnerOPData
    {
        public cBoxOwnerInf BoxOwnerParaInf;
    }

    [Serializable]
    public struct cChangeBulletinBoardBoxIPData
    {
        public cAccessInf AccessInf;
        public cBulletinBoardBoxInf NewBulletinBoardBoxInf;
    }

    [Serializable]
    public struct cChangeBulletinBoardBoxOPData
    {
        public cBulletinBoardBoxInf BulletinBoardBoxParaInf;
    }

    [Serializable]
    public struct cChangeFileMode
    {
        public cTintBlock TintBlock;
    }

    [Serializable]
    public struct cChangeFileModeIPData
    {
        public eComDownloadFileType FileType;
        public cChangeFileMode FileMode;
    }

    [Serializable]
    public struct cChangeFileModeOPData
    {
        public cChangeFileMode FileModeParaInf;
    }

    [Serializable]
    public struct cChangeJobPriorityIPData
    {
        /// <summary>
        /// Job ID is 64-bit here, while cAppScanJob.JobID is an int.
        /// </summary>
        public long JobID;
        public bool HighPriority;
    }

    [Serializable]
    public struct cChangeRelayBoxIPData
    {
        public cAccessInf AccessInf;
        public cRelayBoxInf NewRelayBoxInf;
    }

    [Serializable]
    public struct cChangeRelayBoxOPData
    {
        public cRelayBoxInf RelayBoxParaInf;
    }

    [Serializable]
    public struct cChangeSystemBoxIPData
    {
        public cSystemAccessInf AccessInf;
        public cSystemBoxInf NewSystemBoxInf;
    }

    [Serializable]
    public struct cChangeSystemBoxOPData
    {
        public cSystemBoxInf SystemBoxParaInf;
    }

    [Serializable]
    public struct cChangeUserAuthPasswordIPData
    {
        /// <summary>
        /// User name keeps 192 characters and the new password 64. These match the ID and Password
        /// sizes in cAppCommOpenAPI.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public String UserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String NewPassword;
    }

    [Serializable]
    public struct cChangeUserBoxIPData
    {
        public cAccessInf AccessInf;
        public cUserBoxInf NewUserBoxInf;
    }

    [Serializable]
    public struct cChangeUserBoxJobModeIPData
    {
        public cAccessBoxJob AccessInf;
        public cBoxJobMode BoxJobMode;
    }

    [Serializable]
    public struct cChangeUserBoxJobModeOPData
    {
        public cBoxJobMode BoxJobModeParaInf;
    }

    [Serializable]
    public struct cChangeUserBoxOPData
    {
        public cUserBoxInf UserBoxParaInf;
    }

    [Serializable]
    public struct cChapter
    {
        public bool Enable;
        public bool Copy;
        public eComTrayType PaperSource;
        public cPageList PageList;
    }

    [Serializable]
    public struct cCircuitMonitorSound
    {
        public bool Enable;
        /// <summary>
        /// Volume is a plain short with no range check here.
        /// </summary>
        public short Volume;
    }

    [Serializable]
    public struct cCircuitParameter
    {
        public eCircuitDialType DialType;
        public eCircuitReceiveType ReceiveType;
        public short NumberOfReceive;
        public short NumberOfReDial;
        public short IntervalOfReDial;
        public bool AutoCircuitChange;
        public cOuterTelephone OuterTelephone;
        public bool AnsweringDevice;
        public cCircuitMonitorSound CircuitMonitorSound;
    }

    [Serializable]
    public struct cClearTrackCounterIPData
    {
        public bool AllItem;
        public eComTrackType TrackType;
        public short TrackID;
    }

    [Serializable]
    public struct cClearUserCounterIPData
    {
        public bool AllItem;
        public eCounterUserType UserType;
        public long AuthNo;
    }

    /// <summary>
    /// Values are implicit: KMDevice 0, KMPrinter 1, KMMFP 2, KMScanner 3. Inserting a member
    /// renumbers every member after it.
    /// </summary>
    [Serializable]
    public enum EnumFiltering
    {
        KMDevice,
        KMPrinter,
        KMMFP,
        KMScanner
    }

    /// <summary>
    /// Members without explicit values count up from 0, so Empty is 0, NearEmpty 1 and NotDetected
    /// 9. Unidentified is pinned to -1, so default(EnumLevelState) is Empty, not Unidentified.
    /// </summary>
    [Serializable]
    public enum EnumLevelState
    {
        Empty,
        NearEmpty,
        Full,
        Enough,
        Ready,
        NearFull,
        NearLifeEnd,
        LifeEnd,
        Unknown,
        NotDetected,
        Unidentified = -1
    }

    /// <summary>
    /// OnWithPassword is 0, Off 1, On 2 and Unidentified -1. A zero-initialised field therefore
    /// reads as OnWithPassword, not Off.
    /// </summary>
    [Serializable]
    public enum EnumOpenApiConfiguration
    {
        OnWithPassword,
        Off,
        On,
        Unidentified = -1
    }

    /// <summary>
    /// Immediately is 0 and List is 1, so an unset field reads as Immediately.
    /// </summary>
    [Serializable]
    public enum EnumReportTiming
    {
        Immediately,
        List
    }
}
