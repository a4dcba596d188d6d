/*
 * Sends AppReqGetApplicationDocumentSetting for one application number through the shared
 * SoapInnerBase.m_Req and logs the request with the auth key masked. On an acknowledged reply it
 * copies the Fax and Scan document settings from DocumentSettingInfo into OutData. Each setting is
 * read as an Enable flag plus a Default value, and the Default text is mapped to an enum with -1
 * for unknown text. The flow and the public fields behave as in the details request: m_Response is
 * set once a reply arrives, m_Fault only on a rejected reply, and neither is reset.
 */
using System;
using System.Linq;
using System.Xml;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Inner.Interface;
using DRADEVIO.OpenApiSDKv3.Inner.LowerApi;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Sends AppReqGetApplicationDocumentSetting and copies the application's fax and scan document
    /// defaults into OutData, with the same return codes as the details request.
    /// </summary>
    public class DevPanel_GetAppScreen_GetApplicationDocumentSetting
    {
        /// <summary>
        /// Passed to Request as the command name and used as the prefix of both log entries.
        /// </summary>
        private const string COMMAND = "AppReqGetApplicationDocumentSetting";
        /// <summary>
        /// {0} is the auth key and {1} the application number; both are inserted without escaping.
        /// </summary>
        private const string MESSAGE =
            "<AppReqGetApplicationDocumentSetting>" +
            "<OperatorInfo>" +
            "<AuthKey>{0}</AuthKey>" +
            "</OperatorInfo>" +
            "<ApplicationNo>{1}</ApplicationNo>" +
            "</AppReqGetApplicationDocumentSetting>";
        /// <summary>
        /// Keeps the latest reply whose Request call returned; it is not cleared between calls.
        /// </summary>
        public string m_Response = null;
        /// <summary>
        /// Set only when IsAck rejects the reply, and never cleared, so read it only after a -4.
        /// </summary>
        public CFault m_Fault = null;

        /// <summary>
        /// Returns -1 on an acknowledged reply, -4 on a device fault (kept in m_Fault), and -7 on
        /// any exception.
        /// </summary>
        public int Execute(string reqAuthKey, ref cDevPanelGetAppScreenIPData InData, ref cDevPanelGetAppScreenOPDataForProxy OutData)
        {
            // The auth key goes into the real message, while the logged copy below replaces it
            // with asterisks.
            string message = string.Format(MESSAGE, reqAuthKey, InData.Index);

            // Zero delay and zero retries are what Request receives; their effect depends on
            // m_Req.
            int delayTime = 0;
            int maxRetryCount = 0;

            // log
            SoapInnerBase.xmllog(COMMAND + " Request", string.Format(MESSAGE, "********", InData.Index));
                
            // The request log call above is outside this try, so an exception there reaches the
            // caller instead of becoming -7.
            try
            {
                string response = SoapInnerBase.m_Req.Request(COMMAND, delayTime, maxRetryCount, message);

                // The reply is kept before the ack check, so it is available on both the success
                // and fault paths.
                m_Response = response;
            
                // log
                SoapInnerBase.xmllog(COMMAND + " Response", response);

                // The shared namespace is passed to IsAck, GetFault and the parser alike.
                if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // A parse failure is not reported to the caller; -1 is still returned.
                    GetResponseToObject(response, SoapInnerBase.m_MessageNamespace, ref OutData);
                    // Logged as success whatever the parse returned.
                    SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationDocumentSetting", true);
                }
                else
                {
                    // The fault is decoded from the same reply text that IsAck rejected.
                    m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationDocumentSetting", false);
                    // OutData is left as the caller passed it.
                    return -4;
                }
                return -1;
            }
            catch (Exception e)
            {
                // Only debug output records the exception; the caller gets -7.
                System.Diagnostics.Debug.WriteLine(e);
            }
            return -7;
        }

        /// <summary>
        /// Missing Fax or Scan sections leave their fields unchanged; an exception stops the parse
        /// partway and returns false.
        /// </summary>
        private bool GetResponseToObject(string xmlMessage, string MessageNamespace, ref cDevPanelGetAppScreenOPDataForProxy OutData)
        {
            // A new document is created per call, so nothing parsed is shared between calls.
            XmlDocument DomObject = new XmlDocument();
            XmlNode Node;
            
            try
            {
                DomObject.LoadXml(xmlMessage);

                // This manager is passed to every helper call so paths are resolved against one
                // name table.
                XmlNamespaceManager NsMgr = new XmlNamespaceManager(DomObject.NameTable);
                NsMgr.AddNamespace("m", MessageNamespace);

                // Fax
                Node = DomObject.SelectSingleNode("//DocumentSettingInfo/Fax", NsMgr);
                // Fax and Scan are looked up independently; a reply with only Scan still fills the
                // scan fields.
                if (Node != null)
                {

                    // The Enable flags are written to AppInfo, while the matching defaults go to
                    // AppInfoProxy, so each setting is split across the two structures.
                    OutData.AppInnerInfo.AppInfo.FaxSetup.FileFormEnable = CMessageUtility.GetNodeBool(Node, NsMgr, "/Fax/FileFormat/Enable");
                    // Only "Pdf" and "Tiff" are recognised for the fax file format; "Jpeg", for
                    // example, would become -1.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/Fax/FileFormat/Default"))
                    {
                        case "Pdf":
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.FileFormEnum = eEnumFaxFileFormatDefault.Pdf;
                            break;
                        case "Tiff":
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.FileFormEnum = eEnumFaxFileFormatDefault.Tiff;
                            break;
                        default:
                            // Text that is unrecognised or missing becomes -1 cast to the enum.
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.FileFormEnum = (eEnumFaxFileFormatDefault)(-1);
                            break;
                     }

                    // The resolution Enable flag goes to AppInfo, and its Default below goes to
                    // AppInfoProxy.
                    OutData.AppInnerInfo.AppInfo.FaxSetup.ResolutionFaxEnable = CMessageUtility.GetNodeBool(Node, NsMgr, "/Fax/FaxResolution/Enable");
                    // Four fax resolutions are recognised, from "Normal" to "UltraSuperFine";
                    // matching is exact and case-sensitive.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/Fax/FaxResolution/Default"))
                    {
                        case "Normal":
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.ResolutionFaxEnum = eEnumFaxDefault.Normal;
                            break;
                        case "Fine":
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.ResolutionFaxEnum = eEnumFaxDefault.Fine;
                            break;
                        case "SuperFine":
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.ResolutionFaxEnum = eEnumFaxDefault.SuperFine;
                            break;
                        case "UltraSuperFine":
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.ResolutionFaxEnum = eEnumFaxDefault.UltraSuperFine;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfoProxy.FaxSetup.ResolutionFaxEnum = (eEnumFaxDefault)(-1);
                            break;
                    }
                }

                // Scan
                Node = DomObject.SelectSingleNode("//DocumentSettingInfo/Scan", NsMgr);
                // Scan is looked up from the document root, so it is found even when Fax is
                // absent.
                if (Node != null)
                {
                    OutData.AppInnerInfo.AppInfo.ScanSetup.FileFormEnable = CMessageUtility.GetNodeBool(Node, NsMgr, "/Scan/FileFormat/Enable");
                    // Scan file format recognises four values, including "CompactPdf", which fax
                    // does not.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/Scan/FileFormat/Default"))
                    {
                        case "Jpeg":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.FileFormEnum = eEnumFileFormatDefault.Jpeg;
                            break;
                        case "Pdf":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.FileFormEnum = eEnumFileFormatDefault.Pdf;
                            break;
                        case "Tiff":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.FileFormEnum = eEnumFileFormatDefault.Tiff;
                            break;
                        case "CompactPdf":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.FileFormEnum = eEnumFileFormatDefault.CompactPdf;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.FileFormEnum = (eEnumFileFormatDefault)(-1);
                            break;
                    }

                    // As with fax, the Enable flag goes to AppInfo and the Default to
                    // AppInfoProxy.
                    OutData.AppInnerInfo.AppInfo.ScanSetup.ResolutionScanEnable = CMessageUtility.GetNodeBool(Node, NsMgr, "/Scan/ScanResolution/Enable");
                    // Resolution text must match exactly, e.g. "Dpi300x300"; "300x300" would
                    // become -1.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/Scan/ScanResolution/Default"))
                    {
                        case "Dpi200x200":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ResolutionScanEnum = eEnumDefault.Dpi200x200;
                            break;
                        case "Dpi300x300":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ResolutionScanEnum = eEnumDefault.Dpi300x300;
                            break;
                        case "Dpi400x400":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ResolutionScanEnum = eEnumDefault.Dpi400x400;
                            break;
                        case "Dpi600x600":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ResolutionScanEnum = eEnumDefault.Dpi600x600;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ResolutionScanEnum = (eEnumDefault)(-1);
                            break;
                    }

                    // ColorMode follows the same Enable/Default split between the two structures.
                    OutData.AppInnerInfo.AppInfo.ScanSetup.ColorEnable = CMessageUtility.GetNodeBool(Node, NsMgr, "/Scan/ColorMode/Enable");
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/Scan/ColorMode/Default"))
                    {
                        // The literal "ColorModeDefault_Def" must match the device text exactly;
                        // it is not derived from the enum name.
                        case "ColorModeDefault_Def":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ColorEnum = eEnumColorModeDefault.ColorModeDefault_Def;
                            break;
                        case "Auto":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ColorEnum = eEnumColorModeDefault.Auto;
                            break;
                        case "FullColor":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ColorEnum = eEnumColorModeDefault.FullColor;
                            break;
                        case "Black":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ColorEnum = eEnumColorModeDefault.Black;
                            break;
                        case "Grayscale":
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ColorEnum = eEnumColorModeDefault.Grayscale;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfoProxy.ScanSetup.ColorEnum = (eEnumColorModeDefault)(-1);
                            break;
                    }
                }

                
                // true only when both present sections were read without an exception; Execute
                // ignores this result.
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a malformed reply in LoadXml, ends here with only the
                // earlier fields written.
                System.Diagnostics.Debug.WriteLine(e);
            }
            // Reached only through the catch above.
            return false;
        }
    }
}
