namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    using System;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///SOIF SBIN [リアル](クローズ待ち受け)  情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCloseReceive
    {
        
        /// <summary>
        ///クローズ待ち受け設定
        ///ビット＼値＼全機種共通 
        ///0 OFF[リアル] 
        ///1 ON 
        ///31-1: 未使用
        ///</summary>
        public bool CloseOn;
        
        /// <summary>
        ///保護解除パスワード 
        ///0～4桁
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=5)]
        public string Password;
    }
    
    /// <summary>
    ///カラーする
    ///</summary>
    [System.SerializableAttribute()]
    public struct cColor
    {
        
        /// <summary>
        ///スキャナの色
        ///</summary>
        public bool Scanner;
        
        /// <summary>
        ///プリンタの色
        ///</summary>
        public bool Printer;
    }
    
    /// <summary>
    ///Color情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cColorInfo
    {
        
        /// <summary>
        ///Autoする
        ///</summary>
        public bool Auto;
        
        /// <summary>
        ///Color情報
        ///</summary>
        public eColorInfoMode Mode;
        
        /// <summary>
        ///白雑音除去
        ///</summary>
        public eComBiColor BiColor;
        
        /// <summary>
        ///GlossModeする
        ///</summary>
        public bool GlossMode;
        
        /// <summary>
        ///2値の文字レベル
        ///</summary>
        public short TextLevel;
        
        /// <summary>
        ///MonoColor情報
        ///</summary>
        public cMonoColor MonoColor;
        
        /// <summary>
        ///BaseColor情報
        ///</summary>
        public cBaseColor BaseColor;
    }
    
    /// <summary>
    /// BOX属性
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComBoxAttribute
    {
        
        /// <summary>
        ///カテゴリ
        ///</summary>
        public eComBoxCategory Category;
        
        /// <summary>
        ///タイプ
        ///</summary>
        public eComBoxType Type;
        
        /// <summary>
        ///共有可能属性情報
        ///機種固有の属性情報を扱う場合に使用する。
        ///</summary>
        public eComBoxAttribute Attribute;
    }
    
    /// <summary>
    ///BOX
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComBoxConfiguration
    {
        
        /// <summary>
        ///BOX数
        ///</summary>
        public short NumberOfBox;
        
        /// <summary>
        ///BOX最大登録数
        ///</summary>
        public short MaxNumberOfBox;
    }
    
    /// <summary>
    ///登録BOX情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComBoxInf
    {
        
        /// <summary>
        ///ボックス名
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=61)]
        public string BoxName;
        
        /// <summary>
        ///ボックス属性情報
        ///</summary>
        public cComBoxAttribute BoxAttribute;
    }
    
    /// <summary>
    ///BOX検索情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComBoxSearchInf
    {
        
        /// <summary>
        ///検索キー
        ///</summary>
        public eComSearchKey SearchKey;
        
        /// <summary>
        ///ボックス属性情報
        ///</summary>
        public cComBoxAttribute BoxAttribute;
    }
    
    /// <summary>
    ///Lib共通GUI条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComCommonGUIFlg
    {
        
        /// <summary>
        ///GUIを使用AP内に対して表示制御指定
        ///</summary>
        public eComGUIUsing UsingCommonGui;
        
        /// <summary>
        ///認証ダイアログ“情報保存確認”チェック
        ///共通GUIがYESで、かつ本引数が1の時、ダイアログ
        ///上に"情報保存確認"チェックボックスを表示
        ///</summary>
        public bool ShowSaveCheck;
        
        /// <summary>
        ///認証ダイアログ“情報保存確認”チェックの
        ///初期値
        ///1ならチェック有り
        ///</summary>
        public bool UserChecked;
        
        /// <summary>
        ///共通GUIのタイトル
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
        public string Title;
        
        /// <summary>
        ///IP内で表示するときの言語
        ///</summary>
        public eComGUILanguage Language;
        
        /// <summary>
        ///ユーザータイプフィルター
        ///共通GUI(ユーザ認証入力)で控除するユーザー区分を指定する。
        ///</summary>
        public long UserTypeFilter;
    }
    
    /// <summary>
    ///新規作成条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComCreateCondition
    {
        
        /// <summary>
        ///情報付加有無
        ///</summary>
        public bool Auto;
        
        /// <summary>
        ///同一情報上書き有無
        ///</summary>
        public bool OverWrite;
    }
    
    /// <summary>
    ///削除指定
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComDeleteFlg
    {
        
        /// <summary>
        ///全削除
        ///</summary>
        public bool DeleteAll;
        
        /// <summary>
        ///削除ジョブID(削除フラグが0の時)
        ///</summary>
        public long DeleteNo;
    }
    
    /// <summary>
    ///サイズ情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComDimension
    {
        
        /// <summary>
        ///横位置（mm）
        ///</summary>
        public float X;
        
        /// <summary>
        ///縦位置（mm）
        ///</summary>
        public float Y;
    }
    
    /// <summary>
    ///水平移動情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComHorizontal
    {
        
        /// <summary>
        ///移動機能
        ///</summary>
        public bool Enable;
        
        /// <summary>
        ///移動の方向 左／右
        ///</summary>
        public eComHorizontalDirection Direction;
        
        /// <summary>
        ///移動量（mm）
        ///パラメータ不一致の場合、自動調整機能を使用しなければ、
        ///最も近い値に補正を行う。
        ///自動調整機能を使用する場合には、
        ///最も近い値を取得パラメータに格納して返し、
        ///セットパラメータはOpenApiaインナー内で補正しセットを行う。
        ///同時に不一致の通知もおこなう。
        ///</summary>
        public float Value;
    }
    
    /// <summary>
    ///導入バージョン情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComImplementVersion
    {
        
        /// <summary>
        ///ファイル固有のバージョン情報
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public string Core;
        
        /// <summary>
        ///ファイル固有のバージョン情報
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=65)]
        public string DeviceCustomize;
    }
    
    /// <summary>
    ///範囲指定条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComIndexRange
    {
        
        /// <summary>
        ///指定開始：1～要素数+1: index
        ///</summary>
        public long Start;
        
        /// <summary>
        ///指定終了：指定開始値以上: index
        ///</summary>
        public long End;
    }
    
    /// <summary>
    ///通信制御パラメーター情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComInf
    {
        
        /// <summary>
        ///通信路暗号化使用有無
        ///</summary>
        public bool Ssl;
        
        /// <summary>
        ///通信ポート番号
        ///</summary>
        public int Port;
        
        /// <summary>
        ///本通信で使用するユーザーを識別するためのID
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string UserName;
        
        /// <summary>
        ///本通信で使用する識別パスワード
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string Password;
        
        /// <summary>
        ///通信タイムアウト情報
        ///通信処理のタイムアウト時間[秒]
        ///</summary>
        public int TimeOut;
        
        /// <summary>
        ///プロトコルバージョン情報
        ///</summary>
        public cConnectVersionList ConnectVersionList;
        
        /// <summary>
        ///ベンダー文字列
        ///</summary>
        public string ProductID;
    }
    
    /// <summary>
    ///ロックジョブ情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComLockJobInf
    {
        
        /// <summary>
        ///ロックジョブID
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string LockJobID;
        
        /// <summary>
        ///ロックジョブパスワード
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string LockPassword;
    }
    
    /// <summary>
    ///取得条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComObtainCondition
    {
        
        /// <summary>
        ///取得方法: 範囲指定、数値指定
        ///</summary>
        public eComObtainType Type;
        
        /// <summary>
        ///指定範囲（指定方法：範囲指定の場合）
        ///</summary>
        public cComOffsetRange OffsetRange;
        
        /// <summary>
        ///指定番号（指定方法：数値指定の場合）
        ///</summary>
        public long SpecifiedNo;
        
        /// <summary>
        ///指定範囲（指定方法：インデックス指定の場合）
        ///</summary>
        public cComIndexRange IndexRange;
    }
    
    /// <summary>
    ///範囲指定条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComOffsetRange
    {
        
        /// <summary>
        ///指定開始：0～要素数-1: offset
        ///</summary>
        public long Start;
        
        /// <summary>
        ///指定長さ： 0～要素数: length
        ///</summary>
        public long Length;
    }
    
    /// <summary>
    ///ユーザー環境情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComOperatorInf
    {
        
        /// <summary>
        ///ユーザー区分
        ///</summary>
        public eComUserType UserType;
        
        /// <summary>
        ///ユーザー名（管理者：スペース入力、一般ログインユーザー：ログインユーザー名）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string UserName;
        
        /// <summary>
        ///パスワード（管理者：管理者パスワード、一般ログインユーザー：ユーザー登録パスワード）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string Password;
        
        /// <summary>
        ///トラッキング認証用のログイン名
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string TrackName;
        
        /// <summary>
        ///限定機能用のパスワード
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string TrackPassword;
        
        /// <summary>
        ///認証サーバ名
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public string ServerName;
        
        /// <summary>
        ///認証サーバのインデックス
        ///</summary>
        public short ServerIndex;
        
        /// <summary>
        ///トラッキングID
        ///</summary>
        public long TrackID;
    }
    
    /// <summary>
    ///その他供給状態情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComPaperCurrentLevel
    {
        
        /// <summary>
        ///残量[％]
        ///</summary>
        public short LevelPer;
        
        /// <summary>
        ///残量状態[％以外]
        ///</summary>
        public eComPaperCurrentLevel LevelState;
    }
    
    /// <summary>
    ///給紙台恒久情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComPaperPermanentInf
    {
        
        /// <summary>
        ///自動給紙台選択
        ///</summary>
        public cAutoTraySelect AutoTraySelect;
        
        /// <summary>
        ///用紙不一致時印刷
        ///用紙指定と実際の給紙口が異なっていた場合の印刷動作
        ///</summary>
        public eComTrayUnmatch TrayUnmatch;
        
        /// <summary>
        ///一覧印刷トレイ
        ///機器状態・操作情報一覧、ユーザ情報一覧印刷を動作させた場合の動作
        ///</summary>
        public eComTrayType ListPrintTray;
        
        /// <summary>
        ///受信印刷
        ///機器側のＦＡＸ受信印刷時のトレイ／排紙口－排紙先の指定
        ///</summary>
        public cReceivePrint ReceivePrint;
        
        /// <summary>
        ///ジョブオフセット
        ///</summary>
        public bool JobOffset;
        
        /// <summary>
        ///コピー中の印刷ジョブ制御
        ///</summary>
        public eComControlPrintJob ControlPrintJobWhenCopying;
        
        /// <summary>
        ///排紙先優先順位
        ///</summary>
        public cOutputTrayPriority OutputTrayPriority;
        
        /// <summary>
        ///フィニッシャー／ジョブオフセットトレイ未装着時時の動作
        ///</summary>
        public eComFinisherWaring FinisherWarning;
        
        /// <summary>
        ///印刷データ片面時の裏面白紙排出
        ///</summary>
        public bool PrintBlankPage;
        
        /// <summary>
        ///綴じ代指定
        ///綴じ代設定を毎回有効／毎回無効／再起動時の電源投入時にすべて無効／
        ///ジョブスタート時にすべて無効する
        ///</summary>
        public cBinSetting BinSetting;
    }
    
    /// <summary>
    ///位置調整情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComPositionAdjust
    {
        
        /// <summary>
        ///水平移動
        ///</summary>
        public cComHorizontal Horizontal;
        
        /// <summary>
        ///垂直移動
        ///</summary>
        public cComVertical Vertical;
    }
    
    /// <summary>
    ///照合用ライセンス情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComReferLicence
    {
        
        /// <summary>
        ///認証ライセンス情報を照らし合わしを行う
        ///</summary>
        public eUseReferLicence UseReferLicence;
        
        /// <summary>
        ///照合用アクセス権グループ番号
        ///認証モード（ビジネス）使用時のみ有効
        ///照合を行わない場合：0
        ///</summary>
        public short ReferGroupNo;
        
        /// <summary>
        ///照合用ライセンスレベル
        ///認証モード（ビジネス）使用時のみ有効
        ///照合を行わない場合：0
        ///</summary>
        public short ReferPossibleLevel;
    }
    
    /// <summary>
    ///印刷・抜き取り範囲指定条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComRequestPageCondition
    {
        
        /// <summary>
        ///指定方法：引数番号\指定しない，範囲指定，数値指定
        ///</summary>
        public eComRequestPageType Type;
        
        /// <summary>
        ///指定範囲（指定方法：範囲指定の場合）
        ///</summary>
        public cComOffsetRange RequestRange;
        
        /// <summary>
        ///指定番号（指定方法：数値指定の場合）
        ///</summary>
        public long SpecifiedPage;
    }
    
    /// <summary>
    ///解像度情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComResolution
    {
        
        /// <summary>
        ///主走査方向の解像度[dpi]
        ///</summary>
        public short X;
        
        /// <summary>
        ///副操作方向の解像度[dpi]
        ///</summary>
        public short Y;
    }
    
    /// <summary>
    ///サイズ情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComSize
    {
        
        /// <summary>
        ///主走査方向[mm]
        ///</summary>
        public short X;
        
        /// <summary>
        ///副操作方向[mm]
        ///</summary>
        public short Y;
    }
    
    /// <summary>
    ///プロトコルバージョンリスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComSupportVersionList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///プロトコルバージョン情報（配列且つ配列数指定）
        ///</summary>
        public cOpenApiVersion[] Version;
        
        /// <summary>
        ///プロトコルバージョン情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr VersionPtr;
    }
    
    /// <summary>
    ///システムBOX
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComSystemBoxConfiguration
    {
        
        /// <summary>
        ///機能構成情報
        ///</summary>
        public bool Enable;
        
        /// <summary>
        ///システムBOX登録可能文書数
        ///</summary>
        public short MaxNumberOfDocument;
    }
    
    /// <summary>
    ///日時
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComTime
    {
        
        /// <summary>
        ///年[AD, 4桁, 1900～2029]
        ///</summary>
        public short Year;
        
        /// <summary>
        ///月[1～12]
        ///</summary>
        public short Month;
        
        /// <summary>
        ///日[1～31]
        ///</summary>
        public short Day;
        
        /// <summary>
        ///時間[０～２３]
        ///</summary>
        public short Hour;
        
        /// <summary>
        ///分[０～５９]
        ///</summary>
        public short Minute;
        
        /// <summary>
        ///秒[０～５９]
        ///</summary>
        public short Second;
        
        /// <summary>
        ///タイムゾーン/標準時との標準時
        ///</summary>
        public cComTimeAccessValue TimeZone2;
    }
    
    /// <summary>
    ///タイムゾーン
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComTimeAccessValue
    {
        
        /// <summary>
        ///タイムゾーンの時差方向,pinuse!=0 のときのみ
        ///</summary>
        public eComGmtDirection GmtDirection;
        
        /// <summary>
        ///タイムゾーンの時差の時間の値[０～１２]
        ///</summary>
        public short Hour;
        
        /// <summary>
        ///分[０ or 30]
        ///</summary>
        public short Minute;
    }
    
    /// <summary>
    ///バージョン情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComVersion
    {
        
        /// <summary>
        ///メジャー・バージョン番号
        ///</summary>
        public short Major;
        
        /// <summary>
        ///マイナー・バージョン番号
        ///</summary>
        public short Minor;
    }
    
    /// <summary>
    ///垂直移動情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComVertical
    {
        
        /// <summary>
        ///移動機能
        ///</summary>
        public bool Enable;
        
        /// <summary>
        ///移動の方向
        ///縦:上/下
        ///横:奥/手
        ///</summary>
        public eComVerticalDirection Direction;
        
        /// <summary>
        ///移動量（mm）
        ///パラメータ不一致の場合、自動調整機能を使用しなければ、
        ///最も近い値に補正を行う。
        ///自動調整機能を使用する場合には、
        ///最も近い値を取得パラメータに格納して返し、
        ///セットパラメータはOpenApiaインナー内で補正しセットを行う。
        ///同時に不一致の通知もおこなう。
        ///</summary>
        public float Value;
    }
    
    /// <summary>
    ///ズーム指定
    ///</summary>
    [System.SerializableAttribute()]
    public struct cComZoom
    {
        
        /// <summary>
        ///主走査方向[0.1%単位]
        ///</summary>
        public float X;
        
        /// <summary>
        ///副操作方向[0.1%単位]
        ///</summary>
        public float Y;
    }
    
    /// <summary>
    ///罫線印刷機能
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCommLine
    {
        
        /// <summary>
        ///自動設定
        ///0：固定設定 1：自動設定
        ///</summary>
        public bool Auto;
        
        /// <summary>
        ///罫線印刷
        ///</summary>
        public eComLine Line;
    }
    
    /// <summary>
    ///共通機能
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCommonMode
    {
        
        /// <summary>
        ///リミットアクション
        ///</summary>
        public eAuthLimitAction LimitAction;
        
        /// <summary>
        ///未認証印刷のオン/オフ 
        ///整数形式
        ///0：オフ 1：オン
        ///</summary>
        public bool NoAuthPrintOn;
        
        /// <summary>
        ///未認証スキャン送信のオン/オフ 
        ///整数形式
        ///0：オフ 1：オン
        ///</summary>
        public bool NoAuthPullScanOn;
        
        /// <summary>
        ///LogOutSetting
        ///</summary>
        public eComOnOffEnabled LogOutSetting;
    }
    
    /// <summary>
    ///コミュニティー情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCommunity
    {
        
        /// <summary>
        ///コミュニティーのインデックス
        ///</summary>
        public short Index;
        
        /// <summary>
        ///コミュニティー名称
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public string CommunityName;
        
        /// <summary>
        ///アクセス権
        ///</summary>
        public eCommunityAccessRight AccessRight;
    }
    
    /// <summary>
    ///コミュニティー情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCommunityList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///コミュニティー情報（配列且つ配列数指定）
        ///</summary>
        public cCommunity[] Community;
        
        /// <summary>
        ///コミュニティー情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr CommunityPtr;
    }
    
    /// <summary>
    ///2値の圧縮機能
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCompression
    {
        
        /// <summary>
        ///TRUE：Mh伸張ににして扱う
        ///FALSE：Mh伸長にしないとして扱う
        ///Mh・・・カラー用１次元のみのモードで、図面を９８％圧縮する。\r\nMr・・・カラー用１次元＋２次元のモードで、文書を９３％圧縮する。\r\nMmr・・・モノクロ用２次元のモードで、文書を９４％圧縮する。\r\nJbig・・・カラー用の２次元のモードで図面を１２％圧縮する。
        ///</summary>
        public bool Mh;
        
        /// <summary>
        ///TRUE：Mr伸張ににして扱う
        ///FALSE：Mr伸長にしないとして扱う
        ///</summary>
        public bool Mr;
        
        /// <summary>
        ///TRUE：Mmr伸張ににして扱う
        ///FALSE：Mmr伸長にしないとして扱う
        ///</summary>
        public bool Mmr;
        
        /// <summary>
        ///TRUE：Jbig伸張ににして扱う
        ///FALSE：Jbig伸長にしないとして扱う
        ///</summary>
        public bool Jbig;
    }
    
    /// <summary>
    ///機器コンフィグレーション情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConfiguration
    {
        
        /// <summary>
        ///機器の日時
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public string TimeStamp;
        
        /// <summary>
        ///バージョン情報
        ///</summary>
        public cVersion Version;
        
        /// <summary>
        ///プロトコルバージョンリスト
        ///</summary>
        public cSupportVersionList SupportVersionList;
        
        /// <summary>
        ///OpenAPIコンフィグレーション情報
        ///</summary>
        public cOpenApiConfiguration OpenApiConfiguration;
        
        /// <summary>
        ///機器コンフィグレーション情報
        ///</summary>
        public cDeviceConfiguration DeviceConfiguration;
    }
    
    /// <summary>
    /// Input data for confirming an administrator. Fields are kept in declaration order, so
    /// reordering them changes the layout the native side expects.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConfirmAdminIPData
    {
        
        /// <summary>
        /// The enum is marshaled as its underlying integer, so the native side gets its numeric
        /// value.
        /// </summary>
        public eComAdminType AdminType;
        
        /// <summary>
        /// This string has no MarshalAs attribute, so it is not marshaled inline as a fixed-length
        /// buffer like Password below. Adding or removing the attribute changes the size and
        /// offsets of the whole struct.
        /// </summary>
        public string UserName;
        
        /// <summary>
        /// ByValTStr with SizeConst=193 reserves 193 characters including the terminating null, so
        /// at most 192 characters fit. Longer text is cut off when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string Password;
        
        /// <summary>
        /// The common GUI flags are embedded by value. Their own fixed-length Title buffer counts
        /// toward this struct's size.
        /// </summary>
        public cComCommonGUIFlg CommonGUIFlg;
    }

    /// <summary>
    /// Output data returned after the administrator confirmation closes. It carries the same fields
    /// as the input in a different order, so the two structs must not be treated as
    /// interchangeable.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConfirmAdminOPData {
        
        /// <summary>
        /// Tells how the common GUI was closed. Check it before relying on the returned
        /// credentials.
        /// </summary>
        public eComGUICloseCode GUICloseCode;
        
        /// <summary>
        /// A bool field is marshaled as a 4-byte integer by default, not as a single byte.
        /// </summary>
        public bool SavePassword;
        
        /// <summary>
        /// Echoes the administrator type that applies to the returned password.
        /// </summary>
        public eComAdminType AdminType;
        
        /// <summary>
        /// Same 193-character buffer as the input password, so at most 192 characters come back.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string Password;
        
        /// <summary>
        /// This string has no fixed-length marshaling attribute, unlike Password above.
        /// </summary>
        public string UserName;
    }
    
    /// <summary>
    /// Input data for confirming an authentication user. The 193-character name and password
    /// buffers each hold at most 192 characters.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConfirmAuthUserIPData
    {
        
        /// <summary>
        /// At most 192 characters. Longer names are cut off when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string UserName;
        
        /// <summary>
        /// At most 192 characters, matching the password size in the output struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string Password;
        
        /// <summary>
        /// Server index and name are passed together. Keep them pointing at the same server.
        /// </summary>
        public short ServerIndex;
        
        /// <summary>
        /// SizeConst=33 allows at most 32 characters, the same limit as ServerName in
        /// cComOperatorInf.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public string ServerName;
        
        /// <summary>
        /// The common GUI flags are embedded by value after the server fields.
        /// </summary>
        public cComCommonGUIFlg CommonGUIFlg;
    }

    
    /// <summary>
    /// Output data for the user confirmation. Field order differs from the input struct, with the
    /// close code and save flag placed first.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConfirmAuthUserOPData
    {
        
        /// <summary>
        /// Tells how the common GUI was closed. The name and password fields only make sense for
        /// the close code that means the user confirmed.
        /// </summary>
        public eComGUICloseCode GUICloseCode;
        
        /// <summary>
        /// Marshaled as a 4-byte integer by default.
        /// </summary>
        public bool SavePassword;
        
        /// <summary>
        /// At most 192 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string UserName;
        
        /// <summary>
        /// At most 192 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string Password;
        
        /// <summary>
        /// Index of the server chosen in the dialog. It pairs with ServerName below.
        /// </summary>
        public short ServerIndex;
        
        /// <summary>
        /// At most 32 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public string ServerName;
    }
    
    /// <summary>
    /// Input data for confirming a tracking login. Both buffers take SizeConst=9, so the name and
    /// password are limited to 8 characters each.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConfirmTrackIPData
    {
        
        /// <summary>
        /// At most 8 characters, the same as TrackName in cComOperatorInf.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string TrackName;
        
        /// <summary>
        /// At most 8 characters. Longer input is cut off when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string Password;
        
        /// <summary>
        /// The common GUI flags are embedded by value after the two short buffers.
        /// </summary>
        public cComCommonGUIFlg CommonGUIFlg;
    }
    
    /// <summary>
    /// Output data for the tracking confirmation, using the same 8-character limits as the input.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConfirmTrackOPData
    {
        
        /// <summary>
        /// Tells how the common GUI was closed.
        /// </summary>
        public eComGUICloseCode GUICloseCode;
        
        /// <summary>
        /// Marshaled as a 4-byte integer by default.
        /// </summary>
        public bool SavePassword;
        
        /// <summary>
        /// At most 8 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string TrackName;
        
        /// <summary>
        /// At most 8 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
        public string Password;
    }
    
    /// <summary>
    /// Output data returned on connect. Each kind of information appears twice with the same type,
    /// and the two must stay in this order.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConnectOPData
    {
        
        /// <summary>
        /// Device version information as obtained from the device.
        /// </summary>
        public cDeviceVersionInf GetDeviceVersionInf;
        
        /// <summary>
        /// Same type as the field above. This is the second copy paired with it, so keep the two
        /// adjacent and in this order.
        /// </summary>
        public cDeviceVersionInf DeviceVersionParaInf;

        /// <summary>
        /// Authentication capability as obtained from the device.
        /// </summary>
        public cAuthCapability GetAuthCapaInf;

        /// <summary>
        /// Same type as the field above, kept as its paired second copy.
        /// </summary>
        public cAuthCapability AuthCapaParaInf;

        /// <summary>
        /// Communication parameters embedded by value. Its ProductID string has no fixed-length
        /// attribute.
        /// </summary>
        public cComInf ComInf;
    }

    /// <summary>
    /// One protocol version entry for one product identifier.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConnectVersion
    {
        
        /// <summary>
        /// SizeConst=64 allows at most 63 characters. The ProductID in cComInf has no such fixed
        /// limit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string ProductID;
        
        /// <summary>
        /// Major and minor numbers are two shorts embedded inline.
        /// </summary>
        public cComVersion ProtocolVersion;
    }
    
    /// <summary>
    /// Version list. ArraySize gives the number of entries and should equal the length of the array
    /// below.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConnectVersionList
    {
        
        /// <summary>
        /// Element count as a 16-bit value, so at most 32767 entries can be described.
        /// </summary>
        public short ArraySize;
        
        /// <summary>
        /// Entries in the list. Their count comes from ArraySize above.
        /// </summary>
        public cConnectVersion[] ConnectVersion;
    }
    
    /// <summary>
    ///接続情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConnectionInf
    {
        
        /// <summary>
        ///IPアドレス
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String IPAddress;
        
        /// <summary>
        ///機器通信に利用する通信制御パラメータ
        ///</summary>
        public cComInf ComInf;
    }
    
    /// <summary>
    ///制約条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConstraintsInf
    {
        
        /// <summary>
        ///トリガー設定条件
        ///</summary>
        public cConstraintsTriggerInf TriggerInf;
        
        /// <summary>
        ///対象設定項目変更区分
        ///</summary>
        public eConstraintsAction Type;
        
        /// <summary>
        ///対象配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///対象設定値: 対象リスト
        ///</summary>
        public cConstraintsTargetInf[] TargetInf;
    }
    
    /// <summary>
    /// List of constraint conditions. ArraySize gives the number of entries in the array.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConstraintsList
    {
        
        /// <summary>
        /// A 16-bit count that must match the length of ConstraintsInf.
        /// </summary>
        public short ArraySize;
        
        /// <summary>
        /// Each entry holds its own trigger and target list with its own ArraySize.
        /// </summary>
        public cConstraintsInf[] ConstraintsInf;
    }
    
    /// <summary>
    ///対象設定値
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConstraintsTargetInf
    {
        
        /// <summary>
        ///対象キー
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string TargetKey;
        
        /// <summary>
        ///取得タイプ
        ///</summary>
        public eComTargetType Type;
        
        /// <summary>
        ///最小最大値: 取得タイプが１の場合
        ///</summary>
        public cConstraintsTargetMinMaxValue ValueMinMax;
        
        /// <summary>
        ///複数値: 取得タイプが２の場合
        ///</summary>
        public cConstraintsTargetListValue ValueList;
        
        /// <summary>
        ///単一値（文字列）: 取得タイプが３の場合
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string ValueStr;
        
        /// <summary>
        ///単一値（数値）: 取得タイプが４の場合
        ///</summary>
        public long ValueInt;
        
        /// <summary>
        ///復帰値（５．７で変更）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string Recover;
    }
    
    /// <summary>
    ///対象設定値:複数値
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConstraintsTargetListValue
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///文字列または数値（配列且つ配列数指定）
        ///</summary>
        public cTargetValue[] TargetValue;
        
        /// <summary>
        ///文字列または数値（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr TargetValuePtr;
    }
    
    /// <summary>
    ///対象設定値:最小最大値
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConstraintsTargetMinMaxValue
    {
        
        /// <summary>
        ///最小
        ///</summary>
        public long Min;
        
        /// <summary>
        ///最大
        ///</summary>
        public long Max;
    }
    
    /// <summary>
    ///トリガー設定条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConstraintsTriggerInf
    {
        
        /// <summary>
        ///取得タイプ
        ///</summary>
        public eComTargetType Type;
        
        /// <summary>
        ///最小最大値
        ///</summary>
        public cConstraintsTargetMinMaxValue ValueMinMax;
        
        /// <summary>
        ///複数値
        ///</summary>
        public cConstraintsTargetListValue ValueList;
        
        /// <summary>
        ///単一値（文字列型）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string ValueStr;
        
        /// <summary>
        ///単一値（数値型）
        ///</summary>
        public long ValueInt;
    }
    
    /// <summary>
    ///消耗品情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConsumable
    {
        
        /// <summary>
        ///Name
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public string Name;
        
        /// <summary>
        ///残量
        ///</summary>
        public cCurrentLevel CurrentLevel;
        
        /// <summary>
        ///種類
        ///</summary>
        public eConsumableType Type;
        
        /// <summary>
        ///色
        ///</summary>
        public eConsumableColor Color;
    }
    
    /// <summary>
    ///消耗品情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cConsumableList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///消耗品情報（配列且つ配列数指定）
        ///</summary>
        public cConsumable[] Consumable;
        
        /// <summary>
        ///消耗品情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr ConsumablePtr;
    }
    
    /// <summary>
    ///カスタムコンテント情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cContentInfo
    {
        
        /// <summary>
        ///カスタムコンテントNo.
        ///</summary>
        public short ContentNo;
        
        /// <summary>
        ///設定状態
        ///</summary>
        public bool Entry;
        
        /// <summary>
        ///印刷内容
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=769)]
        public string Content;
    }
    
    /// <summary>
    ///カスタムコンテント情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cContentInfoList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///カスタムコンテント情報（配列且つ配列数指定）
        ///</summary>
        public cContentInfo[] ContentInfo;
        
        /// <summary>
        ///カスタムコンテント情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr ContentInfoPtr;
    }
    
    /// <summary>
    ///コンテンツID
    ///</summary>
    [System.SerializableAttribute()]
    public struct cContentsID
    {
        
        /// <summary>
        ///コンテンツID情報の印刷情報
        ///</summary>
        public eComOnOffEnabled Enable;
        
        /// <summary>
        ///印字開始位置
        ///</summary>
        public short StartPrintPosition;
    }
    
    /// <summary>
    ///コントロール値群情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cControlValueList
    {
        
        /// <summary>
        ///キー名
        ///</summary>
        public string Id;
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///値（配列且つ配列数指定）
        ///</summary>
        public string[] Value;
    }
    
    /// <summary>
    ///コントローラー詳細状態情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cControllerDetailList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///コントローラー詳細状態（配列且つ配列数指定）
        ///</summary>
        public cControllerInf[] ControllerInfo;
        
        /// <summary>
        ///コントローラー詳細状態（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr ControllerInfoPtr;
    }
    
    /// <summary>
    ///コントローラー詳細状態情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cControllerInf
    {
        
        /// <summary>
        ///コントローラーの種類
        ///</summary>
        public eControllerType Type;
        
        /// <summary>
        ///コントローラー名称
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string Name;
        
        /// <summary>
        ///コントローラーのバージョン
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string Version;
    }
    
    /// <summary>
    ///コントローラー情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cControllerInfList
    {
        
        /// <summary>
        ///コントローラー詳細状態情報リスト
        ///</summary>
        public cControllerDetailList ControllerDetailList;
        
        /// <summary>
        ///帳票情報リスト
        ///</summary>
        public cReportPrintList ReportPrintList;
        
        /// <summary>
        ///PDL種類情報リスト
        ///</summary>
        public cPdlInfoList PdlInfoList;
    }
    
    /// <summary>
    /// Input for converting between SDK parameter names and WSDL parameter names. ConvertType
    /// selects the direction, and the name buffers each hold at most 319 characters.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConvertWSDLParaIPData
    {
     
        /// <summary>
        /// Selects which name is the source of the conversion.
        /// </summary>
        public eConvertWSDLType ConvertType;

        /// <summary>
        /// SizeConst=320 reserves 320 characters including the null, so at most 319 characters fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string SDKParaName;

        /// <summary>
        /// Same 319-character limit as SDKParaName.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string WSDLParaName;
   
        /// <summary>
        /// Name of the API whose parameter is converted. At most 319 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string APIName;
    }

    /// <summary>
    /// Output for the name conversion, carrying both names with the same 319-character limits as
    /// the input.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cConvertWSDLParaOPData
    {
        
        /// <summary>
        /// At most 319 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string SDKParaName;

        /// <summary>
        /// At most 319 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=320)]
        public string WSDLParaName;
    }
    
    /// <summary>
    /// Input for copying a box job. The target box is given by its ID and password.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCopyBoxJobIPData
    {
        
        /// <summary>
        /// Identifies the job being copied.
        /// </summary>
        public cAccessBoxJob AccessInf;
        
        /// <summary>
        /// C# long is 64 bits, which differs from a 32-bit native long. The native field must match
        /// that width.
        /// </summary>
        public long BoxID;
        
        /// <summary>
        /// This string has no fixed-length marshaling attribute, unlike the other password fields
        /// in this file.
        /// </summary>
        public string Password;
    }
    
    /// <summary>
    ///コピー機能設定可能範囲情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyConfiguration
    {
        
        /// <summary>
        ///サポート（０：未サポート、１：サポート）
        ///</summary>
        public bool Support;
        
        /// <summary>
        ///設定値の最大値
        ///</summary>
        public short MaxValue;
    }
    
    /// <summary>
    ///コピー枚数情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyCounter
    {
        
        /// <summary>
        ///合計枚数種類
        ///</summary>
        public eTotalCopyCounterType Type;
        
        /// <summary>
        ///カウンター値
        ///</summary>
        public long Count;
    }
    
    /// <summary>
    ///コピー枚数情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyCounterList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///コピー枚数情報（配列且つ配列数指定）
        ///</summary>
        public cCopyCounter[] CopyCounter;
        
        /// <summary>
        ///コピー枚数情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr CopyCounterPtr;
    }
    
    /// <summary>
    ///一括複写ジョブ設定情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyJobInf
    {
        
        /// <summary>
        ///ジョブ共通可変情報
        ///</summary>
        public cJobCommonConfiguration JobCommonConfiguration;
        
        /// <summary>
        ///スキャン機能恒久情報
        ///</summary>
        public cScanConfiguration ScanConfiguration;
        
        /// <summary>
        ///印刷機能恒久情報
        ///</summary>
        public cPrintConfiguration PrintConfiguration;
    }
    
    /// <summary>
    ///コピー機能恒久情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyPermanentInf
    {
        
        /// <summary>
        ///自動仕分け設定
        ///</summary>
        public bool AutoSort;
        
        /// <summary>
        ///標準の倍率
        ///</summary>
        public eCopyMagnification Magnification;
        
        /// <summary>
        ///小サイズ原稿補正設定
        ///</summary>
        public eCopySmallSizeCopy SmallSizeCopy;
        
        /// <summary>
        ///自動割り付けと製本設定
        ///</summary>
        public eCopyAutoBooklet AutoBooklet;
        
        /// <summary>
        ///フィニッシャー未装着時の応答保証
        ///</summary>
        public eComTrayType InterSheetTray;
        
        /// <summary>
        ///AMS選択
        ///</summary>
        public cAmsSelect AmsSelect;
        
        /// <summary>
        ///コピー中の給紙制御設定(1.2.9で追加)
        ///</summary>
        public eCopyForceTraySelect ForceTraySelect;
        
        /// <summary>
        ///ジョブオフセット時の反転排紙
        ///</summary>
        public eComFace ReversePaper;
        
        /// <summary>
        ///プラテン原稿のコピー方向設定
        ///</summary>
        public eCopyPlatenCopyDirection PlatenCopyDirection;
        
        /// <summary>
        ///コピー(Ver4.3で追加)
        ///</summary>
        public eCopyThreeFoldingSide ThreeFoldingSide;
    }
    
    /// <summary>
    ///プログラム情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyProgram
    {
        
        /// <summary>
        ///プログラムキーNo.
        ///</summary>
        public short KeyNo;
        
        /// <summary>
        ///プログラムキー名称
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=49)]
        public string Name;
        
        /// <summary>
        ///ジョブ共通可変情報
        ///</summary>
        public cJobCommonConfiguration JobCommonConfiguration;
        
        /// <summary>
        ///スキャン機能恒久情報
        ///</summary>
        public cScanConfiguration ScanConfiguration;
        
        /// <summary>
        ///印刷機能恒久情報
        ///</summary>
        public cPrintConfiguration PrintConfiguration;
    }
    
    /// <summary>
    ///プログラム情報リスト(Ver3.1で追加)
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopyProgramList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///プログラム情報（配列且つ配列数指定）
        ///</summary>
        public cCopyProgram[] CopyProgram;
        
        /// <summary>
        ///プログラム情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr CopyProgramPtr;
    }
    
    /// <summary>
    ///サイズ別コピー枚数情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopySizeCounter
    {
        
        /// <summary>
        ///用紙サイズ
        ///</summary>
        public eComSizeCode SizeCode;
        
        /// <summary>
        ///カウンター値
        ///</summary>
        public long Count;
    }
    
    /// <summary>
    ///サイズ別コピー枚数情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCopySizeCounterList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public int ArraySize;
        
        /// <summary>
        ///サイズ別コピー枚数情報（配列且つ配列数指定）
        ///</summary>
        public cCopySizeCounter[] CopySizeCounter;
        
        /// <summary>
        ///サイズ別コピー枚数情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr CopySizeCounterPtr;
    }
    
    /// <summary>
    ///通信アドレス情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCorrespondencePartAddress
    {
        
        /// <summary>
        ///プロトコル通信アドレス種類情報リスト
        ///</summary>
        public cPfsInfoList PfsInfoList;
    }
    
    /// <summary>
    ///カウンター管理モード
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCounterManage
    {
        
        /// <summary>
        ///コピーカウンタ合計
        ///分類表示モード：TRUE/ モノカラー表示モード：TRUE
        ///</summary>
        public bool Copy;
        
        /// <summary>
        ///プリントカウンタ合計
        ///分類表示モード：TRUE/ モノカラー表示モード：TRUE
        ///</summary>
        public bool Print;
        
        /// <summary>
        ///プルスキャンカウンタ合計
        ///分類表示モード：TRUE/ モノカラー表示モード：TRUE
        ///</summary>
        public bool Scan;
        
        /// <summary>
        ///ファクスカウンタ合計
        ///分類表示モード：TRUE/ モノカラー表示モード：TRUE
        ///</summary>
        public bool FaxSend;
    }
    
    /// <summary>
    ///サイズカウンター設定機能
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCounterPermanentInf
    {
        
        /// <summary>
        ///サイズ別カウンター算出設定
        ///</summary>
        public cSizeCounterSettingList SizeCounterSettingList;
    }
    
    /// <summary>
    ///カバレッジカウンター情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCoverageCounterInf
    {
        
        /// <summary>
        ///種類
        ///</summary>
        public eCoverageCounterType Type;
        
        /// <summary>
        ///カバレッジ値
        ///</summary>
        public long Count;
        
        /// <summary>
        ///単位
        ///匿名ユーザカウンタが消した時に「不定」にしたい（ユニットカウンタと同様）。
        ///</summary>
        public eCoverageCounterUnit Unit;
    }
    
    /// <summary>
    ///カバレッジカウンター情報リスト
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCoverageCounterInfList
    {
        
        /// <summary>
        ///配列数
        ///</summary>
        public short ArraySize;
        
        /// <summary>
        ///カバレッジカウンター情報（配列且つ配列数指定）
        ///</summary>
        public cCoverageCounterInf[] CoverageCounterInfo;
        
        /// <summary>
        ///カバレッジカウンター情報（配列且つ配列数指定）
        ///</summary>
        [XmlIgnore]
        public System.IntPtr CoverageCounterInfoPtr;
    }
    
    /// <summary>
    /// Input for creating a bulletin board box. The owner, the create condition and the box
    /// settings are embedded by value in this order.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCreateBulletinBoardBoxIPData
    {
        
        /// <summary>
        /// Owner credentials. The user name holds at most 192 characters and the password at most
        /// 63.
        /// </summary>
        public cComOperatorInf OwnerInf;
        
        /// <summary>
        /// Per cComCreateCondition, Auto adds information automatically and OverWrite allows
        /// overwriting identical information.
        /// </summary>
        public cComCreateCondition CreateCondition;
        
        /// <summary>
        /// Settings for the new box.
        /// </summary>
        public cBulletinBoardBoxInf BulletinBoardBoxInf;
    }
    
    /// <summary>
    /// Output for bulletin board box creation.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCreateBulletinBoardBoxOPData
    {
        
        /// <summary>
        /// ID assigned to the new box as a 64-bit value. Keep it as long when passing it to later
        /// box calls such as cCopyBoxJobIPData.BoxID.
        /// </summary>
        public long BoxID;
        
        /// <summary>
        /// Box settings returned by the device alongside the ID.
        /// </summary>
        public cBulletinBoardBoxInf BulletinBoardBoxParaInf;
    }
    
    /// <summary>
    ///作成時文書情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCreateInf
    {
        
        /// <summary>
        ///作成者名称
        ///指定方法が自動付加なら、無視する
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string UserName;
        
        /// <summary>
        ///実際の作成者名称
        ///機器が機器へのログイン情報を持つ場合のみ引数に設定するもので、
        ///それ以外はスペースを設定する
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=193)]
        public string CreatorName;
        
        /// <summary>
        ///ファイル作成日時
        ///UserNameを自動付加で取得したファイルにのみ設定される
        ///</summary>
        public cComTime Time;
    }
    
    /// <summary>
    /// Input for creating a relay box. Unlike the user and bulletin board variants, it has no owner
    /// information.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCreateRelayBoxIPData
    {
        
        /// <summary>
        /// Controls automatic information addition and overwriting of identical entries.
        /// </summary>
        public cComCreateCondition CreateCondition;
        
        /// <summary>
        /// Settings for the new relay box.
        /// </summary>
        public cRelayBoxInf RelayBoxInf;
    }
    
    /// <summary>
    /// Output for relay box creation.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCreateRelayBoxOPData
    {
        
        /// <summary>
        /// ID assigned to the new relay box, held as a 64-bit long.
        /// </summary>
        public long BoxID;
        
        /// <summary>
        /// Relay box settings returned with the ID.
        /// </summary>
        public cRelayBoxInf RelayBoxParaInf;
    }
    
    /// <summary>
    /// Input for creating a user box, with the same member order as the bulletin board variant.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCreateUserBoxIPData
    {
        
        /// <summary>
        /// Owner credentials for the new box.
        /// </summary>
        public cComOperatorInf OwnerInf;
        
        /// <summary>
        /// Controls automatic information addition and overwriting of identical entries.
        /// </summary>
        public cComCreateCondition CreateCondition;
        
        /// <summary>
        /// Settings for the new user box.
        /// </summary>
        public cUserBoxInf UserBoxInf;
    }
    
    /// <summary>
    /// Output for user box creation.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cCreateUserBoxOPData
    {
        
        /// <summary>
        /// ID assigned to the new user box, held as a 64-bit long.
        /// </summary>
        public long BoxID;
        
        /// <summary>
        /// User box settings returned with the ID.
        /// </summary>
        public cUserBoxInf UserBoxParaInf;
    }
    
    /// <summary>
    ///消耗品現在量
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCurrentLevel
    {
        
        /// <summary>
        ///残量[％]
        ///</summary>
        public short LevelPer;
        
        /// <summary>
        ///残量状態[％以外]
        ///</summary>
        public EnumLevelState LevelState;
    }
    
    /// <summary>
    ///給紙台現在の用紙情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cCurrentPaper
    {
        
        /// <summary>
        ///用紙指定：縦サイズ x 横サイズ
        ///</summary>
        public cSize Size;
        
        /// <summary>
        ///紙質
        ///</summary>
        public eComMediaType MediaType;
        
        /// <summary>
        ///広幅紙指定
        ///TRUE:広幅紙に指定したとき
        ///FALSE:通常の紙に指定したとき
        ///</summary>
        public bool Wide;
        
        /// <summary>
        ///両面2面性
        ///TRUE:　有効
        ///FALSE:　無視
        ///</summary>
        public bool SecondSide;
    }
    
    /// <summary>
    /// A setting identified by a key, carrying a list of value lists.
    /// </summary>
    [Serializable]
    public struct cCustomSetting
    {
        /// <summary>
        /// Key of the setting. It has no fixed-length marshaling attribute.
        /// </summary>
        public String Id;

        /// <summary>
        /// Nested values for this key, embedded by value.
        /// </summary>
        public cValueListList ValueListList;
    }

    /// <summary>
    ///日時情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateAndTime
    {
        
        /// <summary>
        ///年[AD, 4桁, 1900～2027]
        ///</summary>
        public short Year;
        
        /// <summary>
        ///月[1～12]
        ///</summary>
        public short Month;
        
        /// <summary>
        ///日[1～31]
        ///</summary>
        public short Day;
        
        /// <summary>
        ///時間[０～２３]
        ///</summary>
        public short Hour;
        
        /// <summary>
        ///分[０～５９]
        ///</summary>
        public short Minute;
        
        /// <summary>
        ///タイムゾーン
        ///</summary>
        public cDateAndTimeZone TimeZone;
    }
    
    /// <summary>
    ///日時制御情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateAndTimeControl
    {
        
        /// <summary>
        ///日時(年,月,日,時間,分,タイムゾーン) (上の日時情報)
        ///</summary>
        public cDateAndTime Value;
        
        /// <summary>
        ///10-日時制御情報（2バイト整数）
        ///bit表現	   値		   意味		   対応内容
        ///BIT-0	0x0000		秒値あり	秒値を指令値に含めて取得を行う
        ///BIT-0	0X0001		秒値なし	秒値を指令値に含めない。秒値は00固定
        ///BIT-1	0x0000		年月日	   年月日を対象とする
        ///BIT-1	0x0002		月日	   月日を対象とする。年は常に9999
        ///BIT-2	0x0000		時間分	   時間分を対象とする
        ///BIT-2	0x0004		時刻	   時刻を対象とする。時間分は00:00固定
        ///BIT-3	0x0000		製造者	   システムデフォルト値により算出された値
        ///BIT-3	0x0008		システム	ペリフェラル指令値により算出された値
        ///BIT-4	0x0000		固定値	   デフォルトに対しペリフェラルによる影響なし
        ///BIT-4	0x0010		可変値	   デフォルトに対しペリフェラルにより影響を受け得る
        ///</summary>
        public short DisplayType;
        
        /// <summary>
        ///20-デフォルトタイプ（2バイト整数）
        ///機種ごとに値が異なるデフォルト設定
        ///機能コードが保証しない限り、ペリフェラルはこの値を返却する
        ///BIT-3	0x0000		製造者～機器に設定した時刻
        ///BIT-3	0x0008		例えば、ドットインストールの時刻
        ///BIT-4	0x0000		機器ごとにデフォルトは異なる
        ///BIT-4	0x0010		全機種で同じ
        ///</summary>
        public short DefaultType;
    }
    
    /// <summary>
    ///日時情報のTimeZone
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateAndTimeZone
    {
        
        /// <summary>
        ///時間[０～１２]
        ///</summary>
        public short Hour;
        
        /// <summary>
        ///分[０～５９]
        ///</summary>
        public short Minute;
    }
    
    /// <summary>
    ///日付印
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateStamp
    {
        
        /// <summary>
        ///日付印
        ///日付の有無\n0:日付を付けない　1:日付を付ける
        ///</summary>
        public bool Enable;
        
        /// <summary>
        ///日付印の付加対象ページ
        ///0:全ページに日付を付ける 1:1ページ目だけに日付を付ける
        ///</summary>
        public bool Only1stPage;
        
        /// <summary>
        ///日付印のフォーマット（表記）
        ///「#」は図柄
        ///</summary>
        public eComDateType DateType;
        
        /// <summary>
        ///日付印の時刻の24H/12Hの指定
        ///0:24H 1 :AM/PM（12H）
        ///</summary>
        public eComTimeType TimeType;
        
        /// <summary>
        ///印刷サイズ
        ///0:大 1: 中 2: 小
        ///</summary>
        public eComCharacterSize CharacterSize;
        
        /// <summary>
        ///日付印の文字サイズ
        ///文字サイズ：6Ｐ～36Ｐ
        ///</summary>
        public eComCharacterSize CharacterPoint;
        
        /// <summary>
        ///日付印の表示位置
        ///0:左上　1:左下　2:右上　3:右下
        ///</summary>
        public eComPosition Position;
        
        /// <summary>
        ///日付印の表示位置の調整
        ///</summary>
        public cComPositionAdjust PositionAdjust;
        
        /// <summary>
        ///日付印・ページ印・集約アドレス・スタンプ印
        ///トナー／インクの色
        ///グリーン以外指定した場合に、グリーントナー／インクが無い場合は黒と合算して処理しても良い
        ///</summary>
        public eComTonerColor Color;
    }
    
    /// <summary>
    ///日時情報（文字列型）
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateTime
    {
        
        /// <summary>
        ///設定日付が、文字列の形式で記述される
        ///（0000年00月00日の形式）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
        public string Date;
        
        /// <summary>
        ///設定時刻が、文字列の形式で記述される
        ///（00時00分の形式）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=6)]
        public string Time;
        
        /// <summary>
        ///機器時差が、文字列の形式で記述される
        ///（GMT+00時00分の形式）
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=7)]
        public string TimeZone;
    }
    
    /// <summary>
    ///日時情報付帯情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateTimeInfo
    {
        
        /// <summary>
        ///無効条件
        ///</summary>
        public eDateTimeInfoInvalidCondition InvalidCondition;
        
        /// <summary>
        ///無効時の時刻
        ///</summary>
        public eDateTimeInfoInvalidTime InvalidTime;
        
        /// <summary>
        ///無効時の取得値
        ///</summary>
        public eDateTimeInfoDefault Default;
        
        /// <summary>
        ///取得範囲指定タイプ
        ///</summary>
        public eDateTimeInfoType Type;
        
        /// <summary>
        ///補助メッセージ
        ///</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=97)]
        public string Message;
    }
    
    /// <summary>
    ///日時恒久情報
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDateTimePermanentInf
    {
        
        /// <summary>
        ///機器本体の時刻情報
        ///</summary>
        public cComTime DateTime;
        
        /// <summary>
        ///サマータイム情報
        ///</summary>
        public cSummerTime SummerTime;
    }
    
    /// <summary>
    ///サマータイム適用の日数
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDayCycle
    {
        
        /// <summary>
        ///サマータイム適用の日数
        ///</summary>
        public short Cycle;
    }
    
    /// <summary>
    ///暗号化情報
    ///</summary>
    public struct cDecryptIPData
    {
        /// <summary>
        ///暗号化の種類（AES-128などが設定されるが、
        ///利用は128のみのため、意味をもたない）
        ///</summary>
        public eEncryptionType type;
		/// <summary>
		///キー情報の文字列⻑
		///※「\0終端」を含まない。
		///</summary>
        public int Keylength;
		/// <summary>
		///キー情報
		///</summary>
        public byte[] Key;
		/// <summary>
		///暗号化情報格納バッファの長さ
		///</summary>
        public int Blocklength;
		/// <summary>
		///復号化情報の文字列⻑
		///※「\0終端」を含まない。
		///</summary>
        public int Dstlength;
		/// <summary>
		///復号化後の情報の格納バッファのポインタ
		///格納バッファの番地は暗号化情報で指定された sizeof(char)の倍数アドレスで
		///あること
		///[長さ] Dstlengthに設定された⻑さが必要。
		///</summary>
        public byte[] Destination;
    }

    /// <summary>
    /// Output of decryption. This struct and cDecryptIPData lack the Serializable attribute that
    /// the other structs here carry, so they cannot take part in binary serialization.
    /// </summary>
    public struct cDecryptOPData
    {
		/// <summary>
		///復号化処理後の暗号化された文字列の文字数＋１
		///</summary>
		public int Srclength;
		/// <summary>
		///復号化された文字列の格納バッファ番地
		///暗号化情報で指定された文字列格納バッファと同じ番地となる。
		///[長さ] 復号化された文字列の長さ＋「\0終端」(1バイト)が必要。
		///復号化に失敗した場合、格納バッファには先頭え'\0'を格納し、
		///but returns DEVICE_SUCCEED.
		///</summary>
        public byte[] Source;
    }

    /// <summary>
    ///宛先情報を検索する際に使用するキーが指定されていない場合に使用される
    ///デフォルト検索キーの検索条件
    ///</summary>
    [System.SerializableAttribute()]
    public struct cDefaultSearchCondition
    {
        
        /// <summary>
        ///宛先名検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType Name;
        
        /// <summary>
        ///メールアドレス検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType MailAddress;
        
        /// <summary>
        ///FAX番号検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType FaxNo;
        
        /// <summary>
        ///LDAP宛先 名(First name)検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType FirstName;
        
        /// <summary>
        ///LDAP宛先 名英(Last name)検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType LastName;
        
        /// <summary>
        ///LDAP宛先 市(CityName) 検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType CityName;
        
        /// <summary>
        ///LDAP宛先 組織(Organization) 検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType Organization;
        
        /// <summary>
        ///LDAP宛先 部署(OrganizationUnit) 検索可否
        ///bit表現	   ビット値 意味
        ///0x00000000 0
        ///0b00000000000000000000000000000000
        ///0:検索不可能
        ///0x00000001 4
        ///1:前方一致検索只
        ///0x00000010 8
        ///0x00000011 12
        ///2:後方一致検索のみ
        ///3:部分一致検索のみ
        ///4:前方一致検索、後方一致検索
        ///0x00000100 16
        ///0x00000101 20
        ///0x00000110 24
        ///0x00000111 28
        ///5:前方一致検索、部分一致検索のみ
        ///6:後方一致検索、部分一致検索のみ
        ///7:前方一致検索、後方一致検索、部分一致検索
        ///</summary>
        public eComDefaultSearchConditionType OrganizationUnit;
    }
    
    /// <summary>
    /// Input for deleting a box.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDeleteBoxIPData
    {
        
        /// <summary>
        /// Identifies the box and supplies access credentials for it.
        /// </summary>
        public cAccessInf AccessInf;
        
        /// <summary>
        /// When true, the jobs stored in the box are deleted together with the box. Marshaled as a
        /// 4-byte integer.
        /// </summary>
        public bool DeleteWithBoxJob;
    }
    
    /// <summary>
    /// Input for deleting downloaded files of one file type.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDeleteFileIPData
    {
        
        /// <summary>
        /// Selects which kind of downloaded file the delete applies to.
        /// </summary>
        public eComDownloadFileType FileType;
        
        /// <summary>
        /// Per cComDeleteFlg, DeleteNo is used only when DeleteAll is false. With DeleteAll true
        /// every file of the type is removed.
        /// </summary>
        public cComDeleteFlg DeleteFlg;
    }
    
    /// <summary>
    /// Input for deleting jobs.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDeleteJobIPData
    {
        
        /// <summary>
        /// Reason or category for the deletion passed to the device.
        /// </summary>
        public eDeleteFactor DeleteFactor;
        
        /// <summary>
        /// DeleteNo names a single job ID and applies only when DeleteAll is false.
        /// </summary>
        public cComDeleteFlg DeleteFlg;
    }
    
    /// <summary>
    /// Input for deleting program keys of one key type. The type name is used as it stands.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDeleteProgramKeyIDPata
    {
        
        /// <summary>
        /// Selects which group of program keys is targeted.
        /// </summary>
        public eComProgramKeyType KeyType;
        
        /// <summary>
        /// With DeleteAll false, only the key numbered DeleteNo is removed.
        /// </summary>
        public cComDeleteFlg DeleteFlg;
    }
    
    /// <summary>
    /// Input for deleting one S/MIME address entry.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDeleteSmimeIPData
    {
        
        /// <summary>
        /// Selects which kind of address AddressNo refers to.
        /// </summary>
        public eDeleteSmimeAddressType AddressType;
        
        /// <summary>
        /// A 16-bit entry number, interpreted within AddressType.
        /// </summary>
        public short AddressNo;
    }
    
    /// <summary>
    /// Input for deleting stored user authentication data.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDeleteUserAuthDataIPData
    {
        /// <summary>
        /// Authentication method whose data is addressed.
        /// </summary>
        public eDeviceAuthMethod DeviceAuthMethod;
        /// <summary>
        /// Entry number as a 64-bit C# long.
        /// </summary>
        public long AuthNo;
    }
    
    /// <summary>
    /// Density shift values for each original type. These are 32-bit ints, and the field order
    /// fixes which value goes to which type.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDensityShift
    {
        /// <summary>
        /// Shift applied to text-and-photo originals.
        /// </summary>
        public int TextPhoto;
        /// <summary>
        /// Shift applied to text originals.
        /// </summary>
        public int Text;
        /// <summary>
        /// Shift applied to photo originals.
        /// </summary>
        public int Photo;
        /// <summary>
        /// Shift applied to pencil originals.
        /// </summary>
        public int Pencil;
    }
    
    /// <summary>
    /// Input for writing panel application info to an XML file at the given path.
    /// </summary>
    [Serializable]
    public struct cDevPanelAppInfoStruct2XMLIPData {
        /// <summary>
        /// The application info written to the file.
        /// </summary>
        public cAppInfo AppInfo;
        /// <summary>
        /// SizeConst=256 allows a path of at most 255 characters. Longer paths are cut off when
        /// marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public string filepath;
    }
    
    /// <summary>
    /// Input for deleting one application screen, addressed by function group and index.
    /// </summary>
    [Serializable]
    public struct cDevPanelDeleteAppScreenIPData {
        /// <summary>
        /// The index below is counted within this function group.
        /// </summary>
        public eComDevPanelFuncGroup FuncGroup;
        /// <summary>
        /// A 32-bit index, while cDevPanelSetAppScreenOPData returns a 64-bit Index. Convert
        /// explicitly when passing a returned index back in.
        /// </summary>
        public Int32 Index;
    }

    /// <summary>
    /// Panel device settings. The two button names hold at most 24 characters each.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelDeviceSetting
    {
        /// <summary>
        /// SizeConst=25 means at most 24 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=25)]
        public string ScanButtonName;
        /// <summary>
        /// At most 24 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=25)]
        public string FaxButtonName;
        /// <summary>
        /// Passed as a raw 32-bit integer rather than an enum.
        /// </summary>
        public int FaxDefaultSetting;
        /// <summary>
        /// Registration information embedded by value.
        /// </summary>
        public cAppRegistration Registration;
        /// <summary>
        /// Major and minor version as two shorts.
        /// </summary>
        public cComVersion Version;
    }
    
    /// <summary>
    /// Input wrapper carrying the device settings to apply.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelDeviceSettingIPData
    {
        /// <summary>
        /// Settings to apply, embedded by value.
        /// </summary>
        public cDevPanelDeviceSetting DeviceSetting;
    }
    
    /// <summary>
    /// Output holding two copies of the device settings with the same type.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelDeviceSettingOPData
    {
        /// <summary>
        /// First of the two copies. The order of the pair must stay fixed.
        /// </summary>
        public cDevPanelDeviceSetting DeviceSetting;
        /// <summary>
        /// Second copy, with the same type as the field above.
        /// </summary>
        public cDevPanelDeviceSetting DeviceSettingParaInf;
    }
    
    /// <summary>
    /// Input for disconnecting a panel session.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelDisconnectIPData
    {
        /// <summary>
        /// SizeConst=33 limits the login ticket to 32 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
        public String loginTicket;
    }
    
    /// <summary>
    /// Input for editing manual fax setup through the GUI. It holds two cFaxSetup members,
    /// FaxSetupMask and FaxSetup.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelEditManuSetupFaxIPData
    {
        /// <summary>
        /// Type of device information source.
        /// </summary>
        public eComGUIDevType DevInfType;
        /// <summary>
        /// At most 255 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String IPAddress;
        /// <summary>
        /// File path of at most 255 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String FileWSDL;
        /// <summary>
        /// File path of at most 255 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String FileXML;
        /// <summary>
        /// Has the same type and layout as FaxSetup below, so the two are easy to swap by mistake.
        /// </summary>
        public cFaxSetup FaxSetupMask;
        /// <summary>
        /// Fax setup values passed in.
        /// </summary>
        public cFaxSetup FaxSetup;
        /// <summary>
        /// Common GUI options, including the 128-character title.
        /// </summary>
        public cComCommonGUIFlg CommonGUIFlg;
    }

    /// <summary>
    /// Output of the fax setup GUI.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelEditManuSetupFaxOPData {
        /// <summary>
        /// Fax setup returned from the GUI.
        /// </summary>
        public cFaxSetup FaxSetup;
        /// <summary>
        /// How the GUI was closed. Check it before relying on FaxSetup.
        /// </summary>
        public eComGUICloseCode GUICloseCode;
    }
    
    /// <summary>
    /// Input for editing manual scan setup, mirroring the fax variant field for field.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelEditManuSetupScanIPData
    {
        /// <summary>
        /// Type of device information source.
        /// </summary>
        public eComGUIDevType DevInfType;
        /// <summary>
        /// At most 255 characters plus the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String IPAddress;
        /// <summary>
        /// File path of at most 255 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public String FileWSDL;
        /// <summary>
        /// File path of at most 255 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public String FileXML;
        /// <summary>
        /// Has the same type and layout as ScanSetup below.
        /// </summary>
        public cScanSetup ScanSetupMask;
        /// <summary>
        /// Scan setup values passed in.
        /// </summary>
        public cScanSetup ScanSetup;
        /// <summary>
        /// Common GUI options.
        /// </summary>
        public cComCommonGUIFlg CommonGUIFlg;
    }

    /// <summary>
    /// Output of the scan setup GUI.
    /// </summary>
    [System.SerializableAttribute()]
    public struct cDevPanelEditManuSetupScanOPData {
        /// <summary>
        /// Scan setup returned from the GUI.
        /// </summary>
        public cScanSetup ScanSetup;
        /// <summary>
        /// How the GUI was closed. Check it before relying on ScanSetup.
        /// </summary>
        public eComGUICloseCode GUICloseCode;
    }

    /// <summary>
    /// Input for getting one application screen. The index is counted within the function group.
    /// </summary>
    [Serializable]
    public struct cDevPanelGetAppScreenIPData
    {
        /// <summary>
        /// Function group that scopes the index.
        /// </summary>
        public eComDevPanelFuncGroup FuncGroup;
        /// <summary>
        /// A 32-bit index, unlike the 64-bit Index returned when a screen is set.
        /// </summary>
        public Int32 Index;
    }
    
    /// <summary>
    /// Input for listing the application screens of one function group.
    /// </summary>
    [Serializable]
    public struct cDevPanelGetAppScreenListIPData {
        /// <summary>
        /// Function group whose screens are listed.
        /// </summary>
        public eComDevPanelFuncGroup FuncGroup;
    }
    
    /// <summary>
    /// Output of the screen list, holding two lists of the same type.
    /// </summary>
    [Serializable]
    public struct cDevPanelGetAppScreenListOPData {
        /// <summary>
        /// First list of the pair.
        /// </summary>
        public cAppInfoMiniList List;
		/// <summary>
		/// Second list, with the same type as the one above.
		/// </summary>
		public cAppInfoMiniList ListParaInf;
	}

    /// <summary>
    /// Output of getting a screen, holding two cAppInfo copies.
    /// </summary>
    [Serializable]
    public struct cDevPanelGetAppScreenOPData {
        /// <summary>
        /// First copy of the pair.
        /// </summary>
        public cAppInfo AppInfo;
        /// <summary>
        /// Second copy, with the same type as the field above.
        /// </summary>
        public cAppInfo AppInfoParaInf;
    }

    /// <summary>
    /// Proxy variant of the get output, using cAppInfoInner instead of cAppInfo.
    /// </summary>
    [Serializable]
    public struct cDevPanelGetAppScreenOPDataForProxy {
        /// <summary>
        /// First inner copy of the pair.
        /// </summary>
        public cAppInfoInner AppInnerInfo;
        /// <summary>
        /// Second inner copy, with the same type as the field above.
        /// </summary>
        public cAppInfoInner AppInnerParaInf;
    }
    
    /// <summary>
    /// Input for setting an application screen.
    /// </summary>
    [Serializable]
    public struct cDevPanelSetAppScreenIPData {
        /// <summary>
        /// Controls automatic information addition and overwriting of an identical screen.
        /// </summary>
        public cComCreateCondition CreateCondition;
        /// <summary>
        /// Screen to store.
        /// </summary>
        public cAppInfo AppInfo;
    }

    /// <summary>
    /// Proxy variant of the set input, using cAppInfoInner instead of cAppInfo.
    /// </summary>
    [Serializable]
    public struct cDevPanelSetAppScreenIPDataForProxy {
        /// <summary>
        /// Controls automatic information addition and overwriting of an identical screen.
        /// </summary>
        public cComCreateCondition CreateCondition;
        /// <summary>
        /// Inner form of the screen to store.
        /// </summary>
        public cAppInfoInner AppInfoInner;
    }

    /// <summary>
    /// Output of setting a screen.
    /// </summary>
    [Serializable]
    public struct cDevPanelSetAppScreenOPData {
        /// <summary>
        /// Index of the stored screen as a 64-bit long. The get and delete inputs take Int32, so
        /// convert with a range check.
        /// </summary>
        public long Index;
        /// <summary>
        /// Screen information returned with the index.
        /// </summary>
        public cAppInfo AppParaInfo;
    }

    /// <summary>
    /// Proxy variant of the set output.
    /// </summary>
    [Serializable]
    public struct cDevPanelSetAppScreenOPDataForProxy {
        /// <summary>
        /// 64-bit index, the same as in the non-proxy output.
        /// </summary>
        public long Index;
        /// <summary>
        /// Inner screen information returned with the index.
        /// </summary>
        public cAppInfoInner AppInnerParaInfo;
    }
}
