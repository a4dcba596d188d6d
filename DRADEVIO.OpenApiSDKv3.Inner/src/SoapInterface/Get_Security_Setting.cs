/*
 * Reads the device's Security permanent setting and turns its SecurityLevel text into an
 * eSecurityLevel on the caller's cGetSecuritySettingOPData. Execute sends one
 * AppReqGetDevicePermanentSetting request through the shared SoapInnerBase.m_Req and logs both the
 * request and the reply. On an acknowledgement it passes the raw reply to
 * GetResponseNode_Security. On a fault it keeps the parsed fault in m_Fault. A
 * GeneralUnkownRequest fault still counts as success with level None, any other fault returns -4,
 * and any exception returns ERR_UNKNOWN.
 */
using System;
using System.Xml;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Get_Security_Setting クラス
    /// </summary>
    public class Get_Security_Setting
    {
        /// <summary>
        /// FaultMessage
        /// </summary>
        public DRADEVIO.OpenApiSDKv3.Inner.Data.CFault m_Fault = null;

		/// <summary>
		/// Get_Security_Settingコマンドを実行する
		/// </summary>
		/// <param name="sAuthKey">ログイン時に発行されたアカウントキー</param>
		/// <param name="SecuritySettingOPData">出力パラメータ</param>
		/// <returns>0以下はエラーコード</returns>
		public int Execute(string sAuthKey, ref cGetSecuritySettingOPData SecuritySettingOPData, ref int errcode)
        {
            const string COMMAND = "AppReqGetDevicePermanentSetting";
            const string MESSAGE = "<AppReqGetDevicePermanentSetting><RequestItem>Security</RequestItem><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDevicePermanentSetting>";

            string sResponseMessage;
            string sMessage = string.Format(MESSAGE, sAuthKey);
            int iTimeout = 0;
            int iConnectTimeoutWarning = 0;

            SoapInnerBase.xmllog("AppReqGetDevicePermanentSetting Request", sMessage);

            try
            {
                // A timeout and a connect warning of 0 are passed to the shared requester. A
                // transport failure throws and is reported by the catch below as ERR_UNKNOWN.
                sResponseMessage = SoapInnerBase.m_Req.Request(COMMAND, iTimeout, iConnectTimeoutWarning, sMessage);

                SoapInnerBase.xmllog("AppReqGetDevicePermanentSetting Response", sResponseMessage);

                if (CMessageUtility.IsAck(sResponseMessage, SoapInnerBase.m_MessageNamespace))
                {
                    // Parse errors after the XML has loaded are caught inside and give false.
                    // Execute still logs success and returns ERR_NONE, and SecurityLevel keeps
                    // whatever value it had.
                    GetResponseNode_Security(sResponseMessage,ref SecuritySettingOPData);
                    SoapInnerBase.log("Get_Security_Setting", true);
                }
                else
                {
                    // m_Fault is assigned only on this path, so it keeps the last fault even after
                    // a later acknowledged call.
                    m_Fault = CMessageUtility.GetFault(sResponseMessage, SoapInnerBase.m_MessageNamespace);
                    if (m_Fault.detail.Result.ErrorDetails == "GeneralUnkownRequest")
                    {
                        // かんたん設定画面----セキュリティ設定を非対応にする
                        // 移行先の複合機がなにも対応していない場合は、High でレスポンスが返ってくる
                        // AppReqGetDevicePermanentSetting not support. return None
                        SoapInnerBase.log("Get_Security_Setting_GeneralUnkownRequest", false);
                        // Callers therefore see success with level None instead of an error code.
                        SecuritySettingOPData.GetSecurityInf.SecurityLevel = eSecurityLevel.None;
                        return SoapException.ERR_NONE;
                    }

                    SoapInnerBase.log("Get_Security_Setting", false);

                    // The refusal details remain in m_Fault for the caller to read.
                    return -4;    // コマンド失敗
                }

                return SoapException.ERR_NONE;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return SoapException.ERR_UNKNOWN;
            }
        }

        /// <summary>
        /// respons-mesaage's security-node analys.
        /// </summary>
        /// <param name="sXmlMessage">Response-message.</param>
        /// <param name="SecuritySettingOPData">Result.</param>
        /// <returns>result(TRUE/FALSE).</returns>
        private bool GetResponseNode_Security(string sXmlMessage, ref cGetSecuritySettingOPData SecuritySettingOPData)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml sits outside the try, so a reply that is not well-formed XML throws back to
            // Execute, which returns ERR_UNKNOWN.
            doc.LoadXml(sXmlMessage);

            XmlNode objNode;

            string level = string.Empty;
            try
            {
                // The Security element is tried first and SecurityLevel second. If neither exists,
                // the level field is left unchanged and true is returned.
                objNode = doc.SelectSingleNode("//Security");
                if (objNode == null)
                {
                    objNode = doc.SelectSingleNode("//SecurityLevel");
                }
                if (objNode != null)
                {
                    // The path starts with //, so it searches the whole document rather than only
                    // below objNode, and the first SecurityLevel text node wins. If there is none,
                    // Item(0) returns null, reading Value throws, and the method returns false.
                    XmlNodeList nodelist = objNode.SelectNodes("//SecurityLevel/text()");
                    level = nodelist.Item(0).Value;
                    switch (level)
                    {
                        case "High":
                            SecuritySettingOPData.GetSecurityInf.SecurityLevel = eSecurityLevel.High;
                            break;
                        case "None":
                            SecuritySettingOPData.GetSecurityInf.SecurityLevel = eSecurityLevel.None;
                            break;
                        // Any value other than High or None, including a different case such as
                        // "high", becomes Unidentified.
                        default:
                            SecuritySettingOPData.GetSecurityInf.SecurityLevel = eSecurityLevel.Unidentified;
                            break;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return false;
            }
        }
    }
}
