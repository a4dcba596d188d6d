/*
 * Asks the device for its physical interface settings (parallel, USB and Ethernet) and copies the
 * answer into a cGetInterfaceSettingOPData. Execute fills the auth key into a fixed XML request
 * and sends it through the shared SoapInnerBase.m_Req. It checks the reply against
 * SoapInnerBase.m_MessageNamespace. On an ack it hands the reply text to GetResponseNode, which
 * reads each interface section with XPath and maps its text values onto enums, strings and shorts.
 * Execute returns -1 on an ack, -8 on any other reply and -7 when an exception reaches it.
 */
using DRADEVIO.BCCN;
using DRADEVIO.BCCN.HTTP;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using System;
using System.Diagnostics;
using System.Xml;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Each instance keeps the result of its latest Execute call in public fields, so callers read
    /// m_Response or m_Fault after the call returns.
    /// </summary>
    public class Get_Interface_Setting
    {
        const string COMMAND = "AppReqGetDeviceInfoDetail";
        /// <summary>
        /// The only placeholder is {0}, which receives the auth key as-is; the request always asks
        /// for the PhysicalInterface item.
        /// </summary>
        const string MESSAGE = "<AppReqGetDeviceInfoDetail><RequestItem>PhysicalInterface</RequestItem><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>";

        /// <summary>
        /// Set from every reply before the ack check, so it holds the raw text whether the call
        /// succeeded or not.
        /// </summary>
        public string m_Response;
        /// <summary>
        /// Only assigned when the reply is not an ack; a successful call leaves whatever an earlier
        /// call stored here.
        /// </summary>
        public CFault m_Fault;

        /// <summary>
        /// 物理インタフェース設定情報の取得
        /// </summary>
        /// <param name="_AuthKey"></param>
        /// <param name="OutputData"></param>
        /// <returns></returns>
        public int Execute(string _AuthKey, ref cGetInterfaceSettingOPData OutputData)
        {
            string reqMessageEscaped = "";
            string message = string.Format(MESSAGE, _AuthKey);
            int nTimeOut = 0;

            try
            {
                // Any exception thrown while sending or receiving skips the rest of the try and
                // ends in the catch that returns -7.
                reqMessageEscaped = SoapInnerBase.m_Req.Request(COMMAND, 0, nTimeOut, message);
                m_Response = reqMessageEscaped;

                // "AppAck"も時の処理
                if (CMessageUtility.IsAck(reqMessageEscaped, SoapInnerBase.m_MessageNamespace))
                {
                    // Errors while reading fields are caught inside GetResponseNode, so -1 is
                    // returned even when OutputData was only partly filled.
                    GetResponseNode(m_Response, ref OutputData);
                    SoapInnerBase.log("Get_Interface_Setting" + message, true);
                    return -1;       // OK!! Return
                }

                // Reached for every reply that is not an ack; the fault is read from the same text
                // and namespace used for the ack test.
                m_Fault = CMessageUtility.GetFault(reqMessageEscaped, SoapInnerBase.m_MessageNamespace);
                SoapInnerBase.log("Get_Interface_Setting" + message, false);
                return -8;     // NG!! Return
            }
            catch (Exception ex)
            {
                // Also catches malformed reply XML, because LoadXml in GetResponseNode runs
                // outside that method's own try block.
                Debug.WriteLine(ex);
                return -7;     // NG!! Return
            }
        }

        /// <summary>
        /// 解析処理
        /// </summary>
        /// <param name="xmlMessage"></param>
        /// <param name="OutputData"></param>
        protected void GetResponseNode(string xmlMessage, ref cGetInterfaceSettingOPData OutputData)
        {
            XmlDocument xml_doc = new XmlDocument();
            // With no resolver, external resources that the document refers to are not fetched
            // while it loads.
            xml_doc.XmlResolver = null;
            // Sits outside the try below, so a parse failure propagates to Execute instead of
            // being swallowed here.
            xml_doc.LoadXml(xmlMessage);

            XmlNode node = null;
            try
            {
                // When the reply has no Physical element, the method returns without touching
                // OutputData, not even setting the Enable flags to false.
                node = xml_doc.SelectSingleNode("//Physical");
                if (node != null)
                {
                    // Parallelの取得
                    node = xml_doc.SelectSingleNode("//Physical/Parallel/Enable/text()");
                    // A missing Enable text counts as disabled; Mode and TimeOut then keep
                    // whatever values OutputData already had.
                    if (node == null)
                    {
                        OutputData.GetInterfaceInf.Parallel.Enable = false;
                    }
                    else
                    {
                        // bool.Parse accepts "true" or "False" in any case but throws on "1". The
                        // catch then abandons the Parallel, USB and Ethernet fields not yet set.
                        OutputData.GetInterfaceInf.Parallel.Enable = bool.Parse(xml_doc.SelectSingleNode("//Physical/Parallel/Enable/text()").Value);
                        if (OutputData.GetInterfaceInf.Parallel.Enable != false)
                        {
                            // Once Enable is true, Mode and TimeOut must be present, because a
                            // missing element gives a null node and its Value throws; an unlisted
                            // mode text instead maps to Unidentified.
                            string tp_str_Mode = xml_doc.SelectSingleNode("//Physical/Parallel/Mode/text()").Value;

                            switch (tp_str_Mode)
                            {
                                case "Nibble":
                                    OutputData.GetInterfaceInf.Parallel.Mode = eParallelMode.Nibble;
                                    break;
                                case "Ecp":
                                    OutputData.GetInterfaceInf.Parallel.Mode = eParallelMode.Ecp;
                                    break;
                                case "Compatible":
                                    OutputData.GetInterfaceInf.Parallel.Mode = eParallelMode.Compatible;
                                    break;
                                default:
                                    OutputData.GetInterfaceInf.Parallel.Mode = eParallelMode.Unidentified;
                                    break;
                            }

                            // The value must fit a short: "30" gives 30, while "40000" throws
                            // OverflowException and the USB and Ethernet sections are never read.
                            OutputData.GetInterfaceInf.Parallel.TimeOut = short.Parse(xml_doc.SelectSingleNode("//Physical/Parallel/TimeOut/text()").Value);
                        }
                    }

                    // USBの取得
                    node = xml_doc.SelectSingleNode("//Physical/Usb/Enable/text()");
                    if (node == null)
                    {
                        OutputData.GetInterfaceInf.USB.Enable = false;
                    }
                    else
                    {
                        OutputData.GetInterfaceInf.USB.Enable = bool.Parse(xml_doc.SelectSingleNode("//Physical/Usb/Enable/text()").Value);
                        if (OutputData.GetInterfaceInf.USB.Enable != false)
                        {
                            // Stored as the raw text with no format check, unlike the enum fields
                            // of the other sections.
                            OutputData.GetInterfaceInf.USB.Version = xml_doc.SelectSingleNode("//Physical/Usb/Version/text()").Value;
                            // Like the other TimeOut values, this must be a whole number within
                            // the short range, or the catch stops parsing before Ethernet.
                            OutputData.GetInterfaceInf.USB.TimeOut = short.Parse(xml_doc.SelectSingleNode("//Physical/Usb/TimeOut/text()").Value);
                        }
                    }

                    // Ethernetの取得
                    node = xml_doc.SelectSingleNode("//Physical/Ethernet/Enable/text()");
                    if (node == null)
                    {
                        OutputData.GetInterfaceInf.Ethernet.Enable = false;
                    }
                    else
                    {
                        OutputData.GetInterfaceInf.Ethernet.Enable = bool.Parse(xml_doc.SelectSingleNode("//Physical/Ethernet/Enable/text()").Value);
                        // When enabled, Type, MacAddress, SpeedConfig, CurrentSpeed and TimeOut
                        // must all be present, since each missing one throws and stops parsing
                        // there.
                        if (OutputData.GetInterfaceInf.Ethernet.Enable != false)
                        {
                            // Text is matched exactly and case-sensitively, so
                            // "ethernet10_100BaseT" falls to Unidentified rather than failing.
                            string tp_str_Type = xml_doc.SelectSingleNode("//Physical/Ethernet/Type/text()").Value;
                            switch (tp_str_Type)
                            {
                                case "Ethernet10_100BaseT":
                                    OutputData.GetInterfaceInf.Ethernet.Type = eEthernetType.Ethernet10_100BaseT;
                                    break;
                                case "Ethernet10_100_1000BaseT":
                                    OutputData.GetInterfaceInf.Ethernet.Type = eEthernetType.Ethernet10_100_1000BaseT;
                                    break;
                                case "Ethernet100_1000BaseT":
                                    OutputData.GetInterfaceInf.Ethernet.Type = eEthernetType.Ethernet100_1000BaseT;
                                    break;
                                default:
                                    OutputData.GetInterfaceInf.Ethernet.Type = eEthernetType.Unidentified;
                                    break;
                            }

                            // Copied verbatim as a string; the address is not parsed or
                            // normalised.
                            OutputData.GetInterfaceInf.Ethernet.MacAddress = xml_doc.SelectSingleNode("//Physical/Ethernet/MacAddress/text()").Value;

                            // SpeedConfig and CurrentSpeed accept the same seven texts but map
                            // them onto two separate enum types; anything else becomes
                            // Unidentified.
                            string tp_str_SpeedConfig = xml_doc.SelectSingleNode("//Physical/Ethernet/SpeedConfig/text()").Value;
                            switch (tp_str_SpeedConfig)
                            {
                                case "AutoConfig":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.AutoConfig;
                                    break;
                                case "Half_10Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Half_10Mbps;
                                    break;
                                case "Full_10Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Full_10Mbps;
                                    break;
                                case "Half_100Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Half_100Mbps;
                                    break;
                                case "Full_100Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Full_100Mbps;
                                    break;
                                case "Half_1Gbps":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Half_1Gbps;
                                    break;
                                case "Full_1Gbps":
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Full_1Gbps;
                                    break;
                                default:
                                    OutputData.GetInterfaceInf.Ethernet.SpeedConfig = eEthernetSpeedConfig.Unidentified;
                                    break;
                            }

                            // Read independently of SpeedConfig, so the configured and current
                            // values may differ, for example AutoConfig with Full_100Mbps.
                            string tp_str_CurrentSpeed = xml_doc.SelectSingleNode("//Physical/Ethernet/CurrentSpeed/text()").Value;
                            switch (tp_str_CurrentSpeed)
                            {
                                case "AutoConfig":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.AutoConfig;
                                    break;
                                case "Half_10Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Half_10Mbps;
                                    break;
                                case "Full_10Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Full_10Mbps;
                                    break;
                                case "Half_100Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Half_100Mbps;
                                    break;
                                case "Full_100Mbps":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Full_100Mbps;
                                    break;
                                case "Half_1Gbps":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Half_1Gbps;
                                    break;
                                case "Full_1Gbps":
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Full_1Gbps;
                                    break;
                                default:
                                    OutputData.GetInterfaceInf.Ethernet.CurrentSpeed = eEthernetCurrentSpeed.Unidentified;
                                    break;
                            }

                            // Parsed last. An out-of-range or non-numeric value throws after every
                            // other Ethernet field has already been stored.
                            OutputData.GetInterfaceInf.Ethernet.TimeOut = short.Parse(xml_doc.SelectSingleNode("//Physical/Ethernet/TimeOut/text()").Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to debug output and not passed on, so the caller
                // cannot tell a partial parse from a complete one.
                Debug.WriteLine(ex);
                node = null;
            }
        }

    }
}
