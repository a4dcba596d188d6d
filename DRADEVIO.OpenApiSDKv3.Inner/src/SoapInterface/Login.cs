/*
 * Logs in to the device as administrator and publishes the resulting auth key and auth count on
 * SoapInnerBase. Execute clears the shared key and sends AppReqLogin through SoapInnerBase.m_Req.
 * On an acknowledgement it extracts AuthKey and AuthNo and copies them to both its own fields and
 * the shared ones. A fault goes through SoapInnerBase.GetOpenApiError so that AuthIllegalPassword
 * can be told apart from other refusals.
 */
using System;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// LoginRequestコマンドクラス
    /// OpenApiSDK Version 3専用
    /// </summary>
    public class Login
    {
        private const string COMMAND = "AppReqLogin";
        /// <summary>
        /// Logs in as the administrator user type; the password is XML-escaped before it is
        /// inserted.
        /// </summary>
        private const string MESSAGE = "<AppReqLogin><OperatorInfo><UserType>Admin</UserType><Password>{0}</Password></OperatorInfo><TimeOut>{1}</TimeOut></AppReqLogin>";
        /// <summary>
        /// Sent in the TimeOut element of the login body. It is separate from the iTimeout of 0
        /// passed to the requester.
        /// </summary>
        private const int TIMEOUT = 60;

        /// <summary>
        /// レスポンスメッセージ
        /// </summary>
        public string m_Response;

        /// <summary>
        /// 認証キー
        /// </summary>
        public string m_AuthKey;

        /// <summary>
        /// 認証回数
        /// </summary>
        public long m_AuthNo;

        /// <summary>
        /// ログインコマンドを実行する
        /// </summary>
        /// <param name="sAdminPassword">管理者パスワード</param>
        /// <returns>SoapExceptionにて指定。0>以下はエラーコード</returns>
        public int Execute(string sAdminPassword)
        {
            string sResponseMessage;
            string sMessage = string.Format(MESSAGE, System.Security.SecurityElement.Escape(sAdminPassword), TIMEOUT);
            int iTimeout = 0;
            int iConnectTimeoutWarning = 0;

            // The log receives a second formatting of the message with asterisks in place of the
            // password, so the real password is not written to the request log.
            SoapInnerBase.xmllog("Login Request", string.Format(MESSAGE, "********", TIMEOUT));

            try
            {
                // Clearing the shared key first means a refused or failed login leaves
                // SoapInnerBase.m_AuthKey empty rather than holding an older key.
                SoapInnerBase.m_AuthKey = "";
                sResponseMessage = SoapInnerBase.m_Req.Request(COMMAND, iTimeout, iConnectTimeoutWarning, sMessage);
                m_Response = sResponseMessage;

                SoapInnerBase.xmllog("Login Response", sResponseMessage);

                if (CMessageUtility.IsAck(sResponseMessage, SoapInnerBase.m_MessageNamespace))
                {
                    m_AuthKey = CMessageUtility.ExtractAuthKey(m_Response, SoapInnerBase.m_MessageNamespace);

                    m_AuthNo = 0;
                    // If AuthNo is missing or not numeric, TryParse leaves m_AuthNo at 0.
                    long.TryParse(CMessageUtility.GetResponseNode(m_Response, SoapInnerBase.m_MessageNamespace, "/AuthNo"), out m_AuthNo);

                    // Only an acknowledged login writes these shared values, and they are written
                    // even when the extracted key turns out to be empty.
                    SoapInnerBase.m_AuthKey = m_AuthKey;
                    SoapInnerBase.m_AuthNo = m_AuthNo;
                }
                else
                {
                    SoapInnerBase.log("Login", false);

                    SoapInnerBase.m_Fault = CMessageUtility.GetFault(sResponseMessage, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.GetOpenApiError();
                    // A wrong password gives the authority error code, and every other refusal
                    // gives -9.
                    if (SoapInnerBase.LastOapError_ErrorDetails == "AuthIllegalPassword")
                        return (int)SoapException.ErrorCode.SOAPERR_COMMAND_FAILEDAUTHORITY;
                    else
                        return -9;
                }

                // An acknowledged reply without an auth key still fails with -9, although the
                // shared key already holds that same null or empty value.
                if (m_AuthKey == null || m_AuthKey == "")
                {
                    SoapInnerBase.log("Login", false);
                    return -9;    // コマンド失敗

                }

                SoapInnerBase.log("Login", true);

                return SoapException.ERR_NONE;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return SoapException.ERR_UNKNOWN;
            }
        }
    }
}
