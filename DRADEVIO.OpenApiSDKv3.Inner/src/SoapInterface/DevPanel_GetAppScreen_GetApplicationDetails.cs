/*
 * Builds an AppReqGetApplicationDetails request for one application number, sends it through the
 * shared SoapInnerBase.m_Req, and logs both request and response with the auth key and any
 * Password element masked. Execute is the only public entry point. It calls the private parser
 * only when IsAck accepts the reply; otherwise it stores the decoded fault. The parser finds each
 * ApplicationInfo section on its own, writes into OutData.AppInnerInfo, and maps known text values
 * to enum members, with -1 for anything else. The two public fields are never reset, so they hold
 * whatever the latest call that reached them stored.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Inner.Interface;
using DRADEVIO.OpenApiSDKv3.Inner.LowerApi;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Sends AppReqGetApplicationDetails for one registered application and copies the reply's
    /// basic, display, communication, image-transfer and address-index settings into the caller's
    /// output structure.
    /// </summary>
    public class DevPanel_GetAppScreen_GetApplicationDetails
    {
        /// <summary>
        /// Passed to the request layer as the command name and used as the prefix of both log
        /// entries.
        /// </summary>
        private const string COMMAND = "AppReqGetApplicationDetails";
        /// <summary>
        /// Format template: {0} is the auth key and {1} the application number, inserted as-is with
        /// no XML escaping, so callers must pass values without markup characters.
        /// </summary>
        private const string MESSAGE =
            "<AppReqGetApplicationDetails>" +
            "<OperatorInfo>" +
            "<AuthKey>{0}</AuthKey>" +
            "</OperatorInfo>" +
            "<ApplicationNo>{1}</ApplicationNo>" +
            "</AppReqGetApplicationDetails>";
        /// <summary>
        /// Holds the raw reply of the latest Execute whose Request call returned. It is never
        /// cleared, so if Request throws it still holds an earlier reply, or null.
        /// </summary>
        public string m_Response = null;
        /// <summary>
        /// Written only on the fault path and never cleared, so after a later -1 it can still hold
        /// an older fault; read it only after a -4.
        /// </summary>
        public CFault m_Fault = null;

        /// <summary>
        /// Returns -1 when the device acknowledges, -4 when it replies with a fault (kept in
        /// m_Fault), and -7 when an exception is thrown.
        /// </summary>
        public int Execute(string reqAuthKey, ref cDevPanelGetAppScreenIPData InData, ref cDevPanelGetAppScreenOPDataForProxy OutData)
        {
            // InData.Index is formatted by string.Format's default conversion, so an index of 3
            // becomes <ApplicationNo>3</ApplicationNo>.
            string message = string.Format(MESSAGE, reqAuthKey, InData.Index);

            // These named locals are what Request receives as its delay and retry arguments; how
            // Request uses them is up to m_Req.
            int delayTime = 0;
            int maxRetryCount = 0;

            // log
            SoapInnerBase.xmllog(COMMAND + " Request", string.Format(MESSAGE, "********", InData.Index));

            // The request log call above sits outside this try, so an exception there reaches the
            // caller instead of becoming -7.
            try
            {
                // A delay and retry count of zero are passed here for the request.
                string response = SoapInnerBase.m_Req.Request(COMMAND, delayTime, maxRetryCount, message);

                // The raw reply is kept even on a fault, so callers can inspect it after a -4.
                m_Response = response;

                // log
                SoapInnerBase.xmllog(COMMAND + " Response", Regex.Replace(response, "<Password>[^<]*</Password>", "<Password>********</Password>"));

                // The same shared namespace is passed to IsAck, GetFault and the parser, so all
                // three read the reply against one value.
                if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // The parse result is ignored, so a reply that fails to parse still returns -1
                    // with OutData only partly filled.
                    GetResponseToObject(response, SoapInnerBase.m_MessageNamespace, ref OutData);
                    // The success flag is logged as true even when the parse returned false.
                    SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationDetails", true);
                }
                else
                {
                    // The fault is decoded from the same response string that IsAck rejected.
                    m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationDetails", false);
                    // OutData is not touched on this path, so it keeps whatever the caller passed
                    // in.
                    return -4;
                }
                // -1 is the success code here, not an error.
                return -1;
            }
            catch (Exception e)
            {
                // The exception goes only to debug output, so the caller sees just -7 and cannot
                // tell whether m_Response was updated.
                System.Diagnostics.Debug.WriteLine(e);
            }
            // Reached only through the catch above.
            return -7;
        }

        /// <summary>
        /// Fills OutData section by section; a missing section leaves its fields unchanged, and any
        /// exception is swallowed and yields false.
        /// </summary>
        private bool GetResponseToObject(string xmlMessage, string MessageNamespace, ref cDevPanelGetAppScreenOPDataForProxy OutData)
        {
            // A new document is built on every call, so no parsed state is carried between calls.
            XmlDocument DomObject = new XmlDocument();
            XmlNode Node;

            try
            {
                // The prefix "m" is registered, but the XPath expressions below carry no prefix,
                // so they match only elements in no namespace.
                DomObject.LoadXml(xmlMessage);

                // The manager is built on the document's own name table and passed to every
                // CMessageUtility call below.
                XmlNamespaceManager NsMgr = new XmlNamespaceManager(DomObject.NameTable);
                NsMgr.AddNamespace("m", MessageNamespace);

                // These are used only by the IndexInfoList section at the end.
                XmlNodeList cNodeList;
                int loop;

                // BasicInfo
                Node = DomObject.SelectSingleNode("//ApplicationInfo/BasicInfo", NsMgr);
                // Each section is looked up and null-checked on its own, so a missing section is
                // skipped and the following ones are still parsed.
                if (Node != null)
                {
                    // The relative paths repeat the section name ("/BasicInfo/...");
                    // CMessageUtility resolves them against Node, so they must stay in step with
                    // the selection above.
                    OutData.AppInnerInfo.AppInfo.AppInfoMini.Name = CMessageUtility.GetNodeStr(Node, NsMgr, "/BasicInfo/Name");
                    OutData.AppInnerInfo.AppInfo.AppInfoMini.Entry = CMessageUtility.GetNodeBool(Node, NsMgr, "/BasicInfo/Entry");
                    // Index comes from the reply's ApplicationNo element, not from InData.Index.
                    OutData.AppInnerInfo.AppInfo.AppInfoMini.Index = CMessageUtility.GetNodeInt(Node, NsMgr, "/BasicInfo/ApplicationNo");
                    OutData.AppInnerInfo.AppInfo.AppInfoMini.AppType = CMessageUtility.GetNodeStr(Node, NsMgr, "/BasicInfo/AppType");
                }

                // DisplayInfo
                Node = DomObject.SelectSingleNode("//ApplicationInfo/DisplayInfo", NsMgr);
                if (Node != null)
                {
                    // A C# string switch matches exact, case-sensitive text, so "static" or a null
                    // result both fall to the default branch.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/DisplayInfo/IndexGetType"))
                    {
                        case "Static":
                            OutData.AppInnerInfo.AppInfo.IndexGetType = eAppIndexGetType.Static;
                            break;
                        case "Dynamic":
                            OutData.AppInnerInfo.AppInfo.IndexGetType = eAppIndexGetType.Dynamic;
                            break;
                        default:
                            // Each switch stores -1 cast to the enum when the text is missing or
                            // unrecognised; callers treat -1 as "unknown".
                            OutData.AppInnerInfo.AppInfo.IndexGetType = (eAppIndexGetType)(-1);
                            break;
                    }
                    // The XML element SendGroup fills FuncGroup, and AddressType below fills
                    // RootScrn, so search by element name when tracing a value.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/DisplayInfo/SendGroup"))
                    {
                        case "Fax":
                            OutData.AppInnerInfo.AppInfo.FuncGroup = eAppInfoFuncGroup.Fax;
                            break;
                        case "Scan":
                            OutData.AppInnerInfo.AppInfo.FuncGroup = eAppInfoFuncGroup.Scan;
                            break;
                        case "FaxScan":
                            OutData.AppInnerInfo.AppInfo.FuncGroup = eAppInfoFuncGroup.FaxScan;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfo.FuncGroup = (eAppInfoFuncGroup)(-1);
                            break;
                    }
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/DisplayInfo/AddressType"))
                    {
                        case "Device":
                            OutData.AppInnerInfo.AppInfo.RootScrn = eAppInfoRootScrn.Device;
                            break;
                        case "ApplicationType1":
                            OutData.AppInnerInfo.AppInfo.RootScrn = eAppInfoRootScrn.ApplicationType1;
                            break;
                        case "ApplicationType2":
                            OutData.AppInnerInfo.AppInfo.RootScrn = eAppInfoRootScrn.ApplicationType2;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfo.RootScrn = (eAppInfoRootScrn)(-1);
                            break;
                    }

                    // This path reaches two levels below DisplayInfo, through ExtensionSetting.
                    switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/DisplayInfo/ExtensionSetting/InfoGetType"))
                    {
                        case "Static":
                            OutData.AppInnerInfo.AppInfo.SetupScrn.InfoGetType = eAppInfoGetType.Static;
                            break;
                        case "Dynamic":
                            OutData.AppInnerInfo.AppInfo.SetupScrn.InfoGetType = eAppInfoGetType.Dynamic;
                            break;
                        default:
                            OutData.AppInnerInfo.AppInfo.SetupScrn.InfoGetType = (eAppInfoGetType)(-1);
                            break;
                    }
                    // The extension Enable flag goes to AppInfoProxy.FirstScreenFlag, not to
                    // SetupScrn, while the other extension values go to SetupScrn.
                    OutData.AppInnerInfo.AppInfoProxy.FirstScreenFlag = CMessageUtility.GetNodeBool(Node, NsMgr, "/DisplayInfo/ExtensionSetting/Enable");
                    OutData.AppInnerInfo.AppInfo.SetupScrn.ButtonName = CMessageUtility.GetNodeStr(Node, NsMgr, "/DisplayInfo/ExtensionSetting/ButtonName");
                    // ManuSetup is filled from DocumentSetting/Enable, a separate child of
                    // DisplayInfo.
                    OutData.AppInnerInfo.AppInfo.ManuSetup = CMessageUtility.GetNodeBool(Node, NsMgr, "/DisplayInfo/DocumentSetting/Enable");
                }

                // CommunicationInfo
                Node = DomObject.SelectSingleNode("//ApplicationInfo/CommunicationInfo", NsMgr);
                if (Node != null)
                {
                        // CommType text maps to three members; for example "RightFax" becomes
                        // eAppInfoCommType.RightFax, and any other text becomes -1.
                        switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/CommunicationInfo/CommType"))
                        {
                            case "None":
                                OutData.AppInnerInfo.AppInfo.CommType = eAppInfoCommType.None;
                                break;
                            case "OpenApi":
                                OutData.AppInnerInfo.AppInfo.CommType = eAppInfoCommType.OpenApi;
                                break;
                            case "RightFax":
                                OutData.AppInnerInfo.AppInfo.CommType = eAppInfoCommType.RightFax;
                                break;
                            default:
                                OutData.AppInnerInfo.AppInfo.CommType = (eAppInfoCommType)(-1);
                                break;
                        }
                        // AuthInfo/Choice has five recognised values, and "None" is one of them,
                        // so "None" is a real member here, not the -1 fallback.
                        switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/CommunicationInfo/AuthInfo/Choice"))
                        {
                            case "UseDeviceAuth":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Certification = eAppCommOpenAPICertification.UseDeviceAuth;
                                break;
                            case "Input":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Certification = eAppCommOpenAPICertification.Input;
                                break;
                            case "InputAgain":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Certification = eAppCommOpenAPICertification.InputAgain;
                                break;
                            case "UseDefault":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Certification = eAppCommOpenAPICertification.UseDefault;
                                break;
                            case "None":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Certification = eAppCommOpenAPICertification.None;
                                break;
                            default:
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Certification = (eAppCommOpenAPICertification)(-1);
                                break;
                        }
                        // Only the exact strings "OnlyPassword" and "IDAndPassword" are recognised
                        // for the credential type.
                        switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/CommunicationInfo/AuthInfo/Type"))
                        {
                            case "OnlyPassword":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.CertificationType = eAppCommOpenAPICertificationType.OnlyPassword;
                                break;
                            case "IDAndPassword":
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.CertificationType = eAppCommOpenAPICertificationType.IDAndPassword;
                                break;
                            default:
                                OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.CertificationType = (eAppCommOpenAPICertificationType)(-1);
                                break;
                        }
                        // The XML UserName element fills the field named ID.
                        OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.ID = CMessageUtility.GetNodeStr(Node, NsMgr, "/CommunicationInfo/AuthInfo/UserName");
                        // The password is copied as plain text into OutData; only the log copy is
                        // masked.
                        OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Password = CMessageUtility.GetNodeStr(Node, NsMgr, "/CommunicationInfo/AuthInfo/Password");
                    // Address is stored as a plain string in the IP field, with no parsing.
                    OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.IP = CMessageUtility.GetNodeStr(Node, NsMgr, "/CommunicationInfo/Address");
                    // The port is read as a long here but as a short for FTP further down, so the
                    // two fields use different ranges.
                    OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Port = CMessageUtility.GetNodeLong(Node, NsMgr, "/CommunicationInfo/PortNo");
                    // Major and Minor are read separately as shorts from the Version element.
                    OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Version.Major = CMessageUtility.GetNodeShort(Node, NsMgr, "/CommunicationInfo/Version/Major");
                    OutData.AppInnerInfo.AppInfo.AppCommOpenAPI.Version.Minor = CMessageUtility.GetNodeShort(Node, NsMgr, "/CommunicationInfo/Version/Minor");
                }

                // ImageTransferInfo
                Node = DomObject.SelectSingleNode("//ApplicationInfo/ImageTransferInfo", NsMgr);
                if (Node != null)
                {
                        // The Type element alone selects DataTransType; the Ftp fields below are
                        // read whatever its value.
                        switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/ImageTransferInfo/Type"))
                        {
                            case "None":
                                OutData.AppInnerInfo.AppInfo.DataTransType = eAppInfoDataTransType.None;
                                break;
                            case "OpenApi":
                                OutData.AppInnerInfo.AppInfo.DataTransType = eAppInfoDataTransType.OpenApi;
                                break;
                            case "Ftp":
                                OutData.AppInnerInfo.AppInfo.DataTransType = eAppInfoDataTransType.Ftp;
                                break;
                            case "Smb":
                                OutData.AppInnerInfo.AppInfo.DataTransType = eAppInfoDataTransType.Smb;
                                break;
                            default:
                                OutData.AppInnerInfo.AppInfo.DataTransType = (eAppInfoDataTransType)(-1);
                                break;
                        }
                        // For example, a reply with Type "Smb" and an Ftp element still fills
                        // TransFTP from that element.
                        OutData.AppInnerInfo.AppInfo.TransFTP.Proxy = CMessageUtility.GetNodeBool(Node, NsMgr, "/ImageTransferInfo/Ftp/Proxy");
                        OutData.AppInnerInfo.AppInfo.TransFTP.Anonymous = CMessageUtility.GetNodeBool(Node, NsMgr, "/ImageTransferInfo/Ftp/Anonymous");
                        OutData.AppInnerInfo.AppInfo.TransFTP.Passive = CMessageUtility.GetNodeBool(Node, NsMgr, "/ImageTransferInfo/Ftp/Passive");
                        OutData.AppInnerInfo.AppInfo.TransFTP.ID = CMessageUtility.GetNodeStr(Node, NsMgr, "/ImageTransferInfo/Ftp/User");
                        OutData.AppInnerInfo.AppInfo.TransFTP.Password = CMessageUtility.GetNodeStr(Node, NsMgr, "/ImageTransferInfo/Ftp/Password");
                        OutData.AppInnerInfo.AppInfo.TransFTP.Port = CMessageUtility.GetNodeShort(Node, NsMgr, "/ImageTransferInfo/Ftp/PortNo");
                        // The Folder element fills DataTxAddress.
                        OutData.AppInnerInfo.AppInfo.TransFTP.DataTxAddress = CMessageUtility.GetNodeStr(Node, NsMgr, "/ImageTransferInfo/Ftp/Folder");
                        // ControlFileInfo is read relative to ImageTransferInfo, like the Ftp
                        // values above.
                        switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/ImageTransferInfo/ControlFileInfo/FileFormat"))
                        {
                            case "None":
                                OutData.AppInnerInfo.AppInfo.DataControlFile = eAppInfoDataControlFile.None;
                                break;
                            case "Xml":
                                OutData.AppInnerInfo.AppInfo.DataControlFile = eAppInfoDataControlFile.Xml;
                                break;
                            case "Xst":
                                OutData.AppInnerInfo.AppInfo.DataControlFile = eAppInfoDataControlFile.Xst;
                                break;
                            default:
                                OutData.AppInnerInfo.AppInfo.DataControlFile = (eAppInfoDataControlFile)(-1);
                                break;
                        }
                        // TerminationFile recognises "None", "On" and "EndVacant"; any other text
                        // becomes -1.
                        switch (CMessageUtility.GetNodeStr(Node, NsMgr, "/ImageTransferInfo/ControlFileInfo/TerminationFile"))
                        {
                            case "None":
                                OutData.AppInnerInfo.AppInfo.DataTerminal = eAppInfoDataTerminal.None;
                                break;
                            case "On":
                                OutData.AppInnerInfo.AppInfo.DataTerminal = eAppInfoDataTerminal.On;
                                break;
                            case "EndVacant":
                                OutData.AppInnerInfo.AppInfo.DataTerminal = eAppInfoDataTerminal.EndVacant;
                                break;
                            default:
                                OutData.AppInnerInfo.AppInfo.DataTerminal = (eAppInfoDataTerminal)(-1);
                                break;
                        }
                }

                // IndexInfoList
                Node = DomObject.SelectSingleNode("//ApplicationInfo/AddressIndexInfo/IndexInfoList", NsMgr);
                // This section replaces the whole AppAddrScrn array, so no earlier entries survive
                // once it is found.
                if (Node != null)
                {
                    // The array is sized from ArraySize, not from the count of IndexInfo elements;
                    // more elements than ArraySize throws IndexOutOfRange, which the catch turns
                    // into false after the earlier entries are written.
                    OutData.AppInnerInfo.AppInfo.AppAddrRoot.CategoryNum = CMessageUtility.GetNodeShort(Node, NsMgr, "/IndexInfoList/ArraySize");
                    // If cAppAddrScrn is a reference type, the slots start as null and the writes
                    // below throw; the code depends on it being a struct.
                    OutData.AppInnerInfo.AppInfo.AppAddrRoot.AppAddrScrn = new cAppAddrScrn[OutData.AppInnerInfo.AppInfo.AppAddrRoot.CategoryNum];

                    // This search starts from the document root, not from Node, so it returns
                    // every IndexInfo under any matching IndexInfoList path.
                    cNodeList = DomObject.SelectNodes("//ApplicationInfo/AddressIndexInfo/IndexInfoList/IndexInfo", NsMgr);
                    // Counting starts at 0, so with ArraySize 2 and two IndexInfo elements, slots
                    // 0 and 1 are filled. With fewer elements than ArraySize, the trailing slots
                    // keep their default values.
                    loop=0;
                    foreach (XmlNode cNode in cNodeList)
                    {
                        // The running index is passed along with cNode so the helper can pick the
                        // loop-th match, which keeps array slot and element order the same.
                        OutData.AppInnerInfo.AppInfo.AppAddrRoot.AppAddrScrn[loop].Index = CMessageUtility.GetNodesInt(cNode, NsMgr, "/IndexInfo/CategoryNo", loop);
                        OutData.AppInnerInfo.AppInfo.AppAddrRoot.AppAddrScrn[loop].ButtonName = CMessageUtility.GetNodesStr(cNode, NsMgr, "/IndexInfo/Name", loop);
                        // The index moves on only after both fields of the current slot are
                        // written.
                        loop++;
                    }
                }
                
                // true means every section that was present was read without an exception.
                return true;
            }
            catch (Exception e)
            {
                // The exception is only written to debug output; Execute ignores the false result.
                System.Diagnostics.Debug.WriteLine(e);
            }
            // Reached only through the catch; OutData keeps whatever was written before the
            // exception.
            return false;
        }
    }
}
