namespace TeldaDor.Common
{
    /// <summary>
    /// 通信エラーのコードです。
    /// </summary>
    public enum AccessErrorCode
    {
        /// <summary>エラーなし</summary>
        NoError = 0,
        /// <summary>接続エラー</summary>
        ConnectError = 1,
        /// <summary>書き込みエラー</summary>
        WriteError = 2,
        /// <summary>削除エラー</summary>
        DeleteError = 3

    }
}
