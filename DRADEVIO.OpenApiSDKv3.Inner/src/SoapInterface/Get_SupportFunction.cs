/*
 * Asks the device which functions it supports and copies the answer into the caller's
 * cGetSupportFunctionOPData. Execute sends one AppReqGetDeviceInfo request for SupportFunction
 * through SoapInnerBase.m_Req, keeps the raw reply in m_Response and logs both directions. An
 * acknowledged reply goes to GetResponseToObject. That method reads seven flags through
 * CMessageUtility.GetNodeBool and maps two On/Off strings to eComOnOffEnabled. A fault is stored
 * in m_Fault and returns -4, and an exception returns ERR_UNKNOWN.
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
    /// Get_SupportFunction クラス
    /// </summary>
    public class Get_SupportFunction
    {
        /// <summary>
        /// The command name and body template are shared by every call, and {0} takes the auth key.
        /// </summary>
        private const string COMMAND = "AppReqGetDeviceInfo";
        private const string MESSAGE = "<AppReqGetDeviceInfo><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo><RequestItem>SupportFunction</RequestItem></AppReqGetDeviceInfo>";

        /// <summary>
        /// レスポンスメッセージ
        /// </summary>
        public string m_Response;

        /// <summary>
        /// FaultMessage
        /// </summary>
        public DRADEVIO.OpenApiSDKv3.Inner.Data.CFault m_Fault = null;

        /// <summary>
        /// Get_SupportFunctionコマンドを実行する
		/// </summary>
		/// <param name="AuthKey">ログイン時に発行されたアカウントキー</param>
		/// <param name="OutData">出力パラメータ</param>
		/// <returns>0以下はエラーコード</returns>
        public int Execute(string AuthKey, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cGetSupportFunctionOPData OutData)
        {
            string sResponseMessage;
            string sMessage = string.Format(MESSAGE, AuthKey); ;
            int iTimeout = 0;
            int iConnectTimeoutWarning = 0;

            SoapInnerBase.xmllog("AppReqGetDeviceInfo Request", sMessage);

            try
            {
                sResponseMessage = SoapInnerBase.m_Req.Request(COMMAND, iTimeout, iConnectTimeoutWarning, sMessage);
                // m_Response is set before the reply is checked, so it also holds a fault reply.
                m_Response = sResponseMessage;

                SoapInnerBase.xmllog("AppReqGetDeviceInfo Response", sResponseMessage);

                if (CMessageUtility.IsAck(sResponseMessage, SoapInnerBase.m_MessageNamespace))
                {
                    // Execute returns ERR_NONE after any acknowledgement, whatever the parser's
                    // outcome. A parse exception only reaches the debug output.
                    GetResponseToObject(sResponseMessage, SoapInnerBase.m_MessageNamespace, ref OutData);
                    SoapInnerBase.log("Get_SupportFunction", true);
                }
                else
                {
                    // m_Fault is assigned only on this path, so it keeps the last fault across
                    // later successful calls.
                    m_Fault = CMessageUtility.GetFault(sResponseMessage, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("Get_SupportFunction", false);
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
        /// xmlメッセージを、SupportFunction要素に解析します。
        /// </summary>
        private bool GetResponseToObject(string xmlMessage, string MessageNamespace, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cGetSupportFunctionOPData OutData)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // LoadXml is inside the try here, so malformed XML makes the method return false
                // instead of throwing to Execute.
                doc.LoadXml(xmlMessage);

                // The manager maps prefix m to the message namespace and is handed to every
                // CMessageUtility lookup below.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("m", MessageNamespace);

                // Flags are filled one at a time. If a lookup throws, the flags already assigned
                // keep their new values and the remaining ones keep their old values.
                OutData.SupportFunction.Copy = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/Copy");
                OutData.SupportFunction.Print = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/Print");
                OutData.SupportFunction.Scan = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/Scan");
                OutData.SupportFunction.Fax = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/Fax");
                OutData.SupportFunction.Fax2 = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/Fax2");
                OutData.SupportFunction.SipAdapter = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/SipAdapter");
                OutData.SupportFunction.Ifax = CMessageUtility.GetNodeBool(doc, nsmgr, "/SupportFunction/Ifax");

                string nodestr;

                nodestr = CMessageUtility.GetNodeStr(doc, nsmgr, "/SupportFunction/IpAddressFax");

                // Only the exact strings "Off" and "On" are recognised. Any other text, including
                // other casing, and a null string fall to default and give Unknown.
                switch (nodestr)
                {
                    case "Off":
                        OutData.SupportFunction.IpAddressFax = eComOnOffEnabled.Off;
                        break;
                    case "On":
                        OutData.SupportFunction.IpAddressFax = eComOnOffEnabled.On;
                        break;
                    default:
                        OutData.SupportFunction.IpAddressFax = eComOnOffEnabled.Unknown;
                        break;
                }

                // The OOXMLFontData element fills the Ooxml field with the same On, Off and
                // Unknown mapping.
                nodestr = CMessageUtility.GetNodeStr(doc, nsmgr, "/SupportFunction/OOXMLFontData");
                switch (nodestr)
                {
                    case "Off":
                        OutData.SupportFunction.Ooxml = eComOnOffEnabled.Off;
                        break;
                    case "On":
                        OutData.SupportFunction.Ooxml = eComOnOffEnabled.On;
                        break;
                    default:
                        OutData.SupportFunction.Ooxml = eComOnOffEnabled.Unknown;
                        break;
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
