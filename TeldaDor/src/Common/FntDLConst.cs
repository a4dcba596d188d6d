namespace TeldaDor.Common
{
    /// <summary>
    /// プラグイン用定数クラス
    /// </summary>
    class FntDLConst
    {
        /// <summary>
        /// 追加削除の場合のアクションID
        /// </summary>
        public const string ADD_DELETE_ACTION_ID = "FontAddDelete";
        /// <summary>
        /// ダウンロードの画面の場合のアクションID
        /// </summary>
        public const string BULK_ADD_ACTION_ID = "FontBulkAdd";
        /// <summary>
        /// 一括削除の場合のアクションID
        /// </summary>
        public const string BULK_DELETE_ACTION_ID = "FontBulkDelete";
        /// <summary>
        /// プラグインIDのキー
        /// </summary>
        public const string PLUGIN_ID_STRING = "pluginid";
        /// <summary>
        /// アクションIDのキー
        /// </summary>
        public const string ACTION_ID_STRING = "actionid";
        /// <summary>
        /// エクステンションID
        /// </summary>
        public const string EXTENSION_ID_STRING = "extensionid";
        /// <summary>
        /// アクセス制限ID
        /// </summary>
        public const string ACCESSLIMIT_ID = "FMU.FontAccessLimit";
        /// <summary>
        /// キーのキー
        /// </summary>
        public const string KEY_STRING = "Key";
        /// <summary>
        /// IPアドレスのキー
        /// </summary>
        public const string HOSTADDRESS_STRING = "HostAddress";
        /// <summary>
        /// グループ名のキー
        /// </summary>
        public const string GROUPNAME_STRING = "GroupName";
        /// <summary>
        /// sysNameのキー
        /// </summary>
        public const string SYSNAME_STRING = "sysName";
        /// <summary>
        /// 登録名のキー
        /// </summary>
        public const string REGISTRATIONNAME_STRING = "RegistrationName";
        /// <summary>
        /// MACアドレスのキー
        /// </summary>
        public const string MACADDRESS_STRING = "MacAddress";
        /// <summary>
        /// モデル名のキー
        /// </summary>
        public const string MODELNAME_STRING = "ModelName";
        /// <summary>
        /// ファイル管理方法のキー
        /// </summary>
        public const string LOCALFILEMANAGEMENT_STRING = "IsLocalFileManagement";
        /// <summary>
        /// 管理者パスワードのキー
        /// </summary>
        public const string ADMINPASSWORD = "AdministratorPassword";
        /// <summary>
        /// 管理者パスワード保存のキー
        /// </summary>
        public const string IS_ADMINPASSSAVED = "IsAdminPasswordSaved";
        /// <summary>
        /// StartDatetimeのキー
        /// </summary>
        public const string STARTDATETIME_STRING = "StartDatetime";
        /// <summary>
        /// EndDatetimeのキー
        /// </summary>
        public const string ENDDATETIME_STRING = "EndDatetime";
        /// <summary>
        /// Description1 のキー
        /// </summary>
        public const string DESCRIPTION1_STRING = "Description1";
        /// <summary>
        /// Description2のキー
        /// </summary>
        public const string DESCRIPTION2_STRING = "Description2";
        /// <summary>
        /// ダウンロード結果のキー
        /// </summary>
        public const string STATUS_STRING = "Status";
        /// <summary>
        /// アクセス制限を設定する対象のデバイスのIPアドレステーブルのキー
        /// </summary>
        public const string ACCESSLIMITTARGETLIST_STRING = "AccessLimitTargetList";
        /// <summary>
        /// プラグインの動いているフォルダのキー
        /// </summary>
        public const string PLUGINFOLDER_STRING = "PluginFolder";
        /// <summary>
        /// インストールパス
        /// </summary>
        public const string INSTALLPATH_STRING = @"SOFTWARE\SYVOZA JALNEVO\Font Management Utility";
        /// <summary>
        /// SysObjectIDのキー
        /// </summary>
        public const string SYSOBJECTID_STRING = "sysObjectID";
        /// <summary>
        /// OpenAPIの通信方法
        /// </summary>
        public const string OPENAPI_STRING = "OpenAPI";
        /// <summary>
        /// 対応しているOpenAPIのバージョンリストのキー
        /// </summary>
        public const string OPENAPI_LIST_STRING = "OpenApiVersionList";
        /// <summary>
        /// OpenApiログイン名
        /// </summary>
        public const string OPENAPI_LOGINNAME = "OpenApiLoginName";
        /// <summary>
        /// OpenApiパスワード
        /// </summary>
        public const string OPENAPI_PASSWORD = "OpenApiPassword";
        /// <summary>
        /// OpenApiパスワード保存
        /// </summary>
        public const string OPENAPI_IS_PASSWORDSAVE = "IsOpenApiPasswordSaved";
        /// <summary>
        /// OpenAPIのポート番号のキー
        /// </summary>
        public const string OPENAPI_PORT = "OpenApiPort";
        /// <summary>
        /// RawPortのキー
        /// </summary>
        public const string RAWPORT = "RawPort";
        /// <summary>
        /// 表示するかどうかのキー
        /// </summary>
        public const string VISIBLE = "Visible";
        /// <summary>
        /// 言語のキー
        /// </summary>
        public const string LANGUAGE_STRING = "Language";
    }
}
