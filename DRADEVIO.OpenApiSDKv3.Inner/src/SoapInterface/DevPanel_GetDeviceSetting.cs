/*
 * Reads the device's custom application settings and copies them into the caller's
 * cDevPanelDeviceSettingOPData. Execute builds the request from the auth key alone and sends it
 * through the request object on SoapInnerBase. On an acknowledged reply it passes the XML to
 * GetResponseToObject; any other reply is stored in m_Fault as a fault. GetResponseToObject reads
 * three sections, button names, registration counts and version, and looks each one up by element
 * name anywhere in the reply. Execute returns -1 for an acknowledgement, -4 for a fault and -7
 * when an exception is caught.
 */
using System;
using System.Xml;
using System.Diagnostics;
using System.Xml.Serialization;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    public class DevPanel_GetDeviceSetting
    {
        private const string COMMAND = "AppReqGetCustomApplicationSetting";

        private const string MESSAGE = "<AppReqGetCustomApplicationSetting><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetCustomApplicationSetting>";

        public string m_Response;
        public CFault m_Fault;

        public int Execute(string reqAuthKey,ref cDevPanelDeviceSettingOPData OutputData)
        {
            String message = String.Format( MESSAGE,reqAuthKey);
            int requestParam = 0;
            int requestOption = 0;
            SoapInnerBase.xmllog("AppReqGetCustomApplicationSetting Request", message);
            try
            {
                string response = SoapInnerBase.m_Req.Request(COMMAND, requestParam, requestOption, message);
                m_Response = response;
                SoapInnerBase.xmllog("AppReqGetCustomApplicationSetting Response", response);
                if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace))
                {
                    // The boolean from GetResponseToObject is not checked, so a reply that fails
                    // to parse still returns -1.
                    GetResponseToObject(response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                    SoapInnerBase.log("DevPanel_GetDeviceSetting", true);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("DevPanel_GetDeviceSetting", false);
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

        private bool GetResponseToObject(string xmlMessage, string MessageNamespace, ref cDevPanelDeviceSettingOPData OutData)
        {

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.LoadXml(xmlMessage);
                XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
                xmlNamespaceManager.AddNamespace("m", MessageNamespace);
                // The // search takes the first ButtonName element at any depth; when there is
                // none, both button names keep whatever values OutData already had.
                XmlNode xmlNode = xmlDocument.SelectSingleNode("//ButtonName", xmlNamespaceManager);
                if (xmlNode != null)
                {
                    OutData.DeviceSetting.FaxButtonName = CMessageUtility.GetNodeStr(xmlNode, xmlNamespaceManager, "/FaxButton");
                    OutData.DeviceSetting.ScanButtonName = CMessageUtility.GetNodeStr(xmlNode, xmlNamespaceManager, "/ScanButton");
                }
                // This read sits outside the null check, so it is given xmlNode even when no
                // ButtonName element was found.
                OutData.DeviceSetting.FaxDefaultSetting = CMessageUtility.GetNodeInt(xmlNode, xmlNamespaceManager, "/FaxDefaultApplication");
                // The element name is matched exactly as written, and if the reply has no such
                // element, all six Registration counts keep their earlier values.
                xmlNode = xmlDocument.SelectSingleNode("//Resistration", xmlNamespaceManager);
                if (xmlNode != null)
                {
                    OutData.DeviceSetting.Registration.MaxEntry = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/MaxEntry");
                    OutData.DeviceSetting.Registration.Entry = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/Entry");
                    OutData.DeviceSetting.Registration.MaxInternal = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/MaxInternal");
                    OutData.DeviceSetting.Registration.Internal = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/Internal");
                    OutData.DeviceSetting.Registration.MaxDynamic = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/MaxDynamic");
                    OutData.DeviceSetting.Registration.Dynamic = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/Dynamic");
                }
                // Major and Minor are read only when a Version element exists somewhere in the
                // reply; otherwise they are left unchanged.
                xmlNode = xmlDocument.SelectSingleNode("//Version", xmlNamespaceManager);
                if (xmlNode != null)
                {
                    OutData.DeviceSetting.Version.Major = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/Major");
                    OutData.DeviceSetting.Version.Minor = CMessageUtility.GetNodeShort(xmlNode, xmlNamespaceManager, "/Minor");
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a malformed reply in LoadXml, stops parsing at that
                // point, and fields set before it keep their new values.
                Debug.WriteLine(ex);
                return false;
            }
        }
    }
}
