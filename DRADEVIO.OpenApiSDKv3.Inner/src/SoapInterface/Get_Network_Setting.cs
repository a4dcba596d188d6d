/*
 * Reads a device's network configuration one category at a time and fills a caller-supplied output
 * object with the results. Execute calls eighteen GetDeviceInfoDetail_ methods in a fixed
 * sequence. Each one sends an AppReqGetDeviceInfoDetail message naming one RequestItem through the
 * shared SoapInnerBase.m_Req requester. On an acknowledged reply it hands the raw XML to the
 * matching GetResponseNode_ method, which finds the category element and deserializes it into one
 * property of OutputData.GetNetworkInf. Each category overwrites m_Response and m_Fault in turn. A
 * failing category is logged and skipped, so later ones still run.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Instances keep per-call state in m_Response and m_Fault, so concurrent Execute calls on one
    /// instance would overwrite each other's values in those fields. The requester and message
    /// namespace are read through the SoapInnerBase type name, so every instance shares them.
    /// </summary>
    public class Get_Network_Setting
    {
        /// <summary>
        /// Holds the raw XML reply of the most recent category request. It is assigned before the
        /// ack check, so it holds fault replies as well. After Execute it holds the NetworkFax
        /// reply if that request returned; otherwise it holds the last reply that did.
        /// </summary>
        public string m_Response;
        /// <summary>
        /// Holds the fault parsed from the most recent non-acknowledged reply. Only the fault
        /// branch assigns it, so a later successful category does not clear it. After Execute it
        /// may describe any earlier category, or keep whatever value it had before.
        /// </summary>
        public CFault m_Fault;
        /// <summary>
        /// Runs all eighteen category fetches against OutputData in order and returns -1 once every
        /// one has been attempted. Each fetch catches and logs its own exceptions, so a failing
        /// category neither stops the others nor changes the return value. Callers see failures
        /// only through unchanged properties of OutputData.GetNetworkInf or through m_Fault and
        /// m_Response.
        /// </summary>
        public int Execute(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            try
            {
                // The categories do not read each other's results. The order therefore fixes only
                // the sequence of device requests and which reply and fault are left in m_Response
                // and m_Fault at the end.
                GetDeviceInfoDetail_TcipGeneral(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Lpr(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_RawPort(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Ipp(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Ftpd(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_FtpClient(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Http(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_MailSend(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_MailReceive(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Slp(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Ldap(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_OpenApi(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Filtering(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_Ntp(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_NetWare(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_AppleTalk(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_WindowsNetwork(_AuthKey, ref OutputData);
                GetDeviceInfoDetail_NetworkFax(_AuthKey, ref OutputData);
                // Reached after the NetworkFax fetch returns, whatever the outcome of each
                // individual category.
                return -1;
            }
            catch (Exception ex)
            {
                // The exception goes to debug listeners only and is not rethrown, so the caller
                // sees just the -7 code.
                Debug.WriteLine(ex);
                return -7;
            }
        }
        /// <summary>
        /// Fetches the RequestItem TcpipGeneral and, on acknowledgement, stores it in
        /// OutputData.GetNetworkInf.TcpipGeneral. Any exception inside the try is logged and
        /// swallowed, leaving that property as it was. This covers a transport failure, malformed
        /// reply XML, an unreadable fault or a failed parse.
        /// </summary>
        private void GetDeviceInfoDetail_TcipGeneral(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            // Builds the request body: {0} is the category the device should report and {1} is the
            // caller's auth key, inserted as given inside OperatorInfo. For example, with key k1
            // the body carries RequestItem TcpipGeneral and AuthKey k1. Every GetDeviceInfoDetail_
            // method uses this template with only the item name changed.
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "TcpipGeneral", _AuthKey);
            // Both values are passed to Request as 0 by every fetch in this class.
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                // Sends the body under the operation name AppReqGetDeviceInfoDetail and takes the
                // reply string it returns. If Request throws, the assignment below is skipped, so
                // m_Response keeps the previous category's reply.
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                // The reply is stored before classification, so the raw text can be inspected
                // whether the device acknowledged or faulted.
                m_Response = xmlResponse;
                // IsAck classifies the reply against the shared message namespace. Only an
                // acknowledged reply is parsed; anything else takes the fault branch.
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // m_Response is the same string as the local at this point, so the parser sees
                    // exactly what was just received.
                    GetResponseNode_TcipGeneral(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    // The parsed fault replaces m_Fault before its detail text is logged. If any
                    // link in detail.Result.ErrorDetails is null, the exception is caught below
                    // with m_Fault already assigned.
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed so that Execute moves on to the next category.
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Same request-and-dispatch flow as the TcpipGeneral fetch, for the RequestItem Lpr. An
        /// acknowledged reply goes to GetResponseNode_Lpr, which fills
        /// OutputData.GetNetworkInf.Lpr.
        /// </summary>
        private void GetDeviceInfoDetail_Lpr(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Lpr", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                // This overwrites the TcpipGeneral reply left by the previous step in Execute.
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Lpr(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    // A fault here replaces any fault recorded by the TcpipGeneral step.
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the RawPort item. On acknowledgement its element becomes
        /// OutputData.GetNetworkInf.RawPort; otherwise the property keeps its prior value and the
        /// fault is recorded.
        /// </summary>
        private void GetDeviceInfoDetail_RawPort(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "RawPort", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                // An acknowledged reply is parsed even if it lacks a RawPort element. The parser
                // then fails on a null node and logs it without touching the output.
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_RawPort(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Ipp item and routes an acknowledged reply to GetResponseNode_Ipp, which
        /// fills OutputData.GetNetworkInf.Ipp.
        /// </summary>
        private void GetDeviceInfoDetail_Ipp(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Ipp", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                // The operation name stays AppReqGetDeviceInfoDetail for every category. Only the
                // RequestItem inside the body selects what the device returns.
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Ipp(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Ftpd item. Success fills OutputData.GetNetworkInf.Ftpd; a fault or
        /// exception is logged and leaves it unchanged.
        /// </summary>
        private void GetDeviceInfoDetail_Ftpd(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Ftpd", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Ftpd(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the FtpClient item and hands an acknowledged reply to GetResponseNode_FtpClient
        /// for OutputData.GetNetworkInf.FtpClient.
        /// </summary>
        private void GetDeviceInfoDetail_FtpClient(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "FtpClient", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_FtpClient(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    // Only the fault branch writes m_Fault, so a successful FtpClient reply leaves
                    // any earlier fault in place.
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Http item and, on acknowledgement, fills OutputData.GetNetworkInf.Http.
        /// </summary>
        private void GetDeviceInfoDetail_Http(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Http", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Http(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the MailSend item and, on acknowledgement, fills
        /// OutputData.GetNetworkInf.MailSend.
        /// </summary>
        private void GetDeviceInfoDetail_MailSend(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "MailSend", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_MailSend(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the MailReceive item and, on acknowledgement, fills
        /// OutputData.GetNetworkInf.MailReceive.
        /// </summary>
        private void GetDeviceInfoDetail_MailReceive(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "MailReceive", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                // A transport exception here is caught below, so MailReceive is skipped while Slp
                // and the later categories are still requested.
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_MailReceive(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Slp item and, on acknowledgement, fills OutputData.GetNetworkInf.Slp.
        /// </summary>
        private void GetDeviceInfoDetail_Slp(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Slp", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Slp(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Ldap item and, on acknowledgement, fills OutputData.GetNetworkInf.Ldap.
        /// </summary>
        private void GetDeviceInfoDetail_Ldap(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Ldap", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Ldap(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the OpenApi item. Its parser deserializes the element as cOpenAPIInf into
        /// OutputData.GetNetworkInf.OpenApi.
        /// </summary>
        private void GetDeviceInfoDetail_OpenApi(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "OpenApi", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_OpenApi(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Filtering item and, on acknowledgement, fills
        /// OutputData.GetNetworkInf.Filtering.
        /// </summary>
        private void GetDeviceInfoDetail_Filtering(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Filtering", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Filtering(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the Ntp item and, on acknowledgement, fills OutputData.GetNetworkInf.Ntp.
        /// </summary>
        private void GetDeviceInfoDetail_Ntp(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "Ntp", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_Ntp(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the NetWare item and, on acknowledgement, fills
        /// OutputData.GetNetworkInf.NetWare.
        /// </summary>
        private void GetDeviceInfoDetail_NetWare(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "NetWare", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_NetWare(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the AppleTalk item and, on acknowledgement, fills
        /// OutputData.GetNetworkInf.AppleTalk.
        /// </summary>
        private void GetDeviceInfoDetail_AppleTalk(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "AppleTalk", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_AppleTalk(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Requests the WindowsNetwork item and, on acknowledgement, fills
        /// OutputData.GetNetworkInf.WindowsNetwork.
        /// </summary>
        private void GetDeviceInfoDetail_WindowsNetwork(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "WindowsNetwork", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_WindowsNetwork(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// This is the last fetch in Execute's order. If Request returns here, this reply is the
        /// one left in m_Response when Execute returns.
        /// </summary>
        private void GetDeviceInfoDetail_NetworkFax(string _AuthKey, ref cGetNetworkSettingOPData OutputData)
        {
            string xmlResponse;
            string sXmlSoap = string.Format("<AppReqGetDeviceInfoDetail><RequestItem>{0}</RequestItem><OperatorInfo><AuthKey>{1}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>", "NetworkFax", _AuthKey);
            int _SubPort = 0;
            int _Mode = 0;
            try
            {
                xmlResponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", _SubPort, _Mode, sXmlSoap);
                // After this assignment m_Response no longer holds any earlier category's reply.
                m_Response = xmlResponse;
                if (CMessageUtility.IsAck(xmlResponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    GetResponseNode_NetworkFax(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(xmlResponse, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// Extracts the TcpipGeneral element from an acknowledged reply and deserializes it into
        /// cTcpipGeneral, stored in OutputData.GetNetworkInf.TcpipGeneral. Only the
        /// lookup-and-deserialize part is guarded here. A failure while loading the XML propagates
        /// to GetDeviceInfoDetail_TcipGeneral, which logs it.
        /// </summary>
        private void GetResponseNode_TcipGeneral(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the reply
            // might reference.
            xmlDoc.XmlResolver = null;
            // LoadXml throws XmlException on malformed text. That happens before the try below, so
            // the calling fetch method catches it.
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            // The unprefixed XPath matches elements named TcpipGeneral in no namespace, at any
            // depth, and takes the first in document order. If no such element exists the result
            // is null.
            xmlNode = xmlDoc.SelectSingleNode("//TcpipGeneral");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cTcpipGeneral));
                // OuterXml gives the element and its children as a standalone fragment for the
                // serializer. A null node makes this line throw NullReferenceException, and markup
                // that does not fit cTcpipGeneral makes Deserialize throw
                // InvalidOperationException; both land in the catch below.
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                // The property is assigned only for a non-null result, so otherwise the earlier
                // value survives.
                if (result != null)
                {
                    OutputData.GetNetworkInf.TcpipGeneral = (cTcpipGeneral)result;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the output property stays unchanged.
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Lpr element in the reply, deserializes it as cLpr and stores it in
        /// OutputData.GetNetworkInf.Lpr. A missing element or mismatched markup is logged without
        /// changing the output.
        /// </summary>
        private void GetResponseNode_Lpr(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            // Because // searches the whole reply, an Lpr element nested at any depth is accepted,
            // not only one directly under the root.
            xmlNode = xmlDoc.SelectSingleNode("//Lpr");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cLpr));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.Lpr = (cLpr)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first RawPort element, deserializes it as cRawPort and stores it in
        /// OutputData.GetNetworkInf.RawPort.
        /// </summary>
        private void GetResponseNode_RawPort(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//RawPort");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cRawPort));
                // The serializer reads only this element's markup, so the surrounding response
                // wrapper does not affect the result.
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.RawPort = (cRawPort)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Ipp element, deserializes it as cIpp and stores it in
        /// OutputData.GetNetworkInf.Ipp.
        /// </summary>
        private void GetResponseNode_Ipp(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            // An Ipp element that carries a namespace is not matched by this unprefixed path, so
            // it yields null.
            xmlNode = xmlDoc.SelectSingleNode("//Ipp");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cIpp));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.Ipp = (cIpp)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Ftpd element, deserializes it as cFtpd and stores it in
        /// OutputData.GetNetworkInf.Ftpd.
        /// </summary>
        private void GetResponseNode_Ftpd(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Malformed reply text throws here, outside the try, and is logged by
            // GetDeviceInfoDetail_Ftpd instead.
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//Ftpd");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cFtpd));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.Ftpd = (cFtpd)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first OpenApi element and deserializes it with a serializer for cOpenAPIInf.
        /// The element name and the target type name differ, and the result is stored in
        /// OutputData.GetNetworkInf.OpenApi.
        /// </summary>
        private void GetResponseNode_OpenApi(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//OpenApi");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cOpenAPIInf));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.OpenApi = (cOpenAPIInf)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Filtering element, deserializes it as cFiltering and stores it in
        /// OutputData.GetNetworkInf.Filtering.
        /// </summary>
        private void GetResponseNode_Filtering(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//Filtering");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cFiltering));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    // The cast cannot fail because the serializer was built for cFiltering.
                    OutputData.GetNetworkInf.Filtering = (cFiltering)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first FtpClient element, deserializes it as cFtpClient and stores it in
        /// OutputData.GetNetworkInf.FtpClient.
        /// </summary>
        private void GetResponseNode_FtpClient(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//FtpClient");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cFtpClient));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.FtpClient = (cFtpClient)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Http element, deserializes it as cHttp and stores it in
        /// OutputData.GetNetworkInf.Http.
        /// </summary>
        private void GetResponseNode_Http(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//Http");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cHttp));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.Http = (cHttp)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first MailSend element, deserializes it as cMailSend and stores it in
        /// OutputData.GetNetworkInf.MailSend.
        /// </summary>
        private void GetResponseNode_MailSend(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//MailSend");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cMailSend));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.MailSend = (cMailSend)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first MailReceive element, deserializes it as cMailReceive and stores it in
        /// OutputData.GetNetworkInf.MailReceive.
        /// </summary>
        private void GetResponseNode_MailReceive(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//MailReceive");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cMailReceive));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.MailReceive = (cMailReceive)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Slp element, deserializes it as cSlp and stores it in
        /// OutputData.GetNetworkInf.Slp.
        /// </summary>
        private void GetResponseNode_Slp(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//Slp");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cSlp));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.Slp = (cSlp)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Ldap element, deserializes it as cLdap and stores it in
        /// OutputData.GetNetworkInf.Ldap.
        /// </summary>
        private void GetResponseNode_Ldap(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//Ldap");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cLdap));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    // If accessing OutputData.GetNetworkInf throws, the catch below logs it and
                    // Ldap stays unset.
                    OutputData.GetNetworkInf.Ldap = (cLdap)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first Ntp element, deserializes it as cNtp and stores it in
        /// OutputData.GetNetworkInf.Ntp.
        /// </summary>
        private void GetResponseNode_Ntp(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//Ntp");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cNtp));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.Ntp = (cNtp)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first NetWare element, deserializes it as cNetWare and stores it in
        /// OutputData.GetNetworkInf.NetWare.
        /// </summary>
        private void GetResponseNode_NetWare(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//NetWare");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cNetWare));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.NetWare = (cNetWare)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first AppleTalk element, deserializes it as cAppleTalk and stores it in
        /// OutputData.GetNetworkInf.AppleTalk.
        /// </summary>
        private void GetResponseNode_AppleTalk(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//AppleTalk");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cAppleTalk));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.AppleTalk = (cAppleTalk)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first WindowsNetwork element, deserializes it as cWindowsNetwork and stores it
        /// in OutputData.GetNetworkInf.WindowsNetwork.
        /// </summary>
        private void GetResponseNode_WindowsNetwork(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//WindowsNetwork");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cWindowsNetwork));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    OutputData.GetNetworkInf.WindowsNetwork = (cWindowsNetwork)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
        /// <summary>
        /// Finds the first NetworkFax element, deserializes it as cNetworkFax and stores it in
        /// OutputData.GetNetworkInf.NetworkFax. This is the last property Execute fills.
        /// </summary>
        private void GetResponseNode_NetworkFax(string xmlMessage, string MessageNamespace, ref cGetNetworkSettingOPData OutputData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlMessage);
            xmlDoc.LoadXml(xmlMessage);
            XmlNode xmlNode;
            XmlNamespaceManager MyMLNameTable = new XmlNamespaceManager(xmlDoc.NameTable);
            MyMLNameTable.AddNamespace("m", MessageNamespace);
            xmlNode = xmlDoc.SelectSingleNode("//NetworkFax");
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(cNetworkFax));
                object result = ser.Deserialize(new StringReader(xmlNode.OuterXml));
                if (result != null)
                {
                    // OutputData is passed by ref through both layers, so this assignment reaches
                    // the object the caller handed to Execute.
                    OutputData.GetNetworkInf.NetworkFax = (cNetworkFax)result;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNode = null;
            }
        }
    }
}
