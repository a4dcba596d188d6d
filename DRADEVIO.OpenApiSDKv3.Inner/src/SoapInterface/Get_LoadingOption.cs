//-----------------------------------------------------------------------------
// ファイルパス：Sdkv3/Inner/SoapInterface/Get_LoadingOption.cs
// 概      要：Get_LoadingOption操作を行うクラスです。
//-----------------------------------------------------------------------------
using System;
using System.Diagnostics;
using System.Xml;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Get_LoadingOption
    /// </summary>
    public class Get_LoadingOption
    {
        /// <summary>
        /// Execute passes this command name to Request as an argument separate from the body. It is
        /// the same text as the root element of MESSAGE, but the two are independent strings, so
        /// changing one does not change the other.
        /// </summary>
        private const string COMMAND = "AppReqGetDeviceInfo";
        /// <summary>
        /// Request body template whose single format placeholder, {0}, is filled by string.Format
        /// in Execute. Any literal brace added here would have to be doubled ("{{" or "}}"), or
        /// string.Format throws FormatException. RequestItem is fixed to Option, and
        /// GetResponseNode searches the reply for an Option element.
        /// </summary>
        private const string MESSAGE = "<AppReqGetDeviceInfo>" +
                                                "<RequestItem>Option</RequestItem>" +
                                                "<OperatorInfo>" +
                                                    "<AuthKey>{0}</AuthKey>" +
                                                "</OperatorInfo>" +
                                            "</AppReqGetDeviceInfo>";

        /// <summary>
        /// 応答電文
        /// </summary>
        public string m_Response;
        /// <summary>
        /// フォルト情報
        /// </summary>
        public CFault m_Fault;


        /// <param name="_AuthKey">認証キー</param>
        /// <param name="OutputData">オプション動作の取得の応答出力</param>
        /// <returns>基本設定の取得に成功した場合は-1</returns>
        /// <returns>取得に失敗した場合は、エラーコード</returns>
        public int Execute(string _AuthKey,ref cGetLoadingOptionOPData OutputData)
        {
            // Assigned before the try block and then replaced by the reply from Request. If
            // Request throws, this local is simply discarded.
            string _Responce = "";// 応答用文字列
            // This runs outside the try block, so an exception here would leave Execute rather
            // than become -7. With this template, string.Format treats a null argument as an empty
            // string, so a null key gives "<AuthKey></AuthKey>". The key is inserted as given,
            // with no XML escaping.
            string message = string.Format(MESSAGE, _AuthKey);	// 認証キーを電文に挿入
                        
            // Both of these stay 0 and are passed through to Request unchanged. Nothing else in
            // this class reads them.
            int iProcessID = 0;         // ProcessID
            int iFunctionType = 0;      // FunctionType

            // The try covers sending, the ack test, fault extraction and parsing, so Execute has
            // three outcomes: -1 when parsing completes, -8 for a non-ack reply, and -7 when any
            // of these steps throws.
            try
            {
                // m_Req and m_MessageNamespace are reached through the type name, so they are
                // static members of SoapInnerBase and are shared by every instance. If m_Req is
                // null when Execute runs, this line throws NullReferenceException and the catch
                // returns -7.
                _Responce = SoapInnerBase.m_Req.Request(COMMAND, iProcessID, iFunctionType, message);
                // The raw reply is stored before the ack test, so m_Response holds it for both the
                // ack and the fault outcome. If Request throws, m_Response keeps the reply from
                // the previous call on this instance.
                m_Response = _Responce;

                // xml解析
                if (CMessageUtility.IsAck(_Responce, SoapInnerBase.m_MessageNamespace))
                {
                    // The reply is an acknowledgement, so it is parsed into OutputData. Any parse
                    // error, including one from LoadXml, reaches the catch here and gives -7.
                    GetResponseNode(m_Response ,ref OutputData);
                }
                else
                {
                    // m_Fault is assigned only on this branch. After a later -1 return on the same
                    // instance, it still holds whatever fault an earlier call stored.
                    m_Fault = CMessageUtility.GetFault(_Responce, SoapInnerBase.m_MessageNamespace);
                    // Debug.WriteLine is a conditional method, so this output exists only in
                    // builds that define DEBUG. The chained access still runs in every build. If
                    // the fault returned has a null detail or Result, this line throws, and the
                    // catch returns -7 instead of -8.
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                    // On this path OutputData is never passed to GetResponseNode, so the caller
                    // gets back exactly the values it passed in.
                    return -8;
                }

                // Execute also reaches this return when the reply has no Option element:
                // GetResponseNode then changes nothing, and the caller gets -1 with OutputData
                // untouched. A -1 result therefore does not prove that any field was filled.
                return -1;
            }
            catch (Exception ex)
            {
                // Every exception type lands here, including transport errors from Request,
                // XmlException from LoadXml, and the parse errors that GetResponseNode rethrows.
                // Because OutputData is passed by ref and filled field by field, fields set before
                // a failure stay set. For example, if Hdd and Memory parse but Duplex/Installed is
                // missing, their new values remain even though the result is -7.
                Debug.WriteLine(ex);
                // -7 covers every exception. The caller cannot tell a transport error from a
                // malformed reply by the code alone; the distinction appears only in debug output.
                return -7;
            }

        }

        /// <summary>
        /// ノードから取得した情報を設定
        /// </summary>
        /// <param name="xmlMessage">事前情報付きレスポンスXML電文</param>
        /// <param name="OutputData">オプション動作の取得の応答出力</param>
        protected void GetResponseNode(string xmlMessage,ref cGetLoadingOptionOPData OutputData)
        {
            // A fresh document is built for every call, so no parsed state carries over between
            // calls.
            XmlDocument xml = new XmlDocument();
            // LoadXml throws XmlException on malformed input.
            xml.LoadXml(xmlMessage);

            // Declared outside the try so that it is in scope for both the try body and the catch.
            XmlNode result;

            // This try only logs and rethrows, so the return code is decided in Execute. Every
            // lookup and parse below is inside it, whether it ends in NullReferenceException,
            // FormatException, OverflowException or IndexOutOfRangeException.
            try
            {
                // "//Option" searches the whole document for the first Option element at any
                // depth, so it is found inside any envelope. Unprefixed XPath names match only
                // elements that have no namespace. If nothing matches, result is null, the whole
                // block is skipped, and OutputData is left unchanged.
                result = xml.SelectSingleNode("//Option");
                // Inside this block the Hdd, Memory, Duplex and Adf Installed values and the tray
                // list are required. The Output, Kmrds, ExternalTrackManagementDevice, KeyCounter
                // and BiometricAuthenticationDevice values are read only when present.
                if (result != null)
                {
                    // A path ending in text() returns null when the element is missing or has no
                    // text, and reading .Value from that null throws NullReferenceException.
                    // Boolean.Parse ignores case and trims whitespace, so " TRUE " gives true. "1"
                    // or "yes" throws FormatException. These paths start at the document root, not
                    // at result.
                    OutputData.LoadingOption.Hdd.Installed = Boolean.Parse(xml.SelectSingleNode("//Option/Hdd/Installed/text()").Value);
                    // Capacity is read only when Installed is true, and then its element is
                    // required. When Installed is false, Capacity keeps whatever value OutputData
                    // already held and is not reset to 0. Int64.Parse takes an optional sign and
                    // surrounding whitespace: "500000000000" parses, while "1,024" or "1.5" throws
                    // FormatException.
                    if (OutputData.LoadingOption.Hdd.Installed)  OutputData.LoadingOption.Hdd.Capacity = Int64.Parse(xml.SelectSingleNode("//Option/Hdd/Capacity/text()").Value);
                                                                 // Despite its indentation, this statement is
                                                                 // unconditional: the if on the line above controls
                                                                 // only its own statement. Memory/Installed is
                                                                 // therefore read whether or not Hdd is installed.
                                                                 OutputData.LoadingOption.Memory.Installed = Boolean.Parse(xml.SelectSingleNode("//Option/Memory/Installed/text()").Value);
                    // Same rule as Hdd. Memory/Capacity is required and parsed only when Memory is
                    // installed; otherwise the existing Capacity value is left as it was.
                    if (OutputData.LoadingOption.Memory.Installed) OutputData.LoadingOption.Memory.Capacity = Int64.Parse(xml.SelectSingleNode("//Option/Memory/Capacity/text()").Value);
                                                                // Also unconditional despite the indentation.
                                                                // Duplex/Installed is required whatever the Hdd and
                                                                // Memory values are.
                                                                OutputData.LoadingOption.Duplex.Installed = Boolean.Parse(xml.SelectSingleNode("//Option/Duplex/Installed/text()").Value);
                    // Duplex/Type is read only when Duplex is installed. When it is not,
                    // Duplex.Type keeps its prior value.
                    if (OutputData.LoadingOption.Duplex.Installed)
                    {
                        // This lookup uses text() and .Value. An element with no text at all has
                        // no text node, so the lookup returns null and .Value throws before the
                        // switch runs.
                        string _Type = (xml.SelectSingleNode("//Option/Duplex/Type/text()").Value);
                        // A switch on a string compares ordinally and case-sensitively, so "Cycle"
                        // maps to Cycle, while "cycle" or " Cycle" falls to the default case.
                        switch(_Type)
                        {
                            case "Cycle":
                                OutputData.LoadingOption.Duplex.Type = eDuplexType.Cycle;
                                break;
                            case "Manual":
                                OutputData.LoadingOption.Duplex.Type = eDuplexType.Manual;
                                break;
                            case "Stack":
                                OutputData.LoadingOption.Duplex.Type = eDuplexType.Stack;
                                break;
                            // Any unrecognised text, including an empty string, maps to Unidentified
                            // and does not raise an error.
                            default:
                                OutputData.LoadingOption.Duplex.Type = eDuplexType.Unidentified;
                                break;
                        }
                    }
                    // Adf/Installed is required and is read whatever the Duplex result is. Adf and
                    // Duplex are parsed independently of each other.
                    OutputData.LoadingOption.Adf.Installed = Boolean.Parse(xml.SelectSingleNode("//Option/Adf/Installed/text()").Value);
                    if (OutputData.LoadingOption.Adf.Installed)
                    {
                        // Same text() rule as Duplex/Type: when Adf is installed, an Adf/Type
                        // element that is missing or has no text throws here.
                        string _Type = (xml.SelectSingleNode("//Option/Adf/Type/text()").Value);
                        // The Adf "Duplex" text maps to eAdfType.Duplex and has no link to the
                        // Duplex option parsed above. Matching is case-sensitive, so "duplex"
                        // falls to the default case.
                        switch(_Type)
                        {
                            case "Duplex":
                                OutputData.LoadingOption.Adf.Type = eAdfType.Duplex;
                                break;
                            case "Single":
                                OutputData.LoadingOption.Adf.Type = eAdfType.Single;
                                break;
                            // Text that does not match maps to Unidentified and does not throw.
                            default:
                                OutputData.LoadingOption.Adf.Type = eAdfType.Unidentified;
                                break;
                        }
                    }
                    // Although this is called on result, the path starts with "//" and so searches
                    // from the document root. Int16.Parse limits the count to -32768..32767; for
                    // example, "40000" throws OverflowException and Execute returns -7.
                    OutputData.LoadingOption.Input.TrayList.ArraySize = Int16.Parse(result.SelectSingleNode("//Option/Input/TrayList/ArraySize/text()").Value);
                    // The array length comes from the reported ArraySize, not from the number of
                    // Tray elements. The previous array in OutputData is replaced. A negative size
                    // makes the array creation throw OverflowException. A size of 0 gives an empty
                    // array, so any Tray element then fails at Tray[0].
                    OutputData.LoadingOption.Input.TrayList.Tray = new cTrayUnit[OutputData.LoadingOption.Input.TrayList.ArraySize];
                    // Collects the Tray elements. Each tray's field values are read from its own
                    // element.
                    XmlNodeList tempNode = result.SelectNodes("//Option/Input/TrayList/Tray");
                    // i is the position in the output array.
                    int i = 0;
                    // Trays are visited in document order, so Tray[i] follows the order of Tray
                    // elements in the reply. With ArraySize 3 and two Tray elements, Tray[2] stays
                    // as created. With four Tray elements, the fourth writes to Tray[3] and throws
                    // IndexOutOfRangeException.
                    foreach (XmlNode node in tempNode)
                    {
                        // The path is relative to this tray, so each tray reads only its own
                        // TrayID. An empty element gives an empty string.
                        string _TrayID = node.SelectSingleNode("TrayID").InnerText;
                        // If a tray has no TrayID child, SelectSingleNode returns null and
                        // .InnerText throws NullReferenceException, which ends the whole parse.
                        // Matching is case-sensitive: "Tray1" maps to Tray1, while "tray1" maps to
                        // Unidentified.
                        switch(_TrayID)
                        {
                            case "Auto":
                                // The first write for each tray is where an index past the array
                                // length throws. Nothing for that tray is stored before the
                                // exception.
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Auto;
                                break;
                            case "Manual":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Manual;
                                break;
                            case "PaperInputTray1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.PaperInputTray1;
                                break;
                            case "PaperInputTray2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.PaperInputTray2;
                                break;
                            case "Tray1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Tray1;
                                break;
                            case "Tray2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Tray2;
                                break;
                            case "Tray3":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Tray3;
                                break;
                            case "Tray4":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Tray4;
                                break;
                            case "Tray5":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Tray5;
                                break;
                            // Tray names that are not listed map to Unidentified.
                            default:
                                OutputData.LoadingOption.Input.TrayList.Tray[i].TrayID = eComTrayType.Unidentified;
                                break;
                        }

                        // Read from this tray, the same as TrayID.
                        string _Type = node.SelectSingleNode("Type").InnerText;
                        // A missing Type child throws as TrayID does. Matching is exact: "Lcc"
                        // maps to Lcc, while "LCC" maps to Unidentified.
                        switch(_Type)
                        {
                            case "FixedTray":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.FixedTray;
                                break;
                            case "Lcc":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.Lcc;
                                break;
                            case "Lct":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.Lct;
                                break;
                            case "MultiManual":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.MultiManual;
                                break;
                            case "MultiPurposeTray":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.MultiPurposeTray;
                                break;
                            case "UniversalTray":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.UniversalTray;
                                break;
                            // Type text that is not recognised maps to Unidentified.
                            default:
                                OutputData.LoadingOption.Input.TrayList.Tray[i].Type = eTrayListType.Unidentified;
                                break;
                        }

                        // Read from this tray, the same as the other tray fields.
                        string _SizeCode = node.SelectSingleNode("PaperSize/SizeCode").InnerText;
                        // PaperSize/SizeCode is a nested path relative to this tray's node. A tray
                        // with no PaperSize element, or a PaperSize without SizeCode, throws
                        // NullReferenceException here.
                        switch(_SizeCode)
                        {
                            // Each case text is identical to the name of the eComSizeCode member
                            // it sets. A member added to eComSizeCode needs its own case here, or
                            // its text maps to Unidentified.
                            case "A0" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A0;
                                break;
                            case "A0x2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A0x2;
                                break;
                            case "A1" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A1;
                                break;
                            case "A2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A2;
                                break;
                            case "A3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A3;
                                break;
                            case "A3Index" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A3Index;
                                break;
                            case "A3Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A3Wide;
                                break;
                            case "A3Wide1" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A3Wide1;
                                break;
                            case "A3Wide2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A3Wide2;
                                break;
                            case "A4" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A4;
                                break;
                            case "A4Index" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A4Index;
                                break;
                            case "A4Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A4Wide;
                                break;
                            case "A5" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A5;
                                break;
                            case "A5Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A5Wide;
                                break;
                            case "A6" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A6;
                                break;
                            case "A6Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.A6Wide;
                                break;
                            case "Auto" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Auto;
                                break;
                            case "B0" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B0;
                                break;
                            case "B1" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B1;
                                break;
                            case "B2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B2;
                                break;
                            case "B3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B3;
                                break;
                            case "B4" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B4;
                                break;
                            case "B4Index" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B4Index;
                                break;
                            case "B4Iso" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B4Iso;
                                break;
                            case "B4Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B4Wide;
                                break;
                            case "B5" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B5;
                                break;
                            case "B5Index" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B5Index;
                                break;
                            case "B5Iso" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B5Iso;
                                break;
                            case "B5Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B5Wide;
                                break;
                            case "B6" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.B6;
                                break;
                            case "Choukei3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Choukei3;
                                break;
                            case "Custom" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Custom;
                                break;
                            case "DblPcJp" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.DblPcJp;
                                break;
                            case "DesignatedLongSize" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.DesignatedLongSize;
                                break;
                            case "EnvB5" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.EnvB5;
                                break;
                            case "EnvC5" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.EnvC5;
                                break;
                            case "EnvCom10" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.EnvCom10;
                                break;
                            case "EnvDL" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.EnvDL;
                                break;
                            case "EnvelopeIt" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.EnvelopeIt;
                                break;
                            case "EnvMonarch":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.EnvMonarch;
                                break;
                            case "Fls1" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Fls1;
                                break;
                            case "Fls2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Fls2;
                                break;
                            case "Fls3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Fls3;
                                break;
                            case "Fls4" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Fls4;
                                break;
                            case "Fls5" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Fls5;
                                break;
                            case "Fls6" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Fls6;
                                break;
                            case "Folio" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Folio;
                                break;
                            case "FullArea" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.FullArea;
                                break;
                            case "In11x17" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In11x17;
                                break;
                            case "In11x17Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In11x17Wide;
                                break;
                            case "In12_1_4x18" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In12_1_4x18;
                                break;
                            case "In12x18" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In12x18;
                                break;
                            case "In12x18Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In12x18Wide;
                                break;
                            case "In17x22" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In17x22;
                                break;
                            case "In18x24" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In18x24;
                                break;
                            case "In225x325" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In225x325;
                                break;
                            case "In22x34" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In22x34;
                                break;
                            case "In24x36" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In24x36;
                                break;
                            case "In34x44" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In34x44;
                                break;
                            case "In36x48" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In36x48;
                                break;
                            case "In3x5" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In3x5;
                                break;
                            case "In44x68" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In44x68;
                                break;
                            case "In48x64" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In48x64;
                                break;
                            case "In4x6" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In4x6;
                                break;
                            case "In5_1_2x8_1_2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In5_1_2x8_1_2;
                                break;
                            case "In5_1_2x8_1_2Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In5_1_2x8_1_2Wide;
                                break;
                            case "In7_1_4x10_1_2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In7_1_4x10_1_2;
                                break;
                            case "In8_1_2x11" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8_1_2x11;
                                break;
                            case "In8_1_2x11Index" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8_1_2x11Index;
                                break;
                            case "In8_1_2x11Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8_1_2x11Wide;
                                break;
                            case "In8_1_2x14" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8_1_2x14;
                                break;
                            case "In8_1_2x14Index" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8_1_2x14Index;
                                break;
                            case "In8_1_2x14Wide" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8_1_2x14Wide;
                                break;
                            case "In8x10" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8x10;
                                break;
                            case "In8x10_1_2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.In8x10_1_2;
                                break;
                            case "Item10x15" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item10x15;
                                break;
                            case "Item11x14" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item11x14;
                                break;
                            case "Item11x15" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item11x15;
                                break;
                            case "Item12_18inch" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item12_18inch;
                                break;
                            case "Item13x18" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item13x18;
                                break;
                            case "Item16K_3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item16K_3;
                                break;
                            case "Item324_460mm" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item324_460mm;
                                break;
                            case "Item8K_3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item8K_3;
                                break;
                            case "Item9_11" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item9_11;
                                break;
                            case "Item9x13" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Item9x13;
                                break;
                            case "JapanesePostCard" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.JapanesePostCard;
                                break;
                            case "Kakukei2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Kakukei2;
                                break;
                            case "LongPaper" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.LongPaper;
                                break;
                            case "Manual" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Manual;
                                break;
                            case "MonarchEnvelope" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.MonarchEnvelope;
                                break;
                            case "PersonalEnvelope" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.PersonalEnvelope;
                                break;
                            case "PhotoE" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.PhotoE;
                                break;
                            case "PhotoL" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.PhotoL;
                                break;
                            case "PostCard4x6" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.PostCard4x6;
                                break;
                            case "Unknown" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Unknown;
                                break;
                            case "UserDefined1" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.UserDefined1;
                                break;
                            case "UserDefined2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.UserDefined2;
                                break;
                            case "UserDefined3" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.UserDefined3;
                                break;
                            case "Youkei1" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Youkei1;
                                break;
                            case "Youkei2" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Youkei2;
                                break;
                            case "Youkei4" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Youkei4;
                                break;
                            case "Youkei6" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Youkei6;
                                break;
                            // Text that is not recognised maps to Unidentified, not Unknown, so callers
                            // can tell a value the device declared unknown from one that was not
                            // understood.
                            default :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.SizeCode = eComSizeCode.Unidentified;
                                break;
                        }

                        // Read from this tray, the same as the other tray fields.
                        string _FeedDirection = node.SelectSingleNode("PaperSize/FeedDirection").InnerText;
                        // A missing FeedDirection child throws, as the other tray fields do. An
                        // empty one yields "" and reaches the default case.
                        switch (_FeedDirection)
                        {
                            case "Lef" :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.FeedDirection = eComDirection2.Lef;
                                break;
                            case "Sef":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.FeedDirection = eComDirection2.Sef;
                                break;
                            case "Unknown":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.FeedDirection = eComDirection2.Unknown;
                                break;
                            // The fallback here is None, not Unidentified or Unknown. "" and "lef"
                            // both give None, while the literal "Unknown" gives
                            // eComDirection2.Unknown.
                            default :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].PaperSize.FeedDirection = eComDirection2.None;
                                break;
                        }

                        // Unlike the switches, this value has no fallback. An empty <Wide/> gives
                        // "" and Boolean.Parse throws FormatException, and a missing Wide throws
                        // NullReferenceException. Either way the parse ends and Execute returns
                        // -7.
                        OutputData.LoadingOption.Input.TrayList.Tray[i].Wide = Boolean.Parse(node.SelectSingleNode("Wide").InnerText);
                                
                        // Read from this tray, the same as the other tray fields.
                        string _MediaType = node.SelectSingleNode("MediaType").InnerText;
                        // The cases list the known media texts. "Unknown" has no case of its own
                        // here, unlike in the size switch.
                        switch(_MediaType)
                        {
                            case "Color":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Color;
                                break;
                            case "DoNotCare":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.DoNotCare;
                                break;
                            case "Envelope":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Envelope;
                                break;
                            case "FinePaper1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.FinePaper1;
                                break;
                            case "FinePaper2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.FinePaper2;
                                break;
                            case "General":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.General;
                                break;
                            case "Index":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Index;
                                break;
                            case "Item2ndOriginal":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Item2ndOriginal;
                                break;
                            case "LabelPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.LabelPaper;
                                break;
                            case "LetterHead":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.LetterHead;
                                break;
                            case "NotDuplex1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.NotDuplex1;
                                break;
                            case "Ohp":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Ohp;
                                break;
                            case "PlainPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.PlainPaper;
                                break;
                            case "PlainPaperFeed2ndSidedPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.PlainPaperFeed2ndSidedPaper;
                                break;
                            case "PostCard":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.PostCard;
                                break;
                            case "RecycledPaper1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.RecycledPaper1;
                                break;
                            case "RecycledPaper2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.RecycledPaper2;
                                break;
                            case "Special1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Special1;
                                break;
                            case "ThickPaper1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper1;
                                break;
                            case "ThickPaper1Feed2ndSidedPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper1Feed2ndSidedPaper;
                                break;
                            case "ThickPaper1Plus":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper1Plus;
                                break;
                            case "ThickPaper1PlusFeed2ndSidedPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper1PlusFeed2ndSidedPaper;
                                break;
                            case "ThickPaper2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper2;
                                break;
                            case "ThickPaper2Feed2ndSidedPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper2Feed2ndSidedPaper;
                                break;
                            case "ThickPaper3":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper3;
                                break;
                            case "ThickPaper3Feed2ndSidedPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper3Feed2ndSidedPaper;
                                break;
                            case "ThickPaper4":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper4;
                                break;
                            case "ThickPaper4Feed2ndSidedPaper":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThickPaper4Feed2ndSidedPaper;
                                break;
                            case "ThinPaper1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.ThinPaper1;
                                break;
                            case "UserDefined1":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.UserDefined1;
                                break;
                            case "UserDefined2":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.UserDefined2;
                                break;
                            case "UserDefined3":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.UserDefined3;
                                break;
                            // Because the fallback is Unknown, both an unrecognised text such as
                            // "Plain" and the literal "Unknown" end as eComMediaType.Unknown.
                            // After mapping, the two cannot be told apart.
                            default :
                                OutputData.LoadingOption.Input.TrayList.Tray[i].MediaType = eComMediaType.Unknown;
                                break;
                        }
                                
                        // LevelPer is required for every tray. "85" gives 85, an empty element
                        // throws FormatException, and a value outside -32768..32767 throws
                        // OverflowException. No range check is made, so "150" or "-1" is stored as
                        // it is.
                        OutputData.LoadingOption.Input.TrayList.Tray[i].CurrentLevel.LevelPer = Int16.Parse(node.SelectSingleNode("CurrentLevel/LevelPer").InnerText);

                        // Read from this tray, the same as the other tray fields.
                        string _LevelState = node.SelectSingleNode("CurrentLevel/LevelState").InnerText;
                        // A missing LevelState child throws; an empty one reaches the default
                        // case.
                        switch (_LevelState)
                        {
                            case "Empty":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].CurrentLevel.LevelState = eComPaperCurrentLevel.Empty;
                                break;
                            case "NearEmpty":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].CurrentLevel.LevelState = eComPaperCurrentLevel.NearEmpty;
                                break;
                            case "Ready":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].CurrentLevel.LevelState = eComPaperCurrentLevel.Ready;
                                break;
                            case "Unknown":
                                OutputData.LoadingOption.Input.TrayList.Tray[i].CurrentLevel.LevelState = eComPaperCurrentLevel.Unknown;
                                break;
                            // As with FeedDirection, the fallback is None. The literal "Unknown"
                            // keeps its own member, so "" gives None and "Unknown" gives Unknown.
                            default:
                                OutputData.LoadingOption.Input.TrayList.Tray[i].CurrentLevel.LevelState = eComPaperCurrentLevel.None;
                                break;
                        }

                        // Advances to the next array slot.
                        i++;
                    }
                    // From here on, each value is optional. The text node is looked up first and
                    // the field is set only when that node exists, so an absent element or an
                    // empty one such as <Name/> leaves the field unchanged.
                    XmlNode _Result = result.SelectSingleNode("//Option/Output/Name/text()");
                    // The second lookup evaluates the same path again and yields the same node as
                    // _Result. Name is stored as the raw string, with no mapping or trimming.
                    if(_Result != null) OutputData.LoadingOption.Output.Name = result.SelectSingleNode("//Option/Output/Name/text()").Value;
                    // _Result is reused for every optional check. Each check looks up its own path
                    // before the matching assignment.
                    _Result = result.SelectSingleNode("//Option/Output/Function/Shift/text()");
                    // Presence makes the value mandatory to parse. "true" sets Shift, "1" throws
                    // FormatException and gives -7, and an absent value leaves Shift as it was
                    // rather than false.
                    if(_Result != null) OutputData.LoadingOption.Output.Function.Shift = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/Shift/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/MailBin/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.MailBin = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/MailBin/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/CornerStaple/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.CornerStaple = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/CornerStaple/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/SideStaple/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.SideStaple = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/SideStaple/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/CenterStaple/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.CenterStaple = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/CenterStaple/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/Punch2Point/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.Punch2Point = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/Punch2Point/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/Punch3Point/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.Punch3Point = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/Punch3Point/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/Punch4Point/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.Punch4Point = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/Punch4Point/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/CenterFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.CenterFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/CenterFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/MultiCenterFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.MultiCenterFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/MultiCenterFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/ZFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.ZFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/ZFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/ZigzagFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.ZigzagFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/ZigzagFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/LetterFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.LetterFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/LetterFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/MultiLetterFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.MultiLetterFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/MultiLetterFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/DoubleParallelFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.DoubleParallelFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/DoubleParallelFold/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/MagazineFolding/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.MagazineFolding = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/MagazineFolding/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/GateFold/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.GateFold = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/GateFold/text()").Value);
                    // The path text must match the element name in the reply character for
                    // character. The member name on the left plays no part in the lookup.
                    _Result = result.SelectSingleNode("//Option/Output/Function/SaddleStich/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.SaddleStich = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/SaddleStich/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/PerfectBinding/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.PerfectBinding = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/PerfectBinding/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/CoverInsert/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.CoverInsert = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/CoverInsert/text()").Value);
                    _Result = result.SelectSingleNode("//Option/Output/Function/Trimming/text()");
                    if(_Result != null) OutputData.LoadingOption.Output.Function.Trimming = Boolean.Parse(result.SelectSingleNode("//Option/Output/Function/Trimming/text()").Value);
                    // Kmrds is looked up directly under Option, not under Output. Like the Output
                    // flags, it is optional and keeps its prior value when absent.
                    _Result = result.SelectSingleNode("//Option/Kmrds/text()");
                    if(_Result != null) OutputData.LoadingOption.Kmrds = Boolean.Parse(result.SelectSingleNode("//Option/Kmrds/text()").Value);
                    // Same optional rule: set only when a text node exists, and parsed with
                    // Boolean.Parse when it does.
                    _Result = result.SelectSingleNode("//Option/ExternalTrackManagementDevice/text()");
                    if(_Result != null) OutputData.LoadingOption.ExternalTrackManagementDevice = Boolean.Parse(result.SelectSingleNode("//Option/ExternalTrackManagementDevice/text()").Value);
                    // Whether KeyCounter is present decides whether both KeyCounter and
                    // CardAuthenticationDevice are read.
                    _Result = result.SelectSingleNode("//Option/KeyCounter/text()");
                    if(_Result != null)
                    {
                        // The same Boolean.Parse rules apply. A present but non-boolean KeyCounter
                        // throws before CardAuthenticationDevice is examined.
                        OutputData.LoadingOption.KeyCounter = Boolean.Parse(result.SelectSingleNode("//Option/KeyCounter/text()").Value);
                        // This lookup has no presence check. Whenever KeyCounter has text,
                        // CardAuthenticationDevice must have text too, or .Value throws and
                        // Execute returns -7. When KeyCounter is absent, CardAuthenticationDevice
                        // is not read at all and keeps its prior value, even if the reply contains
                        // it.
                        string _CardAuth = result.SelectSingleNode("//Option/CardAuthenticationDevice/text()").Value;
                        // "Off" gives OffEnable and "On" gives OnEnable. Matching is
                        // case-sensitive, so "on" or "ON" gives None.
                        switch(_CardAuth)
                        {
                            case "Off":
                                OutputData.LoadingOption.CardAuthenticationDevice = eComOnOffEnabled.OffEnable;
                                break;
                            case "On":
                                OutputData.LoadingOption.CardAuthenticationDevice = eComOnOffEnabled.OnEnable;
                                break;
                            default:
                                OutputData.LoadingOption.CardAuthenticationDevice = eComOnOffEnabled.None;
                                break;
                        }
                    }
                    // BiometricAuthenticationDevice is checked on its own and does not depend on
                    // KeyCounter. When absent, the field is left unchanged.
                    _Result = result.SelectSingleNode("//Option/BiometricAuthenticationDevice/text()");
                    if (_Result != null)
                    {
                        // This repeats the lookup whose result is already held in _Result, so it
                        // returns the same text node.
                        string _BioAuth = result.SelectSingleNode("//Option/BiometricAuthenticationDevice/text()").Value;
                        switch(_BioAuth)
                        {
                            case "Off":
                                OutputData.LoadingOption.BiometricAuthenticationDevice = eComOnOffEnabled.OffEnable;
                                break;
                            case "On":
                                OutputData.LoadingOption.BiometricAuthenticationDevice = eComOnOffEnabled.OnEnable;
                                break;
                            // Any other text, including a different casing of On or Off, maps to
                            // None, the same fallback used for the card device.
                            default:
                                OutputData.LoadingOption.BiometricAuthenticationDevice = eComOnOffEnabled.None;
                                break;
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                // The parse error is written to debug output and passed on, so Execute returns
                // -7.
                Debug.WriteLine(ex);
                result = null;
                // A bare throw rethrows the same exception object with its original stack trace,
                // so the debug output written in Execute shows where parsing failed. In debug
                // builds the exception is written twice: once here and once in Execute.
                throw;
            }
        }
    }
}
