/*
 * Holds the process-wide connection state shared by the command classes: device address, port, SSL
 * flag, credentials, timeout, negotiated OpenAPI version, the message namespace built from that
 * version, and the request object. Connect.Execute stores the inputs first.
 * GetOpenApiVersionByHttp then reads the device description to set the version, SSL flag, port and
 * product ID, and InitAppReq builds m_Req from those values. This order matters because m_Req
 * takes them at construction. Commands send through m_Req and match replies against
 * m_MessageNamespace, and because every member is static, a second Connect overwrites the state of
 * the first.
 */
using System;
using System.Collections;
using System.Xml;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenAPISDK.BaseLayer.AppRequest;
using DRADEVIO.OpenAPISDK.BaseLayer.Discovery;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;


namespace DRADEVIO.OpenApiSDKv3.Inner
{
    public static class SoapInnerBase
    {
        #region Init必要情報

        /// <summary>
        /// Empty until Connect.Execute sets it; InitAppReq returns false while it is empty.
        /// </summary>
        public static string m_HostAddress = "";
        /// <summary>
        /// 50001 for plain connections; GetOpenApiVersionByHttp changes it to 50003 when the device
        /// reports SSL.
        /// </summary>
        public static int m_Port = 50001;
        public static bool m_Ssl = false;
        public static string m_Issuer = "";
        public static string m_Subject = "";
        public static string m_notBefore = "";
        public static string m_notAfter = "";
        public static string m_OpenApiUserName = "";
        public static string m_OpenApiPassword = "";
        /// <summary>
        /// Passed to the device description request and to AppRequest; Connect.Execute overwrites
        /// it and replaces 0 with 180000.
        /// </summary>
        public static int m_TimeOut = 300000;
        public static string m_ProductID = "";
       
        #endregion

        #region 通信関連インスタンス

        /// <summary>
        /// Null until InitAppReq succeeds.
        /// </summary>
        public static AppRequest m_Req;

        #endregion

        #region オバブジェクトプロパティ

        /// <summary>
        /// Ends in OpenAPI-{Major}-{Minor} taken from m_OapVersion, so version 3.1 gives a
        /// namespace ending in OpenAPI-3-1.
        /// </summary>
        public static string m_MessageNamespace;

        public static string m_AuthKey;
        public static long m_AuthNo;

        public static string m_LockKey;
        public static string m_LastErrorApi;
        /// <summary>
        /// Updated in place by GetOpenApiVersionByHttp; it starts as a new ExVersion.
        /// </summary>
        public static ExVersion m_OapVersion = new ExVersion();

        #endregion

        #region ローカル変数

        /// <summary>
        /// Starts as an empty CFault, so GetOpenApiError succeeds before any fault and copies null
        /// FaultRequest and ErrorDetails.
        /// </summary>
        public static CFault m_Fault = new CFault();
        public static string LastOapError_FaultRequest = "";
        public static string LastOapError_ErrorDetails = "";
        public static string LastOapError_ErrorDescription = "";
        #endregion

        #region メソッド

