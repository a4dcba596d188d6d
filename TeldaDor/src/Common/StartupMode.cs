namespace TeldaDor.Common
{
    /// <summary>起動モード</summary>
    public enum StartupMode
    {
        /// <summary>通常起動</summary>
        AddDelete,
        /// <summary>DL連携追加起動</summary>
        AddCollectively,
        /// <summary>一括削除起動</summary>
        DeleteCollectively
    }
}
