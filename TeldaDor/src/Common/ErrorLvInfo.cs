namespace TeldaDor.Common
{
    /// <summary>
    /// エラーのレベルを出力
    /// </summary>
    public enum ErrorLvInfo
    {
        /// <summary>インフォメーション</summary>
        I,
        /// <summary>ワーニング</summary>
        W,
        /// <summary>エラー</summary>
        E
    }
}
