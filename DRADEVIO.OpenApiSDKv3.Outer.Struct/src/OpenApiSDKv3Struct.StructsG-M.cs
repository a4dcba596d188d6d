using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using DRADEVIO.OpenApiSDKv3.Outer.Enum;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    /// <summary>
    /// 略称グループ情報
    /// </summary>
    [Serializable]
    public struct cGroupAbbrInf
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// 略称グループ情報
        /// </summary>
        public cGroupAbbr[] GroupAbbr;
        
        /// <summary>
        /// Excluded from XML because a raw address means nothing outside the running process. Only
        /// ArraySize and GroupAbbr are written out. Nothing in this struct keeps this pointer in
        /// step with the managed array, so set or clear both together.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr GroupAbbrPtr;
    }

    /// <summary>
    /// グループ略称対応
    /// </summary>
    [Serializable]
    public struct cGroupAbbrSupport
    {
        /// <summary>
        /// 対応有無
        /// </summary>
        public Boolean Support;
        
        /// <summary>
        /// 最大登録数
        /// </summary>
        public Int16 MaxValue;
        
        /// <summary>
        /// ユーザ編集可能有無
        /// </summary>
        public Boolean UserEdit;
    }

    /// <summary>
    /// GUI表示制御バージョン
    /// </summary>
    [Serializable]
    public struct cGuiShowControlVersion
    {
        /// <summary>
        /// メジャーバージョン番号
        /// </summary>
        /// <remarks>1～
        /// GUI表示制御の仕様が後方互換性のない場合に、メジャーバージョン番号を上げて対応する。</remarks>
        public Int16 Major;
        
        /// <summary>
        /// マイナーバージョン番号
        /// </summary>
        /// <remarks>0～
        /// 後方互換性のある仕様の拡張時に、マイナーバージョン番号を上げて対応する。
        /// 後方互換性のある拡張でクライアントが利用しない項目はバージョンを上げない。</remarks>
        public Int16 Minor;
    }

    /// <summary>
    /// HDD情報
    /// </summary>
    [Serializable]
    public struct cHardDisk
    {
        /// <summary>
        /// 名称
        /// </summary>
        public eComStorageType Name;
        
        /// <summary>
        /// 容量[KB]
        /// </summary>
        public Int64 Size;
        
        /// <summary>
        /// 使用量[KB]
        /// </summary>
        public Int64 Used;
    }

    /// <summary>
    /// HDD情報リスト
    /// </summary>
    [Serializable]
    public struct cHardDiskList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// HDD情報
        /// </summary>
        public cHardDisk[] HardDisk;
        
        /// <summary>
        /// Kept out of XML like the other pointer fields. The serialized form holds only ArraySize
        /// and HardDisk. ArraySize is Int16, so a list cannot report more than 32767 entries.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr HardDiskPtr;
    }

    /// <summary>
    /// HDD容量
    /// </summary>
    [Serializable]
    public struct cHddCapacity
    {
        /// <summary>
        /// HDD装着有無
        /// </summary>
        public Boolean Installed;
        
        /// <summary>
        /// HDD容量[MByte]
        /// </summary>
        public Int64 Capacity;
    }

    /// <summary>
    /// HDD状態
    /// </summary>
    [Serializable]
    public struct cHddStatus
    {
        /// <summary>
        /// HDD存在有無
        /// </summary>
        public Boolean Exist;
        
        /// <summary>
        /// HDDの状態確認
        /// </summary>
        public eHddStatus Status;
        
        /// <summary>
        /// HDD一時データ復旧の機能の状態設定
        /// </summary>
        public eComOnOffEnabled TemporaryRescue;
    }

    /// <summary>
    /// HDD一時データ上書きの機能の状態設定
    /// </summary>
    [Serializable]
    public struct cHddTemporaryOverwrite
    {
        /// <summary>
        /// 状態設定
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 上書きモード
        /// </summary>
        public eHddOverwriteMode Mode;
    }

    /// <summary>
    /// ヘッダフッタ共通
    /// </summary>
    [Serializable]
    public struct cHeaderFooter
    {
        /// <summary>
        /// 文字列
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=121)]
        public String StringCharacter;
        
        /// <summary>
        /// 配信番号
        /// </summary>
        public cHeaderFooterDistributionNumber DistributionNumber;
        
        /// <summary>
        /// 日時
        /// </summary>
        public cHeaderFooterDateTime DateTime;
        
        /// <summary>
        /// ユーザ追跡名
        /// </summary>
        public cHeaderFooterUserTrackName UserTrackName;
        
        /// <summary>
        /// シリアル番号
        /// </summary>
        public cHeaderFooterSerialNumber SerialNumber;
        
        /// <summary>
        /// ジョブ番号
        /// </summary>
        public cHeaderFooterJobNumber JobNumber;
    }

    /// <summary>
    /// 日時
    /// </summary>
    [Serializable]
    public struct cHeaderFooterDateTime
    {
        /// <summary>
        /// 印字有効状態
        /// </summary>
        public eComOnOffEnabled Enable;
    }

    /// <summary>
    /// ヘッダ/フッタ 日時情報
    /// </summary>
    [Serializable]
    public struct cHeaderFooterDateTimeInf
    {
        /// <summary>
        /// 日付表示形式の選択
        /// </summary>
        public eComDateType DateType;
        
        /// <summary>
        /// 時刻表示形式の選択
        /// </summary>
        public eComTimeType TimeType;
    }

    /// <summary>
    /// 配信番号
    /// </summary>
    [Serializable]
    public struct cHeaderFooterDistributionNumber
    {
        /// <summary>
        /// 印字有効状態
        /// </summary>
        public eComOnOffEnabled Enable;
    }

    /// <summary>
    /// ヘッダ/フッタ 配信番号情報
    /// </summary>
    [Serializable]
    public struct cHeaderFooterDistributionNumberInf
    {
        /// <summary>
        /// 番号書式の設定
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=61)]
        public String NumberString;
        
        /// <summary>
        /// 番号の表示形式
        /// </summary>
        public eFormNumber FormNumber;
        
        /// <summary>
        /// 番号の初期値
        /// </summary>
        public Int64 StartNumber;
    }

    /// <summary>
    /// ヘッダフッタ情報
    /// </summary>
    [Serializable]
    public struct cHeaderFooterInf
    {
        /// <summary>
        /// ヘッダ/フッタスタンプ情報
        /// </summary>
        public cHeaderFooterStampList HeaderFooterStampList;
    }

    /// <summary>
    /// ジョブ番号
    /// </summary>
    [Serializable]
    public struct cHeaderFooterJobNumber
    {
        /// <summary>
        /// 印字有効状態
        /// </summary>
        public eComOnOffEnabled Enable;
    }

    /// <summary>
    /// シリアル番号
    /// </summary>
    [Serializable]
    public struct cHeaderFooterSerialNumber
    {
        /// <summary>
        /// 印字有効状態
        /// </summary>
        public eComOnOffEnabled Enable;
    }

    /// <summary>
    /// ヘッダ/フッタスタンプ情報
    /// </summary>
    [Serializable]
    public struct cHeaderFooterStamp
    {
        /// <summary>
        /// 印字有効状態
        /// </summary>
        public eComOnOffEnabled Enable;
        
        /// <summary>
        /// ヘッダ/フッタ 設定ID
        /// </summary>
        public Int16 HeaderFooterID;
        
        /// <summary>
        /// ヘッダ/フッタ 設定名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=49)]
        public String HeaderFooterName;
        
        /// <summary>
        /// 先頭ページのみ印字
        /// </summary>
        public eComOnOffEnabled Only1stPage;
        
        /// <summary>
        /// 色
        /// </summary>
        public eComTonerColor Color;
        
        /// <summary>
        /// 文字サイズ
        /// </summary>
        public eComCharacterSize CharacterSize;
        
        /// <summary>
        /// ヘッダ/フッタ 配信番号情報
        /// </summary>
        public cHeaderFooterDistributionNumberInf DistributionNumberInf;
        
        /// <summary>
        /// ヘッダ/フッタ 日時情報
        /// </summary>
        public cHeaderFooterDateTimeInf DateTimeInf;
        
        /// <summary>
        /// ヘッダ 印字情報
        /// </summary>
        public cHeaderFooter Header;
        
        /// <summary>
        /// フッタ 印字情報
        /// </summary>
        public cHeaderFooter Footer;
    }

    /// <summary>
    /// ヘッダ/フッタ設定リスト
    /// </summary>
    [Serializable]
    public struct cHeaderFooterStampList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// ヘッダ/フッタスタンプ情報
        /// </summary>
        public cHeaderFooterStamp[] cHeaderFooterStamp;
    }

    /// <summary>
    /// ユーザ追跡名
    /// </summary>
    [Serializable]
    public struct cHeaderFooterUserTrackName
    {
        /// <summary>
        /// 印字有効状態
        /// </summary>
        public eComOnOffEnabled Enable;
    }

    /// <summary>
    /// ホールドボックスジョブ
    /// </summary>
    [Serializable]
    public struct cHoldBoxJob
    {
        /// <summary>
        /// 動作許可状態
        /// </summary>
        public eComOnOffEnabled Enable;
    }

    /// <summary>
    /// HTTP
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Http")]
    public struct cHttp
    {
        /// <summary>
        /// 動作選択
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// ポート番号リスト
        /// </summary>
        public cPortList PortList;
    }

    /// <summary>
    /// IPアドレス情報（ファクスモード）
    /// </summary>
    [Serializable]
    public struct cIPAddressFaxMode
    {
        /// <summary>
        /// IPアドレス/ホスト名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public String Host;
        
        /// <summary>
        /// ポート番号
        /// </summary>
        public Int32 PortNo;
    }

    /// <summary>
    /// IPアドレスリスト情報（ファクスモード）
    /// </summary>
    [Serializable]
    public struct cIPAddressFaxModeList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// IP設定
        /// </summary>
        public cIPAddressFaxMode[] IPAddressFaxMode;
    }

    /// <summary>
    /// ICCプロファイル
    /// </summary>
    [Serializable]
    public struct cIccProfile
    {
        /// <summary>
        /// カラー読み込みプロファイル情報
        /// </summary>
        public cInputProfile InputProfile;
        
        /// <summary>
        /// カラー印刷プロファイル情報
        /// </summary>
        public cOutputProfile OutputProfile;
        
        /// <summary>
        /// 色校正プロファイル情報
        /// </summary>
        public cSimulationProfile SimulationProfile;
    }

    /// <summary>
    /// ICCプロファイル情報
    /// </summary>
    [Serializable]
    public struct cIccProfileInf
    {
        /// <summary>
        /// ICCプロファイルID
        /// </summary>
        public Int16 IccProfileID;
        
        /// <summary>
        /// 状態
        /// </summary>
        public eComOnOffEnabled Enable;
        
        /// <summary>
        /// プロファイル名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String Name;
        
        /// <summary>
        /// ファイル名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=41)]
        public String FileName;
        
        /// <summary>
        /// ソース/デストネーション
        /// </summary>
        public eComSourceDestination Source;
        
        /// <summary>
        /// クラス
        /// </summary>
        public eIPClass Class;
        
        /// <summary>
        /// カラー空間
        /// </summary>
        public eComColorSpace ColorSpace;
    }

    /// <summary>
    /// アイコン制御
    /// </summary>
    [Serializable]
    public struct cIconControl
    {
        /// <summary>
        /// アイコン番号
        /// </summary>
        public Int16 No;
    }

    /// <summary>
    /// 送信先
    /// </summary>
    [Serializable]
    public struct cIfaxAddress
    {
        /// <summary>
        /// 送信先
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String To;
    }

    /// <summary>
    /// 認証情報
    /// </summary>
    [Serializable]
    public struct cIfaxAuthentication
    {
        /// <summary>
        /// 認証タイプ
        /// </summary>
        public eIFaxAuthenticationType Type;
        
        /// <summary>
        /// 送信間隔
        /// </summary>
        public Int32 Interval;
        
        /// <summary>
        /// ユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public String Name;
        
        /// <summary>
        /// パスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public String Password;
        
        /// <summary>
        /// レルム
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String Realm;
    }

    /// <summary>
    /// I-FAXモード情報
    /// </summary>
    [Serializable]
    public struct cIfaxMode
    {
        /// <summary>
        /// ケイパビリティ情報
        /// </summary>
        public cCapability Capability;
    }

    /// <summary>
    /// Ifaxモードケイパビリティ情報
    /// </summary>
    [Serializable]
    public struct cIfaxModeCapability
    {
        /// <summary>
        /// iFAX機能
        /// </summary>
        public Boolean IfaxCapability;
        
        /// <summary>
        /// 解像度機能情報
        /// </summary>
        public cResolutionCapability ResolutionCapability;
        
        /// <summary>
        /// 用紙機能情報
        /// </summary>
        public cPaperCapability PaperCapability;
        
        /// <summary>
        /// 圧縮機能情報
        /// </summary>
        public cCompression Compression;
    }

    /// <summary>
    /// i-FAX本体固有情報
    /// </summary>
    [Serializable]
    public struct cIfaxPermanentAddress
    {
        /// <summary>
        /// メールアドレス
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=130)]
        public String MailAddress;
        
        /// <summary>
        /// ボックス番号
        /// </summary>
        public Int32 BoxNo;
        
        /// <summary>
        /// パスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String Password;
        
        /// <summary>
        /// 自動転送機能設定
        /// </summary>
        public eAddressForwardOn ForwardOn;
        
        /// <summary>
        /// 転記先アドレスを短縮して受信する機能
        /// </summary>
        public Boolean ShortenOn;
        
        /// <summary>
        /// 受信サーバ上での転記先アドレス
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=39)]
        public String ForwardTo;
    }

    /// <summary>
    /// i-FAX本体常用情報
    /// </summary>
    [Serializable]
    public struct cIfaxPermanentInf
    {
        /// <summary>
        /// 送信状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 本体使用文字コード
        /// </summary>
        public eIfaxCharSet CharSet;
        
        /// <summary>
        /// 本体使用解像度
        /// </summary>
        public eMaxResolutionSetting MaxResolutionSetting;
        
        /// <summary>
        /// 本体対応MDN/DSN
        /// </summary>
        public cMdnDsn MdnDsn;
        
        /// <summary>
        /// 分割受信時下限設定
        /// </summary>
        public Int32 FileSize;
        
        /// <summary>
        /// 本体対応分割受信
        /// </summary>
        public cSplitFile SplitFile;
        
        /// <summary>
        /// 受信結果印字情報
        /// </summary>
        public cIfaxPermanentReport Report;
        
        /// <summary>
        /// 本体ケイパビリティ
        /// </summary>
        public cIfaxModeCapability MachineReceptionAbility;
    }

    /// <summary>
    /// 受信結果印字情報
    /// </summary>
    [Serializable]
    public struct cIfaxPermanentReport
    {
        /// <summary>
        /// MDNメッセージ印字
        /// </summary>
        public Boolean MdnMessagePrint;
        
        /// <summary>
        /// DSNメッセージ印字
        /// </summary>
        public Boolean DsnMessagePrint;
        
        /// <summary>
        /// 本文印字
        /// </summary>
        public Boolean MailBodyPrint;
        
        /// <summary>
        /// 受信エラー印字
        /// </summary>
        public Boolean ErrorMailPrint;
        
        /// <summary>
        /// 送信エラーレポート印字
        /// </summary>
        public Boolean SendErrorReportPrint;
        
        /// <summary>
        /// 印字結果
        /// </summary>
        public eReportResult Result;
        
        /// <summary>
        /// 受信エラーレポート印字
        /// </summary>
        public Boolean ReceiveErrorReportPrint;
        
        /// <summary>
        /// 転送先アドレス情報
        /// </summary>
        public cIfaxPermanentAddress Addresses;
    }

    /// <summary>
    /// IKE設定
    /// </summary>
    [Serializable]
    public struct cIke
    {
        /// <summary>
        /// IKEインフォメーションリスト
        /// </summary>
        public cIkeInfoList IkeInfoList;
        
        /// <summary>
        /// IKE SA有効時間[分]
        /// </summary>
        /// <remarks>記載無しの場合は、最大値＝最小値となる</remarks>
        public Int64 EffectiveTime;
        
        /// <summary>
        /// グループ公開鍵交換アルゴリズム
        /// </summary>
        public eDiffieHellmanGroup DiffieHellmanGroup;
    }

    /// <summary>
    /// IKEのインフォメーション情報
    /// </summary>
    [Serializable]
    public struct cIkeInfo
    {
        /// <summary>
        /// インデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// エントリー
        /// </summary>
        public Boolean Entry;
        
        /// <summary>
        /// 暗号方式
        /// </summary>
        public eEncryptionAlgorithm EncryptionAlgorithm;
        
        /// <summary>
        /// 認証アルゴリズム
        /// </summary>
        public eAuthenticationAlgorithm AuthenticationAlgorithm;
    }

    /// <summary>
    /// IKEインフォメーションリスト
    /// </summary>
    [Serializable]
    public struct cIkeInfoList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// IKEのインフォメーション
        /// </summary>
        public cIkeInfo[] IkeInfo;
        
        /// <summary>
        /// Excluded from XML, so the serialized IKE list carries only ArraySize and IkeInfo. After
        /// a round trip through XML this field is always zero, and it must not be read as a valid
        /// address.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr IkeInfoPtr;
    }

    /// <summary>
    /// 画質調整(濃度調整・画質調整)情報
    /// </summary>
    [Serializable]
    public struct cImageAdjust
    {
        /// <summary>
        /// 下地除去
        /// </summary>
        public Boolean AutoExpo;
        
        /// <summary>
        /// 下地除去・濃度レベル調整
        /// </summary>
        public Int16 Brightness;
        
        /// <summary>
        /// コントラスト
        /// </summary>
        public Int16 Contrast;
        
        /// <summary>
        /// 彩度レベル
        /// </summary>
        public Int16 Saturation;
        
        /// <summary>
        /// カラーバランス R
        /// </summary>
        public Int16 Red;
        
        /// <summary>
        /// カラーバランス G
        /// </summary>
        public Int16 Green;
        
        /// <summary>
        /// カラーバランス B
        /// </summary>
        public Int16 Blue;
        
        /// <summary>
        /// 色相
        /// </summary>
        public Int16 Hue;
        
        /// <summary>
        /// カラー領域印刷用補正
        /// </summary>
        public Int16 Density;
        
        /// <summary>
        /// 白黒反転ページ濃度
        /// </summary>
        public Int16 MonochromeDensity;
        
        /// <summary>
        /// 地肌濃度
        /// </summary>
        public Int16 BackGroundDensity;
        
        /// <summary>
        /// シャープ度
        /// </summary>
        public Int16 Sharpness;
        
        /// <summary>
        /// 色バランス
        /// </summary>
        public cBalance Balance;
        
        /// <summary>
        /// 画像作成モード
        /// </summary>
        public eComCreateMode CreateMode;
    }

    /// <summary>
    /// 画質調整情報
    /// </summary>
    [Serializable]
    public struct cImageAdjustInfo
    {
        /// <summary>
        /// シフト情報
        /// </summary>
        public cImageShift ImageShift;
    }

    /// <summary>
    /// 画質調整レベル常用情報
    /// </summary>
    [Serializable]
    public struct cImageAdjustPermanentInf
    {
        /// <summary>
        /// 拡大/縮小時の濃度自動調整
        /// </summary>
        public cDensityShift DensityShift;
        
        /// <summary>
        /// 下地除去・濃度レベル調整の調整方法
        /// </summary>
        public eImageAdjestLevelType LevelType;
        
        /// <summary>
        /// 自動濃度調整の濃度[1-7]
        /// </summary>
        public Int32 AeLevel;
        
        /// <summary>
        /// 彩度自動調整の調整度[1-7]
        /// </summary>
        public eImageAcsLevel AcsLevel;
    }

    /// <summary>
    /// 印字位置設定情報
    /// </summary>
    [Serializable]
    public struct cImagePrintPositionInfo
    {
        /// <summary>
        /// 割付(多面付け)情報
        /// </summary>
        public cNup Nup;
        
        /// <summary>
        /// 本のように印刷情報
        /// </summary>
        public cBookletMode BookletMode;
        
        /// <summary>
        /// トリミング
        /// </summary>
        public cImageTrimming ImageTrimming;
        
        /// <summary>
        /// リピート
        /// </summary>
        public cRepeat Repeat;
    }

    /// <summary>
    /// シフト設定
    /// </summary>
    [Serializable]
    public struct cImageShift
    {
        /// <summary>
        /// 中央検出の状態
        /// </summary>
        public Boolean Centering;
        
        /// <summary>
        /// 表面シフト設定
        /// </summary>
        public cFrontShiftValue Front;
        
        /// <summary>
        /// 裏面シフト設定
        /// </summary>
        public cBackShiftValue Back;
        
        /// <summary>
        /// シフト間隔
        /// </summary>
        public Int16 Interval;
    }

    /// <summary>
    /// トリミング設定
    /// </summary>
    [Serializable]
    public struct cImageTrimming
    {
        /// <summary>
        /// 機能動作状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 切り抜きの内外選択
        /// </summary>
        public eComImageTrimmingMode Mode;
    }

    /// <summary>
    /// 実装バージョン
    /// </summary>
    [Serializable]
    public struct cImplementVersion
    {
        /// <summary>
        /// コア
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String Core;
        
        /// <summary>
        /// 機種カスタマイズ
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String DeviceCustomize;
    }

    /// <summary>
    /// 内外貼り設定
    /// </summary>
    [Serializable]
    public struct cInOutSide
    {
        /// <summary>
        /// 機能動作状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 内外貼り領域
        /// </summary>
        public eComSide Side;
    }

    /// <summary>
    /// 情報ページ アドレス レンジ
    /// </summary>
    [Serializable]
    public struct cInfoPageAddressRange
    {
        /// <summary>
        /// 開始位置
        /// </summary>
        public Int16 Start;
        
        /// <summary>
        /// 長さ
        /// </summary>
        public Int16 Length;
    }

    /// <summary>
    /// UpnpカスタムXMLのユーザ独自拡張部
    /// </summary>
    [Serializable]
    public struct cInformation
    {
        /// <summary>
        /// TTI情報
        /// </summary>
        public eInformationTti Tti;
        
        /// <summary>
        /// RTI情報
        /// </summary>
        public eInformationRti Rti;
    }

    /// <summary>
    /// 初期設定
    /// </summary>
    /// <remarks>
    /// <pre>機能のon/off は 1/0 で表現。
    /// 各機能の初期選択情報(Copy,Scan,Fax)は、対象機器の初期値を用いる</pre>
    /// </remarks>
    [Serializable]
    public struct cInitialMode
    {
        /// <summary>
        /// 初期選択情報
        /// </summary>
        public eInitialCopy Copy;
        
        /// <summary>
        /// 初期選択情報
        /// </summary>
        public eInitialScan Scan;
        
        /// <summary>
        /// 初期選択情報
        /// </summary>
        public eInitialFax Fax;
    }

    /// <summary>
    /// 入力プロファイル情報
    /// </summary>
    [Serializable]
    public struct cInputGraphicProfile
    {
        /// <summary>
        /// プロファイルID
        /// </summary>
        public Int16 ProfileID;
    }

    /// <summary>
    /// 入力プロファイル情報
    /// </summary>
    [Serializable]
    public struct cInputPhotoProfile
    {
        /// <summary>
        /// プロファイルID
        /// </summary>
        public Int16 ProfileID;
    }

    /// <summary>
    /// ICC入力プロファイル情報
    /// </summary>
    [Serializable]
    public struct cInputProfile
    {
        /// <summary>
        /// 入力テキストプロファイル情報
        /// </summary>
        public cInputTextProfile InputTextProfile;
        
        /// <summary>
        /// 入力写真プロファイル情報
        /// </summary>
        public cInputPhotoProfile InputPhotoProfile;
        
        /// <summary>
        /// 入力図形プロファイル情報
        /// </summary>
        public cInputGraphicProfile InputGraphicProfile;
    }

    /// <summary>
    /// 入力プロファイル情報
    /// </summary>
    [Serializable]
    public struct cInputTextProfile
    {
        /// <summary>
        /// プロファイルID
        /// </summary>
        public Int16 ProfileID;
    }

    /// <summary>
    /// 給紙ユニット情報
    /// </summary>
    [Serializable]
    public struct cInputUnit
    {
        /// <summary>
        /// トレイリスト
        /// </summary>
        public cTrayUnitList TrayList;
    }

    /// <summary>
    /// 画像合成設定
    /// </summary>
    [Serializable]
    public struct cInsertImage
    {
        /// <summary>
        /// 機能動作状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 画像挿入ページ
        /// </summary>
        public cInsertImagePageList PageList;
    }

    /// <summary>
    /// 画像挿入ページリスト
    /// </summary>
    [Serializable]
    public struct cInsertImagePageList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// 画像挿入ページ[ページ番号]
        /// </summary>
        public Int16[] Page;
    }

    /// <summary>
    /// 検査履歴
    /// </summary>
    [Serializable]
    public struct cInspectLog
    {
        /// <summary>
        /// 動作許可状態
        /// </summary>
        public eComOnOffEnabled Enable;
        
        /// <summary>
        /// 上書き許可状態
        /// </summary>
        public eComOnOffEnabled OverWrite;
    }

    /// <summary>
    /// 表紙挿入設定
    /// </summary>
    [Serializable]
    public struct cInterSheet
    {
        /// <summary>
        /// 機能動作状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 表紙
        /// </summary>
        public cFrontCover FrontCover;
        
        /// <summary>
        /// 裏表紙
        /// </summary>
        public cBackCover BackCover;
        
        /// <summary>
        /// 中表紙
        /// </summary>
        public cMiddleCover MiddleCover;
    }

    /// <summary>
    /// インタフェース情報
    /// </summary>
    [Serializable]
    public struct cInterfaceInf
    {
        /// <summary>
        /// パラレル
        /// </summary>
        public cParallel Parallel;
        
        /// <summary>
        /// USB
        /// </summary>
        public cUSB USB;
        
        /// <summary>
        /// Ethernet
        /// </summary>
        public cEthernet Ethernet;
    }

    /// <summary>
    /// IPP
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Ipp")]
    public struct cIpp
    {
        /// <summary>
        /// Operational機能状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// プリンタ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public String PrinterName;
        
        /// <summary>
        /// 複合機設置場所情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public String Location;
        
        /// <summary>
        /// 機器情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public String Info;
        
        /// <summary>
        /// プリンタの受付動作状態
        /// </summary>
        public Boolean AcceptingJob;
        
        /// <summary>
        /// IPP認証
        /// </summary>
        public cIppAuthentication IppAuthentication;
        
        /// <summary>
        /// 接続先情報
        /// </summary>
        public cPrinterUriList PrinterUriList;
        
        /// <summary>
        /// オペレーションリスト
        /// </summary>
        public cOperationList OperationList;
    }

    /// <summary>
    /// IPP認証
    /// </summary>
    [Serializable]
    public struct cIppAuthentication
    {
        /// <summary>
        /// 認証動作
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 認証方法
        /// </summary>
        public eIppAuthenticationType AuthenticationType;
        
        /// <summary>
        /// ユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=21)]
        public String UserName;
        
        /// <summary>
        /// パスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=21)]
        public String Password;
        
        /// <summary>
        /// レルム
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public String Realm;
    }

    /// <summary>
    /// IPSECのSA設定
    /// </summary>
    [Serializable]
    public struct cIpsecSa
    {
        /// <summary>
        /// IPsecSAインフォメーションリスト
        /// </summary>
        public cIpsecSaInfoList IpsecSaInfoList;
        
        /// <summary>
        /// IPsec SA破棄タイミング[分]
        /// </summary>
        /// <remarks>記載無しの場合は、最大値＝最小値となる</remarks>
        public Int64 ScrapTime;
    }

    /// <summary>
    /// IPsecSA インフォメーション情報
    /// </summary>
    [Serializable]
    public struct cIpsecSaInfo
    {
        /// <summary>
        /// インデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// エントリー
        /// </summary>
        public Boolean Entry;
        
        /// <summary>
        /// セキュリティプロトコル
        /// </summary>
        public eIpsecSaSecurityProtocol SecurityProtocol;
        
        /// <summary>
        /// ESPの暗号方式
        /// </summary>
        public eIpsecSaEspEncryptionAlgorithm EspEncryptionAlgorithm;
        
        /// <summary>
        /// ESPの認証アルゴリズム
        /// </summary>
        public eIpsecSaEspAuthAlgorithm EspAuthAlgorithm;
        
        /// <summary>
        /// AHの認証アルゴリズム
        /// </summary>
        public eIpsecSaAhAuthAlgorithm AhAuthAlgorithm;
    }

    /// <summary>
    /// IPsecSAインフォメーションリスト
    /// </summary>
    [Serializable]
    public struct cIpsecSaInfoList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// IPsecSAインフォメーション
        /// </summary>
        public cIpsecSaInfo[] IpsecSaInfo;
        
        /// <summary>
        /// A process-local address, kept out of XML. It is zero after deserialization, so code that
        /// rebuilds the list from XML must rely on IpsecSaInfo and ArraySize alone.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr IpsecSaInfoPtr;
    }

    /// <summary>
    /// IPv6機能設定
    /// </summary>
    [Serializable]
    public struct cIpv6SettingParameter
    {
        /// <summary>
        /// UPnP設定
        /// </summary>
        public cIpv6Upnp Upnp;
        
        /// <summary>
        /// SNMP設定
        /// </summary>
        public cSnmp Snmp;
        
        /// <summary>
        /// SNMPv3設定
        /// </summary>
        public cSnmp3 Snmp3;
        
        /// <summary>
        /// 放送受信設定
        /// </summary>
        public cBroadcast Broadcast;
        
        /// <summary>
        /// Ping設定
        /// </summary>
        public cPing Ping;
    }

    /// <summary>
    /// IPv6UPnP設定
    /// </summary>
    [Serializable]
    public struct cIpv6Upnp
    {
        /// <summary>
        /// UPnP動作形態
        /// </summary>
        public eIpv6DiscoveryType TargetUpnpType;
    }

    /// <summary>
    /// ジャムカウンタ情報リスト
    /// </summary>
    [Serializable]
    public struct cJamCounterInfList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// ジャムカウンタ　リスト情報
        /// </summary>
        public cJamCounterInfo[] JamCounterInfo;
        
        /// <summary>
        /// Excluded from XML. Only the Type/Count pairs and ArraySize survive serialization. This
        /// pointer and the JamCounterInfo array are independent fields with no check tying them
        /// together.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr JamCounterInfoPtr;
    }

    /// <summary>
    /// ジャムカウンタ情報
    /// </summary>
    [Serializable]
    public struct cJamCounterInfo
    {
        /// <summary>
        /// ジャムカウンタ種別
        /// </summary>
        public eJamCounterType Type;
        
        /// <summary>
        /// ジャムカウンタ数値
        /// </summary>
        public Int64 Count;
    }

    /// <summary>
    /// ジャムカウンタ details 情報
    /// </summary>
    [Serializable]
    public struct cJamDetailCounterInf
    {
        /// <summary>
        /// 個別インデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// カウンタ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
        public String Name;
        
        /// <summary>
        /// カウンタ値
        /// </summary>
        public Int64 Count;
    }

    /// <summary>
    /// ジャムカウンタ details 情報リスト
    /// </summary>
    [Serializable]
    public struct cJamDetailCounterInfList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// ジャムカウンタ詳細情報
        /// </summary>
        public cJamDetailCounterInf[] JamDetailsCounterInfo;
        
        /// <summary>
        /// Kept out of XML. Note that the array field is named JamDetailsCounterInfo while the
        /// struct is cJamDetailCounterInf, so XML element names follow the field name as written.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr JamDetailsCounterInfoPtr;
    }

    /// <summary>
    /// ジョブ情報
    /// </summary>
    [Serializable]
    public struct cJob
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        public Int64 JobID;
        
        /// <summary>
        /// ジョブ種別
        /// </summary>
        public cKindOfJob KindOfJob;
        
        /// <summary>
        /// 共通モード
        /// </summary>
        public cJobCommonMode JobCommonMode;
        
        /// <summary>
        /// ジョブ時刻情報
        /// </summary>
        public cJobTime JobTime;
        
        /// <summary>
        /// ジョブステータス情報
        /// </summary>
        public cJobListStatus JobStatus;
        
        /// <summary>
        /// ジョブ内容数情報
        /// </summary>
        public cJobListNumber JobNumber;
        
        /// <summary>
        /// 原稿を印刷する負荷情報
        /// </summary>
        public cWithPrint WithPrint;
        
        /// <summary>
        /// 排紙トレイ
        /// </summary>
        public eComOutputTrayID PaperOutput;
        
        /// <summary>
        /// データ出力回線
        /// </summary>
        public eJobLine Line;
        
        /// <summary>
        /// 送信先情報
        /// </summary>
        public cSendDestination SendDestination;
    }

    /// <summary>
    /// ジョブ許可操作
    /// </summary>
    [Serializable]
    public struct cJobAllowedOperationInfList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// 許可操作
        /// </summary>
        public eAllowedFunction[] AllowedFunction;
    }

    /// <summary>
    /// ジョブ共通モード(基本)
    /// </summary>
    [Serializable]
    public struct cJobCommonConfiguration
    {
        /// <summary>
        /// ジョブ情報
        /// </summary>
        public cJobInfo JobInfo;
        
        /// <summary>
        /// カラー情報
        /// </summary>
        public cColorInfo ColorInfo;
        
        /// <summary>
        /// 画質調整(濃度調整・画質調整)
        /// </summary>
        public cImageAdjust ImageAdjust;
    }

    /// <summary>
    /// 共通モード
    /// </summary>
    [Serializable]
    public struct cJobCommonMode
    {
        /// <summary>
        /// ユーザアカウント情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public String UserName;
        
        /// <summary>
        /// サーバ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String ServerName;
        
        /// <summary>
        /// ジョブ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=241)]
        public String JobName;
        
        /// <summary>
        /// ジョブ管理番号
        /// </summary>
        public Int64 TransactionNo;
        
        /// <summary>
        /// トラックID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=61)]
        public String TrackInfo;
    }

    /// <summary>
    /// ジョブ分類詳細情報
    /// </summary>
    [Serializable]
    public struct cJobDetail
    {
        /// <summary>
        /// ジョブ送信方式
        /// </summary>
        public eComSendMode SendMode;
        
        /// <summary>
        /// ジョブ送信方式 サブ
        /// </summary>
        public eComSendMode SubSendMode;
        
        /// <summary>
        /// ロックジョブ
        /// </summary>
        public Boolean LockJob;
        
        /// <summary>
        /// ドライバジョブID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=27)]
        public String DriverJobID;
        
        /// <summary>
        /// セッションID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String SessionId;
    }

    /// <summary>
    /// ジョブ履歴情報
    /// </summary>
    [Serializable]
    public struct cJobHistory
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        public Int64 JobID;
        
        /// <summary>
        /// ジョブ種別
        /// </summary>
        public cKindOfJob KindOfJob;
        
        /// <summary>
        /// 共通モード
        /// </summary>
        public cJobCommonMode JobCommonMode;
        
        /// <summary>
        /// ジョブ時刻情報
        /// </summary>
        public cJobhistoryTime JobTime;
        
        /// <summary>
        /// 処理結果
        /// </summary>
        public cJobResult JobResult;
        
        /// <summary>
        /// ジョブ内容数情報
        /// </summary>
        public cJobNumber JobNumber;
        
        /// <summary>
        /// 原稿を印刷する負荷情報
        /// </summary>
        public cWithPrint WithPrint;
        
        /// <summary>
        /// 宛先
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=101)]
        public String Destination;
        
        /// <summary>
        /// 排紙トレイ
        /// </summary>
        public eComOutputTrayID PaperOutput;
    }

    /// <summary>
    /// ジョブ情報
    /// </summary>
    [Serializable]
    public struct cJobInfo
    {
        /// <summary>
        /// ジョブ実行種別
        /// </summary>
        public eJobInfoJobType JobType;
        
        /// <summary>
        /// ジョブ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=91)]
        public String JobName;
        
        /// <summary>
        /// ボックスID
        /// </summary>
        public Int64 BoxID;
        
        /// <summary>
        /// ボックス属性情報
        /// </summary>
        public cComBoxAttribute BoxAttribute;
        
        /// <summary>
        /// ボックスパスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String Password;
        
        /// <summary>
        /// 結合ボックス用ジョブ番号リスト
        /// </summary>
        public cBoxJobIDList BoxJobIDList;
        
        /// <summary>
        /// プルーフ印刷
        /// </summary>
        public Boolean ProofPrint;
        
        /// <summary>
        /// トラック情報
        /// </summary>
        public cTrackInfo TrackInfo;
        
        /// <summary>
        /// ロックジョブ情報
        /// </summary>
        public cComLockJobInf LockJobInfo;
    }

    /// <summary>
    /// ジョブリスト情報
    /// </summary>
    [Serializable]
    public struct cJobListInf
    {
        /// <summary>
        /// 続きデータ
        /// </summary>
        /// <remarks>True:存在する、False:存在しない</remarks>
        public Boolean NextFlg;
        
        /// <summary>
        /// ジョブ数
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// ジョブリスト情報
        /// </summary>
        public cJob[] Job;
        
        /// <summary>
        /// Excluded from XML. ArraySize counts only the jobs in this batch, not all jobs on the
        /// device. NextFlg true means more jobs remain, so a caller collecting the full list must
        /// keep requesting until NextFlg is false.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr JobPtr;
    }

    /// <summary>
    /// JOB ジョブ内容数情報
    /// </summary>
    [Serializable]
    public struct cJobListNumber
    {
        /// <summary>
        /// 部数
        /// </summary>
        public Int16 CopyNumber;
        
        /// <summary>
        /// 内容数
        /// </summary>
        public Int16 DocumentNumber;
    }

    /// <summary>
    /// ジョブステータス情報
    /// </summary>
    [Serializable]
    public struct cJobListStatus
    {
        /// <summary>
        /// ステータス
        /// </summary>
        public eComJobStatus Status;
    }

    /// <summary>
    /// ジョブ内容数情報
    /// </summary>
    [Serializable]
    public struct cJobNumber
    {
        /// <summary>
        /// 部数
        /// </summary>
        public Int16 CopyNumber;
        
        /// <summary>
        /// 内容数
        /// </summary>
        public Int16 DocumentNumber;
    }

    /// <summary>
    /// ジョブ処理結果情報
    /// </summary>
    [Serializable]
    public struct cJobResult
    {
        /// <summary>
        /// 処理結果
        /// </summary>
        public eComJobResult Result;
        
        /// <summary>
        /// ジョブ消去理由
        /// </summary>
        public eJobDeleteCause DeleteCause;
        
        /// <summary>
        /// ジョブ中止理由
        /// </summary>
        public eJobForceEndCause ForceEndCause;
    }

    /// <summary>
    /// ジョブステータス情報
    /// </summary>
    [Serializable]
    public struct cJobStatus
    {
        /// <summary>
        /// ステータス
        /// </summary>
        public eComJobStatus Status;
        
        /// <summary>
        /// 詳細情報
        /// </summary>
        public eJobStatusDetail JobDetail;
        
        /// <summary>
        /// 入力状態
        /// </summary>
        public eJobInputStatus InputStatus;
        
        /// <summary>
        /// 出力状態
        /// </summary>
        public eJobOutputStatus OutputStatus;
        
        /// <summary>
        /// ＲＩＰ状態
        /// </summary>
        public eJobRIPStatus RipStatus;
        
        /// <summary>
        /// Ｆａｘ状態
        /// </summary>
        public eJobFaxStatus FaxStatus;
        
        /// <summary>
        /// Ｆａｘジョブ状態
        /// </summary>
        public eJobFaxJobStatus FaxJobStatus;
        
        /// <summary>
        /// 補足説明
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String Description;
    }

    /// <summary>
    /// ジョブステータス情報
    /// </summary>
    [Serializable]
    public struct cJobStatusInf
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        public Int64 JobID;
        
        /// <summary>
        /// ジョブ種別
        /// </summary>
        public cKindOfJob KindOfJob;
        
        /// <summary>
        /// 共通モード
        /// </summary>
        public cJobCommonMode JobCommonMode;
        
        /// <summary>
        /// ジョブステータス情報
        /// </summary>
        public cJobStatus JobStatus;
    }

    /// <summary>
    /// ジョブ時刻情報
    /// </summary>
    [Serializable]
    public struct cJobTime
    {
        /// <summary>
        /// 生成時刻
        /// </summary>
        public cComTime CreateTime;
        
        /// <summary>
        /// 終了予想時
        /// </summary>
        public cComTime EstimateEndTime;
    }

    /// <summary>
    /// ジョブトレース
    /// </summary>
    [Serializable]
    public struct cJobTrace
    {
        /// <summary>
        /// トレースタイプ
        /// </summary>
        public eComGetJobStatusType TraceType;
        
        /// <summary>
        /// トレースステータス
        /// </summary>
        public eTraceStatus TraceStatus;
        
        /// <summary>
        /// ジョブID
        /// </summary>
        public Int64 JobID;
        
        /// <summary>
        /// ドライバジョブID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=27)]
        public String DriverJobID;
    }

    /// <summary>
    /// ジョブ履歴情報
    /// </summary>
    [Serializable]
    public struct cJobhistoryInf
    {
        /// <summary>
        /// 続きデータ
        /// </summary>
        /// <remarks>True:存在する、False:存在しない</remarks>
        public Boolean NextFlg;
        
        /// <summary>
        /// ジョブ数
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// ジョブ履歴情報
        /// </summary>
        public cJobHistory[] JobHistory;
        
        /// <summary>
        /// Excluded from XML. As with the job list, ArraySize covers only this batch of history
        /// entries, and NextFlg signals whether further entries follow.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr JobHistoryPtr;
    }

    /// <summary>
    /// ジョブ処理時刻情報
    /// </summary>
    [Serializable]
    public struct cJobhistoryTime
    {
        /// <summary>
        /// 生成時刻
        /// </summary>
        public cComTime CreateTime;
        
        /// <summary>
        /// 終了時刻
        /// </summary>
        public cComTime EndTime;
        
        /// <summary>
        /// 処理時間
        /// </summary>
        public Int64 TransactionTime;
    }

    /// <summary>
    /// 蓄積ボックスジョブ結合入力データ
    /// </summary>
    [Serializable]
    public struct cJoinBoxJobIPData
    {
        /// <summary>
        /// 結合宛先
        /// </summary>
        public eBindDestination Destination;
        
        /// <summary>
        /// 印刷モード
        /// </summary>
        public cBoxJobInf OutputMode;
    }

    /// <summary>
    /// 蓄積ボックスジョブ結合出力データ
    /// </summary>
    [Serializable]
    public struct cJoinBoxJobOPData
    {
        /// <summary>
        /// 印刷モード
        /// </summary>
        public cBoxJobInf OutputModeParaInf;
        
        /// <summary>
        /// ジョブID
        /// </summary>
        public Int64 JobID;
    }

    /// <summary>
    /// ジャーナル情報
    /// </summary>
    [Serializable]
    public struct cJournal
    {
        /// <summary>
        /// ジョブ管理番号
        /// </summary>
        public Int64 TransactionNo;
        
        /// <summary>
        /// 通信開始時刻
        /// </summary>
        public cComTime StartTime;
        
        /// <summary>
        /// 通信時間
        /// </summary>
        public cComTime CommunicationTime;
        
        /// <summary>
        /// ページ情報
        /// </summary>
        public cPageInfo PageInfo;
        
        /// <summary>
        /// 宛先
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String Destination;
        
        /// <summary>
        /// 結果
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public String Status;
        
        /// <summary>
        /// マルチ宛先の有無
        /// </summary>
        public eComOnOffEnabled MultiDestination;
        
        /// <summary>
        /// 通信方式
        /// </summary>
        public eJournalSendMode SendMode;
    }

    /// <summary>
    /// ジャーナル情報リスト
    /// </summary>
    [Serializable]
    public struct cJournalList
    {
        /// <summary>
        /// 続きデータ
        /// </summary>
        /// <remarks>True:存在する、False:存在しない</remarks>
        public Boolean NextFlg;
        
        /// <summary>
        /// ジャーナル数
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// ジャーナル情報リスト
        /// </summary>
        public cJournal[] Journal;
        
        /// <summary>
        /// Excluded from XML. ArraySize is the number of journals in this batch only. A true
        /// NextFlg means the journal list continues beyond it.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr JournalPtr;
    }

    /// <summary>
    /// キーデバイス情報
    /// </summary>
    [Serializable]
    public struct cKeyDevice
    {
        /// <summary>
        /// キーデバイス種別
        /// </summary>
        public eKeyDeviceType Type;
        
        /// <summary>
        /// 着脱状態
        /// </summary>
        public Boolean Status;
        
        /// <summary>
        /// 装着有無
        /// </summary>
        public Boolean Installed;
    }

    /// <summary>
    /// ジョブ分類情報
    /// </summary>
    [Serializable]
    public struct cKindOfJob
    {
        /// <summary>
        /// ジョブ種別
        /// </summary>
        public eComJobType JobType;
        
        /// <summary>
        /// ジョブ種別詳細
        /// </summary>
        public cJobDetail JobDetail;
    }

    /// <summary>
    /// 最終エラー情報
    /// </summary>
    [Serializable]
    public struct cLastOpenAPIError
    {
        /// <summary>
        /// 不正要求ヘッダー/リクエスト
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String FaultRequest;
        
        /// <summary>
        /// 詳細情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String ErrorDetails;
        
        /// <summary>
        /// エラー説明
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=321)]
        public String ErrorDescription;
    }

    /// <summary>
    /// LDAP
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Ldap")]
    public struct cLdap
    {
        /// <summary>
        /// 有効・無効の設定
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// デフォルトサーバ
        /// </summary>
        public Int16 DefaultServer;
        
        /// <summary>
        /// 登録順序リスト
        /// </summary>
        public cLdapServerList ServerList;
    }

    /// <summary>
    /// LDAPサーバ設定情報
    /// </summary>
    [Serializable]
    public struct cLdapServer
    {
        /// <summary>
        /// サーバインデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// サーバ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String ServerName;
        
        /// <summary>
        /// サーバアドレス
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String ServerAddress;
        
        /// <summary>
        /// SSL通信の有無
        /// </summary>
        public Boolean SslOn;
        
        /// <summary>
        /// 通常時ポート番号
        /// </summary>
        public Int32 PortNo;
        
        /// <summary>
        /// SSLポート設定
        /// </summary>
        public Int32 SslPortNo;
        
        /// <summary>
        /// 認証方法の設定
        /// </summary>
        public eLdapAuthenticationMethod AuthenticationMethod;
        
        /// <summary>
        /// クライアント認証時のサーバ認証方式
        /// </summary>
        public eLdapServerAuthenticationMethod ServerAuthenticationMethod;
        
        /// <summary>
        /// referral機能の有効・無効
        /// </summary>
        public Boolean Referral;
        
        /// <summary>
        /// LDAPサーバ応答待機時間
        /// </summary>
        public Int16 TimeOut;
        
        /// <summary>
        /// 検索属性情報（かな）
        /// </summary>
        public cDefaultSearchCondition DefaultSearchCondition;
        
        /// <summary>
        /// 認証ユーザ設定
        /// </summary>
        public cAuthenticationUserList AuthenticationUserList;
        
        /// <summary>
        /// 検索開始位置
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String SearchBase;
        
        /// <summary>
        /// 最大受信数
        /// </summary>
        public Int16 MaxResult;
    }

    /// <summary>
    /// LDAPサーバ情報
    /// </summary>
    [Serializable]
    public struct cLdapServerInfo
    {
        /// <summary>
        /// サーバアドレス
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String ServerAddress;
        
        /// <summary>
        /// SSL通信の有無
        /// </summary>
        public Boolean SslOn;
        
        /// <summary>
        /// 通常時ポート番号
        /// </summary>
        public Int32 PortNo;
        
        /// <summary>
        /// SSLポート設定
        /// </summary>
        public Int32 SslPortNo;
        
        /// <summary>
        /// 認証方法
        /// </summary>
        public eAuthenticationMethod AuthenticationMethod;
        
        /// <summary>
        /// LDAPサーバ応答待機時間
        /// </summary>
        public Int16 TimeOut;
        
        /// <summary>
        /// 検索開始位置
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String SearchBase;
        
        /// <summary>
        /// 検索属性
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public String SearchAttribute;
    }

    /// <summary>
    /// 優先順位登録・並び替え
    /// </summary>
    [Serializable]
    public struct cLdapServerList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// 優先順位登録・並び替え
        /// </summary>
        public cLdapServer[] Server;
        
        /// <summary>
        /// Excluded from XML. Server holds the entries in their registered priority order, so
        /// reordering the array changes that order. DefaultServer in cLdap is a separate Int16 and
        /// is not validated against this list here.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr ServerPtr;
    }

    /// <summary>
    /// 交換部品のライフ値
    /// </summary>
    [Serializable]
    public struct cLifeCounterInf
    {
        /// <summary>
        /// 交換部品の名称
        /// </summary>
        public eLifeCounterType Type;
        
        /// <summary>
        /// ライフ値（印字枚数）
        /// </summary>
        public Int64 Count;
        
        /// <summary>
        /// 数値の単位
        /// </summary>
        public eLifeCounterUnit Unit;
    }

    /// <summary>
    /// 各交換部品のライフ値のリスト
    /// </summary>
    [Serializable]
    public struct cLifeCounterInfList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// 交換部品のライフ値リスト
        /// </summary>
        public cLifeCounterInf[] LifeCounterInfo;
        
        /// <summary>
        /// Excluded from XML. Only ArraySize and the LifeCounterInfo entries are serialized, and
        /// each entry carries its own Unit for its Count.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr LifeCounterInfoPtr;
    }

    /// <summary>
    /// Link button entry. Unlike most string fields in this file, Id and Name carry no fixed-length
    /// marshaling attribute, so no length limit is declared for them here.
    /// </summary>
    [Serializable]
    public struct cLinkButton
    {
        /// <summary>
        /// Identifier string. No maximum length is declared for it.
        /// </summary>
        public String Id;
        
        /// <summary>
        /// Display name string. No maximum length is declared for it.
        /// </summary>
        public String Name;
        
        /// <summary>
        /// Stored as Int16 rather than Boolean, unlike the Entry fields of the IKE and IPsec
        /// entries.
        /// </summary>
        public Int16 Entry;
    }

    /// <summary>
    /// List of link buttons. Unlike most lists in this file it has no pointer field, so both
    /// members are written to XML.
    /// </summary>
    [Serializable]
    public struct cLinkButtonList
    {
        /// <summary>
        /// Count of entries for LinkButton. Nothing here enforces that it matches the array length.
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// Link button entries. The array may be null when nothing is set.
        /// </summary>
        public cLinkButton[] LinkButton;
    }

    /// <summary>
    /// List button control. Id and Name carry no fixed-length marshaling attribute.
    /// </summary>
    [Serializable]
    public struct cListButtonControl
    {
        /// <summary>
        /// Identifier string. No maximum length is declared for it.
        /// </summary>
        public String Id;
        
        /// <summary>
        /// Display name string. No maximum length is declared for it.
        /// </summary>
        public String Name;
    }

    /// <summary>
    /// オプション装着情報
    /// </summary>
    [Serializable]
    public struct cLoadingOption
    {
        /// <summary>
        /// HDD情報
        /// </summary>
        public cHddCapacity Hdd;
        
        /// <summary>
        /// DIMM情報
        /// </summary>
        public cMemoryCapacity Memory;
        
        /// <summary>
        /// 自動両面給紙装置情報
        /// </summary>
        public cDuplexUnit Duplex;
        
        /// <summary>
        /// 自動原稿送り装置情報
        /// </summary>
        public cAdfUnit Adf;
        
        /// <summary>
        /// 給紙情報
        /// </summary>
        public cInputUnit Input;
        
        /// <summary>
        /// 排紙情報
        /// </summary>
        public cOutputUnit Output;
        
        /// <summary>
        /// 国内ＭＩＢキー
        /// </summary>
        public Boolean Kmrds;
        
        /// <summary>
        /// トラック管理拡張キー
        /// </summary>
        public Boolean ExternalTrackManagementDevice;
        
        /// <summary>
        /// キーカウンタ
        /// </summary>
        public Boolean KeyCounter;
        
        /// <summary>
        /// カード認証
        /// </summary>
        public eComOnOffEnabled CardAuthenticationDevice;
        
        /// <summary>
        /// 生体認証
        /// </summary>
        public eComOnOffEnabled BiometricAuthenticationDevice;
    }

    /// <summary>
    /// ロックキー情報
    /// </summary>
    [Serializable]
    public struct cLockKeyInfo
    {
        /// <summary>
        /// ロックキー
        /// </summary>
        public String LockKey;
    }

    /// <summary>
    /// ログイン認証情報
    /// </summary>
    [Serializable]
    public struct cLoginAuthInf
    {
        /// <summary>
        /// ユーザ認証有無
        /// </summary>
        /// <remarks>TRUE:認証を行う（標準）、FALSE:認証を行わない</remarks>
        public Boolean UserEnable;
        
        /// <summary>
        /// ユーザ情報
        /// </summary>
        public cComOperatorInf User;
        
        /// <summary>
        /// 課金管理認証有無
        /// </summary>
        /// <remarks>TRUE:認証を行う（標準）、FALSE:認証を行わない</remarks>
        public Boolean TrackEnable;
        
        /// <summary>
        /// 認証情報
        /// </summary>
        public cTrackInf Track;
    }

    /// <summary>
    /// LOGIN ログイン設定情報
    /// </summary>
    [Serializable]
    public struct cLoginInf
    {
        /// <summary>
        /// ログイン認証設定情報
        /// </summary>
        public cLoginAuthInf LoginAuthInf;
        
        /// <summary>
        /// 共通GUI実行フラグ
        /// </summary>
        public cComCommonGUIFlg CommonGUIFlg;
        
        /// <summary>
        /// ログイン種別
        /// </summary>
        public eLoginType LoginType;
        
        /// <summary>
        /// UI表示言語
        /// </summary>
        public eComPanelLanguage Language;
        
        /// <summary>
        /// カスタム設定
        /// </summary>
        public cCustomSetting CustomSetting;
    }

    /// <summary>
    /// ログイン情報
    /// </summary>
    [Serializable]
    public struct cLoginOPData
    {
        /// <summary>
        /// ユーザ認証GUI終了コード
        /// </summary>
        public eComGUICloseCode UserGUICloseCode;
        
        /// <summary>
        /// 課金管理認証GUI終了コード
        /// </summary>
        public eComGUICloseCode TrackGUICloseCode;
        
        /// <summary>
        /// ユーザ認証情報保存設定値
        /// </summary>
        public Boolean SaveUserPass;
        
        /// <summary>
        /// 課金管理認証情報保存設定値
        /// </summary>
        public Boolean SaveTrackPass;
        
        /// <summary>
        /// ログイン認証情報
        /// </summary>
        public cLoginAuthInf LoginAuthInf;
        
        /// <summary>
        /// 認証管理番号
        /// </summary>
        public Int64 AuthNo;
    }

    /// <summary>
    /// 低消費電力の運用情報
    /// </summary>
    [Serializable]
    public struct cLowPower
    {
        /// <summary>
        /// すぐに印刷できる時間を延長する設定値
        /// </summary>
        public Int16 Value;
    }

    /// <summary>
    /// LPR
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Lpr")]
    public struct cLpr
    {
        /// <summary>
        /// Operational機能状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// ポート番号
        /// </summary>
        public Int32 PortNo;
        
        /// <summary>
        /// キュー定義リスト
        /// </summary>
        public cLprQueueList QueueList;
    }

    /// <summary>
    /// LPRキュー
    /// </summary>
    [Serializable]
    public struct cLprQueue
    {
        /// <summary>
        /// インデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// 有効・無効の指定値
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// キューの名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public String Name;
    }

    /// <summary>
    /// LPRキューリスト
    /// </summary>
    [Serializable]
    public struct cLprQueueList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// LPRキュー
        /// </summary>
        public cLprQueue[] Queue;
        
        /// <summary>
        /// Excluded from XML. The serialized queue list holds only ArraySize and Queue. Each queue
        /// Name is declared with a fixed length of 32.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr QueuePtr;
    }

    /// <summary>
    /// ランチタイムKey/Value
    /// </summary>
    [Serializable]
    public struct cLunchTime
    {
        /// <summary>
        /// 機能稼働状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// 機能開始時刻
        /// </summary>
        public cComTimeAccessValue OnTime;
        
        /// <summary>
        /// 機能終了時刻
        /// </summary>
        public cComTimeAccessValue OffTime;
    }

    /// <summary>
    /// MIBバージョン情報
    /// </summary>
    [Serializable]
    public struct cMIBVersionInf
    {
        /// <summary>
        /// 対応MIBバージョンリスト
        /// </summary>
        public cComSupportVersionList SupportVersion;
    }

    /// <summary>
    /// 受信設定
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MailReceive")]
    public struct cMailReceive
    {
        /// <summary>
        /// 機能動作状態
        /// </summary>
        public Boolean Enable;
        
        /// <summary>
        /// サーバタイプ
        /// </summary>
        public eMailServerType ServerType;
        
        /// <summary>
        /// サーバアドレス
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String ServerAddress;
        
        /// <summary>
        /// ポート番号
        /// </summary>
        public Int32 PortNo;
        
        /// <summary>
        /// ユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public String User;
        
        /// <summary>
        /// パスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public String Password;
        
        /// <summary>
        /// 自動受信
        /// </summary>
        public Boolean AutoReceive;
        
        /// <summary>
        /// 受信間隔
        /// </summary>
        public Int16 PollingInterval;
        
        /// <summary>
        /// サーバー接続待機時間
        /// </summary>
        public Int16 TimeOut;
        
        /// <summary>
        /// APOP設定
        /// </summary>
        public Boolean Apop;
        
        /// <summary>
        /// SSL/TLS設定
        /// </summary>
        public Boolean UserSslTsl;
        
        /// <summary>
        /// ポート番号（SSL/TLS）
        /// </summary>
        public Int32 SslTslPortNo;
        
        /// <summary>
        /// MDN結果
        /// </summary>
        public eComOnOffEnabled MdnResult;
        
        /// <summary>
        /// 受信チェック項目
        /// </summary>
        public cAutoReceiveCheck AutoReceiveCheck;
    }

    /// <summary>
    /// SMTP受信
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtp
    {
        /// <summary>
        /// SMTP受信動作状態
        /// </summary>
        public eComOnOffEnabled Enable;
        
        /// <summary>
        /// SSL/TLS機能動作状態
        /// </summary>
        public eMailReceiveSmtpSslType SslType;
        
        /// <summary>
        /// ポート番号
        /// </summary>
        public Int32 PortNo;
        
        /// <summary>
        /// ポート番号（SSL/TLS）
        /// </summary>
        public Int32 SslPortNo;
        
        /// <summary>
        /// タイムアウト
        /// </summary>
        public Int16 TimeOut;
        
        /// <summary>
        /// 認証許可
        /// </summary>
        public cMailReceiveSmtpAuthentication Authentication;
        
        /// <summary>
        /// 通信可能ドメインフィルタリング
        /// </summary>
        public cMailReceiveSmtpDomainFilter DomainFilter;
        
        /// <summary>
        /// DSN結果
        /// </summary>
        public eComOnOffEnabled DsnResult;
        
        /// <summary>
        /// 最大接続数
        /// </summary>
        public Int16 MaxConnectCount;
    }

    /// <summary>
    /// SMTP受信通信可能ドメインフィルタリング設定情報
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpAdmissionDomain
    {
        /// <summary>
        /// フィルタリング
        /// </summary>
        public eComOnOffEnabled Enable;
        
        /// <summary>
        /// フィルタリング対象ドメイン情報リスト
        /// </summary>
        public cMailReceiveSmtpDomainInfoList DomainInfoList;
    }

    /// <summary>
    /// SMTP受信認証許可設定情報
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpAuthSetting
    {
        /// <summary>
        /// インデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// 有効設定
        /// </summary>
        public Boolean Entry;
        
        /// <summary>
        /// ユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String User;
        
        /// <summary>
        /// パスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
        public String Password;
    }

    /// <summary>
    /// SMTP受信認証許可リスト
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpAuthSettingList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// SMTP受信認証許可設定
        /// </summary>
        public cMailReceiveSmtpAuthSetting[] SmtpAuthSetting;
        
        /// <summary>
        /// Excluded from XML. Each entry in SmtpAuthSetting holds a user and password, and those
        /// credentials are written out in the serialized XML along with the rest of the entry.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr SmtpAuthSettingPtr;
    }

    /// <summary>
    /// SMTP受信認証許可情報
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpAuthentication
    {
        /// <summary>
        /// 認証許可動作状態
        /// </summary>
        public eMailReceiveSmtpAuthenticationType Type;
        
        /// <summary>
        /// 認証許可設定
        /// </summary>
        public cMailReceiveSmtpAuthSettingList SmtpAuthSettingList;
        
        /// <summary>
        /// 認証許可方式
        /// </summary>
        public cMailReceiveSmtpAuthenticationMethod AuthenticationMethod;
    }

    /// <summary>
    /// SMTP受信認証許可方式情報
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpAuthenticationMethod
    {
        /// <summary>
        /// LOGIN認証方式動作状態
        /// </summary>
        public eComOnOffEnabled Login;
        
        /// <summary>
        /// PLAIN認証方式動作状態
        /// </summary>
        public eComOnOffEnabled Plain;
        
        /// <summary>
        /// CRAM-MD5認証方式動作状態
        /// </summary>
        public eComOnOffEnabled CramMd5;
        
        /// <summary>
        /// DIGEST-MD5認証方式動作状態
        /// </summary>
        public eComOnOffEnabled DigestMd5;
    }

    /// <summary>
    /// SMTP受信通信可能ドメインフィルタリング設定
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpDomainFilter
    {
        /// <summary>
        /// 許可ドメイン
        /// </summary>
        public cMailReceiveSmtpAdmissionDomain AdmissionDomain;
        
        /// <summary>
        /// 拒否ドメイン
        /// </summary>
        public cMailReceiveSmtpAdmissionDomain RejectionDomain;
    }

    /// <summary>
    /// SMTP受信通信可能ドメインフィルタリング ドメイン情報
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpDomainInfo
    {
        /// <summary>
        /// インデックス
        /// </summary>
        public Int16 Index;
        
        /// <summary>
        /// 有効設定
        /// </summary>
        public Boolean Entry;
        
        /// <summary>
        /// ドメイン名
        /// </summary>
        public String Domain;
    }

    /// <summary>
    /// SMTP受信通信可能ドメインフィルタリング ドメイン情報リスト
    /// </summary>
    [Serializable]
    public struct cMailReceiveSmtpDomainInfoList
    {
        /// <summary>
        /// 配列サイズ
        /// </summary>
        public Int16 ArraySize;
        
        /// <summary>
        /// SMTP受信通信可能ドメインフィルタリング ドメイン情報
        /// </summary>
        public cMailReceiveSmtpDomainInfo[] DomainInfo;
        
        /// <summary>
        /// Excluded from XML. The Domain strings in this list have no declared fixed length. The
        /// same list type is used for both the admission and the rejection domain settings.
        /// </summary>
        [XmlIgnore]
        public System.IntPtr DomainInfoPtr;
    }
}
