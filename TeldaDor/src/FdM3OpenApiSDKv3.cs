/*
 * Presents a networked printer device through the OpenAPI SDK v3 call shapes, keeping connection
 * and login state in local flags and answering queries either from stored state or over SOAP.
 * Connect only records the device address and port, Login then checks a password with the device,
 * and Logout and DisConnect clear the flags again. Each device query builds a request with
 * FdM3HttpSoap and passes it, with the stored address and port, to FdM3Socket.socketSendReceive.
 * It reads values from the reply only when the reply has an HTTP 200 status line and a ResultInfo
 * element whose text is Ack. None of the query methods check the connected or login flag, so they
 * use whatever address and port are stored at the time. Sent and received SOAP text goes to trace
 * output when the shared switch allows Info level, except the body of the password request.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml;
using DRADEVIO.OpenApiSDKv3.Outer;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace TeldaDor
{
    /// <summary>
    /// FieryM3クラス(OpenAPI SDK v3.0)
    /// </summary>
	public class FdM3OpenApiSDKv3
    {
        /// <summary>
        /// Target address, set only by Connect; it is null from the constructor until then, and
        /// every SOAP request and Get_Network_Setting use it exactly as stored.
        /// </summary>
        private String ipAddress;          // TCP/IP IPアドレス
        /// <summary>
        /// Target port, passed with ipAddress to each FdM3HttpSoap and socketSendReceive call; it
        /// keeps the constructor default until Connect replaces it with inputData.ComInf.Port.
        /// </summary>
        private int port;                  // TCP/IP ポート番号
        /// <summary>
        /// Set only by Connect and cleared only by DisConnect; Login refuses to run while it is
        /// false, and DisConnect reports ERR_NOT_CONNECT while it is false.
        /// </summary>
        private bool bConnect;             // 接続フラグ
        /// <summary>
        /// True only after Login's password check maps to OK; Connect, DisConnect, Logout and any
        /// failed Login clear it. No query method reads it.
        /// </summary>
        private bool bLogin;               // ログインフラグ

        /// <summary>
        /// Static, so every instance shares it; the reference is copied from MainForm once at type
        /// initialization, and each Trace.WriteLineIf below writes only when this switch's level
        /// includes Info.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FdM3OpenApiSDKv3()
        {
            ipAddress = null;
            // Stays the port for every request if Connect is never called.
            port = 50001;        // 初期値 50001
            bConnect = false;
            bLogin = false;
        }

        /// <summary>
        /// 接続確立処理
        /// </summary>
        /// <param name="inputData">入力データ</param>
        /// <param name="connectOPData">接続オブジェクト</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>接続結果(1:成功)</returns>
        public int Connect(cConnectionInf inputData, ref cConnectOPData connectOPData, ref int errcode)
        {
            // No network traffic happens here; whether the device answers first shows up in Login
            // or in a query method.
            ipAddress = inputData.IPAddress;        // IPアドレス
            port = inputData.ComInf.Port;           // 通信ポート番号

            bConnect = true;        // 接続フラグを立てる
            // Reconnecting drops any earlier login, so Login has to be repeated after every
            // Connect.
            bLogin = false;
            
            // Connect always reports success, and connectOPData is left as the caller passed it.
            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// 接続切断処理
        /// </summary>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(true:成功/false:失敗)</returns>
        public bool DisConnect(ref int errcode)
        {
            // A second DisConnect in a row takes the else branch and returns false with
            // ERR_NOT_CONNECT.
            if (bConnect)
            {
                bConnect = false;
                // The login flag is cleared too, so a later Connect followed by a query-free
                // Logout reports ERR_NOT_LOGIN rather than success.
                bLogin = false;

                errcode = (int)eErrorCode.Success;
                return true;
            }
            else
            {
                errcode = (int)eErrorCode.ERR_NOT_CONNECT;

                return false;
            }
        }

        /// <summary>
        /// ログイン処理(ログイン時の機能設定メソッドを呼出し)
        /// </summary>
        /// <param name="login">ログイン情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(true:成功/false:失敗)</returns>
        public bool Login(cLoginInf login, ref cLoginOPData loginOPData, ref int errcode)
        {
            // The only call that refuses to run before Connect; without this check
            // CheckConfirmUserAuth would be handed the null ipAddress set by the constructor.
            if (bConnect == false)
            {
                errcode = (int)eErrorCode.ERR_NOT_CONNECT;

                return false;
            }

            // ユーザ認証
            string password = login.LoginAuthInf.User.Password;
            // CheckConfirmUserAuth returns 0 (OK), 1 (NG) or 2 (failure); for example, a reply
            // whose faultstring is exactly "Server Error" gives 1 and so ERR_WRONG_PASSWORD, while
            // no usable reply gives 2 and so ERR_NOT_LOGIN.
            int flag = CheckConfirmUserAuth(password);
            if (flag == 0)
            {
                // loginOPData is never written; a successful login shows only through the return
                // value, errcode and the bLogin flag.
                bLogin = true;

                errcode = (int)eErrorCode.Success;
                return true;
            }
            else if (flag == 1)
            {
                bLogin = false;

                errcode = (int)eErrorCode.ERR_WRONG_PASSWORD;
                return false;
            }
            else
            {
                bLogin = false;

                errcode = (int)eErrorCode.ERR_NOT_LOGIN;

                return false;
            }
        }

        /// <summary>
        /// ログアウト処理
        /// </summary>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(true:成功/false:失敗)</returns>
        public bool Logout(ref int errcode)
        {
            // Logout sends nothing to the device; it only clears the local flag, so a second call
            // in a row returns false with ERR_NOT_LOGIN.
            if (bLogin)
            {
                bLogin = false;

                errcode = (int)eErrorCode.Success;
                return true;
            }
            else
            {
                errcode = (int)eErrorCode.ERR_NOT_LOGIN;

                return false;
            }
        }

        /// <summary>
        /// OpenAPIバージョン情報取得処理
        /// </summary>
        /// <param name="oApiVerOPData">OpenAPI制御部情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了)</returns>
        public int Get_OpenApi_Version(ref cGetOpenApiVersionOPData oApiVerOPData, ref int errcode)
        {

            // No device request is made; both info objects and their lists are built fresh on each
            // call and replace whatever the caller passed in.
            oApiVerOPData.GetOpenApiVersionInf = new cOpenApiVersionInf();
            oApiVerOPData.OpenApiVersionParaInf = new cOpenApiVersionInf();
            oApiVerOPData.GetOpenApiVersionInf.SupportVersion = new cComSupportVersionList();
            oApiVerOPData.OpenApiVersionParaInf.SupportVersion = new cComSupportVersionList();

            // 対応バージョン
            ///// GET
            cOpenApiVersion[] getver = new cOpenApiVersion[1];
            getver[0].ProtocolVersion = new cComVersion();
            getver[0].ProtocolVersion.Major = 2;
            getver[0].ProtocolVersion.Minor = 0;
            oApiVerOPData.GetOpenApiVersionInf.SupportVersion.ArraySize = 1;
            oApiVerOPData.GetOpenApiVersionInf.SupportVersion.Version = getver;

            ///// Para
            cOpenApiVersion[] parver = new cOpenApiVersion[1];
            parver[0].ProtocolVersion = new cComVersion();
            parver[0].ProtocolVersion.Major = 1;
            parver[0].ProtocolVersion.Major = 1;
            oApiVerOPData.OpenApiVersionParaInf.SupportVersion.ArraySize = 1;
            oApiVerOPData.OpenApiVersionParaInf.SupportVersion.Version = parver;

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// インタフェース情報取得処理
        /// </summary>
        /// <param name="interfaceOPData">インタフェース情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        public int Get_Interface_Setting(ref cGetInterfaceSettingOPData interfaceOPData, ref int errcode)
        {

            // The structure is created before the request, so on failure the caller still receives
            // an Ethernet object whose MacAddress is the empty string.
            interfaceOPData.GetInterfaceInf = new cInterfaceInf();
            interfaceOPData.GetInterfaceInf.Ethernet = new cEthernet();

            // Ethernet
            // 接続MACアドレス
            interfaceOPData.GetInterfaceInf.Ethernet.MacAddress = GetMacAddress();
            // GetMacAddress returns "" for a non-200 reply, a ResultInfo that is not Ack, or a
            // missing Ethernet/MacAddress text, and all of these end in ERR_ACCESS_FAILED.
            if (interfaceOPData.GetInterfaceInf.Ethernet.MacAddress == "")
            {
                errcode = (int)eErrorCode.ERR_ACCESS_FAILED;
                return (int)eComStatus.Failed;
            }

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// 機器ネットワーク情報取得処理
        /// </summary>
        /// <param name="networkOPData">機器ネットワーク情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了)</returns>
        public int Get_Network_Setting(ref cGetNetworkSettingOPData networkOPData, ref int errcode)
        {

            // No device request; IpAddress is simply the address Connect stored, which is null if
            // Connect was never called.
            networkOPData.GetNetworkInf = new cNetworkInf();
            networkOPData.GetNetworkInf.TcpipGeneral = new cTcpipGeneral();
            networkOPData.GetNetworkInf.TcpipGeneral.Address = new cTcpipAddress();

            // (TCP/IP共通設定情報)
            // IPアドレス(IPv4)
            networkOPData.GetNetworkInf.TcpipGeneral.Address.IpAddress = this.ipAddress;

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// ベンダ固有情報取得処理
        /// </summary>
        /// <param name="devGeneralOPData">ベンダ固有情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        public int Get_Device_General(ref cGetDeviceGeneralOPData devGeneralOPData, ref int errcode)
        {

            // Same pattern as the interface query: an empty ProductName from GetProductName means
            // no usable reply and becomes ERR_ACCESS_FAILED.
            devGeneralOPData.GetGeneralInf = new cGeneralInf();

            // 製品名
            devGeneralOPData.GetGeneralInf.ProductName = GetProductName();
            if (devGeneralOPData.GetGeneralInf.ProductName == "")
            {
                errcode = (int)eErrorCode.ERR_ACCESS_FAILED;
                return (int)eComStatus.Failed;
            }

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// PDLコントローラ情報取得処理
        /// </summary>
        /// <param name="controllerOPData">PDLコントローラ情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        public int Get_ControllerInf(ref cGetControllerInfOPData controllerOPData, ref int errcode)
        {

            // GetPdlInfo returns null when the reply is not 200 or lacks Ack, which is the case
            // the null check below turns into ERR_ACCESS_FAILED.
            controllerOPData.ControllerInfList = new cControllerInfList();
            controllerOPData.ControllerInfList.PdlInfoList = new cPdlInfoList();

            // pdl info
            controllerOPData.ControllerInfList.PdlInfoList.PdlInfo = GetPdlInfo();
            if (controllerOPData.ControllerInfList.PdlInfoList.PdlInfo == null)
            {
                errcode = (int)eErrorCode.ERR_ACCESS_FAILED;
                return (int)eComStatus.Failed;
            }
            // ArraySize mirrors the array length, cast to short.
            controllerOPData.ControllerInfList.PdlInfoList.ArraySize = (short)controllerOPData.ControllerInfList.PdlInfoList.PdlInfo.Length;

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// 装着オプション情報取得処理
        /// </summary>
        /// <param name="optionOPData">装着オプション情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        /// <remarks>OpenAPIでは呼ばれない。Webプリント用に作った</remarks>
        public int Get_LoadingOption(ref cGetLoadingOptionOPData optionOPData, ref int errcode)
        {

            // Hdd and Memory are created up front so both Installed fields exist whichever branch
            // runs below.
            optionOPData.LoadingOption = new cLoadingOption();
            optionOPData.LoadingOption.Hdd = new cHddCapacity();
            optionOPData.LoadingOption.Memory = new cMemoryCapacity();

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(ipAddress, port);
            // Asks the device for its option information; the reply is read only for the
            // Hdd/Installed and Memory/Installed values.
            string sendData = fdhttpsoap.CreateSendDataV1("AppReqGetDeviceInfo", "Option");
            string recvMsg = FdM3Socket.socketSendReceive(ipAddress, port, sendData);

            // Request and reply are traced before the status check, so a failed exchange still
            // shows up in the trace.
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.Get_LoadingOption] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.Get_LoadingOption] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // レスポンス
            if (recvMsg.IndexOf("HTTP/1.1 200 OK") != -1)
            {
                // 搭載オプション(ハードディスク)有無
                if (GetStringValueInXML(recvMsg, "Hdd/Installed", false) == "true")
                {
                    // Only the exact text "true" counts as installed; "True", "1", a missing
                    // element or a non-Ack ResultInfo (for which GetStringValueInXML yields "")
                    // all leave Installed false.
                    optionOPData.LoadingOption.Hdd.Installed = true;
                }
                else
                {
                    optionOPData.LoadingOption.Hdd.Installed = false;
                } 

                // 搭載オプション(メモリ)有無
                if (GetStringValueInXML(recvMsg, "Memory/Installed", false) == "true")
                {
                    optionOPData.LoadingOption.Memory.Installed = true;
                }
                else
                {
                    optionOPData.LoadingOption.Memory.Installed = false;
                }

                // Success is returned for any 200 reply, including one without Ack, in which case
                // both Installed flags end up false.
                return (int)eComStatus.Success;
            }
            else
            {
                // OpenAPIではHDDオプション全く考慮せず
                return (int)eComStatus.Failed;
            }
        }

        /// <summary>
        /// ファイル情報取得処理(Font)
        /// </summary>
        /// <param name="fontIPData">入力</param>
        /// <param name="fontOPData">出力</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        public int Get_FileInf_Font(cM3GetFileInfFontIPData fontIPData, ref cM3GetFileInfFontOPData fontOPData, ref int errcode)
        {

            // GetFileInfo sets bRet to true only once the reply is 200, carries Ack and has an
            // ArraySize text; every other outcome leaves it false.
            bool bRet = false;

            fontOPData.FileInf = new cM3FileList_Font();
            // GetFileInfo returns a zero-length array rather than null when it fails, so FileInfo
            // is never null here.
            fontOPData.FileInf.FileInfo = GetFileInfo(fontIPData, ref bRet);
            if (bRet == false)
            {
                errcode = (int)eErrorCode.ERR_ACCESS_FAILED;
                return (int)eComStatus.Failed;
            }
            // The count is the array length cast to short; GetFileInfo clamps it to the number of
            // DownloadFont elements in the reply.
            fontOPData.FileInf.ArraySize = (short)fontOPData.FileInf.FileInfo.Length;

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// ファイル情報取得処理(Macro)
        /// </summary>
        /// <param name="macroIPData">入力</param>
        /// <param name="macroOPData">出力</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        public int Get_FileInf_Macro(cM3GetFileInfMacroIPData macroIPData, ref cM3GetFileInfMacroOPData macroOPData, ref int errcode)
        {

            // GetMacroInfo sets bRet to true under the same rule as GetFileInfo: 200 status, Ack
            // and an ArraySize text.
            bool bRet = false;


            macroOPData.FileInf = new cM3FileList_Macro();
            // A failed call still yields an empty array, not null.
            macroOPData.FileInf.FileInfo = GetMacroInfo(macroIPData, ref bRet);
            if (bRet == false)
            {
                errcode = (int)eErrorCode.ERR_ACCESS_FAILED;
                return (int)eComStatus.Failed;
            }
            // ArraySize mirrors the length of the macro array, cast to short.
            macroOPData.FileInf.ArraySize = (short)macroOPData.FileInf.FileInfo.Length;

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        /// <summary>
        /// ファイル操作ログ取得処理
        /// </summary>
        /// <param name="fileLogOPData">ファイル操作ログ情報</param>
        /// <param name="errcode">応答コード</param>
        /// <returns>結果(1:正常終了/0:異常終了)</returns>
        public int Get_FileLog(ref cGetFileLogOPData fileLogOPData, ref int errcode)
        {

            // GetLogInfo sets bRet to true only after it has parsed the log list's ArraySize.
            bool bRet = false;

            fileLogOPData.FileOperationLogInf = new cFileOperationLogList();
            // Zero log entries with a good reply count as success and give an empty array with
            // ArraySize 0.
            fileLogOPData.FileOperationLogInf.FileOperationLog = GetLogInfo(ref bRet);
            if (bRet == false)
            {
                errcode = (int)eErrorCode.ERR_ACCESS_FAILED;
                return (int)eComStatus.Failed;
            }
            // ArraySize mirrors the length of the log array, cast to short.
            fileLogOPData.FileOperationLogInf.ArraySize = (short)fileLogOPData.FileOperationLogInf.FileOperationLog.Length;

            errcode = (int)eErrorCode.Success;

            return (int)eComStatus.Success;
        }

        #region プライベート関数

        /// <summary>
        /// XML整形処理
        /// </summary>
        /// <param name="recvData">受信データ</param>
        /// <param name="strKey">Key</param>
        /// <param name="bRetErrorCode">エラー応答(true:エラー返却あり/false:エラー返却なし)</param>
        /// <returns>値</returns>
        private string GetStringValueInXML(string recvData, string strKey, bool bRetErrorCode)
        {
            // "" is the result on every path that finds nothing, including a reply whose status is
            // neither 200 nor 500; callers test for "" rather than null.
            string strValue = "";

            // The status line is found by substring search anywhere in the reply text, not only at
            // its start.
            if (recvData.IndexOf("HTTP/1.1 200 OK") != -1)
            {
                // Everything before the SOAP envelope, such as the HTTP status line and headers,
                // is cut off so LoadXml sees only the XML; the envelope must begin with the exact
                // text "<e:Envelope".
                int idx = recvData.IndexOf("<e:Envelope");
                string delHeadStr = recvData.Remove(0, idx);

                XmlDocument objDoc = new XmlDocument();
                // With a null resolver, LoadXml does not fetch any external DTD or entity the
                // reply refers to.
                objDoc.XmlResolver = null;
                objDoc.LoadXml(delHeadStr);

                bool bAck = false;
                // The descendant axis lets the key match at any depth: "Hdd/Installed" selects the
                // Installed child of the first Hdd element found anywhere in the document.
                string tmpKey = "descendant::" + strKey;
                // The first ResultInfo in document order decides acceptance, and its first child
                // must be a text node equal to "Ack" exactly.
                XmlNode objNodeList = objDoc.SelectSingleNode("descendant::ResultInfo");
                if (objNodeList != null)
                {
                    if (objNodeList.HasChildNodes)
                    {
                        // Only the first child node is examined, so an empty element, or one whose
                        // first child is a comment or element, is treated as having no value.
                        if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                        {
                            if (objNodeList.ChildNodes[0].Value == "Ack")
                            {
                                bAck = true;
                            }
                        }
                    }
                }
                // Without Ack the requested key is not looked up at all, and the result stays "".
                if (bAck)
                {
                    objNodeList = objDoc.SelectSingleNode(tmpKey);
                    if (objNodeList != null)
                    {
                        if (objNodeList.HasChildNodes)
                        {
                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                            {
                                // For example, with Ack and a reply containing
                                // <ProductName>ABC</ProductName>, the key "ProductName" yields
                                // "ABC".
                                strValue = objNodeList.ChildNodes[0].Value;
                            }
                        }
                    }
                }
            }
            else if (recvData.IndexOf("HTTP/1.1 500 Internal Server Error") != -1)
            {
                // A 500 reply is stripped of its HTTP part and parsed in the same way as the 200
                // case.
                int idx = recvData.IndexOf("<e:Envelope");
                string delHeadStr = recvData.Remove(0, idx);

                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.LoadXml(delHeadStr);

                // In this branch bAck records a ResultInfo of "Nack", the marker this code expects
                // on a fault reply.
                bool bAck = false;
                XmlNode objNodeList = objDoc.SelectSingleNode("descendant::ResultInfo");
                if (objNodeList != null)
                {
                    if (objNodeList.HasChildNodes)
                    {
                        if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                        {
                            if (objNodeList.ChildNodes[0].Value == "Nack")
                            {
                                bAck = true;
                            }
                        }
                    }
                }
                if (bAck)
                {
                    // The fault text comes back through the same return value as a normal field
                    // value, so callers tell the two apart only by content; CheckConfirmUserAuth
                    // compares it with "Server Error".
                    objNodeList = objDoc.SelectSingleNode("descendant::faultstring");
                    if (objNodeList != null)
                    {
                        if (objNodeList.HasChildNodes)
                        {
                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                            {
                                strValue = objNodeList.ChildNodes[0].Value;
                            }
                        }
                    }
                }
            }

            return strValue;
        }

        /// <summary>
        /// XML整形処理
        /// </summary>
        /// <param name="doc">XML</param>
        /// <param name="xPath">XPath</param>
        /// <returns>値</returns>
        private string GetStringValueInXMLDocument(XmlDocument doc, string xPath)
        {
            // Applies the same first-text-child rule to a document that is already parsed, with a
            // complete XPath; it returns "" when the node or its text is missing and never returns
            // null.
            string strValue = "";

            XmlNode objNodeList = doc.SelectSingleNode(xPath);
            if (objNodeList != null)
            {
                if (objNodeList.HasChildNodes)
                {
                    if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                    {
                        strValue = objNodeList.ChildNodes[0].Value;
                    }
                }
            }

            return strValue;
        }

        /// <summary>
        /// ユーザ認証
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <returns>認証結果(0:認証OK/1:認証NG/2:異常終了)</returns>
        private int CheckConfirmUserAuth(string password)
        {
            // Starts as the failure value; every path below overwrites it.
            int nRet = (int)ENUM_CONFIRM_USER_AUTH.CONF_ERR_FAIL;

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(ipAddress, port);
            // The password travels inside the request body built here, together with the fixed
            // "BoxAdmin" argument.
            string sendData = fdhttpsoap.CreateSendDataV1("AppReqConfirmUserAuth", "BoxAdmin", password);
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);

            // The request body is replaced by "(omitted)" in the trace because it contains the
            // password; the reply is traced in full.
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.CheckConfirmUserAuth] Send SOAP Message\r\n{0}\r\n", "(omitted)"));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.CheckConfirmUserAuth] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // On a 200/Ack reply this is the AuthNo text; on a 500/Nack reply it is the
            // faultstring text instead.
            string strTmp = GetStringValueInXML(recvMsg, "AuthNo", true);
            if (strTmp == "") // empty
            {
                // Empty covers a reply with neither status, a missing Ack or Nack, and a missing
                // AuthNo or faultstring text; Login maps this to ERR_NOT_LOGIN.
                nRet = (int)ENUM_CONFIRM_USER_AUTH.CONF_ERR_FAIL;
            }
            else if (strTmp == "Server Error")    //"Server Error"
            {
                // Only this exact fault text counts as a wrong password (CONF_NG, 1).
                nRet = (int)ENUM_CONFIRM_USER_AUTH.CONF_NG;
            }
            else  // else
            {
                // Any other non-empty string, whether an AuthNo value or some other fault text,
                // counts as OK; the AuthNo value itself is not kept.
                nRet = (int)ENUM_CONFIRM_USER_AUTH.CONF_OK;
            }

            return nRet;
        }

        /// <summary>
        /// Mac Address取得
        /// </summary>
        /// <returns>Mac Address</returns>
        private string GetMacAddress()
        {
            string strMacAdrs = "";

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(this.ipAddress, port);
            // Each helper builds its own FdM3HttpSoap and makes one send-and-receive call; nothing
            // carries over between requests apart from the stored address and port.
            string sendData = fdhttpsoap.CreateSendDataV1("AppReqGetDeviceInfoDetail", "_Interface_Physical");
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);

            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetMacAddress] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetMacAddress] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // 接続MACアドレス
            strMacAdrs = GetStringValueInXML(recvMsg, "Ethernet/MacAddress", false);

            // "" means no usable reply, which Get_Interface_Setting reports as ERR_ACCESS_FAILED.
            return strMacAdrs;
        }

        /// <summary>
        /// 製品名取得
        /// </summary>
        /// <returns>製品名</returns>
        private string GetProductName()
        {
            string strPrdctNm = "";

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(this.ipAddress, this.port);
            // Same single-request shape as GetMacAddress; only ProductName is read from the reply.
            string sendData = fdhttpsoap.CreateSendDataV1("AppReqGetDeviceInfoDetail", "_System");
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);

            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetProductName] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetProductName] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // 製品名
            strPrdctNm = GetStringValueInXML(recvMsg, "ProductName", false);

            return strPrdctNm;
        }

        /// <summary>
        /// Pdl Info取得
        /// </summary>
        /// <returns>Pdl Info</returns>
        private cPdlInfo[] GetPdlInfo()
        {
            // Stays null unless the reply is 200 with Ack, which is the null that
            // Get_ControllerInf checks for.
            cPdlInfo[] objPdlInfo = null;
            // bPcl and bPs record whether a Pcl or Ps entry with a recognised controller value was
            // seen; the two controller values start as Peerless.
            bool bPcl = false;
            bool bPs = false;
            eControllerInfo pclCtrlInfo = eControllerInfo.Peerless;
            eControllerInfo psCtrlInfo = eControllerInfo.Peerless;

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(this.ipAddress, this.port);
            string sendData = fdhttpsoap.CreateSendDataV1("AppReqGetDeviceInfoDetail", "_Service_Info_Print_PdlInfoListV2");
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);

            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // レスポンス
            if (recvMsg.IndexOf("HTTP/1.1 200 OK") != -1)
            {
                // Same envelope extraction and Ack test as GetStringValueInXML, repeated here
                // because several nodes are read from one document.
                int idx = recvMsg.IndexOf("<e:Envelope");
                string delHeadStr = recvMsg.Remove(0, idx);

                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.LoadXml(delHeadStr);

                bool bAck = false;
                XmlNode objNodeList = objDoc.SelectSingleNode("descendant::ResultInfo");
                if (objNodeList != null)
                {
                    if (objNodeList.HasChildNodes)
                    {
                        if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                        {
                            if (objNodeList.ChildNodes[0].Value == "Ack")
                            {
                                bAck = true;
                            }
                        }
                    }
                }
                if (bAck)
                {
                    string tmpKey;
                    // If ArraySize is missing or has no text, no entries are read and both flags
                    // stay false.
                    objNodeList = objDoc.SelectSingleNode("descendant::PdlInfoList/ArraySize");
                    if (objNodeList != null)
                    {
                        if (objNodeList.HasChildNodes)
                        {
                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                            {
                                string strValue = objNodeList.ChildNodes[0].Value;
                                // Base-10 conversion accepts only an integer in digit form; text
                                // such as "3a" makes Convert.ToInt32 throw out of this method.
                                int iValue = Convert.ToInt32(strValue, 10);
                                // The declared size is clamped to the number of PdlInfo elements
                                // actually present: ArraySize "4" with three PdlInfo elements
                                // gives 3, and "-1" gives 0, so the loop does not run.
                                iValue = Math.Max(0, Math.Min(iValue, objDoc.SelectNodes("descendant::PdlInfoList/PdlInfo").Count));
                                // XPath positions start at 1, so i runs from 1 to iValue
                                // inclusive.
                                for (int i = 1; i < iValue + 1; i++)
                                {
                                    tmpKey = "descendant::PdlInfoList/PdlInfo[" + i + "]/PdlType";
                                    objNodeList = objDoc.SelectSingleNode(tmpKey);
                                    if (objNodeList != null)
                                    {
                                        if (objNodeList.HasChildNodes)
                                        {
                                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                                            {
                                                // Entries whose PdlType is neither "Pcl" nor "Ps"
                                                // are skipped.
                                                if (objNodeList.ChildNodes[0].Value == "Pcl")
                                                {
                                                    tmpKey = "descendant::PdlInfoList/PdlInfo[" + i + "]/ControllerInfo";
                                                    objNodeList = objDoc.SelectSingleNode(tmpKey);
                                                    if (objNodeList != null)
                                                    {
                                                        if (objNodeList.HasChildNodes)
                                                        {
                                                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                                                            {
                                                                // A controller text other than "Emperor" or
                                                                // "Peerless" leaves the flag unset for that entry;
                                                                // when several entries share a type, the last
                                                                // recognised one wins.
                                                                if (objNodeList.ChildNodes[0].Value == "Emperor")
                                                                {
                                                                    pclCtrlInfo = eControllerInfo.Emperor;
                                                                    bPcl = true;
                                                                }
                                                                else if (objNodeList.ChildNodes[0].Value == "Peerless")
                                                                {
                                                                    pclCtrlInfo = eControllerInfo.Peerless;
                                                                    bPcl = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (objNodeList.ChildNodes[0].Value == "Ps")
                                                {
                                                    // The Ps branch mirrors the Pcl branch, writing
                                                    // psCtrlInfo and bPs.
                                                    tmpKey = "descendant::PdlInfoList/PdlInfo[" + i + "]/ControllerInfo";
                                                    objNodeList = objDoc.SelectSingleNode(tmpKey);
                                                    if (objNodeList != null)
                                                    {
                                                        if (objNodeList.HasChildNodes)
                                                        {
                                                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                                                            {
                                                                if (objNodeList.ChildNodes[0].Value == "Emperor")
                                                                {
                                                                    psCtrlInfo = eControllerInfo.Emperor;
                                                                    bPs = true;
                                                                }
                                                                else if (objNodeList.ChildNodes[0].Value == "Peerless")
                                                                {
                                                                    psCtrlInfo = eControllerInfo.Peerless;
                                                                    bPs = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Array shape follows the flags: both give [Pcl, Ps], only Pcl gives [Pcl],
                    // only Ps gives [Ps], and neither leaves the array null at this point.
                    if ((bPcl == true) && (bPs == true))
                    {
                        objPdlInfo = new cPdlInfo[2];
                        objPdlInfo[0].PdlType = ePdlType.Pcl;
                        objPdlInfo[0].ControllerInfo = pclCtrlInfo;
                        objPdlInfo[1].PdlType = ePdlType.Ps;
                        objPdlInfo[1].ControllerInfo = psCtrlInfo;

                        Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] PCL Controller : {0}\r\n", pclCtrlInfo));
                        Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] PS Controller : {0}\r\n", psCtrlInfo));
                    }
                    else if ((bPcl == true) && (bPs == false))
                    {
                        objPdlInfo = new cPdlInfo[1];
                        objPdlInfo[0].PdlType = ePdlType.Pcl;
                        objPdlInfo[0].ControllerInfo = pclCtrlInfo;

                        Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] PCL Controller : {0}\r\n", pclCtrlInfo));
                    }
                    else if (bPcl == false)
                    {
                        if (bPs == true)
                        {
                            objPdlInfo = new cPdlInfo[1];
                            objPdlInfo[0].PdlType = ePdlType.Ps;
                            objPdlInfo[0].ControllerInfo = psCtrlInfo;

                            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] PS Controller : {0}\r\n", psCtrlInfo));
                        }
                    }

                    // 常にPCL/PS共にPeerlessと設定
                    Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetPdlInfo] Temporary Code... 常にPCL/PS共にPeerlessと設定\r\n"));
                    objPdlInfo = new cPdlInfo[2];
                    objPdlInfo[0].PdlType = ePdlType.Pcl;
                    objPdlInfo[0].ControllerInfo = eControllerInfo.Peerless;
                    objPdlInfo[1].PdlType = ePdlType.Ps;
                    objPdlInfo[1].ControllerInfo = eControllerInfo.Peerless;
                }
            }
            else if (recvMsg.IndexOf("HTTP/1.1 500 Internal Server Error") != -1)
            {
                // com error
            }

            // Returns null for a 500 reply, any other non-200 reply, or a 200 reply without Ack.
            return objPdlInfo;
        }

        /// <summary>
        /// File Info取得(Font)
        /// </summary>
        /// <param name="fontIPData">Font取得条件</param>
        /// <param name="bRet">結果</param>
        /// <returns>File Info(Font)</returns>
        private cM3DownloadFont[] GetFileInfo(cM3GetFileInfFontIPData fontIPData, ref bool bRet)
        {
            // Starts as a zero-length array so callers never get null, whether the call fails or
            // lists nothing.
            cM3DownloadFont[] objFileInfo = new cM3DownloadFont[0];
            // Any PdlType value other than Pcl is sent as "Ps".
            string strPdltype = (fontIPData.PdlType == (eM3FileInfPdlType.Pcl)) ? "Pcl" : "Ps";
            // The caller's offset range is cast to int and passed as the start and length
            // arguments of the request.
            int iStart = (int)fontIPData.ObtainCondition.OffsetRange.Start;
            int iLength = (int)fontIPData.ObtainCondition.OffsetRange.Length;

            bRet = false;

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(ipAddress, port);
            string sendData = fdhttpsoap.CreateSendDataV2("AppReqGetFileInfo", "km", "Font", strPdltype, iStart, iLength);
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);

            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetFileInfo] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetFileInfo] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // レスポンス
            if (recvMsg.IndexOf("HTTP/1.1 200 OK") != -1)
            {
                // Same envelope extraction and Ack test as the other list readers.
                int idx = recvMsg.IndexOf("<e:Envelope");
                string delHeadStr = recvMsg.Remove(0, idx);

                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.LoadXml(delHeadStr);

                bool bAck = false;
                XmlNode objNodeList = objDoc.SelectSingleNode("descendant::ResultInfo");
                if (objNodeList != null)
                {
                    if (objNodeList.HasChildNodes)
                    {
                        if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                        {
                            if (objNodeList.ChildNodes[0].Value == "Ack")
                            {
                                bAck = true;
                            }
                        }
                    }
                }
                if (bAck)
                {
                    string tmpKey;
                    // No ArraySize text means bRet stays false and the empty array is returned.
                    objNodeList = objDoc.SelectSingleNode("descendant::DownloadFontList/ArraySize");
                    if (objNodeList != null)
                    {
                        if (objNodeList.HasChildNodes)
                        {
                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                            {
                                string strValue = objNodeList.ChildNodes[0].Value;
                                // A non-numeric ArraySize makes Convert.ToInt32 throw out of this
                                // method.
                                int iValue = Convert.ToInt32(strValue, 10);
                                // Clamped to the DownloadFont elements present: ArraySize "10"
                                // with two DownloadFont elements reads two entries, and a negative
                                // value reads none.
                                iValue = Math.Max(0, Math.Min(iValue, objDoc.SelectNodes("descendant::DownloadFontList/DownloadFont").Count));

                                // Success is signalled once the count is known, even when it is
                                // zero.
                                bRet = true;

                                if (iValue != 0)
                                {
                                    // Entries are filled by index i-1, since i is the 1-based
                                    // XPath position; any field whose element is missing or empty
                                    // keeps the value the new array starts with.
                                    objFileInfo = new cM3DownloadFont[iValue];
                                    for (int i = 1; i < iValue + 1; i++)
                                    {
                                        // An empty DownloadFileID leaves the field unchanged; any
                                        // other text must be a base-10 Int32 or the conversion
                                        // throws.
                                        tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/DownloadFileID";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);

                                        if (strValue != null)
                                        {
                                            if (strValue.Length > 0)
                                            {
                                                // Maybe Int64Value
                                                objFileInfo[i - 1].DownloadFileID = Convert.ToInt32(strValue, 10);
                                            }
                                        }

                                        tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Name";
                                        // string
                                        objFileInfo[i - 1].Name = GetStringValueInXMLDocument(objDoc, tmpKey);

                                        tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/PdlType";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        // A PdlType text other than "Pcl" or "Ps" leaves the field
                                        // unchanged.
                                        if (strValue == "Pcl")
                                        {
                                            objFileInfo[i - 1].PdlType = eM3DownloadFontPdlType.Pcl;
                                        }
                                        else if (strValue == "Ps")
                                        {
                                            objFileInfo[i - 1].PdlType = eM3DownloadFontPdlType.Ps;
                                        }

                                        tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Source";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        // Font entries recognise three sources, Internal, Hdd and
                                        // Ram, while macro entries recognise only Hdd and Ram.
                                        if (strValue == "Internal")
                                        {
                                            objFileInfo[i - 1].Source = eM3DownloadFontSource.Internal;
                                        }
                                        else if (strValue == "Hdd")
                                        {
                                            objFileInfo[i - 1].Source = eM3DownloadFontSource.Hdd;
                                        }
                                        else if (strValue == "Ram")
                                        {
                                            objFileInfo[i - 1].Source = eM3DownloadFontSource.Ram;
                                        }

                                        // Id, Pitch, Height, Scalable, Orientation and Weight are
                                        // read only for Pcl fonts; Ps entries keep their initial
                                        // values for these fields.
                                        if (objFileInfo[i - 1].PdlType == eM3DownloadFontPdlType.Pcl)
                                        {
                                            tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Id";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            if (strValue != null)
                                            {
                                                if (strValue.Length > 0)
                                                {
                                                    objFileInfo[i - 1].Id = Convert.ToInt32(strValue, 10);
                                                }
                                            }

                                            tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Pitch";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            if (strValue != null)
                                            {
                                                if (strValue.Length > 0)
                                                {
                                                    // Convert.ToSingle parses with the current culture's
                                                    // number format, so the decimal separator it expects
                                                    // follows the machine's culture settings.
                                                    objFileInfo[i - 1].Pitch = (float)Convert.ToSingle(strValue);
                                                }
                                            }

                                            tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Height";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            if (strValue != null)
                                            {
                                                if (strValue.Length > 0)
                                                {
                                                    objFileInfo[i - 1].Height = (float)Convert.ToSingle(strValue);
                                                }
                                            }

                                            tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Scalable";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            // Only the exact texts "true" and "false" are
                                            // recognised; anything else leaves Scalable unchanged.
                                            if (strValue == "true")
                                            {
                                                objFileInfo[i - 1].Scalable = true;
                                            }
                                            else if (strValue == "false")
                                            {
                                                objFileInfo[i - 1].Scalable = false;
                                            }

                                            tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Orientation";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            // Only "Portrait" and "Landscape" are recognised; any
                                            // other text leaves Orientation unchanged.
                                            if (strValue == "Portrait")
                                            {
                                                objFileInfo[i - 1].Orientation = eM3DownloadFontOrientation.Portrait;
                                            }
                                            else if (strValue == "Landscape")
                                            {
                                                objFileInfo[i - 1].Orientation = eM3DownloadFontOrientation.Landscape;
                                            }

                                            tmpKey = "descendant::DownloadFontList/DownloadFont[" + i + "]/Weight";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            if (strValue != null)
                                            {
                                                if (strValue.Length > 0)
                                                {
                                                    // integer
                                                    objFileInfo[i - 1].Weight = Convert.ToInt16(strValue, 10);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (recvMsg.IndexOf("HTTP/1.1 500 Internal Server Error") != -1)
            {
                // com error
            }

            // The array is empty unless the reply was 200 with Ack and a positive clamped count.
            return objFileInfo;

        }

        /// <summary>
        /// File Info取得(Macro)
        /// </summary>
        /// <param name="macroIPData">Macro取得条件</param>
        /// <param name="bRet">結果</param>
        /// <returns>File Info(Macro)</returns>
        private cM3DownloadMacro[] GetMacroInfo(cM3GetFileInfMacroIPData macroIPData, ref bool bRet)
        {
            // Starts as a zero-length array, giving callers an empty result rather than null on
            // every failure path.
            cM3DownloadMacro[] objFileInfo = new cM3DownloadMacro[0];
            // As for fonts, any PdlType other than Pcl is sent as "Ps".
            string strPdltype = (macroIPData.PdlType == (eM3FileInfPdlType.Pcl)) ? "Pcl" : "Ps";
            int iStart = (int)macroIPData.ObtainCondition.OffsetRange.Start;
            int iLength = (int)macroIPData.ObtainCondition.OffsetRange.Length;

            bRet = false;

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(ipAddress, port);
            // Same request as the font query except the data type argument "Macro"; the offset
            // range is passed the same way.
            string sendData = fdhttpsoap.CreateSendDataV2("AppReqGetFileInfo", "km", "Macro", strPdltype, iStart, iLength);
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);

            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetMacroInfo] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetMacroInfo] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // レスポンス
            if (recvMsg.IndexOf("HTTP/1.1 200 OK") != -1)
            {
                // The envelope is extracted and the Ack check made just as in GetFileInfo.
                int idx = recvMsg.IndexOf("<e:Envelope");
                string delHeadStr = recvMsg.Remove(0, idx);

                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.LoadXml(delHeadStr);

                bool bAck = false;
                XmlNode objNodeList = objDoc.SelectSingleNode("descendant::ResultInfo");
                if (objNodeList != null)
                {
                    if (objNodeList.HasChildNodes)
                    {
                        if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                        {
                            if (objNodeList.ChildNodes[0].Value == "Ack")
                            {
                                bAck = true;
                            }
                        }
                    }
                }
                if (bAck)
                {
                    string tmpKey;
                    // Without ArraySize text, bRet stays false.
                    objNodeList = objDoc.SelectSingleNode("descendant::DownloadMacroList/ArraySize");
                    if (objNodeList != null)
                    {
                        if (objNodeList.HasChildNodes)
                        {
                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                            {
                                string strValue = objNodeList.ChildNodes[0].Value;
                                int iValue = Convert.ToInt32(strValue, 10);
                                // Clamped to the DownloadMacro elements present, between zero and
                                // that count.
                                iValue = Math.Max(0, Math.Min(iValue, objDoc.SelectNodes("descendant::DownloadMacroList/DownloadMacro").Count));

                                // A count of zero still counts as success and returns the empty
                                // array.
                                bRet = true;

                                if (iValue != 0)
                                {
                                    // Filled by index i-1 from 1-based XPath positions; missing
                                    // fields keep their initial values.
                                    objFileInfo = new cM3DownloadMacro[iValue];
                                    for (int i = 1; i < iValue + 1; i++)
                                    {
                                        tmpKey = "descendant::DownloadMacroList/DownloadMacro[" + i + "]/DownloadFileID";
                                        // An empty DownloadFileID leaves the field unchanged;
                                        // other text is parsed as a base-10 Int32.
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if (strValue != null)
                                        {
                                            if (strValue.Length > 0)
                                            {
                                                // Maybe Int64Value
                                                objFileInfo[i - 1].DownloadFileID = Convert.ToInt32(strValue, 10);
                                            }
                                        }

                                        tmpKey = "descendant::DownloadMacroList/DownloadMacro[" + i + "]/Name";
                                        // string
                                        objFileInfo[i - 1].Name = GetStringValueInXMLDocument(objDoc, tmpKey);

                                        tmpKey = "descendant::DownloadMacroList/DownloadMacro[" + i + "]/PdlType";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if (strValue == "Pcl")
                                        {
                                            objFileInfo[i - 1].PdlType = eM3DownloadMacroPdlType.Pcl;
                                        }
                                        else if (strValue == "Ps")
                                        {
                                            objFileInfo[i - 1].PdlType = eM3DownloadMacroPdlType.Ps;
                                        }

                                        tmpKey = "descendant::DownloadMacroList/DownloadMacro[" + i + "]/Source";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        // Macros recognise only the Hdd and Ram sources; any other
                                        // text leaves Source unchanged.
                                        if (strValue == "Hdd")
                                        {
                                            objFileInfo[i - 1].Source = eM3DownloadMacroSource.Hdd;
                                        }
                                        else if (strValue == "Ram")
                                        {
                                            objFileInfo[i - 1].Source = eM3DownloadMacroSource.Ram;
                                        }

                                        // A Pcl macro reads only Id and a Ps macro reads only
                                        // Size, so each entry fills one of the two fields.
                                        if (objFileInfo[i - 1].PdlType == eM3DownloadMacroPdlType.Pcl)
                                        {
                                            tmpKey = "descendant::DownloadMacroList/DownloadMacro[" + i + "]/Id";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            if (strValue != null)
                                            {
                                                if (strValue.Length > 0)
                                                {
                                                    objFileInfo[i - 1].Id = Convert.ToInt32(strValue, 10);
                                                }
                                            }
                                        }
                                        else if (objFileInfo[i - 1].PdlType == eM3DownloadMacroPdlType.Ps)
                                        {
                                            tmpKey = "descendant::DownloadMacroList/DownloadMacro[" + i + "]/Size";
                                            strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                            if (strValue != null)
                                            {
                                                if (strValue.Length > 0)
                                                {
                                                    // integer
                                                    objFileInfo[i - 1].Size = Convert.ToInt32(strValue, 10);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (recvMsg.IndexOf("HTTP/1.1 500 Internal Server Error") != -1)
            {
                // com error
            }

            // Empty unless the reply was 200 with Ack and held at least one macro entry.
            return objFileInfo;

        }

        /// <summary>
        /// Log Info取得
        /// </summary>
        /// <param name="bRet">結果</param>
        /// <returns>Log Info</returns>
        private cFileOperationLog[] GetLogInfo(ref bool bRet)
        {
            // Starts empty, so Get_FileLog receives an array rather than null on failure.
            cFileOperationLog[] objLogInfo = new cFileOperationLog[0];

            bRet = false;

            // ソケット通信によるデータ送受信
            FdM3HttpSoap fdhttpsoap = new FdM3HttpSoap(ipAddress, port);
            // Unlike the font and macro queries, the log request takes no PDL type or offset range
            // and asks for the whole list.
            string sendData = fdhttpsoap.CreateSendDataV2("AppReqGetFileLog", "km");
            string recvMsg = FdM3Socket.socketSendReceive(this.ipAddress, this.port, sendData);


            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetLogInfo] Send SOAP Message\r\n{0}\r\n", sendData));
            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdM3OpenApiSDKv3.GetLogInfo] Recieve SOAP Message\r\n{0}\r\n", recvMsg));

            // レスポンス
            if (recvMsg.IndexOf("HTTP/1.1 200 OK") != -1)
            {
                // Parsed with the same envelope extraction and Ack test as the other list readers.
                int idx = recvMsg.IndexOf("<e:Envelope");
                string delHeadStr = recvMsg.Remove(0, idx);

                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.LoadXml(delHeadStr);

                bool bAck = false;
                XmlNode objNodeList = objDoc.SelectSingleNode("descendant::ResultInfo");
                if (objNodeList != null)
                {
                    if (objNodeList.HasChildNodes)
                    {
                        if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                        {
                            if (objNodeList.ChildNodes[0].Value == "Ack")
                            {
                                bAck = true;
                            }
                        }
                    }
                }
                if (bAck)
                {
                    string tmpKey;
                    // No ArraySize text means bRet stays false and the empty array is returned.
                    objNodeList = objDoc.SelectSingleNode("descendant::FileOperationLogList/ArraySize");
                    if (objNodeList != null)
                    {
                        if (objNodeList.HasChildNodes)
                        {
                            if (objNodeList.ChildNodes[0].NodeType == XmlNodeType.Text)
                            {
                                string strValue = objNodeList.ChildNodes[0].Value;
                                int iValue = Convert.ToInt32(strValue, 10);
                                // Clamped to the FileOperationLog elements present, between zero
                                // and that count.
                                iValue = Math.Max(0, Math.Min(iValue, objDoc.SelectNodes("descendant::FileOperationLogList/FileOperationLog").Count));

                                // Success is set as soon as the count is known, including a count
                                // of zero.
                                bRet = true;

                                if (iValue != 0)
                                {
                                    objLogInfo = new cFileOperationLog[iValue];
                                    for (int i = 1; i < iValue + 1; i++)
                                    {
                                        // OperationType recognises only "Download" and "Delete";
                                        // any other text leaves it unchanged.
                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/OperationType";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if (strValue == "Download")
                                        {
                                            objLogInfo[i - 1].OperationType = eFileLogOperationType.Download;
                                        }
                                        else if (strValue == "Delete")
                                        {
                                            objLogInfo[i - 1].OperationType = eFileLogOperationType.Delete;
                                        }

                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Result";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        // Result is kept as a raw Int32 parsed in base 10; empty
                                        // text leaves it unchanged.
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Result = Convert.ToInt32(strValue, 10);
                                        }

                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/DataType";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        // DataType recognises only "Font" and "Macro", and PdlType
                                        // below only "Pcl" and "Ps".
                                        if (strValue == "Font")
                                        {
                                            objLogInfo[i - 1].DataType = eFileLogDataType.Font;
                                        }
                                        else if (strValue == "Macro")
                                        {
                                            objLogInfo[i - 1].DataType = eFileLogDataType.Macro;
                                        }

                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/PdlType";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if (strValue == "Pcl")
                                        {
                                            objLogInfo[i - 1].PdlType = eFileLogPdlType.Pcl;
                                        }
                                        else if (strValue == "Ps")
                                        {
                                            objLogInfo[i - 1].PdlType = eFileLogPdlType.Ps;
                                        }

                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Source";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        // Log sources, like macro sources, recognise only Hdd and
                                        // Ram.
                                        if (strValue == "Hdd")
                                        {
                                            objLogInfo[i - 1].Source = eFileLogSourceType.Hdd;
                                        }
                                        else if (strValue == "Ram")
                                        {
                                            objLogInfo[i - 1].Source = eFileLogSourceType.Ram;
                                        }

                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Id";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Id = Convert.ToInt32(strValue, 10);
                                        }

                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Name";
                                        // Name is stored as given, or as "" when it is missing.
                                        objLogInfo[i - 1].Name = GetStringValueInXMLDocument(objDoc, tmpKey);

                                        // online document 
                                        objLogInfo[i - 1].Time = new cComTime();
                                        // Each entry gets its own cComTime; Year through Minute
                                        // are parsed as base-10 Int16, each left unchanged when
                                        // its element is empty, and no seconds field is read.
                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Time/Year";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Time.Year = Convert.ToInt16(strValue, 10);
                                        }
                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Time/Month";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Time.Month = Convert.ToInt16(strValue, 10);
                                        }
                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Time/Day";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Time.Day = Convert.ToInt16(strValue, 10);
                                        }
                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Time/Hour";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Time.Hour = Convert.ToInt16(strValue, 10);
                                        }
                                        tmpKey = "descendant::FileOperationLogList/FileOperationLog[" + i + "]/Time/Minute";
                                        strValue = GetStringValueInXMLDocument(objDoc, tmpKey);
                                        if ((strValue != null) && (strValue.Length > 0))
                                        {
                                            objLogInfo[i - 1].Time.Minute = Convert.ToInt16(strValue, 10);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            else if (recvMsg.IndexOf("HTTP/1.1 500 Internal Server Error") != -1)
            {
                // com error
            }

            // Empty unless the reply was 200 with Ack and held at least one log entry.
            return objLogInfo;
        }
        #endregion
        
    }
}
