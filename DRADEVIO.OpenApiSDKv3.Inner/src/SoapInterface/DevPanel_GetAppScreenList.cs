/*
 * Asks the device for the applications in one function group and copies each returned entry into
 * the caller's output structure. Execute builds the request from the auth key and InData.FuncGroup
 * and sends it through the request object held on SoapInnerBase, logging both the request and the
 * reply. An acknowledged reply goes to GetResponseToObject, and any other reply becomes a CFault
 * stored in m_Fault. Execute returns -1 after an acknowledged reply, -4 after a fault and -7 when
 * an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.Xml.Serialization;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    public class DevPanel_GetAppScreenList
    {
        private const string COMMAND = "AppReqGetApplicationList";

        /// <summary>
        /// AuthKey and FuncGroup are inserted verbatim by String.Format with no XML escaping, so
        /// the caller's values become part of the markup exactly as given.
        /// </summary>
        private const string MESSAGE = "<AppReqGetApplicationList><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo><FunctionCategory>{1}</FunctionCategory></AppReqGetApplicationList>";

        public string m_Response;
        public CFault m_Fault;

        public int Execute(string AuthKey,ref cDevPanelGetAppScreenListIPData InData, ref cDevPanelGetAppScreenListOPData OutData)
        {
            String message = String.Format(MESSAGE,AuthKey,InData.FuncGroup);
            int requestParam = 0;
            int requestOption = 0;
            SoapInnerBase.xmllog("AppReqGetApplicationList Request", message);
            try
            {
                string response = SoapInnerBase.m_Req.Request(COMMAND, requestParam, requestOption, message);
                // m_Response is set before the acknowledgement check, so it holds the raw reply
                // for faults as well as for successes.
                m_Response = response;
                SoapInnerBase.xmllog("AppReqGetApplicationList Response", response);
                if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace))
                {
                    // The boolean result is not checked, so a reply that fails to parse still
                    // returns -1 and OutData may be left partly filled.
                    GetResponseToObject(response,SoapInnerBase.m_MessageNamespace,ref OutData);
                    SoapInnerBase.log("DevPanel_GetAppScreenList", true);
                }
                else
                {
                    // m_Fault is written only here and is never cleared, so after a later
                    // successful call on the same instance it still holds the earlier fault.
                    m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("DevPanel_GetAppScreenList", false);
                    return -4;
                }
                return -1;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return -7;
            }
        }

        private bool GetResponseToObject(string xmlMessage, string MessageNamespace, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cDevPanelGetAppScreenListOPData OutData)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.LoadXml(xmlMessage);
                XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
                xmlNamespaceManager.AddNamespace("m", MessageNamespace);
                OutData.List.ArraySize = CMessageUtility.GetNodeShort(xmlDocument, xmlNamespaceManager, "/BasicInfoList/ArraySize");
                // The array length comes from ArraySize, not from the node count; a negative
                // ArraySize makes this allocation throw, and the method returns false.
                OutData.List.AppInfoMini = new cAppInfoMini[OutData.List.ArraySize];
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//BasicInfoList/BasicInfo", xmlNamespaceManager);
                int index = 0;
                // Nodes fill the array in document order. If there are more BasicInfo nodes than
                // ArraySize, the write past the end throws and the method returns false. If there
                // are fewer, the trailing elements keep their initial values.
                foreach (XmlNode item in xmlNodeList)
                {
                    OutData.List.AppInfoMini[index].Name = CMessageUtility.GetNodesStr(item, xmlNamespaceManager, "/Name", index);
                    OutData.List.AppInfoMini[index].Entry = CMessageUtility.GetNodesBool(item, xmlNamespaceManager, "/Entry", index);
                    OutData.List.AppInfoMini[index].Index = CMessageUtility.GetNodesInt(item, xmlNamespaceManager, "/ApplicationNo", index);
                    OutData.List.AppInfoMini[index].AppType =CMessageUtility.GetNodesStr(item,xmlNamespaceManager,"/AppType",index);

                    index++;
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return false;
            }
        }
    }
}
