/*
 * Reads the device's system-connection settings and reports MobilePrint and PrefixSuffix as
 * booleans in the caller's cGetSystemConnection. Execute calls GetSystemConnection, which sends
 * one AppReqGetDeviceInfoDetail request through SoapInnerBase.m_Req and keeps the raw reply in
 * m_Response. On an acknowledgement it parses the reply with GetResponseNode. Errors travel as
 * exceptions: a fault is stored in m_Fault and raised as InvalidOperationException, and parse
 * failures are rethrown. Execute turns any of them into -8.
 */
using System;
using System.Net.Sockets;
using System.Xml;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Inner;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Get_SystemConnection クラス
    /// </summary>
    public class Get_SystemConnection
    {
        /// <summary>
        /// レスポンスメッセージ
        /// </summary>
        public string m_Response;

        /// <summary>
        /// FaultMessage
        /// </summary>
        public DRADEVIO.OpenApiSDKv3.Inner.Data.CFault m_Fault = null;

        /// <summary>
        /// Get_SystemConnectionコマンドを実行する
        /// </summary>
        /// <param name="AuthKey">ログイン時に発行されたアカウントキー</param>
        /// <param name="OutputData">出力パラメータ</param>
        /// <returns>0より以下はエラーコード</returns>
        public int Execute(string AuthKey, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cGetSystemConnection OutputData)
        {
            // Failures inside GetSystemConnection, including a refused request, surface as
            // exceptions here.
            try
            {
                GetSystemConnection(AuthKey, ref OutputData);
                return SoapException.ERR_NONE;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                // Every failure ends here as -8, whether it is a fault, a transport error or a
                // missing element.
                return -8;
            }
        }

        /// <summary>
        /// AppReqGetDeviceInfoDetailコマンドを使用してシステム連携の設定情報を取得し、
        /// OutputDataに格納します
        /// </summary>
        /// <param name="_AuthKey">認証キー</param>
        /// <param name="OutputData">出力パラメータ</param>
        private void GetSystemConnection(string _AuthKey, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cGetSystemConnection OutputData)
        {
            const string command = "AppReqGetDeviceInfoDetail";
            const string message = "<AppReqGetDeviceInfoDetail><RequestItem>SystemConnection</RequestItem><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>";
            int _Timeout = 0;
            int _ConnectTimeoutWarning = 0;
            string response = "";

            // Only {0} appears in the template, so the timeout values passed as extra arguments do
            // not change the message.
            string MessageStr = string.Format(message, _AuthKey, _Timeout, _ConnectTimeoutWarning);

            try
            {
                response = SoapInnerBase.m_Req.Request(command, _Timeout, _ConnectTimeoutWarning, MessageStr);
                m_Response = response;

                if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace))
                {
                    // The stored m_Response is parsed, and it is the same string as response.
                    GetResponseNode(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    // On a fault, OutputData is left untouched and the error is reported to the
                    // caller.
                    m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                    // The exception message is only the command name. The fault detail is
                    // available in m_Fault and the debug line above.
                    throw new InvalidOperationException(command);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                // A bare throw rethrows the same exception with its original stack, so Execute
                // receives it unchanged.
                throw;
            }
        }

        /// <summary>
        /// responseメッセージのシステム連携設定を解析し、OutputDataに格納
        /// </summary>
        /// <param name="xmlMessage">対象メッセージ</param>
        protected void GetResponseNode(string xmlMessage, string MessageNamespace, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cGetSystemConnection OutputData)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml is outside the try, so malformed XML throws straight to the caller without
            // the debug line below.
            doc.LoadXml(xmlMessage);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("m", MessageNamespace);

            try
            {
                // If the SystemConnection/MobilePrint text is absent, SelectSingleNode returns
                // null and reading Value throws NullReferenceException, which is rethrown.
                string MobilePrintText = doc.SelectSingleNode("//SystemConnection/MobilePrint/text()").Value;
                // Only the exact text "On" gives true. "Off", other casing or any other text gives
                // false.
                if (MobilePrintText == "On")
                    OutputData.MobilePrint = true;
                else
                    OutputData.MobilePrint = false;

                // PrefixSuffix is read after MobilePrint, so if PrefixSuffix is missing,
                // MobilePrint has already been written when the exception propagates.
                string PrefixSuffixText = doc.SelectSingleNode("//SystemConnection/PrefixSuffix/text()").Value;
                if (PrefixSuffixText == "On")
                    OutputData.PrefixSuffix = true;
                else
                    OutputData.PrefixSuffix = false;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                throw;
            }
        }
    }
}
