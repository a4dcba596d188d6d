/*
 * Defines plain data structs with no methods that describe device configuration, status, network,
 * fax, finisher, GUI-control and file-list records, and many of them nest inside one another.
 * Variable-length collections share one layout: a short ArraySize, a managed element array and, in
 * many lists, an IntPtr marked XmlIgnore, so XML output holds only the count and the managed
 * elements. Fixed-width strings carry ByValTStr with a SizeConst. That size applies only when a
 * struct is marshaled to unmanaged memory, and the buffer keeps one slot for the terminator. Most
 * structs are [Serializable] with public fields, and XmlSerializer takes element names from those
 * field names, so renaming a field changes the serialized form. Several IPData/OPData pairs split
 * what goes into an operation from what comes back, for example cForwardBoxJobOPData, which adds a
 * JobID.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Com.Km.Imaging.Webapi.Enumdef;
using DRADEVIO.OpenApiSDKv3.Outer.Enum;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    /// <summary>
    /// Input record with a single path. When it is marshaled, filepath sits in an inline
    /// 256-character buffer, so at most 255 characters survive and any longer path is cut off.
    /// </summary>
    [Serializable()]
    public struct cDevPanel_AppInfoXML2StructIPData
    {
        // CN058 CCT2016インストールアプリケーション機能対応(汎用化対応)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string filepath;
    }

    /// <summary>
    /// Output side that only wraps one cAppInfo value and adds nothing of its own, so callers read
    /// AppInfo directly.
    /// </summary>
    [Serializable()]
    public struct cDevPanel_AppInfoXML2StructOPData
    {
        public cAppInfo AppInfo;                // [ret] (対象外) アプリケーション情報
    }

    /// <summary>
    /// One struct carries both request and reply. Next, loginTicket, AddrScrnIndex, begin and end
    /// describe what to fetch, while errcode and AddrLst hold the result. Because it is a value
    /// type, a method that fills it must take it by ref or return it; otherwise the caller's copy
    /// keeps its old errcode and AddrLst.
    /// </summary>
    [Serializable()]
    public struct cDevPanel_RequestAddrListForProxy
    {
        public bool Next;                   // v1.5.5 add_VAS
        /// <summary>
        /// It has no MarshalAs, unlike the fixed-size strings elsewhere here, so if marshaled it
        /// travels as a string pointer rather than an inline buffer. Its default value is null.
        /// </summary>
        public string loginTicket;          // v1.5.5 add_VAS
        public int AddrScrnIndex;          // v1.5.5 add_VAS
        /// <summary>
        /// The struct does not relate begin and end to each other or to the size of AddrLst. Any
        /// rule about the range belongs to the code that reads these fields.
        /// </summary>
        public int begin;                     // [IN] 取得開始位置
        public int end;                       // [IN] 取得終了位置
        // [IN~OUT] アドレス帳情報
        public int errcode;                   // 実行コード
        public cAddressListForProxy AddrLst;            // アドレスリスト
    }

    /// <summary>
    /// One support-function entry, which pairs a function-name enum with its enable state. Both are
    /// enums, so a default instance holds the zero member of each.
    /// </summary>
    [Serializable()]
    public struct cDevSupportFunction
    {
        public eDevSupportFunctionFunctionName FunctionName;                    // 機能名
        public eEnable Enable;                                                  // 有効状態
    }

    /// <summary>
    /// Device identity plus a capability summary. When marshaled, ProductID keeps up to 63
    /// characters, and ProductName, SysName and CompanyName each keep up to 255, with the last slot
    /// holding the terminator.
    /// </summary>
    [Serializable()]
    public struct cDeviceConfiguration
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductID;                                                // プロダクトID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ProductName;                                              // プロダクト名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string SysName;                                                  // 本体名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string CompanyName;                                              // メーカー名
        public cColor Color;                                                    // カラー情報
        public cDevSupportFunctionList SupportFunctionList;                     // サポート機能一覧
    }

    /// <summary>
    /// Sizes 81 and 321 give 80 and 320 usable characters. 320 is the longest usual e-mail address:
    /// a 64-character local part, an '@' and a 255-character domain. The same width is used by
    /// cEmailMode.To and cGeneralContact.EmailAddress.
    /// </summary>
    [Serializable()]
    public struct cDeviceNameAddrSetting
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        public string Name;                                                     // 登録名           // v1.2.3 add
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public string Address;                                                  // 送信先           // v1.2.3 add
    }

    /// <summary>
    /// Snapshot of each part's state in one value. FeedTrayStatusList holds an array, so copying
    /// this struct copies only the array reference, and both copies then share the same tray
    /// elements.
    /// </summary>
    [Serializable()]
    public struct cDevicePartStatus
    {
        public cFeedTrayStatusList FeedTrayStatusList;                          // 給紙トレイ状態一覧
        public cOutputTrayStatusList OutputTrayStatusList;                      // 排紙トレイ状態一覧
        public cAdfStatus Adf;                                                  // ADF状態
        public cPlaten Platen;                                                  // 原稿台状態
        public cKeyDevice KeyDevice;                                            // キーデバイス
        public cHddStatus Hdd;                                                  // HDD状態
        public cTonerStatusList TonerStatusList;                                // トナー状態一覧
        public cRds Rds;                                                        // RDS状態          // v1.1.1 add
    }

    [Serializable()]
    public struct cDeviceStatus
    {
        public cPrinterStatus PrinterStatus;
        public cScannerStatus ScannerStatus;
        public cSystemStatus SystemStatus;
        public cPowerStatus PowerStatus;
        /// <summary>
        /// Added alongside the four status blocks. A default instance leaves it at its zero value,
        /// so readers cannot tell an unset rescue setting from a zero one.
        /// </summary>
        public cTemporaryRescue TemporaryRescue;                                // 一時救済設定       // v1.1.1 add
    }

    [Serializable()]
    public struct cDeviceStatusList
    {
        public cPrinterStatusList PrinterStatusList;
        public cScannerStatusList ScannerStatusList;
    }

    [Serializable()]
    public struct cDeviceVersionInf
    {
        public cMIBVersionInf MIBVersionInf;
        public cOpenApiVersionInf OpenApiVersionInf;
    }

    /// <summary>
    /// FaxNo, TelNo and PcFaxNo each get a 12-character inline buffer when marshaled, so only 11
    /// digits are kept. A 12-digit number would lose its last digit.
    /// </summary>
    [Serializable()]
    public struct cDialIn
    {
        public bool Enable;                                                     // 着信(internet-faxプロバイダ使用)機能使用有無
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string FaxNo;                                                    // FAX番号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string TelNo;                                                    // 電話番号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string PcFaxNo;                                                  // PC-FAX着信番号
    }

    [Serializable()]
    public struct cDirection
    {
        public bool Auto;                                                       // 自動判別
        public eComDirection Direction;                                         // 向き
    }

    [Serializable()]
    public struct cDiscoveredDeviceInf
    {
        /// <summary>
        /// With 256 characters, this field holds a full IPv6 literal or a host name of up to 255
        /// characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string IPAddress;                        // IPアドレス
        /// <summary>
        /// 18 characters leave room for a 17-character MAC address with colon or hyphen separators
        /// plus the terminator. A bare 12-hex-digit form also fits.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string MacAddress;                       // MACアドレス
        public bool SNMPv3Discovery;                    // v1.1.1 add
        public cConfiguration Configuration;
    }

    /// <summary>
    /// Timeout is a short, so it cannot go above 32767 in whatever unit the discovery code applies.
    /// </summary>
    [Serializable()]
    public struct cDiscoveryDeviceInfIPData
    {
        public EnumReportTiming ReportTiming;   ///<< v1.6.2 型変更
        public cDiscoveryTargetSetting DiscoveryTarget;
        public short Timeout;
    }

    /// <summary>
    /// DiscoveryType and Ipv6DiscoveryType are plain ints rather than enums, so nothing here
    /// rejects values outside the codes listed beside them. FilteringString keeps at most 320
    /// characters when marshaled, enough for one address, host name or domain name.
    /// </summary>
    [Serializable()]
    public struct cDiscoveryTargetSetting
    {
        public int DiscoveryType;                       // v1.5.4 機能追加(IPv6対応装置探索設定)        // 進捗(0:IPv6,進捗なし:IPv4で探索)
        public int Ipv6DiscoveryType;                   // v1.5.4 機能追加(IPv6対応装置探索設定)        // 0:リンクローカルアドレスのみ, 1:グローバルアドレスを取得済みのみ
        public bool FilteringFlag;                      // v1.0.3 add   // フィルタリングフラグ
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public string FilteringString;                  // v1.0.3 add   // フィルタリング単体登録IPアドレス、ホスト名、ドメイン名
        public EnumFiltering Filtering;                 //<< v1.6.2 型変更  // フィルタリング範囲外探索
        public cSettingParameter SettingParameter;
        public cIpv6SettingParameter Ipv6SettingParameter;  // v1.5.4 機能追加(IPv6対応装置探索設定)    // IPv6対応装置探索設定
    }

    /// <summary>
    /// StartNumber is a 64-bit C# long, while StartPrintPosition is a 16-bit short, so print
    /// positions cannot exceed 32767.
    /// </summary>
    [Serializable()]
    public struct cDistributionNumber
    {
        public eComOnOffEnabled Enable;                                         // 機能ON/OFF判定
        public short StartPrintPosition;                                        // 開始印字位置
        public eFormNumber FormNumber;                                          // 付加コード
        public long StartNumber;                                                // 開始番号
    }

    [Serializable()]
    public struct cDns
    {
        public bool Enable;                                                     // DNSクライアント機能使用有無設定
        /// <summary>
        /// HostName allows 63 characters, the DNS label limit, plus a terminator. DomainName below
        /// allows 255, the DNS name limit, plus a terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string HostName;                                                 // ホスト名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string DomainName;                                               // ドメイン名
        public bool DnsDomainAutoObtain;                                        // DNSドメイン名自動取得
        public bool DnsServerAutoObtain;                                        // DNSサーバ自動取得
        public bool DynamicDnsSetting;                                          // ダイナミックDNS使用設定
        public cDnsSearchDomainList DnsSearchDomainList;                        // 検索ドメイン名リスト
        public cDnsServerList ServerList;                                       // DNSサーバリスト
    }

    [Serializable()]
    public struct cDnsSearchDomain
    {
        public short Index;                                                     // 検索ドメイン番号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string DomainName;                                               // ドメイン名
    }

    /// <summary>
    /// First of the count-plus-array lists. ArraySize is a short, so at most 32767 entries can be
    /// counted, and nothing in the struct ties it to DnsSearchDomain.Length, so code that fills the
    /// list sets both. A default instance has ArraySize 0, a null array and IntPtr.Zero.
    /// </summary>
    [Serializable()]
    public struct cDnsSearchDomainList
    {
        public short ArraySize;                                                 // 要素数
        public cDnsSearchDomain[] DnsSearchDomain;                              // 要素配列
        /// <summary>
        /// XmlIgnore keeps the raw address out of XML. A serialize and deserialize round trip
        /// therefore restores ArraySize and the managed array but leaves SearchDomainPtr at
        /// IntPtr.Zero.
        /// </summary>
        [XmlIgnore]
        public IntPtr SearchDomainPtr;                                          // 検索ドメイン名配列(unmanaged pointer) // v1.0.4 add
    }

    [Serializable()]
    public struct cDnsServer
    {
        public short Index;                                                     // DNSサーバ番号(1-3)
        public short Priority;                                                  // 優先度(0:High,1:Low)
        /// <summary>
        /// 40 characters fit the longest textual IPv6 address, which is 39 characters (eight groups
        /// of four hex digits and seven colons), plus the terminator. An IPv4 address needs at most
        /// 15.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string IpAddress;                                                // IPアドレス
    }

    /// <summary>
    /// Same count-plus-array layout as cDnsSearchDomainList. ServerPtr is likewise left out of XML,
    /// so only ArraySize and Server survive serialization.
    /// </summary>
    [Serializable()]
    public struct cDnsServerList
    {
        public short ArraySize;                                                 // 要素数
        public cDnsServer[] Server;                                             // 要素配列
        [XmlIgnore]
        public IntPtr ServerPtr;                                                // DNSサーバ配列(unmanaged pointer) // v1.0.4 add
    }

    /// <summary>
    /// DownloadFileID is a 64-bit long, while Number and Id are 32-bit ints, so an ID stored in one
    /// of the int fields cannot hold the full range of DownloadFileID. Name keeps 40 characters
    /// when marshaled.
    /// </summary>
    [Serializable()]
    public struct cDownloadFont
    {
        public long DownloadFileID;                                             // ダウンロード保存された管理ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string Name;                                                     // ファイル名称
        public eDownloadFontPdlType PdlType;                                    // PDLタイプ
        public eDownloadFontSource Source;                                      // 保存先
        public int Number;                                                      // v1.5.2 変更(v1.1.2 CSRF対応(ダウンロード済みフォント一覧取得) add--bef-触)
        public int Id;                                                          // v1.5.2 変更(v1.1.2 CSRF対応(ダウンロード済みフォント一覧取得) add--bef-触)
    }

    /// <summary>
    /// Same layout as cDownloadFont without the Number field. It uses its own PDL-type and source
    /// enums, so values cannot be assigned across the two structs without a cast.
    /// </summary>
    [Serializable()]
    public struct cDownloadMacro
    {
        public long DownloadFileID;                                             // // ダウンロード保存された管理ID ////////<< v1.1.2 型変更
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string Name;                                                     // ファイル名称
        public eDownloadMacroPdlType PdlType;                                   // PDLタイプ
        public eDownloadMacroSource Source;                                     // 保存先
        public int Id;                                                          // v1.5.2 変更(v1.1.2 CSRF対応(ダウンロード済みマクロ一覧取得) add--bef-触)
    }

    /// <summary>
    /// Horizontal and vertical resolution are kept apart, so asymmetric values such as X = 600, Y =
    /// 1200 can be expressed.
    /// </summary>
    [Serializable()]
    public struct cDpi
    {
        public int X;                                                           // X軸解像度
        public int Y;                                                           // Y軸解像度
    }

    [Serializable()]
    public struct cDummy
    {
        public short Major;
        public short Minor;
    }

    [Serializable()]
    public struct cDuplexMode
    {
        public short MaxSpeed;                                                  // 最大出力速度
        public cComDimension MaxSize2;                                          // 最大用紙サイズ
        public cComDimension MinSize2;                                          // 最低用紙サイズ
    }

    [Serializable()]
    public struct cDuplexUnit
    {
        public bool Installed;                                                  // 両面ユニット
        public eDuplexType Type;                                                // 両面ユニットタイプ
    }

    /// <summary>
    /// One flag per feed source, fixed at four numbered trays plus LCT and manual feed. Several
    /// flags can be true together, and there is no field for a fifth numbered tray.
    /// </summary>
    [Serializable()]
    public struct cEachTray
    {
        public bool Tray1;                                                      // トレイ1
        public bool Tray2;                                                      // トレイ2
        public bool Tray3;                                                      // トレイ3
        public bool Tray4;                                                      // トレイ4
        public bool Lct;                                                        // LCT
        public bool Hand;                                                       // 手差し
    }

    /// <summary>
    /// Has the same shape as cEmailInfo (two shorts), but it is a distinct type, so values are
    /// copied field by field. The second field is ContentNo here and ContentsNo there, and the XML
    /// element names differ the same way.
    /// </summary>
    [Serializable()]
    public struct cEmail
    {
        public short SubjectNo;                                                 // 件名固定文
        public short ContentNo;                                                 // 本文固定文
    }

    [Serializable()]
    public struct cEmailInfo
    {
        public short SubjectNo;                                                 // 件名
        public short ContentsNo;                                                // 内容
    }

    [Serializable()]
    public struct cEmailMode
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public string To;                                                       // 送信先
    }

    [Serializable()]
    public struct cEncipherPdfSetting
    {
        public eEncipherLevel EncipherLevel;                                    // 暗号化レベル
        /// <summary>
        /// OpenPassword keeps up to 32 characters when marshaled. Anything from the 33rd character
        /// on is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string OpenPassword;                                             // オープンパスワード
        public cAuthorizeSetting AuthorizeSetting;                              // 権限設定
    }

    /// <summary>
    /// Input for an encryption step. Key and Source are byte arrays whose sizes travel separately
    /// in Keylength and Srclength, with Blocklength alongside. No length is derived from the
    /// arrays, so the caller keeps each count consistent with its data. Unlike most structs here it
    /// lacks [Serializable], so runtime binary serialization rejects it.
    /// </summary>
    public struct cEncryptIPData
    {
        public eEncryptionType type;    ///<< v1.6.2 型変更
        public int Keylength;
        public Byte[] Key;
        public int Blocklength;
        public int Srclength;
        public Byte[] Source;
    }

    /// <summary>
    /// Destination and Dstlength are independent fields, and the struct keeps no rule tying the int
    /// to the array's Length.
    /// </summary>
    public struct cEncryptOPData
    {
        public int Dstlength;
        public Byte[] Destination;
    }

    /// <summary>
    /// Timeout is a short, which caps it at 32767. The two enums default to their zero members when
    /// the struct is created with default.
    /// </summary>
    [Serializable()]
    public struct cEnterDeviceLockIPData
    {
        public eLockType LockType;                                              // 中断モード／保護モード
        public ePackageEntryFlg PackageEntryFlg;                                // 強制排出指定
        public short Timeout;                                                   // タイムアウト
    }

    [Serializable()]
    public struct cEthernet
    {
        public bool Enable;                                                     // 有効判定
        public eEthernetType Type;                                              // 回線種別
        /// <summary>
        /// Same 18-character width as cDiscoveredDeviceInf.MacAddress, so one colon-separated MAC
        /// string fits in either.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string MacAddress;                                               // MACアドレス
        public eEthernetSpeedConfig SpeedConfig;                                // Ethernet設定速度
        public eEthernetCurrentSpeed CurrentSpeed;                              // Ethernet使用速度
        public short TimeOut;                                                   // EthernetTimeOut秒数
    }

    [Serializable()]
    public struct cEventCounterInfo
    {
        public bool Enable;                                                     // 有効・無効の判定
        public eCounterInfoType Type;                                           // カウンタ情報取得タイプ
    }

    /// <summary>
    /// Like the other cEvent structs, it pairs an Enable flag with a Type enum that selects what is
    /// reported. This one adds a per-event Interval, a short capped at 32767.
    /// </summary>
    [Serializable()]
    public struct cEventDeviceStatus
    {
        public bool Enable;                                                     // 有効・無効の判定
        public eDeviceStatusType Type;                                          // デバイス状態取得タイプ
        public short Interval;                                                  // イベント毎の取得インターバル
    }

    [Serializable()]
    public struct cEventJobStatus
    {
        public bool Enable;                                                     // 有効・無効の判定
        public eJobStatusType Type;                                             // ジョブ状態取得タイプ
    }

    /// <summary>
    /// DriverJobID keeps 26 characters when marshaled. JobID is a 64-bit long, while Time is a
    /// 16-bit short with a maximum of 32767.
    /// </summary>
    [Serializable()]
    public struct cEventJobTrace
    {
        public bool Enable;                                                     // 有効・無効の判定
        public eJobTraceType Type;                                              // ジョブ履歴取得タイプ
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 27)]
        public string DriverJobID;                                              // ドライバジョブID
        public long JobID;                                                      // v1.6.2 型変更
        public short Time;                                                      // 時間
    }

    [Serializable()]
    public struct cEventPartsStatus
    {
        public bool FeedTray;                                                   // 給紙トレイ状態
        public bool OutputTray;                                                 // 排紙トレイ状態
        public bool KeyDevice;                                                  // キーデバイス状態
        public bool Adf;                                                        // ADF状態
        public bool Platen;                                                     // 原稿台状態
    }

    /// <summary>
    /// UserName and Password have no MarshalAs, so if marshaled they go as string pointers rather
    /// than fixed inline buffers.
    /// </summary>
    [Serializable()]
    public struct cEventUserInfo
    {
        public string UserName;
        public string Password;
    }

    /// <summary>
    /// Type is a raw short with its codes listed beside it rather than an enum, so any other value
    /// passes through unchecked. Id and Name have no fixed width.
    /// </summary>
    [Serializable()]
    public struct cExtensionSetting
    {
        public string Id;                                                       // 拡張アプリケーション識別ID
        public short Type;                                                      // 種別(0:通常モード,1:拡張パネルモード)
        public string Name;                                                     // アプリケーション名
    }

    [Serializable()]
    public struct cFax
    {
        /// <summary>
        /// ID keeps 20 characters and Name 90 when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string ID;                                                       // ファクス受信識別ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 91)]
        public string Name;                                                     // 件名
    }

    [Serializable()]
    public struct cFaxCommonMode
    {
        public bool FaxCapability;                                              // FAX能力
        public cCommLine CommLine;                                              // 回線選択
        public bool Overseas;                                                   // 海外
        public bool Ecm;                                                        // ECM
        public bool V34Modem;                                                   // V 34モデム使用
        public cInOutSide InOutSide;                                            // 屋内側・屋外側
        public int NumberOfOriginal;                                            // 送信原稿枚数
        public bool Check;                                                      // チェック
    }

    [Serializable()]
    public struct cFaxConfiguration
    {
        public cFaxCommonMode FaxCommonMode;                                   // ファクス共通モード
        public cFaxSendMode FaxSendMode;                                       // ファクス送信モード
        public cNetworkFaxMode NetworkFaxMode;                                 // ネットワークファクスモード
        public cIfaxMode IfaxMode;                                             // インターネットファクスモード
    }

    [Serializable()]
    public struct cFaxDisplay
    {
        public eFaxDisplay Display;                                               // 画面種別
        public eComSearchKey SearchKey;                                           // 検索項目
        public bool WellUse;                                                      // 頻度制御
        public int Page;                                                          // 表示頁
        public bool AddressType;                                                  // アドレスタイプ
        public bool AutoChangeReceiveDisplay;                                     // 自動切り替え表示(受信)
        public bool AutoChangeSendDisplay;                                        // 自動切り替え表示(送信)
    }

    /// <summary>
    /// Count is a 64-bit long. The list below wraps these entries in the usual ArraySize, array and
    /// XmlIgnore pointer layout.
    /// </summary>
    [Serializable()]
    public struct cFaxErrorCounterInf
    {
        public eFaxErrorCounterType Type;                                         // カウンタ種類
        public long Count;                                                        // カウンタ値
    }

    [Serializable()]
    public struct cFaxErrorCounterInfList
    {
        public short ArraySize;                                                 // 要素数
        public cFaxErrorCounterInf[] FaxErrorCounterInfo;                       // 要素配列
        [XmlIgnore]
        public IntPtr FaxErrorCounterInfoPtr;                                   // ファクスエラーカウンタ情報配列(unmanaged pointer) // v1.0.4 add
    }

    [Serializable()]
    public struct cFaxJobInf
    {
        public cJobCommonConfiguration JobCommonConfiguration;                  // ジョブ共通設定
        public cScanConfiguration ScanConfiguration;                            // スキャン関連設定（スキャン形式）
        public cSendConfiguration SendConfiguration;                            // 送信関連設定（送信設定）
        public cFaxConfiguration FaxConfiguration;                              // ファクス関連設定（ファクス共通モード）
    }

    [Serializable()]
    public struct cFaxMode
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 39)]
        public string PhoneNumber;                                              // 電話番号入力
    }

    [Serializable()]
    public struct cFaxPermanentFunction
    {
        public bool FCode;                                                      // F-Code
        public bool NumberDisplay;                                              // 番号通知設定
        public bool NameDisplay;                                                // 名前通知設定
        public bool Bind;                                                       // 型式
    }

    /// <summary>
    /// Gathers fifteen sub-structs of standing fax settings into one value. Copying it copies each
    /// nested struct, but arrays inside, such as FaxSender.FaxSenderInfoList.FaxSenderInfo, are
    /// shared by reference between copies.
    /// </summary>
    [Serializable()]
    public struct cFaxPermanentInf
    {
        public cFax Fax;                                                        // ファクス受信設定
        public cFaxSender FaxSender;                                            // ファクス送信者情報
        public cInformation Information;                                        // 情報設定
        public cCircuitParameter CircuitParameter;                              // 回線パラメータ設定
        public cSendReceiveMode SendReceiveMode;                                // ファクス送受信モード
        public cPbx Pbx;                                                        // PBX設定
        public cFaxPermanentReport Report;                                      // ファクスレポート
        public cFaxPermanentFunction Function;                                  // ファクス機能
        public cForwarding Forwarding;                                          // 中継設定
        public cDialIn DialIn;                                                  // 着信設定
        public cRemoteOn RemoteOn;                                              // 遠隔ファクス開始
        public cMemoryReceive MemoryReceive;                                    // メモリ受信
        public cResend Resend;                                                  // 再送信
        public cCloseReceive CloseReceive;                                      // 親展受信
        public cMultiLinesSetting MultiLinesSetting;                            // 複数回線設定
    }

    [Serializable()]
    public struct cFaxPermanentReport
    {
        public eReportComunicationList CommunicationList;                       // 通信管理リスト
        public eReportResult Result;                                            // 結果レポート
        public bool Sequential;                                                 // 連続送信レポートの出力
        public bool TimerReserve;                                               // タイマー予約レポートの出力
        public bool Confidential;                                               // 親展受信の室内受信レポート出力
        public bool Board;                                                      // 掲示板受信場合の受信者リストへの申請者情報
        public bool RelayResult;                                                // 中継同報会機の配信レポートへの申請者情報
        public bool RelayAccept;                                                // 中継同報の掲示板受付結果の送信者への送信
        public bool PcFaxError;                                                 // PC-FAXエラーメール発信機能
        public eReportBroadcast Broadcast;                                      // 同報結果表示
        public bool ShowSendResult;                                             // 送信完了通知を表示        // v1.6 add start(v2.0 bug#254対応(視触のみ))
        public eComTrayType FeedTray;                                           // ファクスレポート，IDレポート，中継配信通知情報の印字にご使用になる給紙トレイ
    }

    [Serializable()]
    public struct cFaxSendMode
    {
        public bool QuickSend;                                                  // 親展送信
        public bool PasswordSend;                                               // 機密ボックス送信
        public bool PollingSend;                                                // ポーリング送信
        public bool FCode;                                                      // F-Code
        public bool IdSend;                                                     // ID送信
        public cTimer Timer;                                                    // タイマー
        /// <summary>
        /// TxSUB and TxPWD each keep 20 characters when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TxSUB;                                                    // 送信機の識別子
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TxPWD;                                                    // 送信機のパスワード
    }

    [Serializable()]
    public struct cFaxSender
    {
        public short Default;                                                   // ファクス通信役務提供事業者識別番号
        public cFaxSenderInfoList FaxSenderInfoList;                            // ファクス送信情報リスト
    }

    [Serializable()]
    public struct cFaxSenderInfo
    {
        public short Index;                                                     // 送信者情報番号
        public bool Entry;                                                      // エントリ設定
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 91)]
        public string Name;                                                     // 送信者名
    }

    /// <summary>
    /// Unlike most lists here, it carries no unmanaged pointer field, so the whole struct goes into
    /// XML as is.
    /// </summary>
    [Serializable()]
    public struct cFaxSenderInfoList
    {
        public short ArraySize;                                                 // 要素数
        public cFaxSenderInfo[] FaxSenderInfo;                                  // 要素配列
    }

    /// <summary>
    /// Each setting is a pair of a bool XxxEnable and a 64-bit long value. There are ten such
    /// pairs, from FileForm to DetailSetting1, followed by vGroundAdjust and vSharpness, two ints
    /// that have no flag of their own.
    /// </summary>
    [Serializable()]
    public struct cFaxSetup
    {
        public bool FileFormEnable;
        public long FileForm;
        public bool ResolutionFaxEnable;
        public long ResolutionFax;
        public bool DuplexingEnable;
        public long Duplexing;
        public bool ImageQualityEnable;
        public long ImageQuality;
        public bool DocSizeEnable;
        public long DocSize;
        public bool GroundAdjustEnable;
        public long GroundAdjust;
        public bool DirectionModeEnable;
        public long DirectionMode;
        public bool SharpnessEnable;
        public long Sharpness;
        public bool DocTypeEnable;
        public long DocType;
        public bool DetailSetting1Enable;
        public long DetailSetting1;
        public int vGroundAdjust;   // v1.6 add   // CCT1新規--bef-所(VAS版で追加／本編反映を元に戻した)
        public int vSharpness;      // v1.6 add   // CCT1新規--bef-所(VAS版で追加／本編反映を元に戻した)
    }

    /// <summary>
    /// Keeps cFaxSetup's flag layout but swaps four of its long values for enums (FileFormEnum,
    /// ResolutionFaxEnum, ImageQualityEnum, DirectionModeEnum) and replaces GroundAdjust with a
    /// bool. These five fields are XmlIgnore, so XML written from this struct holds their Enable
    /// flags but not their values. A round trip through XML leaves them at zero or false.
    /// </summary>
    [Serializable()]
    public struct cFaxSetupForProxy
    {
        public bool FileFormEnable;
#pragma warning disable 108
        [XmlIgnore()]
        public eEnumFaxFileFormatDefault FileFormEnum;
        public bool ResolutionFaxEnable;
        [XmlIgnore()]
        public eEnumFaxDefault ResolutionFaxEnum;
        public bool DuplexingEnable;
        public long Duplexing;
        public bool ImageQualityEnable;
        [XmlIgnore()]
        public eEnumImageQualityDefault ImageQualityEnum;
        public bool DocSizeEnable;
        public long DocSize;
        public bool GroundAdjustEnable;
        /// <summary>
        /// Where cFaxSetup has a long GroundAdjust, this struct has only this bool. The numeric
        /// amount travels in vGroundAdjust, which is serialized.
        /// </summary>
        [XmlIgnore()]
        public bool GroundAdjustFlag;            //数値で取得してしまうため、このフラグで判別するように
        public bool DirectionModeEnable;
        [XmlIgnore()]
        public eEnumDirectionModeDefault DirectionModeEnum;
        public bool SharpnessEnable;
        public long Sharpness;
        public bool DocTypeEnable;
        public long DocType;
        public bool DetailSetting1Enable;
        public long DetailSetting1;
        public int vGroundAdjust;            // v1.6 add   // CCT1新規--bef-所(VAS版で追加／本編反映を元に戻した)
        public int vSharpness;               // v1.6 add   // CCT1新規--bef-所(VAS版で追加／本編反映を元に戻した)
#pragma warning restore 108
    }

    [Serializable()]
    public struct cFeedTrayPermanentInf
    {
        public cTraySettingList TraySettingList;                                // 各トレイ設定リスト
    }

    /// <summary>
    /// Name uses eComTrayType, the same enum as cFrontCover.PaperSource and
    /// cGeneralSetting.PaperSource, so a tray read here can be compared with those settings
    /// directly. Remain is a short.
    /// </summary>
    [Serializable()]
    public struct cFeedTrayStatus
    {
        public ePartTrayType Type;
        public eComTrayType Name;
        public eComOnOffEnabled TemporaryRescue;                                // 一時救済設定
        public ePartTrayPaper PaperStatus;
        public cTrayStatusPaperSize PaperSize;                                  // 用紙サイズ(属性あり)
        public eComMediaType PaperType;
        public short Remain;
    }

    /// <summary>
    /// Same count-plus-array-plus-pointer layout as the DNS lists. TrayPtr is left out of XML.
    /// </summary>
    [Serializable()]
    public struct cFeedTrayStatusList
    {
        public short ArraySize;                                                 // 要素数
        public cFeedTrayStatus[] Tray;                                          // 要素配列
        [XmlIgnore]
        public IntPtr TrayPtr;                                                  // トレイ配列(unmanaged pointer)            // v1.0.4 add
    }

    /// <summary>
    /// One page of a paged listing. NextFlg is the only marker of whether more entries exist, and
    /// ArraySize counts the entries in FileInfo, so ArraySize 0 with NextFlg false means the
    /// listing is empty.
    /// </summary>
    [Serializable()]
    public struct cFileList_Font
    {
        public bool NextFlg;                                                    // 次リスト有無判定
        public short ArraySize;                                                 // 要素数
        public cDownloadFont[] FileInfo;                                        // 要素配列
        [XmlIgnore]                             // v1.0.4 add
        public IntPtr FileInfoPtr;              // v1.0.4 add
    }

    /// <summary>
    /// Same paging shape as cFileList_Font but without a pointer field. The font and macro lists
    /// are the only cFileList types here that carry one.
    /// </summary>
    [Serializable()]
    public struct cFileList_IccProfile
    {
        public bool NextFlg;                                                    // 次リスト有無                     // v1.1.1 add
        public short ArraySize;                                                 // 要素数                           // v1.1.1 add
        public cIccProfileInf[] FileInfo;                                       // ICCプロファイル情報一覧          // v1.1.1 modify IN⇒OUT
    }

    [Serializable()]
    public struct cFileList_Macro
    {
        public bool NextFlg;                                                    // 次リスト有無判定
        public short ArraySize;                                                 // 要素数
        public cDownloadMacro[] FileInfo;                                       // 要素配列
        [XmlIgnore]                             // v1.0.4 add
        public IntPtr FileInfoPtr;              // v1.0.4 add
    }

    [Serializable()]
    public struct cFileList_Overlay
    {
        public bool NextFlg;                                                    // 次リスト有無                     // v1.1.1 add
        public short ArraySize;                                                 // 要素数                           // v1.1.1 add
        public cRegistFileOverlay[] FileInfo;                                   // レジストフォーム登録ファイル一覧 // v1.1.1 modify IN⇒OUT
    }

    [Serializable()]
    public struct cFileList_Stamp
    {
        public bool NextFlg;                                                    // 次リスト有無                     // v1.1.1 add
        public short ArraySize;                                                 // 要素数                           // v1.1.1 add
        public cRegistFileStamp[] FileInfo;                                     // 登録スタンプファイル一覧         // v1.1.1 modify IN⇒OUT
    }

    [Serializable()]
    public struct cFileList_TintBlock
    {
        public bool NextFlg;                                                    // 次リスト有無                     // v1.1.1 add
        public short ArraySize;                                                 // 要素数                           // v1.1.1 add
        public cTintBlock[] FileInfo;                                           // 地紋ブロック情報(ファイル情報)   // v1.1.1 modify IN⇒OUT
    }

    /// <summary>
    /// Result is a 64-bit long and Id a 32-bit int. Name keeps 40 characters when marshaled, the
    /// same Name width as cDownloadFont and cDownloadMacro.
    /// </summary>
    [Serializable()]
    public struct cFileOperationLog
    {
        public eFileLogOperationType OperationType;                             // ファイル操作種類
        public long Result;                                                     // 結果 ////////<< v1.1.2 型変更
        public cComTime Time;
        public eFileLogDataType DataType;                                       // ファイル種類
        public eFileLogPdlType PdlType;                                         // PDL種類
        public eFileLogSourceType Source;                                       // ファイルの保存先
        public int Id;                                                          // ファイルID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string Name;                                                     // ファイル名
    }

    [Serializable()]
    public struct cFileOperationLogList
    {
        public short ArraySize;                                                 // 要素数
        public cFileOperationLog[] FileOperationLog;                            // 要素配列
        [XmlIgnore]                             // v1.0.4 add
        public IntPtr FileOperationLogPtr;      // v1.0.4 add
    }

    /// <summary>
    /// XmlType gives this type the XML name Filtering instead of cFiltering, so changing or
    /// removing the attribute changes the serialized name.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName = "Filtering")]
    public struct cFiltering
    {
        public cAdmission Admission;
        public cRejection Rejection;
    }

    [Serializable()]
    public struct cFilteringAddressRange
    {
        public short Index;                                                     // IPアドレスに対する番号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string StartAddress;                                             // 開始IPアドレス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string EndAddress;                                               // 終了IPアドレス
    }

    [Serializable()]
    public struct cFilteringAddressRangeList
    {
        public short ArraySize;                                                 // 要素数
        public cFilteringAddressRange[] AddressRange;                           // 要素配列
        [XmlIgnore]                             // v1.0.4 add
        public IntPtr AddressRangePtr;          // v1.0.4 add
    }

    [Serializable()]
    public struct cFinisher
    {
        /// <summary>
        /// ProductName keeps 127 characters and Description 31 when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string ProductName;                                              // Product-Name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Description;                                              // 詳細
        public cFinisherSupportFunction SupportFunction;
        public cOptionList OptionList;
        public eAvailablePunchPoint AvailablePunchPoint;
    }

    [Serializable()]
    public struct cFinisherList
    {
        public short ArraySize;                                                 // 要素数
        public cFinisher[] Finisher;                                            // 要素配列
        [XmlIgnore]
        public IntPtr FinisherPtr;                                              // フィニッシャー配列(unmanaged pointer) // v1.0.4 add
    }

    /// <summary>
    /// Each finishing capability is its own flag, so any combination can be reported at once, for
    /// example CornerStaple and Punch2Point both true.
    /// </summary>
    public struct cFinisherSupportFunction
    {
        public bool Shift;
        public bool MailBin;
        public bool CornerStaple;
        public bool SideStaple;
        public bool CenterStaple;
        public bool Punch2Point;
        public bool Punch3Point;
        public bool Punch4Point;
        public bool CenterFold;
        public bool ZFold;
        public bool LetterFold;
        public bool DoubleParallelFold;
        public bool SaddleStich;
        public bool CoverInsert;
    }

    [Serializable()]
    public struct cFinishing
    {
        public bool Offset;                                                     // スタック毎オフセット
        public bool CrossSort;                                                  // クロスソート（束分割）
        public bool OffsetBetweenJobs;                                          // ジョブ間オフセット設定
        public eComFace Face;                                                   // 仕上げ面
        public cStaple Staple;                                                  // ステープル
        public cPunch Punch;                                                    // パンチ
        public cFolding Folding;                                                // 折り
        public cBindCreate BindCreate;
    }

    /// <summary>
    /// Shaped like cFaxErrorCounterInf, with a 64-bit Count, but it uses its own counter enum, so
    /// the two entry types cannot be mixed.
    /// </summary>
    [Serializable()]
    public struct cFixPartsCounterInf
    {
        public eFixPartsCounterType Type;                                       // カウンタ種類
        public long Count;                                                      // カウンタ値
    }

    [Serializable()]
    public struct cFixPartsCounterInfList
    {
        public short ArraySize;                                                 // 要素数
        public cFixPartsCounterInf[] FixPartsCounterInfo;                       // 要素配列
        [XmlIgnore]
        public IntPtr FixPartsCounterInfoPtr;                                   // 消耗部品カウンタ情報配列(unmanaged pointer) // v1.0.4 add
    }

    /// <summary>
    /// FixedID is a short index that selects a fixed text; it is not the text itself.
    /// StartPrintPosition is also a short.
    /// </summary>
    [Serializable()]
    public struct cFixationString
    {
        public eComOnOffEnabled Enable;                                         // 機能ON/OFF判定
        public short StartPrintPosition;                                        // 開始印字位置
        public short FixedID;                                                   // 固定文選択
    }

    [Serializable()]
    public struct cFlatbed
    {
        public cComDimension MaxSize2;                                          // 最大原稿サイズ
        public cComDimension MinSize2;                                          // 最低原稿サイズ
    }

    [Serializable()]
    public struct cFolding
    {
        public bool Enable;
        public eComFoldingType Type;
    }

    [Serializable()]
    public struct cForcedPrintInPrinting
    {
        public cTextPrintInfo TextPrintInfo;                                    // テキスト情報
    }

    [Serializable()]
    public struct cForcedPrintInSending
    {
        public cTextPrintInfo TextPrintInfo;                                    // テキスト情報
    }

    /// <summary>
    /// cForwardBoxJobIPData and cForwardSystemBoxJobIPData have identical fields, as do their
    /// OPData counterparts, yet they are distinct types, so a value of one cannot be assigned to
    /// the other.
    /// </summary>
    [Serializable()]
    public struct cForwardBoxJobIPData
    {
        public cBoxTransJobInf SendMode;
    }

    /// <summary>
    /// The output form holds a cBoxTransJobInf of the same type as the input and adds JobID, a
    /// 64-bit long.
    /// </summary>
    [Serializable()]
    public struct cForwardBoxJobOPData
    {
        public cBoxTransJobInf SendModeParaInf;
        public long JobID;
    }

    [Serializable()]
    public struct cForwardSystemBoxJobIPData
    {
        public cBoxTransJobInf SendMode;
    }

    [Serializable()]
    public struct cForwardSystemBoxJobOPData
    {
        public cBoxTransJobInf SendModeParaInf;
        public long JobID;
    }

    [Serializable()]
    public struct cForwarding
    {
        public eForwardingLineType LineType;                                    // 回線種別
        public eForwardingKind Kind;                                            // 中継機能
        /// <summary>
        /// To keeps 38 characters, the same width as cFaxMode.PhoneNumber.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 39)]
        public string To;                                                       // 送信先
        public short TargetNo;                                                  // Fコード
        public eForwardingCondition Condition;                                  // 中継対象受信機能
    }

    [Serializable()]
    public struct cFrontCover
    {
        public bool Enable;                                                     // 印刷有無
        public eComInsertion Insertion;                                         // 印刷面
        public eComTrayType PaperSource;                                        // 給紙トレイ
    }

    [Serializable()]
    public struct cFrontShiftValue
    {
        public cComHorizontal Horizontal;                                       // 水平
        public cComVertical Vertical;                                           // 上下
    }

    /// <summary>
    /// XmlType renames the type to FtpClient in XML. PortNo is an int, so values outside 0 to 65535
    /// are not rejected here.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName = "FtpClient")]
    public struct cFtpClient
    {
        public bool Enable;                                                     // FTPクライアント機能使用有無設定
        public cFtpClientProxy Proxy;                                           // プロキシ設定
        public short TimeOut;                                                   // 送信中断タイマ(秒)
        public int PortNo;                                             // 接続ポート番号   // v1.0.4 add 
    }

    [Serializable()]
    public struct cFtpClientProxy
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ServerAddress;                                            // ゲートウェイサーバアドレス
        public int PortNo;                                                      // 接続ポート番号(※CL899で追加)
    }

    [Serializable()]
    public struct cFtpServerMode
    {
        /// <summary>
        /// When marshaled, User keeps 47 characters, Password 31, Folder 96 and Address 63, each
        /// with one slot reserved for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string User;                                                     // ユーザ名(※バグ修正。仕様に57しかないが正しくは49⇒48)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Password;                                                 // パスワード(※バグ修正。仕様に33しかないが正しくは32⇒31,nullを考慮して32)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)]
        public string Folder;                                                   // サーバ上のフォルダ名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Address;                                                  // サーバアドレス
        public int PortNo;                                                      // 接続ポート番号   // v1.0.4 add 
        public bool Proxy;                                                      // プロキシ使用設定
        public bool Anonymous;                                                  // 匿名ユーザー使用設定
        public bool Passive;                                                    // 受身モード設定
    }

    [Serializable()]
    public struct cFtpServerModeList
    {
        public short ArraySize;                                                 // 要素数
        public cFtpServerMode[] FtpServerMode;                                  // 要素配列
        [XmlIgnore]
        public IntPtr FtpServerModePtr;                                         // 管理モード配列(unmanaged pointer) // v1.0.4 add
    }

    /// <summary>
    /// XmlType gives this single-flag struct the XML name Ftpd.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName = "Ftpd")]
    public struct cFtpd
    {
        public bool Enable;                                                     // FTPサーバ機能使用設定
    }

    /// <summary>
    /// Holds one value in several shapes at once: a min/max range, a value list, a string of up to
    /// 319 characters and a 64-bit integer, next to Type. Besides Type, the struct does not mark
    /// which shape is filled.
    /// </summary>
    public struct cGUICtrlFeatureInf
    {
        public bool Enable;
        public eComTargetType Type;
        public cConstraintsTargetMinMaxValue ValueMinMax;
        public cConstraintsTargetListValue ValueList;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 320)]
        public string ValueStr;
        public long ValueInt;
    }

    /// <summary>
    /// Nests a count-plus-array of targets without a pointer field. cGUICtrlList wraps a
    /// count-plus-array of these, which gives a two-level list where each level keeps its own
    /// ArraySize.
    /// </summary>
    [Serializable()]
    public struct cGUICtrlInf
    {
        public eGUICtrlType Type;
        public cGUICtrlFeatureInf FeatureInf;
        public short ArraySize;                                                 // 要素数
        public cGUICtrlTargetInf[] TargetInf;
    }

    [Serializable()]
    public struct cGUICtrlList
    {
        public short ArraySize;                                                 // 要素数
        public cGUICtrlInf[] GUICtrlInf;
    }

    /// <summary>
    /// Same value fields as cGUICtrlFeatureInf, keyed by TargetKey, which has no MarshalAs and so
    /// no fixed width.
    /// </summary>
    [Serializable()]
    public struct cGUICtrlTargetInf
    {
        public string TargetKey;
        public eComTargetType Type;
        public cConstraintsTargetMinMaxValue ValueMinMax;
        public cConstraintsTargetListValue ValueList;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 320)]
        public string ValueStr;
        public long ValueInt;
    }

    /// <summary>
    /// When marshaled, the URL and info fields keep 127 characters, EmailAddress 320, SiteName 63
    /// and PhoneNumber 31. Longer text is cut off.
    /// </summary>
    [Serializable()]
    public struct cGeneralContact
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string SiteName;                                                 // 拠点名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string Info;                                                     // 情報
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string ProductHelpUrl;                                           // 製品ヘルプURL
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string CorpUrl;                                                  // 企業URL
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string SupplyInfo;                                               // サプライ情報
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string PhoneNumber;                                              // 電話番号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public string EmailAddress;                                             // Eメールアドレス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string UtilityLink;                                              // ユーティリティリンク
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string OnlineHelpUrl;                                            // サポートURL(オンラインヘルプ)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DriverUrl;                                                // 企業URL(ドライバ)
    }

    /// <summary>
    /// When marshaled, Company keeps 64 characters, ProductName 255, ProductID 63 and SerialNumber
    /// 31.
    /// </summary>
    [Serializable()]
    public struct cGeneralInf
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string Company;                                                  // メーカー情報
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ProductName;                                              // プロダクト名称
        public bool Oem;                                                        // OEM機
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductID;                                                // 製品識別ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SerialNumber;                                             // シリアル番号
        public eExternalIfMode ExternalIfMode;                                  // 013.pdfにてadd 2011.12.07
        public cGeneralContact GeneralContact;
        /// <summary>
        /// XmlSerializer uses the field name UserContanct as the element name. Changing the
        /// spelling would change the XML element, and previously written data would no longer fill
        /// the field.
        /// </summary>
        public cUserContact UserContanct;
        public cComTime Time;
        public bool GreekEnable;
        public bool HebrewEnable;
        public eMarketArea MarketArea;
        public eFls Fls;
        public eType8K Type8K;      // 2011.12.07 add
        public eType16K Type16K;
        public cVersionInf VersionInf;
    }

    [Serializable()]
    public struct cGeneralSetting
    {
        public eGeneralDefaultPdl DefaultPdl;
        public eComTrayType PaperSource;
        public eGeneralDuplex Duplex;
        /// <summary>
        /// Copies is a short, so a value above 32767 cannot be stored.
        /// </summary>
        public short Copies;
        public eGeneralOrientation Orientation;
        public eComSizeCode SizeCode;
        public eGeneralStaple Staple;
        public eGeneralPunch Punch;
        public eGeneralBinding Binding;
        public eGeneralSpoolMode SpoolMode;
        public bool Banner;
        public eComTrayType BannerPageTray;
        public eEdgeMatching EdgeMatching;
        public eComOnOffEnabled ApsImageRotate;
        public cPrintInPrinting PrintInPrinting;
        public eGeneralReplacePaper ReplacePaper;
        public bool TrayChain;
        public cComResolution Resolution;
        public eGeneralStapleFoldTrimming StapleFoldTrimming;
        public eNumberingDensity NumberingDensity;
    }

    [Serializable()]
    public struct cGeneralVersion
    {
        /// <summary>
        /// Name and Code each keep 31 characters when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Name;                                                     // 製品名称情報取得
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Code;                                                     // 製品コード情報取得
    }

    /// <summary>
    /// Holds two values of the same cAbbrConfiguration type, so only the field name tells the
    /// configuration apart from its parameter information.
    /// </summary>
    [Serializable()]
    public struct cGetAbbrConfigurationOPData
    {
        public cAbbrConfiguration AbbrConfiguration;    // 短縮情報
        public cAbbrConfiguration ConfigurationParaInf; // 短縮設定情報
    }

    /// <summary>
    /// Not marked [Serializable], unlike most structs here. WellUse and SearchKey also appear in
    /// cFaxDisplay with the same types.
    /// </summary>
    public struct cGetAbbrIPData
    {
        public bool WellUse;                // 頻度制御
        public eComSearchKey SearchKey;     // 検索項目
        public cComObtainCondition Range;   // 取得条件
    }
}
