/*
 * Asks the device for the fonts it holds for one page description language and fills the caller's
 * output structure from the reply. Execute picks one of three request builders by PdlType. Each
 * builder formats an AppReqGetFileInfo Font message with the auth key and an offset range, sends
 * it through SoapInnerBase.m_Req and keeps the raw reply in m_Response. An acknowledged reply goes
 * to the matching GetResponseNode_* reader, which sizes FileInfo from ArraySize and fills one
 * entry per DownloadFont element; a fault reply is stored in m_Fault instead. The three paths
 * differ in the PdlType sent and stamped on entries, in which fields are read and in which Source
 * values are recognised.
 */
using System;
using System.Diagnostics;

using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using System.Net.Sockets;
using System.Xml;
using System.Xml.XPath;


namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// State lives in two public fields that each request overwrites, so one instance reflects only
    /// the call made on it most recently.
    /// </summary>
    public class Get_FileInf_Font
    {
		/// <summary>
		/// Written straight after Request returns and before the ack check, so it holds fault
		/// replies too; if Request throws, the previous reply stays here.
		/// </summary>
		public string m_Response;
        /// <summary>
        /// Set only when a reply is not an ack and never reset by a later successful call, so after
        /// a success it can still describe an earlier failed request.
        /// </summary>
        public CFault m_Fault;


        /// <summary>
        /// OutputData travels by ref down to the reader, which writes into it in place. A fault
        /// reply writes nothing yet still returns -1, so the return value alone does not tell a
        /// fault from a success.
        /// </summary>
        public int Execute(string _AuthKey ,cGetFileInfFontIPData InputData ,ref cGetFileInfFontOPData OutputData)
        {
            try
            {

                // A PdlType other than Pcl, Ps or Ooxml sends no request at all and still falls
                // through to -1, leaving OutputData untouched.
                if (InputData.PdlType == eFileInfPdlType.Pcl)
                {
                    GetFileInfo_PCL(_AuthKey, InputData, ref OutputData);
                }
                else if (InputData.PdlType == eFileInfPdlType.Ps)
                {
                    GetFileInfo_PS(_AuthKey, InputData, ref OutputData);
                }
                else if (InputData.PdlType == eFileInfPdlType.Ooxml)
                {
                    GetFileInfo_OOXML(_AuthKey, InputData, ref OutputData);
                }
                // The reply readers catch their own parse exceptions, so those show up here as -1;
                // a request that throws, or malformed XML, reaches the catch below and gives -7.
                return -1;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            return -7;
        }


        #region GetFileInfo(eFileInfPdlType = Pcl)
        /// <summary>
        /// Builds and sends the PCL font request, then routes the reply: an ack goes to
        /// GetResponseNode_PCL and anything else to CMessageUtility.GetFault. Exceptions are logged
        /// and rethrown so that Execute can turn them into -7.
        /// </summary>
        private void GetFileInfo_PCL(string _AuthKey, cGetFileInfFontIPData InputData, ref cGetFileInfFontOPData OutputData)
        {
            string ApiName = "AppReqGetFileInfo";
			// Only the placeholders vary: {0} takes the auth key, and {1} and {2} take the offset
			// range start and length; the rest of the message is fixed for PCL fonts.
			string InData = "<AppReqGetFileInfo>"
                + "<OperatorInfo>"
                    + "<AuthKey>{0}</AuthKey>"
                + "</OperatorInfo>"
                + "<RequestItem>Font</RequestItem>"
                + "<PdlType>Pcl</PdlType>"
                + "<ObtainCondition>"
                    + "<Type>OffsetList</Type>"
                    + "<OffsetRange>"
                        + "<Start>{1}</Start>"
                        + "<Length>{2}</Length>"
                    + "</OffsetRange>"
                + "</ObtainCondition>"
                + "</AppReqGetFileInfo>";
            // Both values are cast to int before formatting, so for example Start 0 and Length 10
            // are written as <Start>0</Start><Length>10</Length>.
            int oInputData_OffsetRangeStart = (int)InputData.ObtainCondition.OffsetRange.Start;
            int oInputData_OffsetRangeLength = (int)InputData.ObtainCondition.OffsetRange.Length;

            string OutData = "";
            string sendData = string.Format(InData, _AuthKey, oInputData_OffsetRangeStart, oInputData_OffsetRangeLength);
            int ConnectId = 0;
            int TimeOutDelay = 0;

            try
            {
                // The request object comes from SoapInnerBase rather than from this instance, so
                // every request in this class goes through that one object.
                OutData = SoapInnerBase.m_Req.Request(ApiName, ConnectId, TimeOutDelay, sendData);
                m_Response = OutData;

                // The ack test and both parsers use the same SoapInnerBase.m_MessageNamespace, so
                // the reply is read with the namespace it was checked against.
                if (CMessageUtility.IsAck(OutData, SoapInnerBase.m_MessageNamespace))
                {
                    this.GetResponseNode_PCL(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    // The fault is recorded and logged but not thrown, so control returns normally
                    // and Execute reports -1 with OutputData as the caller passed it.
                    m_Fault = CMessageUtility.GetFault(OutData, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                // A bare throw keeps the original stack trace and hands the exception to Execute's
                // catch, which returns -7.
                throw;
            }
        }
        /// <summary>
        /// Copies the PCL font list from an acknowledged reply into OutputData.FileInf. ArraySize
        /// sets the array length, and the n-th DownloadFont element supplies entry n. Parse
        /// failures inside the try are logged and swallowed, so any entries filled before the
        /// failure stay in place.
        /// </summary>
        protected void GetResponseNode_PCL(string xmlMessage, string MessageNamespace, ref cGetFileInfFontOPData OutputData)
        {
            XmlDocument dataXMLDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // reply. LoadXml sits outside the try, so malformed XML throws to the caller, where it
            // is logged and passed on, so Execute gives -7.
            dataXMLDoc.XmlResolver = null;
            dataXMLDoc.LoadXml(xmlMessage);

            XmlNodeList xmlNodeList;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(dataXMLDoc.NameTable);
            // The XPath expressions below name their elements without a prefix, and in XPath 1.0
            // such a name matches only elements that are in no namespace.
            nsmgr.AddNamespace("m", MessageNamespace);

            try
            {
                // SelectSingleNode takes the first ArraySize in document order. If there is none,
                // reading .Value on null throws; a value that is not a number or is out of Int16
                // range also throws. Either way the catch runs before FileInf changes.
                OutputData.FileInf.ArraySize = Int16.Parse(dataXMLDoc.SelectSingleNode("//DownloadFontList/ArraySize/text()").Value);
                // The length comes from ArraySize, not from the count of DownloadFont elements. A
                // negative ArraySize throws here into the catch. If there are more elements than
                // ArraySize, the extra index throws after the first ArraySize entries are filled;
                // fewer elements leave the trailing entries unset.
                OutputData.FileInf.FileInfo = new cDownloadFont[OutputData.FileInf.ArraySize];
                int FileInfoCount = 0;
                // Example: with ArraySize 2 and two DownloadFont elements, the loop body runs with
                // FileInfoCount 0 and then 1, filling FileInfo[0] and FileInfo[1].
                xmlNodeList = dataXMLDoc.SelectNodes("//DownloadFontList/DownloadFont", nsmgr);
                foreach (XmlNode temp in xmlNodeList)
                {
                    // The path starts with //, so it searches the whole document rather than just
                    // temp. Item(FileInfoCount) then picks the match at this element's position,
                    // which pairs values with elements correctly only while each DownloadFont has
                    // exactly one DownloadFileID. Past the end of the list, Item returns null and
                    // .Value throws into the catch.
                    OutputData.FileInf.FileInfo[FileInfoCount].DownloadFileID = Int64.Parse(temp.SelectNodes("//DownloadFont/DownloadFileID/text()", nsmgr).Item(FileInfoCount).Value);
                    OutputData.FileInf.FileInfo[FileInfoCount].Name = temp.SelectNodes("//DownloadFont/Name/text()", nsmgr).Item(FileInfoCount).Value;

                    // PdlType is stamped from the kind of request sent, not read from the reply.
                    OutputData.FileInf.FileInfo[FileInfoCount].PdlType = eDownloadFontPdlType.Pcl;

                    // The match is exact and case-sensitive. Any other text, such as "hdd",
                    // becomes Unidentified.
                    string l_Source = temp.SelectNodes("//DownloadFont/Source/text()", nsmgr).Item(FileInfoCount).Value;
                    switch (l_Source)
                    {
                        case "Hdd":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Hdd;
                            break;

                        case "Internal":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Internal;
                            break;

                        case "Ram":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Ram;
                            break;

                        default:
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Unidentified;
                            break;
                    }



                    // Number and Id are read only on the PCL path; the PS and OOXML readers never
                    // set them.
                    OutputData.FileInf.FileInfo[FileInfoCount].Number = Int32.Parse(temp.SelectNodes("//DownloadFont/Number/text()", nsmgr).Item(FileInfoCount).Value);
                    // This call passes no namespace manager, which changes nothing here because
                    // the path has no prefix.
                    OutputData.FileInf.FileInfo[FileInfoCount].Id = Int32.Parse(temp.SelectNodes("//DownloadFont/Id/text()").Item(FileInfoCount).Value);

                    // The counter moves on only after every field is written, so an exception
                    // midway leaves entry FileInfoCount partly filled.
                    FileInfoCount++;
                }
            }
            catch (Exception ex)
            {
                // OutputData keeps what was written before the failure. For example, if the first
                // DownloadFileID is missing, ArraySize and the new array are set but no entry is
                // filled.
                Debug.WriteLine(ex);
                xmlNodeList = null;
            }
        }
        #endregion //GetFileInfo(eFileInfPdlType = Pcl)




        #region GetFileInfo(eFileInfPdlType = Ps)
        /// <summary>
        /// Follows the same flow as the PCL path, but sends PdlType Ps and uses GetResponseNode_PS
        /// to read the reply; a fault reply is again stored in m_Fault without throwing.
        /// </summary>
        private void GetFileInfo_PS(string _AuthKey, cGetFileInfFontIPData InputData, ref cGetFileInfFontOPData OutputData)
        {
            string ApiName = "AppReqGetFileInfo";
			string InData = "<AppReqGetFileInfo>"
                + "<OperatorInfo>"
                    + "<AuthKey>{0}</AuthKey>"
                + "</OperatorInfo>"
                + "<RequestItem>Font</RequestItem>"
                + "<PdlType>Ps</PdlType>"
                + "<ObtainCondition>"
                    + "<Type>OffsetList</Type>"
                    + "<OffsetRange>"
                        + "<Start>{1}</Start>"
                        + "<Length>{2}</Length>"
                    + "</OffsetRange>"
                + "</ObtainCondition>"
                + "</AppReqGetFileInfo>";
            int oInputData_OffsetRangeStart = (int)InputData.ObtainCondition.OffsetRange.Start;
            int oInputData_OffsetRangeLength = (int)InputData.ObtainCondition.OffsetRange.Length;

            string OutData = "";
            // The offset range is formatted exactly as on the PCL path, so the same Start and
            // Length give the same OffsetRange element.
            string sendData = string.Format(InData, _AuthKey, oInputData_OffsetRangeStart, oInputData_OffsetRangeLength);
            int ConnectId = 0;
            int TimeOutDelay = 0;

            try
            {
                OutData = SoapInnerBase.m_Req.Request(ApiName, ConnectId, TimeOutDelay, sendData);
                m_Response = OutData;

                if (CMessageUtility.IsAck(OutData, SoapInnerBase.m_MessageNamespace))
                {
                    this.GetResponseNode_PS(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(OutData, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                throw;
            }
        }
        /// <summary>
        /// Uses the same document-wide, position-indexed lookups as GetResponseNode_PCL, but reads
        /// only DownloadFileID, Name and Source, so Number and Id are not set on PS entries.
        /// </summary>
        protected void GetResponseNode_PS(string xmlMessage, string MessageNamespace, ref cGetFileInfFontOPData OutputData)
        {
            XmlDocument dataXMLDoc = new XmlDocument();
            dataXMLDoc.XmlResolver = null;
            dataXMLDoc.LoadXml(xmlMessage);

            XmlNodeList xmlNodeList;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(dataXMLDoc.NameTable);
            nsmgr.AddNamespace("m", MessageNamespace);

            try
            {
                // The same ArraySize rules apply as on the PCL path: a missing, non-numeric,
                // out-of-range or negative value ends in the catch before any entry is written.
                OutputData.FileInf.ArraySize = Int16.Parse(dataXMLDoc.SelectSingleNode("//DownloadFontList/ArraySize/text()").Value);
                OutputData.FileInf.FileInfo = new cDownloadFont[OutputData.FileInf.ArraySize];
                int FileInfoCount = 0;
                xmlNodeList = dataXMLDoc.SelectNodes("//DownloadFontList/DownloadFont", nsmgr);
                foreach (XmlNode temp in xmlNodeList)
                {
                    OutputData.FileInf.FileInfo[FileInfoCount].DownloadFileID = Int64.Parse(temp.SelectNodes("//DownloadFont/DownloadFileID/text()", nsmgr).Item(FileInfoCount).Value);
                    OutputData.FileInf.FileInfo[FileInfoCount].Name = temp.SelectNodes("//DownloadFont/Name/text()", nsmgr).Item(FileInfoCount).Value;

                    // Entries are stamped Ps from the request type, whatever the reply says.
                    OutputData.FileInf.FileInfo[FileInfoCount].PdlType = eDownloadFontPdlType.Ps;

                    string l_Source = temp.SelectNodes("//DownloadFont/Source/text()", nsmgr).Item(FileInfoCount).Value;
                    // Exact, case-sensitive match; unrecognised text becomes Unidentified.
                    switch (l_Source)
                    {
                        case "Hdd":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Hdd;
                            break;

                        case "Internal":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Internal;
                            break;

                        case "Ram":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Ram;
                            break;

                        default:
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Unidentified;
                            break;
                    }




                    // An exception before this line leaves the current entry partly filled; later
                    // entries are never reached.
                    FileInfoCount++;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                xmlNodeList = null;
            }
        }
        #endregion //GetFileInfo(eFileInfPdlType = Ps)




        #region GetFileInfo(eFileInfPdlType = OoXML)
        /// <summary>
        /// Same flow as the other two paths, with the OOXML message and GetResponseNode_OOXML as
        /// the reader; a fault reply is stored in m_Fault without throwing.
        /// </summary>
        private void GetFileInfo_OOXML(string _AuthKey, cGetFileInfFontIPData InputData, ref cGetFileInfFontOPData OutputData)
        {
            string ApiName = "AppReqGetFileInfo";
			// The request spells the language "OOXML" in capitals, unlike the enum name Ooxml.
			string InData = "<AppReqGetFileInfo>"
                + "<OperatorInfo>"
                    + "<AuthKey>{0}</AuthKey>"
                + "</OperatorInfo>"
                + "<RequestItem>Font</RequestItem>"
                + "<PdlType>OOXML</PdlType>"
                + "<ObtainCondition>"
                    + "<Type>OffsetList</Type>"
                    + "<OffsetRange>"
                        + "<Start>{1}</Start>"
                        + "<Length>{2}</Length>"
                    + "</OffsetRange>"
                + "</ObtainCondition>"
                + "</AppReqGetFileInfo>";
            int oInputData_OffsetRangeStart = (int)InputData.ObtainCondition.OffsetRange.Start;
            int oInputData_OffsetRangeLength = (int)InputData.ObtainCondition.OffsetRange.Length;

            string OutData = "";
            // Start and Length fill {1} and {2} as integers, just as in the PCL and PS messages.
            string sendData = string.Format(InData, _AuthKey, oInputData_OffsetRangeStart, oInputData_OffsetRangeLength);
            int ConnectId = 0;
            int TimeOutDelay = 0;

            try
            {
                OutData = SoapInnerBase.m_Req.Request(ApiName, ConnectId, TimeOutDelay, sendData);
                m_Response = OutData;

                if (CMessageUtility.IsAck(OutData, SoapInnerBase.m_MessageNamespace))
                {
                    this.GetResponseNode_OOXML(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(OutData, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                throw;
            }
        }
        /// <summary>
        /// Reads DownloadFileID, Name and Source for each DownloadFont, using the same root-based
        /// lookups picked by position as the other readers, and stamps every entry Ooxml; Number
        /// and Id are not set.
        /// </summary>
        protected void GetResponseNode_OOXML(string xmlMessage, string MessageNamespace, ref cGetFileInfFontOPData OutputData)
        {
            XmlDocument dataXMLDoc = new XmlDocument();
            dataXMLDoc.XmlResolver = null;
            dataXMLDoc.LoadXml(xmlMessage);

            XmlNodeList xmlNodeList;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(dataXMLDoc.NameTable);
            nsmgr.AddNamespace("m", MessageNamespace);

            try
            {
                // If there are more DownloadFont elements than this count, the array overruns
                // after the first ArraySize entries and parsing stops in the catch.
                OutputData.FileInf.ArraySize = Int16.Parse(dataXMLDoc.SelectSingleNode("//DownloadFontList/ArraySize/text()").Value);
                OutputData.FileInf.FileInfo = new cDownloadFont[OutputData.FileInf.ArraySize];
                int FileInfoCount = 0;
                xmlNodeList = dataXMLDoc.SelectNodes("//DownloadFontList/DownloadFont", nsmgr);
                foreach (XmlNode temp in xmlNodeList)
                {
                    OutputData.FileInf.FileInfo[FileInfoCount].DownloadFileID = Int64.Parse(temp.SelectNodes("//DownloadFont/DownloadFileID/text()", nsmgr).Item(FileInfoCount).Value);
                    OutputData.FileInf.FileInfo[FileInfoCount].Name = temp.SelectNodes("//DownloadFont/Name/text()", nsmgr).Item(FileInfoCount).Value;

                    // PdlType comes from the request, so every entry from this reader is Ooxml.
                    OutputData.FileInf.FileInfo[FileInfoCount].PdlType = eDownloadFontPdlType.Ooxml;

                    string l_Source = temp.SelectNodes("//DownloadFont/Source/text()", nsmgr).Item(FileInfoCount).Value;
                    // This switch has no "Ram" case, so a RAM-held OOXML font is reported as
                    // Unidentified.
                    switch (l_Source)
                    {
                        case "Hdd":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Hdd;
                            break;

                        case "Internal":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Internal;
                            break;

                        default:
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadFontSource.Unidentified;
                            break;
                    }



                    // The position index must track the current element, because every field
                    // lookup picks its match by this counter.
                    FileInfoCount++;
                }
            }
            catch (Exception ex)
            {
                // Parse errors stop here without reaching Execute, so entries written before the
                // failure are returned as they are.
                Debug.WriteLine(ex);
                xmlNodeList = null;
            }
        }
        #endregion //GetFileInfo(eFileInfPdlType = Ooxml)


    }
}
