/*
 * Event data carrying one per-device failure record and a flag for whether the batch had an error.
 * Both are plain get/set properties with no checks, so a new instance has Detail null and
 * IsExistError false until the sender sets them.
 */
using System;

namespace TeldaDor
{
    /// <summary>
    /// 端末へのフォント追加・削除に失敗した機器情報を通知するイベント引数を表すクラス。
    /// </summary>
    public class ErrorJobToDeviceEventArgs : EventArgs
    {
        private FdErrorDetailsJobToDevice m_detail;
        private bool isError;

        /// <summary>
        /// ErrorJobToDeviceEventArgsクラスのインスタンスを初期化します。
        /// </summary>
        public ErrorJobToDeviceEventArgs()
            : base()
        {

        }

        /// <summary>
        /// 機器単位処理失敗情報を取得、設定します。
        /// </summary>
        public FdErrorDetailsJobToDevice Detail
        {
            get
            {
                return m_detail;
            }
            set
            {
                m_detail = value;
            }
        }

        /// <summary>
        /// 一括処理中にエラーが有ったか判定する。
        /// </summary>
        public bool IsExistError
        {
            get
            {
                return isError;
            }
            set
            {
                isError = value;
            }
        }

    }
}
