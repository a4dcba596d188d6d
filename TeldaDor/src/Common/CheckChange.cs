namespace TeldaDor.Common
{
    /// <summary>チェックボックスの制御</summary>
    public enum CheckChange{
        /// <summary>通常動作(第1段階)</summary>
        Normal,
        /// <summary>選択時</summary>
        On,
        /// <summary>選択解除</summary>
        Off
    }
}
