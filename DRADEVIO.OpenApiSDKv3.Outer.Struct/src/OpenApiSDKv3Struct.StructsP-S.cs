using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;	//MarshalAs属性使用

/*!
 * @file  	OpenApiSDKv3Struct.cs
 * @brief	OpenApiSDKv3の型定義クラスファイル
*/
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    /// <summary>
    /// プリンタ枚数情報
    /// </summary>
    [Serializable]
    public struct cPrintSystemBoxJobOPData
    {
        /// <summary>ジョブID</summary>
        public Int64 JobID;		

        /// <summary>ジョブ情報</summary>
        public cBoxJobInf OutputModeParaInf;
    }

    /// <summary>
    /// プリンタ暗号設定
    /// </summary>
    [Serializable]
    public struct cPrinterEncryption
    {
        /// <summary>印刷暗号化タイプ</summary>
        public ePrinterEncryptionType Type;

        /// <summary>暗号ワード</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String EncryptionWord;

    }


    /// <summary>
    /// Printer unit snapshot that groups input trays, output trays, marker and media path. It is a
    /// struct, so assigning it copies every nested field, but the arrays inside the nested list
    /// structs are still shared by reference.
    /// </summary>
    [Serializable]
    public struct cPrinterInf
    {
        //入力情報
        public cPrinterInput Input;

        //出力情報
        public cPrinterOutput Output;

        // マーカー情報
        public cMarker Marker;

        // メディアパス情報
        public cMediaPath MediaPath;
    }

    /// <summary>
    /// プリンタ機入力情報
    /// </summary>
    [Serializable]
    public struct cPrinterInput
    {
        // 給紙部情報リスト
        public cPrinterInputTrayList  TrayList;
    }

    /// <summary>
    /// 給紙部情報
    /// </summary>
    [Serializable]
    public struct cPrinterInputTray
    {
        // トレイID
        public eComTrayType TrayID;

        // 給紙部種別
        public eInputTrayType Type;

        // ニックネーム
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String Name;

        // 最大容量
        public Int16 MaxCapacity;

        // 現在の残量
        public cComPaperCurrentLevel CurrentLevel;

        // 現在の給紙部用紙選択情報
        public cCurrentPaper CurrentPaper;
    }

    /// <summary>
    /// 給紙部情報リスト構造体
    /// </summary>
    [Serializable]
    public struct cPrinterInputTrayList
    {
        // 配列の数
        public Int16 ArraySize;

        // トレイ情報
        public cPrinterInputTray[] Tray;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr TrayPtr;
    }

    /// <summary>
    /// プリンタ出力情報
    /// </summary>
    [Serializable]
    public struct cPrinterOutput
    {
        // フィニッシャリスト情報
        public cFinisherList FinisherList;

        // トレイ情報リスト
        public cPrinterOutputTrayList TrayList;
    }

    /// <summary>
    /// 排出部情報
    /// </summary>
    [Serializable]
    public struct cPrinterOutputTray
    {
        // 排出部ID
        public eComOutputTrayID OutputTrayID;

        // ニックネーム
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String NickName;

        // 最大容量
        public Int16 MaxCapacity;

        // 出力先
        public eOutputTrayType Type;

        // 受入状態
        public eOutputStatus Status;
    }

    /// <summary>
    /// 排出部情報リスト構造体
    /// </summary>
    [Serializable]
    public struct cPrinterOutputTrayList
    {
        // 配列の数
        public Int16 ArraySize;

        // トレイ情報
        public cPrinterOutputTray[] Tray;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr TrayPtr;
    }

    /// <summary>
    /// プリンタ部ステータス構造体
    /// </summary>
    [Serializable]
    public struct cPrinterStatus
    {
        // 状態
        public eDevicePrinterStatus State;

        // 状態の詳細
        public eComDeviceStatusDetail Detail;

        // プリンタ部エラーコード
        public int ErrorCode;
    }

    /// <summary>
    /// プリンタ部ステータスリスト構造体
    /// </summary>
    [Serializable]
    public struct cPrinterStatusList
    {
        // 配列の数
        public Int16 ArraySize;

        // プリンタ部ステータス情報
        public cPrinterStatus[] PrinterStatus;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr PrinterStatusPtr;
    }

    /// <summary>
    /// プリンタURI情報
    /// </summary>
    [Serializable]
    public struct cPrinterUri
    {
        // 番号
        public Int16 Index;

        // PrinterのURI
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String Uri;
    }

    /// <summary>
    /// プリンタURI情報リスト
    /// </summary>
    [Serializable]
    public struct cPrinterUriList
    {
        // 配列のサイズ
        public Int16 ArraySize;

        /// <summary>
        /// URI entries for the printer. ArraySize is sent separately from this array, so anything
        /// filling the list must keep the two in step. Only the array goes through XML, because
        /// PrinterUriPtr is excluded.
        /// </summary>
        public cPrinterUri[] PrinterUri;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr PrinterUriPtr;
    }

    /// <summary>
    /// 優先給紙0部情報
    /// </summary>
    [Serializable]
    public struct cPriorityTray
    {
        // 優先順位(優先順番)
        public Int16 Index;

        // トレイID
        public eComTrayType TrayID;
    }

    /// <summary>
    /// 優先給紙部情報リスト構造体
    /// </summary>
    [Serializable]
    public struct cPriorityTrayList
    {
        ///<summary>配列数</summary>
        public Int16 ArraySize;

        /// <summary>優先給紙部情報</summary>
        public cPriorityTray[] PriorityTray;

        /// <summary>C#用応急ポインタ</summary>
        [XmlIgnore]
        public IntPtr PriorityTrayPtr;
    }

    /// <summary>
    /// ユーザ設定プログラムキー情報
    /// </summary>
    [Serializable]
    public struct cProgramKey
    {
		/// <summary> プログラムキー　キー番号 </summary>
		public Int16 KeyNo;

		/// <summary> プログラムキー　キー表示名 </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 73)]
		public string Name;

		/// <summary> プログラムキー　スキャン設定可否 </summary>
		public bool EnableScanSetting;

		/// <summary> プログラムキー　通信設定可否 </summary>
		public bool EnableCommunicationSetting;
		/// <summary> プログラムキー　共通情報 </summary>
		public cJobCommonConfiguration JobCommonConfiguration;

		/// <summary> プログラムキー　スキャン情報 </summary>
		public cScanConfiguration ScanConfiguration;

		/// <summary> プログラムキー　送信情報 </summary>
		public cSendConfiguration SendConfiguration;

		/// <summary> プログラムキー　FAX情報 </summary>
		public cFaxConfiguration FaxConfiguration;

		/// <summary> プログラムキー　プリント情報 </summary>
		public cPrintConfiguration PrintConfiguration;

		/// <summary> プログラムキー　ライセンス </summary>
		public cComReferLicence ReferLicence;
	}

    /// <summary>
    /// ユーザ設定プログラムキー情報
    /// </summary>
	[Serializable]
	public struct cProgramKeyConfiguration
	{
		/// <summary> プログラムキー　プログラムキー登録可否 </summary>
		public cProgramKeySupport ProgramKey;

		/// <summary> プログラムキー　一時送信 </summary>
		public cTemporarySend TemporarySend;
	}

    /// <summary>
    /// プログラムキー情報リスト構造体
    /// </summary>
    [Serializable]
    public struct cProgramKeyList
    {
        /// <summary>配列数</summary>
        public Int16 ArraySize;

        /// <summary>プログラムキー情報</summary>
        public cProgramKey[] ProgramKey;

        /// <summary>C#用応急ポインタ</summary>
        [XmlIgnore]
        public IntPtr ProgramKeyPtr;
    }
	/// <summary>
	/// プログラムキー登録可否
	/// </summary>
	[Serializable]
	public struct cProgramKeySupport
	{
		/// <summary> プログラムキー登録可否 </summary>
		public bool Support;

		/// <summary> プログラムキー登録最大件数 </summary>
		public Int16 MaxValue;

		/// <summary>ユーザによる編集の可否</summary>
		public bool UserEdit;
	}

    /// <summary>
    /// プロテクトコピー構造体
    /// </summary>
    [Serializable]
    public struct cProtectCopyProgram
    {
        /// <summary> キー番号 </summary>
        public Int64 KeyNo;

        /// <summary> ロック </summary>
        public bool Lock;
    }

    /// <summary>
    /// プロテクトコピーリスト構造体
    /// </summary>
    [Serializable]
    public struct cProtectCopyProgramList
    {
        /// <summary> 配列数 </summary>
        public Int16 ArraySize;

        /// <summary> プロテクトコピー情報 </summary>
        public cProtectCopyProgram[] ProtectCopyProgram;

        /// <summary> C#用応急ポインタ </summary>
        [XmlIgnore]
        public IntPtr ProtectCopyProgramPtr;
    }

    /// <summary>
    /// プロテクト情報バージョン
    /// </summary>
    [Serializable]
    public struct cProtectionInfoVersion
    {
        /// <summary>
        /// プロテクト情報バージョン対応可否
        /// </summary>
        public bool Enable;

        /// <summary>
        /// プロトコルバージョン
        /// </summary>
        public cComVersion ProtocolVersion;

        /// <summary>
        /// 実装バージョン
        /// </summary>
        public cImplementVersion ImplementVersion;
    }

    /// <summary>
    /// PS設定
    /// </summary>
    [Serializable]
    public struct cPsSetting
    {
        /// <summary>
        /// PSエラー印刷可否
        /// </summary>
        public bool PsErrorPrint;

        /// <summary>
        /// 色分析設定
        /// </summary>
        public cIccProfile IccProfile;
    }

	/// <summary>
	/// PSWC
	/// </summary>
	[Serializable]
	public struct cPswc
	{
		/// <summary>可否</summary>
		public bool Enable;

		/// <summary>SSL/TLS使用設定</summary>
		public eSslTlsSetting SslTlsSetting;

		/// <summary>タイムアウト</summary>
		public Int16 TimeOut;
	}

    /// <summary>
    /// パンチ情報
    /// </summary>
    [Serializable]
    public struct cPunch
    {
        /// <summary>パンチ対応可否</summary>
        public bool Enable;

		/// <summary>穴数</summary> 
        public eComHole Hole;

		/// <summary>方向</summary> 
        public eComDirection Direction;
    }

    /// <summary>
    /// RAM構造体
    /// </summary>
    [Serializable]
    public struct cRam
    {
        //RAMタイプ
        public eComStorageType StorageType;

        //RAM容量
        public Int16 Size;

        //RAM使用容量
        public Int16 Used;
    }

    /// <summary>
    /// RAMリスト構造体
    /// </summary>
    [Serializable]
    public struct cRamList
    {
        //配列の数
        public Int16 ArraySize;

        //RAMファイル名
        public cRam[] Ram;

        //C#用応急ポインタ
        [XmlIgnore]
        public IntPtr RamPtr;
    }

	/// <summary>
	/// 標準TCP情報
	/// </summary>
    [Serializable]
	[XmlType("RawPort")]
	public struct cRawPort
	{

		// ポートリスト
		public cPortInfoList PortInfoList;
	}

	/// <summary>
	/// RDS
	/// </summary>
	[Serializable]
	public struct cRds
	{
		/// <summary> Modem </summary>
		public bool Modem;

		/// <summary> Controller </summary>
		public bool Controller;
	}

	/// <summary>
	/// リアルTWAIN
	/// </summary>
	[Serializable]
	public struct cRealTwainDefault
	{
		/// <summary>操作禁止解除時表示時間</summary>
		public Int16 PanelLockTimeOut;
	}

	
	/// <summary>
    /// 受信プリント情報
    /// </summary>
    [Serializable]
    public struct cReceivePrint
    {
        // PC受信プリント情報
        public eReceivePcPrint PcPrint;

        // ファクス受信プリント情報
        public eReceiveFaxPrint FaxPrint;
    }

    /// <summary>
    /// ライセンス参照グループ情報
    /// </summary>
    [Serializable]
    public struct cReferLicenceGroup
    {
        /// <summary> ライセンス参照グループ番号 </summary>
		public Int16 ReferGroupNo;

        /// <summary> ライセンス参照グループ名 </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
		public String ReferGroupName;

        /// <summary> ライセンス参照最大値 </summary>
		public Int16 ReferPossibleLevel;
    }

    /// <summary>
    /// ライセンス参照グループ情報リスト構造体
    /// </summary>
    [Serializable]
    public struct cReferLicenceGroupList
    {
        /// <summary> 配列数 </summary>
		public Int16 ArraySize;

        /// <summary> ライセンス参照グループ情報 </summary>
		public cReferLicenceGroup[] ReferLicenceGroup;

        /// <summary> C#用応急ポインタ </summary>
        [XmlIgnore]
        public IntPtr ReferLicenceGroupPtr;
    }

    /// <summary>
    /// ライセンス参照グループ情報
    /// </summary>
    [Serializable]
    public struct cReferLicenceInf
    {
        /// <summary> ライセンス参照グループ情報リスト </summary>
        public cReferLicenceGroupList ReferLicenceGroupList;
    }

    /// <summary>
    /// アドレス帳情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistAbbrIPData
    {
        // 作成条件
        public cComCreateCondition CreateCondition;

        // パスワードの有無
        public bool RegistPassword; //アドレス帳のログインパスワードに使用

        // アドレス帳情報
        public cAbbr Abbr;
    }

    /// <summary>
    /// アドレス帳情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistAbbrOPData
    {
        //アドレス帳情報
        public cAbbr AbbrParaInf;

        //アドレス帳番号
        public Int16 AbbrNo;
    }

    /// <summary>
    /// コピープログラムキー情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistCopyKeyIPData
    {
        // 作成条件
        public cComCreateCondition CreateCondition;

        // コピープログラムキー情報
        public cCopyProgram CopyKey;
    }

    /// <summary>
    /// コピープログラムキー情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistCopyKeyOPData
    {
        // コピープログラムキー情報
        public cCopyProgram CopyKeyParaInf;

        // キー番号
        public Int16 KeyNo;
    }

	/// <summary>
	/// 登録ファイル構造体
	/// </summary>
	[Serializable]
	public struct cRegistFile
	{
		/// <summary>登録時間（綴じ）位置・拡張子のデフォル</summary>
		public cTintBlock TintBlock;

		/// <summary>スタンプ情報</summary>
		public cRegistFileStamp Stamp;

		/// <summary>データ説明</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
		public String Description;

		/// <summary>ファイル名</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
		public String FileName;
	}

	/// <summary>
	/// ファイル登録Request情報
	/// </summary>
	[Serializable]
	public struct cRegistFileIPData
	{
		/// <summary>ファイル種別</summary>
		public eComDownloadFileType FileType;

		/// <summary>登録ファイル構造体</summary>
		public cRegistFile RegistFile;
	}

	/// <summary>
	/// ファイル登録Responce情報
	/// </summary>
	[Serializable]
	public struct cRegistFileOPData
	{
		/// <summary>ファイルID</summary>
		public Int16 DownloadFileID;

		/// <summary>登録ファイル構造体</summary>
		public cRegistFile RegistFileParaInf;
	}

	/// <summary>
	/// 重ね画像情報
	/// </summary>
	[Serializable]
	public struct cRegistFileOverlay
	{
		/// <summary>ダウンロードファイルID</summary>
		public Int64 DownloadFileID;

		/// <summary>エントリ</summary>
		public bool Entry;

		/// <summary>画像ファイル名</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
		public String Name;
	}

	/// <summary>
	/// スタンプ情報
	/// </summary>
	[Serializable]
	public struct cRegistFileStamp
	{
		/// <summary>ダウンロードファイルID</summary>
		public Int64 DownloadFileID;

		/// <summary>エントリ</summary>
		public bool Entry;

		/// <summary>画像ファイル名</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
		public String Name;

		/// <summary>画像サイズ</summary>
		public cWidthHeightSize ImageSize;
	}

    /// <summary>
    /// グループアドレス情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistGroupAbbrIPData
    {
        // 作成条件
        public cComCreateCondition CreateCondition;

        // グループ情報
        public cGroupAbbr GroupAbbr;
    }

    /// <summary>
    /// グループアドレス情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistGroupAbbrOPData
    {
        //アドレス帳情報
        public cGroupAbbr GroupAbbrParaInf;

        //アドレス帳番号
        public Int16 GroupAbbrNo;
    }

    /// <summary>
    /// コピージョブ情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistJobCopyIPData
    {
		/// <summary>コピージョブ情報</summary>
		public cRegistJobCopyInf CopyJob;
    }
	/// <summary>
	/// コピージョブ情報
	/// </summary>
	[Serializable]
	public struct cRegistJobCopyInf
	{
		/// <summary>ジョブ共通情報</summary>
		public cJobCommonConfiguration JobCommonConfiguration;

		/// <summary> スキャン情報 </summary>
		public cScanConfiguration ScanConfiguration;

		/// <summary> プリント情報 </summary>
		public cPrintConfiguration PrintConfiguration;

		/// <summary> 送信情報 </summary>
		public cSendConfiguration SendConfiguration;
	}
    /// <summary>
    /// コピージョブ情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistJobCopyOPData
    {
        // ジョブ情報
        public cRegistJobCopyInf CopyJobParaInf;

        // ジョブID
        public Int64 JobID;
    }

    /// <summary>
    /// FAXジョブ情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistJobFAXIPData
    {
        // FAXジョブ情報
        public cFaxJobInf FAXJob;
    }

    /// <summary>
    /// FAXジョブ情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistJobFAXOPData
    {
        // ジョブ情報
        public cFaxJobInf FAXJobParaInf;

        // ジョブID
        public Int64 JobID;
    }
    
    /// <summary>
    /// スキャンジョブ情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistJobScanIPData
    {
        // スキャンジョブ情報
        public cScanJobInf ScanJob;
    }

    /// <summary>
    /// スキャンジョブ情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistJobScanOPData
    {
        // ジョブ情報
        public cScanJobInf ScanJobParaInf;

        // ジョブID
        public Int64 JobID;
    }

    /// <summary>
    /// プログラムキー情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRegistProgramKeyIPData
    {
		/// <summary>
		/// プログラムキー種別
		/// </summary>
		public eComProgramKeyType KeyType;

        /// <summary>作成条件</summary>
        public cComCreateCondition CreateCondition;

        /// <summary>パスワードの有無</summary>
        public bool RegistPassword; //プログラムキーのログインパスワードに使用

        /// <summary>プログラムキー情報</summary>
        public cProgramKey ProgramKey;
    }

    /// <summary>
    /// プログラムキー情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cRegistProgramKeyOPData
    {
        /// <summary>プログラムキー情報</summary>
        public cProgramKey ProgramKeyParaInf;

        /// <summary>キー番号</summary>
        public Int16 KeyNo;
    }

    /// <summary>
    /// 送信制限情報構造体
    /// </summary>
    [Serializable]
    public struct cRejection
    {
        // 制限可否情報
        public bool Enable;

        // アドレス制限リスト情報
        public cFilteringAddressRangeList AddressRangeList;
    }

    /// <summary>
    /// ボックス情報構造体
    /// </summary>
    [Serializable]
    public struct cRelayBoxInf
    {
        //ボックス番号
        public Int64 BoxID;

        //共通ボックス情報
        public cComBoxInf ComInf;

        //宛先番号
        public Int16 GroupAbbrNo;

        //指定時はPIN番号の入力が必要
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String CommunicationPassword;

        //ボックス情報作成条件
        public cCreateInf CreateInf;
    }

    /// <summary>
    /// ボックス情報リスト構造体
    /// </summary>
    [Serializable]
    public struct cRelayBoxInfList
    {
        // 続き有無
        public bool NextFlg;

        // ボックス数
        public Int16 ArraySize;

        // ボックス情報
        public cRelayBoxInf[] RelayBoxInf;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr RelayBoxInfPtr;
    }

    /// <summary>
    /// スキャンリモートON情報
    /// </summary>
    [Serializable]
    public struct cRemoteOn
    {
        /// <summary>リモートスキャンON/OFF情報</summary>
        public bool Enable;

        /// <summary>番号指定</summary>
        public Int32 No;

        /// <summary>番号指定</summary>
        public String NoEx;
    }

    /// <summary>
    /// 装置ロック延伸情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cRenewDeviceLockIPData
    {
        /// <summary>パッケージのエントリーフラグ</summary>
        public ePackageEntryFlg PackageEntryFlg;

        /// <summary>タイムアウト時間（秒）</summary>
        public Int16 Timeout;
    }

    /// <summary>
    /// ロックキー情報
    /// </summary>
    [Serializable]
    public struct cRenewLockKeyInfo
    {
        // ロックキー文字列
        public String LockKey;

        // パッケージのエントリーフラグ
        public ePackageEntryFlg PackageEntryFlg;

        // タイムアウト時間（秒）
        public Int16 Timeout;
    }
    /// <summary>
    /// リピート情報
    /// </summary>
    [Serializable]
    public struct cRepeat
    {
        /// <summary>リピート対応可否</summary>
        public bool Enable;

        /// <summary>全紙可否</summary>
        public bool FullPaperSize;

		/// <summary>固定リピート</summary> 
        public eComFixedRepeat FixedRepeat;

        /// <summary>用紙の横幅</summary>
        public Int64 Width;

        /// <summary>余白</summary>
        public Int16 Space;
    }
    /// <summary>
    /// 通知先アドレス情報構造体
    /// </summary>
    [Serializable]
    public struct cReportAddress
    {
        // id
        public Int16 Index;

        // メールアドレス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public String EmailAddress;

        // 指定スケジュールリスト情報
        public cScheduleSettingList ScheduleSettingList;
    }

    // 通知先アドレス情報リスト構造体
    [Serializable]
    public struct cReportAddressList
    {
        // 配列の数
        public Int16 ArraySize;

        // 通知先アドレス情報
        public cReportAddress[] ReportAddress;

        // C#用応急ポインタ
        public IntPtr RepoertAddressPtr;
    }

    //通知項目情報構造体
    [Serializable]
    public struct cReportItem
    {
        // 給紙エラー
        public bool NoPaper;

        // ジャムエラー
        public bool Jam;

        // 保守要求
        public bool Maintenance;

        // ステープル無し
        public bool NoStaple;

        // トナー無し
        public bool NoToner;

        // 排紙ビン満杯
        public bool OutputFull;

        // SCサービスコール
        public bool ServiceCall;

        // ジョブ終了
        public bool JobDone;

        // 綴孔くず満杯
        public bool PunchDustFull;
    }

    // 通知先情報構造体
    [Serializable]
    public struct cReportList
    {
        //E-Mail通知先情報リスト
        public cReportListTargetEmailList TargetEmailList;

        //IP通知先情報リスト
        public cReportListTargetIPList TargetIPList;

        //IPX通知先情報
        public cReportListTargetIPX TargetIPX;
    }

    // 通知先情報構造体
    [Serializable]
    public struct cReportListReportItem //TargetReportItem
    {
        /// <summary>給紙エラー</summary>
        public eComOnOffEnabled NoPaper;

        /// <summary>ジャムエラー</summary>
        public eComOnOffEnabled Jam;

        /// <summary>保守要求</summary>
        public eComOnOffEnabled Maintenance;

        /// <summary>ステープル無し</summary>
        public eComOnOffEnabled NoStaple;

        /// <summary>トナー無し</summary>
        public eComOnOffEnabled NoToner;

        /// <summary>排紙ビン満杯</summary>
        public eComOnOffEnabled OutputFull;

        /// <summary>SCサービスコール</summary>
        public eComOnOffEnabled ServiceCall;

        /// <summary>ジョブ終了</summary>
        public eComOnOffEnabled JobDone;

        /// <summary>綴孔くず満杯</summary>
        public eComOnOffEnabled PunchDustFull;

        /// <summary>廃棄トナーボックス満杯</summary>
        public eComOnOffEnabled WasteTonerBoxFull;

        /// <summary>現像ユニット寿命</summary>
        public eComOnOffEnabled ImagingUnitLife;

        /// <summary>定着ユニット寿命</summary>
        public eComOnOffEnabled FuserUnitLife;

        /// <summary>転写ローラーユニット寿命</summary>
        public eComOnOffEnabled TransferRollerUnitLife;

        /// <summary>転写ベルトユニット寿命</summary>
        public eComOnOffEnabled TransferBeltUnitLife;

        /// <summary>クリーナー/オゾンフィルター寿命</summary>
        public eComOnOffEnabled CleanerOzonFilterLife;
    }

    // E-Mail通知先情報構造体
    [Serializable]
    public struct cReportListTargetEmail
    {
        /// <summary>Index</summary>
        public Int16 Index;

        /// <summary>Entry</summary>
        public bool Entry;

        /// <summary>メールアドレス</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public String ReportAddress;

        /// <summary>通知項目情報</summary>
        public cReportListReportItem ReportItem;
    }

    // E-Mail通知先情報リスト構造体
    [Serializable]
    public struct cReportListTargetEmailList
    {
        /// <summary>配列の数</summary>
        public Int16 ArraySize;

        /// <summary>通知先アドレス情報</summary>
        public cReportListTargetEmail[] TargetEmail;

        /// <summary>C#用応急ポインタ</summary>
        [XmlIgnore]
        public IntPtr TargetEmailPtr;
    }

    // IP通知先情報構造体
    [Serializable]
    public struct cReportListTargetIP
    {
        /// <summary>Index</summary>
        public Int16 Index;

        /// <summary>Entry</summary>
        public bool Entry;

        /// <summary>Host Address</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public String HostAddress;

        /// <summary>PortNo</summary>
        public Int32 PortNo;

        /// <summary>Community Name</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String CommunityName;

        /// <summary>通知項目情報</summary>
        public cReportListReportItem ReportItem;
    }

    // IP通知先情報リスト構造体
    [Serializable]
    public struct cReportListTargetIPList
    {
        /// <summary>配列の数</summary>
        public Int16 ArraySize;

        /// <summary>通知先アドレス情報</summary>
        public cReportListTargetIP[] TargetIP;

        /// <summary>C#用応急ポインタ</summary>
        [XmlIgnore]
        public IntPtr TargetIPPtr;
    }

    // IPX通知先リスト構造体
    [Serializable]
    public struct cReportListTargetIPX
    {
        /// <summary>Entry</summary>
        public bool Entry;

        /// <summary>Host network</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String HostNetwork;

        /// <summary>Host node</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public String HostNode;

        /// <summary>Community Name</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String CommunityName;

        /// <summary>
        /// Per-target notification switches for the IPX destination. This is the same type the
        /// e-mail and IP targets use, so each destination keeps its own set of event flags.
        /// </summary>
        public cReportListReportItem ReportItem;
    }

    // 通知印刷指定リスト構造体
    [Serializable]
    public struct cReportPrintList
    {
        // 配列数
        public Int16 ArraySize;

        /// <summary>通知印刷指定情報</summary>
        public eReportPrint[] ReportPrint;
    }

    //------【 MEAP0.1/V1仕様より新規追加】 ------
    // 再送情報構造体
    [Serializable]
    public struct cResend
    {
        // 機能可否
		public bool Enable;

        // 保留時間
        public eResendKeepTime KeepTime;
    }

    // リセット情報構造体
    [Serializable]
    public struct cReset
    {
        // 機能可否
        public bool Enable;

        // 時間
        public Int32 Time;
    }

    // 解像度情報構造体
    [Serializable]
    public struct cResolution
    {
        /// <summary>
        /// Resolution as a dpi pair, held alongside the resolution kind below.
        /// </summary>
        public cDpi Dpi;
        /// <summary>
        /// Resolution kind that goes with Dpi. Both are carried together and are not derived from
        /// each other here, so a writer must set both.
        /// </summary>
        public eComResolutionType Type;
    }

    // 解像度可否情報構造体
    [Serializable]
    public struct cResolutionCapability
    {
        // 200×100dpi(FAX)
        public bool Resol200_100;

        // 200×200dpi(FAX)
        public bool Resol200_200;

        // 400×400dpi(FAX)
        public bool Resol400_400;

        // 600×600dpi(FAX)
        public bool Resol600_600;
    }

    //再使用カウンタ情報構造体
    [Serializable]
    public struct cReuseCounterInf
    {
        // 情報種別
        public eReuseCounterType Type;

        // カウント
        public Int64 Count;

        // カウント値の単位
        public eReuseCounterUnit Unit;
    }

    //再使用カウンタ情報リスト構造体
    [Serializable]
    public struct cReuseCounterInfList
    {
        // 配列数
        public Int16 ArraySize;

        // 再使用カウンタ情報
        public cReuseCounterInf[] ReuseCounterInfo;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr ReuseCounterInfoPtr;
    }

    /// <summary>
    /// スキャン設定情報
    /// </summary>
    [Serializable]
    public struct cScanConfiguration
    {
        /// <summary>原稿面情報</summary>
        public cWithPrint WithPrint;

		/// <summary>ＤＵＰ</summary>
		public bool DuplexMode;

		/// <summary>カバー見開き</summary>
		public bool CoverAndDuplex;

		/// <summary>分割読み込み</summary>
		public bool DividedReading;

		/// <summary>厚紙 Readfax step4</summary>
		public bool Thick;

		/// <summary>鏡像 Readfax step4</summary>
		public bool Mirror;

		/// <summary>ネガポジ反転 Readfax step4</summary>
		public bool NegPosReverse;

		/// <summary>外側消去 Readfax step4</summary>
		public bool NoImageAreaErase;

		/// <summary>全域読み込み Readfax step4-2</summary>
		public bool FullRangeImage;

		/// <summary>済みスタンプ Readfax step4-2</summary>
		public bool DoneStamp;
		
		/// <summary>原稿向き情報</summary>
        public cOriginalOrientation OriginalOrientation;

		/// <summary>原稿の画質情報</summary>
		public cOriginalImage OriginalImage;

		/// <summary>混載指定情報</summary>
		public cOriginalSize OriginalSize;

		/// <summary>特殊原稿情報</summary>
		public eComSpecialOriginModeType SpecialOriginModeType;

		/// <summary>解像度情報</summary>
		public cResolution Resolution;

        /// <summary>ファイルフォーマット情報</summary>
		public eComFileFormat FileFormat;

		/// <summary>暗号化PDF設定情報</summary>
		public cEncipherPdfSetting EncipherPdfSetting;

		/// <summary>PDF結合設定情報</summary>
		public ePdfMergeType PdfMergeType;

		/// <summary>ページのまとめ情報</summary>   
		public eOutputPageMode OutputPageMode;

		/// <summary>変倍情報</summary>   
        public cZoom Zoom;

		/// <summary>原稿消去情報</summary>   
        public cOriginalErase OriginalErase;

		/// <summary>片とじ情報</summary>        
        public cBind Bind;

        /// <summary>見開きコピー連写情報</summary>        
        public cBookCopy BookCopy;

        /// <summary>一括読み込み情報</summary> 
		public eComCatalogShot CatalogShot;

		/// <summary>S/MIME情報</summary>
		public cSmime Smime;

	}

	/// <summary>
	/// スキャンユーザー初期値
	/// </summary>
	[Serializable]
	public struct cScanDefault
	{
		/// <summary>メール送信（スキャンデータ）</summary>
		public cSendDetailMode SendDetailMode;
	}

	/// <summary>
	/// カウンタ表示条件情報
	/// </summary>
	[Serializable]
	public struct cScanDisplay
	{
		/// <summary>読取枚数カウンタ表示</summary>
		public eScanDisplay Display;

		/// <summary>スキャン時の読取枚数カウンタ表示時検索キー</summary>
		public eComSearchKey SearchKey;

		/// <summary>Well使用枚数累計表示可否</summary>
		public bool WellUse;

		/// <summary>用紙積載枚数表示枚数</summary>
		public Int32 Page;

		/// <summary>デフォルトアドレス種別表示表示可否</summary>
		public bool AddressTypeDisplay;
	}

	/// <summary>
	/// スキャン・ファックスカウンタ情報
	/// </summary>
    [Serializable]
	public struct cScanFaxCounter
	{
		/// <summary>種別：カウント値管理種別</summary>
		public eTotalScanFaxCounterType Type;

		/// <summary>カウント値</summary>
		public Int64 Count;
	}

	/// <summary>
	/// スキャン・ファックスカウンタリスト構造体
	/// </summary>
	[Serializable]
	public struct cScanFaxCounterList
	{
		/// <summary>配列数　※カウンタ種類となるのでENUM最大値</summary>
		public Int16 ArraySize;

		/// <summary>スキャン・ファックスカウンタ情報リスト</summary>
		public cScanFaxCounter[] ScanFaxCounter;

		/// <summary>C#用応急ポインタ</summary>
		[XmlIgnore]
		public IntPtr ScanFaxCounterPtr;
	}

	/// <summary>
	/// スキャン・ファックス原稿サイズ別カウンタ情報
	/// </summary>
	[Serializable]
	public struct cScanFaxSizeCounter
	{
		/// <summary>（※画面カウンタは非表示）</summary>
		public eComSizeCode SizeCode;

		/// <summary>カウント値</summary>
		public Int64 Count;
	}

	/// <summary>
	/// スキャン・ファックス原稿サイズ別カウンタリスト構造体
	/// </summary>
	[Serializable]
	public struct cScanFaxSizeCounterList
	{
		/// <summary>配列数　※カウンタ種類となるのでENUM最大値</summary>
		public int ArraySize;

		/// <summary>スキャン・ファックス原稿サイズ別カウンタ情報リスト</summary>
		public cScanFaxSizeCounter[] ScanFaxSizeCounter;

		/// <summary>C#用応急ポインタ</summary>
		[XmlIgnore]
		public IntPtr ScanFaxSizeCounterPtr;
	}

	/// <summary>
	/// スキャンファンクション情報
	/// </summary>
	[Serializable]
	public struct cScanFunction
	{
		/// <summary>表示可否</summary>
		public bool Enable;

		/// <summary>NTLMによる認証方式</summary>
		public eScanFunctionNtlmSetting NtlmSetting;

		/// <summary>ユーザー認証表示可否</summary>
		public bool NtlmUserAuthentication;
	}

    /// <summary>
    /// Scan job payload used by both the scan-job registration request (ScanJob) and its response
    /// (ScanJobParaInf). It has the common, scan and send parts of cRegistJobCopyInf, but no print
    /// part.
    /// </summary>
    [Serializable]
    public struct cScanJobInf
    {
        // ジョブ共通情報
        public cJobCommonConfiguration JobCommonConfiguration;

        // スキャン情報
        public cScanConfiguration ScanConfiguration;

        //送信情報
        public cSendConfiguration SendConfiguration;
    }

	/// <summary>
	/// スキャンリアルTWAIN
	/// </summary>
	[Serializable]
	public struct cScanPermanentFunction
	{
		/// <summary>リアルTWAIN</summary>
		public cRealTwainDefault RealTwainDefault;
	}
	/// <summary>
	/// スキャン設定初期値情報
	/// </summary>
	[Serializable]
	public struct cScanPermanentInf
	{
		/// <summary> 宛先毎内容名リスト </summary>
		public cContentInfoList ContentInfoList;

		/// <summary> 宛先毎件名リスト </summary>
		public cSubjectInfoList SubjectInfoList;

		/// <summary> 宛先毎件名冒頭リスト </summary>
		public cPrefixInfoList PrefixInfoList;

		/// <summary> 宛先毎件名末尾リスト </summary>
		public cSuffixInfoList SuffixInfoList;

		/// <summary> スキャン送信時のプリント情報 </summary>
		public cScanPrintInSending PrintInSending;

		/// <summary> スキャンファンクション情報 </summary>
		public cScanPermanentFunction Function;
		/// <summary> スキャンユーザー初期値 </summary>
		public cScanDefault ScanDefault;
        /// <summary> モノクロ圧縮率 </summary>
        public eScanCompressMono CompressMono;

        /// <summary> JPEG圧縮率 </summary>
        public eScanCompressJpeg CompressJpeg;
	}

	/// <summary>
	/// スキャン送信時のプリント情報
	/// </summary>
	[Serializable]
	public struct cScanPrintInSending
	{
		/// <summary> 強制プリント情報 </summary>
		public cForcedPrintInSending ForcedPrintInSending;

		/// <summary> 長尺用紙送信情報 </summary>
		public eComOnOffEnabled LongPaperSend;

		/// <summary> PDF結合設定情報 </summary>
		public ePdfMergeType PdfMergeType;

		/// <summary> ファクス送信時のプリント情報 </summary>
		public eComOnOffEnabled PrintInFaxSending;
	}

	/// <summary>
	/// スキャン設定情報 旧システム互換対応
	/// </summary>
	[Serializable]
	public struct cScanSetup
	{
		/// <summary>ファイル形式 Enable/Disable フラグ</summary>
		public bool FileFormEnable;

		/// <summary>ファイル形式</summary>
		public Int64 FileForm;

		/// <summary>解像度 Enable/Disable フラグ</summary>
		public bool ResolutionScanEnable;

		/// <summary>解像度</summary>
		public Int64 ResolutionScan;

		/// <summary>面指定 Enable/Disable フラグ</summary>
		public bool DuplexingEnable;

		/// <summary>面指定</summary>
		public Int64 Duplexing;

		/// <summary>読み込み画質 Enable/Disable フラグ</summary>
		public bool ImageQualityEnable;

		/// <summary>読み込み画質</summary>
		public Int64 ImageQuality;

		/// <summary>原稿サイズ Enable/Disable フラグ</summary>
		public bool DocSizeEnable;

		/// <summary>原稿サイズ</summary>
		public Int64 DocSize;

		/// <summary>カラー Enable/Disable フラグ</summary>
		public bool ColorEnable;

		/// <summary>カラー</summary>
		public Int64 Color;
		/// <summary>地肌調整 Enable/Disable フラグ</summary>
		public bool GroundAdjustEnable;

		/// <summary>地肌調整</summary>
		public Int64 GroundAdjust;

		/// <summary>方向モード Enable/Disable フラグ</summary>
		public bool DirectionModeEnable;

		/// <summary>方向モード</summary>
		public Int64 DirectionMode;

        /// <summary>原稿種別 Enable/Disable フラグ</summary>
        public bool DocTypeEnable;

        /// <summary>原稿種別</summary>
        public Int64 DocType;

        /// <summary>
        /// Enable flag for DetailSetting1. It follows the same flag-then-value pairing as the other
        /// settings in this struct.
        /// </summary>
        public bool DetailSetting1Enable;

        /// <summary>
        /// Value that goes with DetailSetting1Enable. It is a raw Int64 with no enum type, so the
        /// shown code puts no limit on its range.
        /// </summary>
        public Int64 DetailSetting1;

		/// <summary>副走査方向の地肌調整値</summary>
		public int vGroundAdjust;
	}

    /// <summary>
    /// スキャン設定情報 旧システム互換対応 for Proxy
    /// </summary>
    [Serializable]
    public struct cScanSetupForProxy
    {
        /// <summary>ファイル形式 Enable/Disable フラグ</summary>
        public bool FileFormEnable;

        /// <summary>ファイル形式</summary>
        [XmlIgnore]
        public eEnumFileFormatDefault FileFormEnum;

        /// <summary>解像度 Enable/Disable フラグ</summary>
        public bool ResolutionScanEnable;

        /// <summary>解像度</summary>
        [XmlIgnore]
        public eEnumDefault ResolutionScanEnum;

        /// <summary>面指定 Enable/Disable フラグ</summary>
        public bool DuplexingEnable;

        /// <summary>面指定</summary>
        public Int64 Duplexing;

        /// <summary>読み込み画質 Enable/Disable フラグ</summary>
        public bool ImageQualityEnable;

        /// <summary>読み込み画質</summary>
        [XmlIgnore]
        public eEnumImageQualityDefault ImageQualityEnum;

        /// <summary>原稿サイズ Enable/Disable フラグ</summary>
        public bool DocSizeEnable;

        /// <summary>原稿サイズ</summary>
        public Int64 DocSize;

        /// <summary>カラー Enable/Disable フラグ</summary>
        public bool ColorEnable;

        /// <summary>カラー</summary>
        [XmlIgnore]
        public eEnumColorModeDefault ColorEnum;

        /// <summary>自動測定モードPROXY用データ</summary>
        public bool AutoColorMode;

        ///親子間合わせ必要時使用
        public bool JobCommonConfigurationSpecified;

        /// <summary>地肌調整 Enable/Disable フラグ</summary>
        public bool GroundAdjustEnable;

        /// <summary>地肌調整</summary>
        [XmlIgnore]
        public bool GroundAdjustFlag;

        /// <summary>方向モード Enable/Disable フラグ</summary>
        public bool DirectionModeEnable;

        /// <summary>方向モード</summary>
        [XmlIgnore]
        public eEnumDirectionModeDefault DirectionModeEnum;

        /// <summary>原稿種別 Enable/Disable フラグ</summary>
        public bool DocTypeEnable;

        /// <summary>原稿種別</summary>
        public Int64 DocType;

        /// <summary>
        /// Enable flag for DetailSetting1, matching the same-named field in cScanSetup so that the
        /// two structs line up field by field.
        /// </summary>
        public bool DetailSetting1Enable;

        /// <summary>
        /// Kept as a raw Int64 here as well. Unlike the enum-typed fields above it, it has no
        /// XmlIgnore, so it is written to XML as is.
        /// </summary>
        public Int64 DetailSetting1;

        /// <summary>副走査方向の地肌調整値</summary>
        public int vGroundAdjust;
    }

	/// <summary>
	/// スキャナ部設定情報
	/// </summary>
	[Serializable]
	public struct cScannerAreaPermanentInf
	{
		/// <summary> ADF 外側消去 </summary>
		public eScanAutoOuterErase AutoOuterErase;

		/// <summary> 外側消去 </summary>
		public cAutoErase AutoErase;

		/// <summary> ミラー補正 </summary>
		public bool RepeatAdjust;

		/// <summary> 読取面消去幅 </summary>
		public Int16 AdfOuterErase;
	}

	/// <summary>
	/// スキャナ部情報
	/// </summary>
	[Serializable]
	public struct cScannerInf
	{
		/// <summary>原稿読み取り部情報</summary>
		public cOdh Odh;

		/// <summary>解像度情報</summary>
		public cSensor Sensor;
	}

    /// <summary>
    /// スキャナ部ステータス構造体
    /// </summary>
    [Serializable]
    public struct cScannerStatus
    {
        // 状態
        public eDeviceScannerStatus State;

        // 状態の詳細
        public eComDeviceStatusDetail Detail;

        // プリンタ部エラーコード
        public int ErrorCode;
    }

    /// <summary>
    /// スキャナ部ステータスリスト構造体
    /// </summary>
    [Serializable]
    public struct cScannerStatusList
    {
        // 配列の数
        public Int16 ArraySize;

        // スキャナ部ステータス情報
        public cScannerStatus[] ScannerStatus;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr ScannerStatusPtr;
    }

    // スケジュール情報構造体
    [Serializable]
    public struct cSchedule
    {
        // id
        public Int16 Index;

        // スケジュールタイプ
        public eCycleType CycleType;

        // 日単位周期情報
        public cDayCycle Day;

        // 週単位周期情報
        public cWeekCycle Week;

        // 月単位周期情報
        public cMonthCycle Month;
    }

    // スケジュールリスト情報構造体
    [Serializable]
    public struct cScheduleList
    {
        // 配列の数
        public Int16 ArraySize;

        // スケジュールリスト情報
        public cSchedule[] Schedule;

        // C#用応急ポインタ
        public IntPtr SchedulePtr;
    }

    // 指定スケジュールリスト構造体
    [Serializable]
    public struct cScheduleSetting
    {
        // Index
        public Int16 Index;

        // スケジュール
        public bool Schedule;
    }

    // 指定スケジュールリスト構造体
    [Serializable]
    public struct cScheduleSettingList
    {
        // 配列の数
        public Int16 ArraySize;

        // 指定スケジュールリスト情報
        public cScheduleSetting[] ScheduleSetting;

        // C#用応急ポインタ
        public IntPtr ScheduleSettingPtr;
    }

    // スクリーン情報構造体
    [Serializable]
    public struct cScreenInf
    {
        /// <summary>
        /// Screen identifier. The string fields in this struct have no fixed-length MarshalAs
        /// attribute, unlike most strings in this file, so they take the runtime's default string
        /// marshaling.
        /// </summary>
        public String Id;                           //ID
        /// <summary>
        /// Text shown on the screen. There is no SizeConst, so nothing here caps its length.
        /// </summary>
        public String Message;                      //表示文字列
        /// <summary>
        /// Display type is a plain Int16 rather than an enum, so any 16-bit value passes through
        /// unchecked.
        /// </summary>
        public Int16  Type;                         //表示タイプ
        /// <summary>
        /// Link buttons shown on the screen. This is a nested list struct, so its own count and
        /// array rules apply.
        /// </summary>
        public cLinkButtonList LinkButtonList;      //リンクボタン情報
        /// <summary>
        /// Authentication data attached to this screen.
        /// </summary>
        public cMiddleServerAuthentication Authentication;  //認証情報
    }

    //セキュリティサブ情報構造体
    [Serializable]
    public struct cSecurityPermanentInf
    {
        /// <summary>セキュリティレベル</summary>
        public eSecurityLevel SecurityLevel;

        /// <summary>ハードディスク上書き消去機能</summary>
        public eHddOverwriteErace HddOverwriteErase;

        /// <summary>一時ファイル上書き情報</summary>
        public cHddTemporaryOverwrite HddTemporaryOverwrite;

        /// <summary>管理者責任設定</summary>
        public eAdminSettingLevel AdminSettingLevel;

        /// <summary>パスワードポリシー対応情報</summary>
        public bool PasswordAgreement;

        /// <summary>Hddエンプシャン対応情報</summary>
        public bool HddEncipher;

        /// <summary>個人情報の画面表示可否</summary>
        public eComOnOffEnabled PrivateInfoDisplay;

        /// <summary>通信の履歴の画面表示可否</summary>
        public eComOnOffEnabled CommunicationHistoryDisplay;

        /// <summary>作業監視情報</summary>
        public cInspectLog InspectLog;

        /// <summary>保留ジョブのアクセス権</summary>
        public cHoldBoxJob HoldBoxJob;
    }
 
    /// <summary>
    /// 選択肢情報構造体
    /// </summary>
    [Serializable]
    public struct cSelectInfo
    {
        // 選択数
        public Int32 SelectionNum;

        // 内部定義値
        public Int32 Default;

        // 無効条件
        public eSelectInfoInvalidCondition InvalidCondition;

        // 選択肢
        public cSelection[] Selection;

        // C#用応急ポインタ
        [XmlIgnore]
        public IntPtr SelectionPtr;

        // システム関連メッセージ
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)]
        public String Message;
    }

    /// <summary>
    /// 選択肢構造体
    /// </summary>
    [Serializable]
    public struct cSelection
    {
        // 内部定義値
        public Int32 Index;

        // 選択肢名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String Name;

        // 選択肢の設定情報
        public eSelectionValidItem ValidItem;

        // メッセージ表示用文字列
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String Schema;
    }

    /// <summary>
    /// 選択肢リスト構造体
    /// </summary>
    [Serializable]
    public struct cSelectionData
    {
        // 選択肢ID
        public String Id;

        // 選択肢名
        public String Name;
    }

    /// <summary>
    /// 選択肢リスト構造体
    /// </summary>
    [Serializable]
    public struct cSelectionList
    {
        // 配列数
        public Int16 ArraySize;

        // 選択肢情報
        public cSelectionData[] Selection;
    }

    /// <summary>
    /// 送信情報
    /// </summary>
    [Serializable]
    public struct cSendConfiguration
    {
        // 送信グループ
        public eComSendGroup SendGroup;

        // 通知モード情報
        public cNotificationMode NotificationMode;

        // メール情報
        public cEmailInfo EmailInfo;

        // 宛先種別
        public eTargetAddressType TargetAddressType;

        // 宛先情報
        public cAddressInfo AddressInfo;

        // 複数宛先情報
        public cMultiAddressInfo MultiAddressInfo;
    }

    /// <summary>
    /// 送信ジョブ情報
    /// </summary>
    [Serializable]
    public struct cSendJobInf
    {
        // ジョブ共通情報
        public cJobCommonConfiguration JobCommonConfiguration;

        // スキャン情報
        public cScanConfiguration ScanConfiguration;

        // プリント情報
        public cPrintConfiguration PrintConfiguration;

        //送信情報
        public cSendConfiguration SendConfiguration;

        //ファクス送信情報
        public cFaxConfiguration FaxConfiguration;
    }

    /// <summary>
    /// 送信先情報構造体
    /// </summary>
    [Serializable]
    public struct cSendDestination
    {
        // 種別
        public eSendDestinationKind Kind;

        // 個別ID番号
        public Int32 TargetNo;

        // 指定された番号を利用して、該当情報を取得する
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public String TempInfo;

        // ターゲット数
        public Int32 TargetNum;

        // 複数宛先送信の可否
        public bool MultiDestination;

        // ダイレクト入力 Address
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 321)]
        public String DirectAddress;
    }

    /// <summary>
    /// メール送信（スキャンデータ）選定結果構造体
    /// </summary>
    [Serializable]
    public struct cSendDetailMode
    {
        /// <summary>メール送信情報</summary>
        public cEmail Email;
    }

    /// <summary>
    /// ファクス送受信情報
    /// </summary>
    [Serializable]
    public struct cSendReceiveMode
    {
        /// <summary>送信時の処理モード</summary>
        public eFaxSendMode SendMode;

        /// <summary>受信時の処理モード</summary>
        public eFaxReceiveMode ReceiveMode;

        /// <summary>本体排出部</summary>
        public eSendReceiveOutputTray OutputTray;

        /// <summary>インナーフェースモード</summary>
        public eSendReceivePowerSave PowerSave;

        /// <summary>インチ紙受信ファクス機能</summary>
        public bool InchPaper;

        /// <summary>インチ紙受信ファクス機能/給紙選択</summary>
        public cPaperSelect PaperSelect;

        /// <summary>インチ紙受信ファクス機能/最小倍率</summary>
        public Int16 MinimumMagnification;

        /// <summary>隣接ページの分割設定</summary>
        public bool PageSplit;

        /// <summary>インチ紙受信ファクス機能/給紙トレイ</summary>
        public eComTrayType FeedTray;

        /// <summary>ポーリング終了後の原稿処理</summary>
        public bool DeleteAfterPolling;

        /// <summary>印刷枚数</summary>
        public Int32 Copies;

        /// <summary>受信ログ対象外受信指定</summary>
        public eSendReceiveRefuse Refuse;

        /// <summary>両面印刷</summary>
        public eSendReceiveDuplexPrint DuplexPrint;

        /// <summary>ボックスアクセス時のエラー</summary>
        public cBoxError BoxError;

        /// <summary>宛先入力時の確認</summary>
        public bool AddressCheckDisplay;

        /// <summary>複数宛先送信禁止</summary>
        public bool ProhibitMultiSend;
    }
    /// <summary>
    /// ユーザセンサー情報
    /// </summary>
    [Serializable]
    public struct cSensor
    {
        /// <summary>mono/full</summary>
        public eScannerColorSpace ColorSpace;

        /// <summary>解像度</summary>
        public cSensorResolution Resolution;
    }

    /// <summary>
    /// ユーザセンサー情報 - Resolution
    /// </summary>
    [Serializable]
    public struct cSensorResolution
    {
        /// <summary>MAX解像度</summary>
        public cComResolution Max;

        /// <summary>MIN解像度</summary>
        public cComResolution Min;
    }

	/// <summary>
	/// 連番印字情報
	/// </summary>
	[Serializable]
	public struct cSerialNumber
	{
		/// <summary>
		/// Serial number printing on or off. It uses the shared on/off/enabled enum rather than a
		/// bool, so it can express more than two states.
		/// </summary>
		public eComOnOffEnabled Enable;
		/// <summary>
		/// Start position for the printed serial number. It is a signed 16-bit value and the shown
		/// code does not check its range.
		/// </summary>
		public Int16 StartPrintPosition;
	}
    /// <summary>
    /// サーバ機能別使用可否情報
    /// </summary>
	[Serializable]
	public struct cServerFunctionLimit
	{
		/// <summary>コピー機能</summary>
		public bool	Copy;

		/// <summary>スキャン機能</summary>
		public bool	Scan;

		/// <summary>プリント送信機能</summary>
		public bool PrintSend;

		/// <summary>ファクス機能</summary>
		public bool	Fax;

		///<summary>ボックス機能</summary>
		public bool	Box;

		///<summary>プリント機能</summary>
		public bool	Print;
	}

	/// <summary>
	/// サーバ両断機能情報
	/// </summary>
	[Serializable]
	public struct cServerLimit
	{
		/// <summary>可否</summary>
		public bool Enable;

		/// <summary>サイズ</summary>
		public Int16 LimitSize;
	}

	/// <summary>
	/// サーバ設定情報
	/// </summary>
    [Serializable]
    public struct cServerSetting
    {
		/// <summary>サーバ方式定義</summary>
        public eAuthServerType ServerType;

		/// <summary>Default接続先管理番号</summary>
        public Int16 DefaultActiveDirectoryDomain;

		/// <summary>Active Directory情報リスト</summary>
        public cActiveDirectoryDomainInfoList ActiveDirectoryDomainInfoList;

		/// <summary>Kerberos認証・Windowsドメインコントローラによる認証・NTLM認証 ドメイン名</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String NtlmDomain;

		/// <summary>Novell Directory Services情報</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String NdsTree;

	    /// <summary>NDSツリー 名前付け先名称</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String NdsContext;

		/// <summary>DefaultサーバNo選択</summary>
        public Int16 DefaultServer;

		/// <summary>認証サーバ情報リスト</summary>
		public cAuthenticationServerInfoList AuthenticationServerInfoList;

        /// <summary>ディレクトリベース認証</summary>
		public eAuthenticationWithPassword AuthenticationWithPassword;

        /// <summary>サーバ機能別使用可否情報</summary>
		public cServerFunctionLimit FunctionLimit;
    }

    /// <summary>
    /// 管理者サブ情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cSetAdminPermanentSettingIPData
    {
        /// <summary>管理者サブ情報</summary>
        public cAdminPermanentInf SetAdminInf;
    }

    /// <summary>
    /// 管理者サブ情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cSetAdminPermanentSettingOPData
    {
        /// <summary>管理者サブ情報</summary>
        public cAdminPermanentInf AdminParaInf;
    }

    /// <summary>
    /// アラートサブ情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cSetAlertSettingIPData
    {
        /// <summary>アラートサブ情報</summary>
        public cAlertPermanentInf SetAlertInf;
    }

    /// <summary>
    /// アラートサブ情報登録応答構造体
    /// </summary>
    [Serializable]
    public struct cSetAlertSettingOPData
    {
        /// <summary>アラートサブ情報</summary>
        public cAlertPermanentInf AlertParaInf;
    }

    //------【 MEAP0.1/V1仕様より新規追加】 ------
    /// <summary>
    /// アプリケーションSSL認証鍵ファイル名を正常にインストールする。
    /// </summary>
    [Serializable]
    public struct cSetAppSSLCertificateIPData
    {
        /// <summary>
        /// ByValTStr with SizeConst 256 reserves one place for the terminating null, so at most 255
        /// characters reach native code. Anything longer is cut off when the struct is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public String FileName;
    }

    /// <summary>
    /// Request for the authentication device settings. It wraps a single cAuthDeviceSetting,
    /// following the same single-field IPData pattern as the other Set requests.
    /// </summary>
    [Serializable]
    public struct cSetAuthDeviceSettingIPData
    {
        /// <summary>
        /// Settings to be written, passed by value inside the request struct.
        /// </summary>
        public cAuthDeviceSetting SetAuthDeviceInf;
    }

    /// <summary>
    /// Response to the authentication device settings request. Its field has the same type as the
    /// request's, so the result can be compared directly with what was sent.
    /// </summary>
    [Serializable]
    public struct cSetAuthDeviceSettingOPData
    {
        /// <summary>
        /// Device authentication settings returned in the response.
        /// </summary>
        public cAuthDeviceSetting AuthDeviceParaInf;
    }

    /// <summary>
    /// 認証サブ情報登録要求構造体
    /// </summary>
    [Serializable]
    public struct cSetAuthPermanentSettingIPData
    {
		/// <summary>認証サブ情報</summary>
		public cAuthPermanentInf SetAuthInf;
    }

	/// <summary>
	/// 認証サブ情報登録応答構造体
	/// </summary>
	[Serializable]
	public struct cSetAuthPermanentSettingOPData
	{
		/// <summary>認証サブ情報</summary>
		public cAuthPermanentInf AuthParaInf;
	}

	/// <summary>
	/// 認証サーバー情報
	/// </summary>
	[Serializable]
	public struct cSetAuthServerSettingIPData
	{
		/// <summary>サーバ設定情報</summary>
		public cServerSetting SetAuthServerInf;
	}
	/// <summary>
	/// サーバ設定情報
	/// </summary>
	[Serializable]
	public struct cSetAuthServerSettingOPData
	{
		/// <summary>サーバ設定情報</summary>
		public cServerSetting AuthServerParaInf;
	}
	/// <summary>
	/// 用紙設定サブ情報
	/// </summary>
	[Serializable]
	public struct cSetComPaperSettingIPData
	{
		/// <summary>用紙設定サブ情報</summary> 
		public cComPaperPermanentInf SetComPaperInf;
	}

	/// <summary>
	/// 用紙設定サブ情報
	/// </summary>
	[Serializable]
	public struct cSetComPaperSettingOPData
	{
		/// <summary>用紙設定サブ情報</summary> 
		public cComPaperPermanentInf ComPaperParaInf;
	}

	/// <summary>
	/// コピーサブ情報
	/// </summary>
	[Serializable]
	public struct cSetCopySettingIPData
	{
		/// <summary>コピーサブ情報</summary>
		public cCopyPermanentInf SetCopyInf;
	}

	/// <summary>
	/// コピーサブ情報
	/// </summary>
	[Serializable]
	public struct cSetCopySettingOPData
	{
		/// <summary>コピーサブ情報</summary>  
		public cCopyPermanentInf CopyParaInf;
	}
	/// <summary>
	/// カウンタ管理サブ情報登録要求構造体
	/// </summary>
	[Serializable]
	public struct cSetCounterSettingIPData
	{
		/// <summary>カウンタ設定サブ情報</summary>  
		public cCounterPermanentInf SetCounterInf;
	}

	/// <summary>
	/// カウンタ管理サブ情報登録応答構造体
	/// </summary>
	[Serializable]
	public struct cSetCounterSettingOPData
	{
		/// <summary>カウンタ設定サブ情報</summary>  
		public cCounterPermanentInf CounterParaInf;
	}
	/// <summary>
	/// 日時サブ情報登録要求構造体
	/// </summary>
	[Serializable]
	public struct cSetDateTimeSettingIPData
	{
		/// <summary>日時サブ情報フラグ</summary> 
		public Int32 DateTimeFlag;
		/// <summary>日時サブ情報</summary> 
		public cDateTimePermanentInf SetDateTimeInf;
	}

	/// <summary>
	/// 日時サブ情報登録応答構造体
	/// </summary>
	[Serializable]
	public struct cSetDateTimeSettingOPData
	{
		/// <summary>日時サブ情報</summary> 
		public cDateTimePermanentInf DateTimeParaInf;
	}

	/// <summary>
	/// 機番サブ情報登録要求構造体
	/// </summary>
	[Serializable]
	public struct cSetDeviceGeneralIPData
	{
		/// <summary>機番サブ情報</summary> 
		public cGeneralInf SetGeneralInf;
	}
}
