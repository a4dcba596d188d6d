/*
 * Ends a device session by sending AppReqLogout with the given auth key through
 * SoapInnerBase.m_Req and keeping the raw reply in m_Response.
 */
using System;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// LogoutRequestコマンドクラス
    /// </summary>
    public class Logout
    {
        private const string COMMAND = "AppReqLogout";
        private const string MESSAGE = "<AppReqLogout><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqLogout>";

        /// <summary>
        /// レスポンスメッセージ
        /// </summary>
        public string m_Response;

        /// <summary>
        /// ログアウトコマンドを実行する
        /// </summary>
        /// <param name="reqAuthKey">ログイン時に発行されたアカウントキー</param>
        /// <returns>SoapExceptionにて指定。0>以下はエラーコード</returns>
        public int Execute(string reqAuthKey)
        {
            string sResponseMessage = "";
            string sMessage = string.Format(MESSAGE, reqAuthKey);
            int iTimeout = 0;
            int iConnectTimeoutWarning = 0;

            // The request is logged before the key is checked, so a call with an empty key still
            // leaves a log entry.
            SoapInnerBase.xmllog("Logout Request", sMessage);

            if (reqAuthKey == null || reqAuthKey == "")
            {
                // Can't logout.
                return (int)SoapException.ErrorCode.SOAPERR_COMMAND_LOGOUTFAILED;
            }

            try
            {
                sResponseMessage = SoapInnerBase.m_Req.Request(COMMAND, iTimeout, iConnectTimeoutWarning, sMessage);
                // m_Response changes only when a request is made, so an empty-key call leaves the
                // previous reply in place.
                m_Response = sResponseMessage;

                SoapInnerBase.xmllog("Logout Response", sResponseMessage);

                // ERR_NONE is returned as soon as Request returns, whatever the reply says. Only
                // an exception gives ERR_UNKNOWN.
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