        /// <summary>
        /// App通信準備
        /// </summary>
        /// <returns>true:成功</returns>
        public static bool InitAppReq()
        {
            // Must run after the version lookup, because m_OapVersion, m_Ssl and m_Port are fixed
            // into m_Req here; any exception from the constructor or the Timeout setter returns
            // false.
            try
            {
                if (m_HostAddress == null || m_HostAddress == "")
                {
                    return false;
                }

                m_Req = new AppRequest(m_HostAddress, m_Port, m_Ssl, m_OpenApiUserName, m_OpenApiPassword, m_OapVersion);
                m_Req.Timeout = m_TimeOut;

                // Built the same way as in GetOpenApiVersionByHttp, so it matches the version
                // m_Req was created with.
                m_MessageNamespace = string.Format("http://www.dradevio.com/service/OpenAPI-{0}-{1}", m_OapVersion.Major, m_OapVersion.Minor); 
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// HTTP指定でDeviceDescriptionからOapVersionを取得
        /// </summary>
        /// <returns></returns>
        public static bool GetOpenApiVersionByHttp(cConnectVersionList ConnectVersionList)
        {
            DeviceDescription dd = new DeviceDescription();

            string ConnStr = "http://{0}/OpenAPI/DeviceDescription/";
            // An IPv6 literal has to be bracketed inside a URL, so IsV6Address selects this
            // pattern.
            string ConnStrIpv6 = "http://[{0}]/OpenAPI/DeviceDescription/";
            XmlDocument doc = new XmlDocument();

            try
            {
                if (IsV6Address(m_HostAddress))
                {
                    doc = DeviceDescription.GetDeviceCapabilityByHttp(string.Format(ConnStrIpv6, m_HostAddress), m_TimeOut);
                }
                else
                {
                    doc = DeviceDescription.GetDeviceCapabilityByHttp(string.Format(ConnStr, m_HostAddress), m_TimeOut);
                }

                // No document means the device description could not be read, which is reported as
                // failure.
                if (doc == null)
                {
                    log("GetISOpenApiVersion", false);
                    return false;
                }
                XmlNode node;
                // With a client version list, picks the highest version that both sides support;
                // with an empty list, takes the device's single Configuration/Version.
                if (ConnectVersionList.ArraySize > 0)
                {
                    //接続先OpenAPI情報取得
                    XmlNodeList nodeList;
                    ArrayList ConnectListVersion = new ArrayList();
                    ArrayList OpenApiListVersion = new ArrayList();
                    foreach (cConnectVersion OneVersion in ConnectVersionList.ConnectVersion)
                    {
                        cConnectVersion StructConnectVersion = OneVersion;
                        ConnectListVersion.Add(string.Format("{0}.{1}", StructConnectVersion.ProtocolVersion.Major, StructConnectVersion.ProtocolVersion.Minor));
                    }
                    // The version strings are sorted and then reversed, so the loop below tries
                    // them in descending string order, for example 3.1 before 2.5.
                    ConnectListVersion.Sort();
                    ConnectListVersion.Reverse();
                    //レスポンスDOMからバージョン取得

                    nodeList = doc.SelectNodes("/Configuration/SupportVersionList/SupportVersion");
                    int i = 0;
                    // The // query searches the whole document rather than node2, so counter i
                    // pairs the i-th Major with the i-th Minor across all SupportVersion entries;
                    // Majors of 100 or more are skipped, duplicates are dropped, and a missing
                    // Major or Minor makes .Value throw, which ends in false.
                    foreach (XmlNode node2 in nodeList)
                    {
                        if (int.Parse(node2.SelectNodes("//SupportVersion/OpenApiVersion/ProtocolVersion/Major/text()").Item(i).Value) >= 100)
                        {
                            //そもそも扱えないデータなので
                        }else{
                            string BufVer = string.Format("{0}.{1}", node2.SelectNodes("//SupportVersion/OpenApiVersion/ProtocolVersion/Major/text()").Item(i).Value, node2.SelectNodes("//SupportVersion/OpenApiVersion/ProtocolVersion/Minor/text()").Item(i).Value);
                            if (OpenApiListVersion.Contains(BufVer) == false) OpenApiListVersion.Add(BufVer);
                        }
                        i++;
                    }
                    
                    // The first client version that the device also lists wins; with no common
                    // version, m_OapVersion keeps its earlier value and the method still returns
                    // true.
                    foreach (string oneVersion in ConnectListVersion)
                    {
                        if (OpenApiListVersion.Contains(oneVersion))
                        {
                            string[] strVersion = new string[2];
                            strVersion = oneVersion.Split(char.Parse("."));
                            m_OapVersion.Major = short.Parse(strVersion[0]);
                            m_OapVersion.Minor = short.Parse(strVersion[1]);
                            break;
                        }
                    }
                }else{
                    // Convert.ToInt16 throws on non-numeric text, and the catch reports that as
                    // failure; a missing node leaves the old value.
                    node = doc.SelectSingleNode("/Configuration/Version/Major/text()");
                    if (node != null)
                    {
                        m_OapVersion.Major = System.Convert.ToInt16(node.Value);
                    }
                    node = doc.SelectSingleNode("/Configuration/Version/Minor/text()");
                    if (node != null)
                    {
                        m_OapVersion.Minor = System.Convert.ToInt16(node.Value);
                    }

                }

                // m_Ssl and m_Port change only when the device reports Ssl; otherwise both keep
                // their current values.
                node = doc.SelectSingleNode("/Configuration/OpenApiConfiguration/Ssl/text()");
                if (node != null)
                {
                    m_Ssl = System.Convert.ToBoolean(node.Value);
                    if (m_Ssl) m_Port = 50003;
                    else m_Port = 50001;
                }
                node = doc.SelectSingleNode("/Configuration/DeviceConfiguration/ProductID/text()");
                if (node != null)
                {
                    m_ProductID = node.Value;
                }

                m_MessageNamespace = string.Format("http://www.dradevio.com/service/OpenAPI-{0}-{1}", m_OapVersion.Major, m_OapVersion.Minor); 
                log("GetISOpenApiVersion", true);
                return true;
            }
            catch (Exception ex)
            {
                log(ex.Message, false);
                log("GetISOpenApiVersion", false);
                return false;
            }
        }

        /// <summary>
        /// IP指定がV6かどうか
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsV6Address(string source)
        {
            // True only for a parseable IPv6 literal; IPv4 literals, host names, and empty or null
            // strings give false.
            try
            {
                IPAddress addr = IPAddress.None;

                if (IPAddress.TryParse(source, out addr))
                {
                    if (addr.AddressFamily == AddressFamily.InterNetworkV6)
                        return true;
                    else
                        return false;
                }else
                    return false;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// 直前のAPIエラー情報を取得
        /// </summary>
        /// <returns>true:成功</returns>
        public static bool GetOpenApiError()
        {
            // ErrorDescription becomes "" when absent, while FaultRequest and ErrorDetails are
            // copied even when null; the method returns false only when m_Fault has been set to
            // null.
            if (m_Fault != null)
            {
                //---直前のAPIのFaultを取得する。
                LastOapError_FaultRequest = m_Fault.detail.Result.FaultRequest;
                LastOapError_ErrorDetails = m_Fault.detail.Result.ErrorDetails;
                LastOapError_ErrorDescription = "";
                if (m_Fault.detail.Result.ErrorDescription != null)
                {
                    LastOapError_ErrorDescription = m_Fault.detail.Result.ErrorDescription;
                }

                System.Diagnostics.Debug.WriteLine("LastOapError_FaultRequest = " + LastOapError_FaultRequest);
                System.Diagnostics.Debug.WriteLine("LastOapError_ErrorDetails = " + LastOapError_ErrorDetails);
            }
            else
            {
                log("GetLastOpenApiError", false);
                return false;
            }
            return true;
        }

        #endregion

        #region デバッグ用

        /// <summary>
        /// デバッグ用にログを履くメソッド
        /// </summary>
        /// <param name="sMessage">ログメッセージ</param>
        /// <param name="bFlg">true:True</param>
        public static void log(string sMessage, bool bFlg)
        {
            if (bFlg)
            {
                System.Diagnostics.Debug.Print("成功:" + sMessage);
            }
            else
            {
                System.Diagnostics.Debug.Print("失敗:" + sMessage);
            }
        }

        /// <summary>
        /// デバッグ用にXMLを表示するメソッド
        /// </summary>
        /// <param name="sTag">タグ</param>
        /// <param name="sXml">XML</param>
        public static void xmllog(string sTag, string sXml)
        {
            // Writes the tag, the XML and a separator line to debug output, which
            // DevPanel_DeleteAppScreen uses for both its request and its reply.
            System.Diagnostics.Debug.Print(sTag);
            System.Diagnostics.Debug.Print(sXml);
            System.Diagnostics.Debug.Print("-----");
        }
        #endregion
    }
}
