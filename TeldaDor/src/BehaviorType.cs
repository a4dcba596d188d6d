namespace TeldaDor
{
    /// <summary>
    /// デバイス制御
    /// </summary>
    public enum FdCtrlType
    {
        Unknown,    // 不明
        Emperor,    // EMPEROR
        Peerless,   // PEERLESS
    }

    /// <summary>
    /// 実行状態
    /// </summary>
    public enum FdExecFlags : int
    {
        /// <summary>
        /// None is pinned to zero so a default-initialised field reads as no operation; the states
        /// are bits, which the callers test with &amp; and combine with | and ~ (Import | Deleting).
        /// </summary>
        None = 0,     // なにもしない
        Deleting = 1, // Deleting
        Deleted = 2,  // 削除完了
        Adding = 4,   // 追加中
        Added = 8,    // Added
        Import = 16,  // コレクティブ追加
    }

    /// <summary>
    /// 実行中処理
    /// </summary>
    public enum FdFileType : int
    {
        Unknown,      // 不明
        Font,         // フォント
        Macro,        // フォーム
    }

    /// <summary>
    /// 処理種別
    /// </summary>
    public enum FdOprtType
    {
        Unkonwn,     // (未初期化)
        Download,    // ダウンロード
        Delete,      // 削除
    }

    /// <summary>
    /// 用紙方向
    /// </summary>
    public enum FdOrientation
    {
        Unknown,    // 不明
        Portrait,   // 方向1
        Landscape,  // 方向2
    }

    /// <summary>
    /// PDLタイプ
    /// </summary>
    public enum FdPdlType
    {
        Unknown,    // 不明
        /// <summary>
        /// Explicit values 1 to 3 keep Unknown at zero, so an unset field reads as Unknown rather
        /// than a real language.
        /// </summary>
        PCL5    = 1,  // PCL5
        PS      = 2,  // PS
        OOXML   = 3,  // OOXML
    }

    /// <summary>
    /// 保存先
    /// </summary>
    public enum FdSource
    {
        Unknown,    // 不明
        /// <summary>
        /// Internal comes after Unknown here, while eM3FileInfSource puts it last and
        /// eM3DownloadMacroSource has no such member, so map these by name, not by number.
        /// </summary>
        Internal,   // FLASH
        Ram,        // RAM
        Hdd,        // HDD
    }
}
