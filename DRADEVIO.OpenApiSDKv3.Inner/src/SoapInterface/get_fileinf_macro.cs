/*
 * Asks the device for the macros it holds for PCL or PostScript and fills the caller's output
 * structure from the reply. Execute dispatches on PdlType to one of two request builders. Each
 * builder sends an AppReqGetFileInfo Macro request through SoapInnerBase.m_Req, keeps the reply in
 * m_Response and passes an acknowledged reply to the matching reader. A fault reply is stored in
 * m_Fault and then thrown as InvalidOperationException, which Execute turns into -8. Each reader
 * sizes FileInfo from ArraySize and fills one entry per DownloadMacro element.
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
    /// Both public fields are overwritten by each request, so they describe only the most recent
    /// call on this instance.
    /// </summary>
    public class Get_FileInf_Macro
    {
		/// <summary>
		/// Set before the ack check, so a fault reply is kept here as well as in m_Fault.
		/// </summary>
		public string m_Response;
        /// <summary>
        /// Set only on a fault reply and never reset afterwards, so a later success leaves an old
        /// fault in place.
        /// </summary>
        public CFault m_Fault;


        /// <summary>
        /// Returns -1 after the dispatch when the device acknowledged. Returns -8 when the request
        /// fails, the device returns a fault reply or an exception escapes.
        /// </summary>
        public int Execute(string _AuthKey ,cGetFileInfMacroIPData InputData ,ref cGetFileInfMacroOPData OutputData)
        {
            // Only Pcl and Ps are dispatched. Any other PdlType, Ooxml included, sends nothing,
            // writes nothing and returns -1, just as a successful query does.
            try
            {

                if (InputData.PdlType == eFileInfPdlType.Pcl)
                {
                    GetFileInfo_PCL(_AuthKey, InputData, ref OutputData);
                }
                else if (InputData.PdlType == eFileInfPdlType.Ps)
                {
                    GetFileInfo_PS(_AuthKey, InputData, ref OutputData);
                }
                // A reply whose list fails to parse also ends here, because the readers catch
                // their own parse errors.
                return -1;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            return -8;
        }


        #region GetFileInfo(eFileInfPdlType = Pcl)
        /// <summary>
        /// Builds the PCL macro request and sends it. An ack goes to GetResponseNode_PCL; a fault
        /// is recorded and thrown so that Execute sees it.
        /// </summary>
        private void GetFileInfo_PCL(string _AuthKey, cGetFileInfMacroIPData InputData, ref cGetFileInfMacroOPData OutputData)
        {
            string ApiName = "AppReqGetFileInfo";
			string InData = "<AppReqGetFileInfo>"
                + "<OperatorInfo>"
                    + "<AuthKey>{0}</AuthKey>"
                + "</OperatorInfo>"
                + "<RequestItem>Macro</RequestItem>"
                + "<PdlType>Pcl</PdlType>"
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
            // {0} receives the auth key, and {1} and {2} receive the cast offset start and length.
            string sendData = string.Format(InData, _AuthKey, oInputData_OffsetRangeStart, oInputData_OffsetRangeLength);
            int ConnectId = 0;
            int TimeOutDelay = 0;

            try
            {
                OutData = SoapInnerBase.m_Req.Request(ApiName, ConnectId, TimeOutDelay, sendData);
                m_Response = OutData;

                if (CMessageUtility.IsAck(OutData, SoapInnerBase.m_MessageNamespace))
                {
                    this.GetResponseNode_PCL(m_Response, SoapInnerBase.m_MessageNamespace, ref OutputData);
                }
                else
                {
                    m_Fault = CMessageUtility.GetFault(OutData, SoapInnerBase.m_MessageNamespace);
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                    // The fault is thrown here, then caught and rethrown below, so it reaches
                    // Execute's catch and becomes -8; m_Fault is already set before the throw.
                    throw new InvalidOperationException("AppReqGetFileInfo returned a fault reply.");
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                throw;
            }
        }
        /// <summary>
        /// Reads DownloadFileID, Source and Id for each DownloadMacro; Name is not read on this
        /// path. Each field path starts at the document root, so Item(FileInfoCount) selects the
        /// value at the same position as the current DownloadMacro.
        /// </summary>
        protected void GetResponseNode_PCL(string xmlMessage, string MessageNamespace, ref cGetFileInfMacroOPData OutputData)
        {
            XmlDocument dataXMLDoc = new XmlDocument();
            dataXMLDoc.XmlResolver = null;
            dataXMLDoc.LoadXml(xmlMessage);

            XmlNodeList xmlNodeList;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(dataXMLDoc.NameTable);
            nsmgr.AddNamespace("m", MessageNamespace);

            try
            {
                // A missing, non-numeric or out-of-range ArraySize throws into the catch below, as
                // does a negative value when the array is allocated, and FileInf is left as it
                // was.
                OutputData.FileInf.ArraySize = Int16.Parse(dataXMLDoc.SelectSingleNode("//DownloadMacroList/ArraySize/text()").Value);
                OutputData.FileInf.FileInfo = new cDownloadMacro[OutputData.FileInf.ArraySize];
                int FileInfoCount = 0;
                // If there are more DownloadMacro elements than ArraySize, the loop runs past the
                // end of the array; the exception is caught below after the first ArraySize
                // entries are filled.
                xmlNodeList = dataXMLDoc.SelectNodes("//DownloadMacroList/DownloadMacro", nsmgr);
                foreach (XmlNode temp in xmlNodeList)
                {
                    // Example: for the second DownloadMacro, FileInfoCount is 1, so the second
                    // DownloadFileID in the whole document is taken.
                    OutputData.FileInf.FileInfo[FileInfoCount].DownloadFileID = Int64.Parse(temp.SelectNodes("//DownloadMacro/DownloadFileID/text()", nsmgr).Item(FileInfoCount).Value);

                    // PdlType is set from the request, not read from the reply.
                    OutputData.FileInf.FileInfo[FileInfoCount].PdlType = eDownloadMacroPdlType.Pcl;

                    string l_Source = temp.SelectNodes("//DownloadMacro/Source/text()", nsmgr).Item(FileInfoCount).Value;
                    // Macros accept only "Hdd" and "Ram"; any other text, including "Internal",
                    // becomes Unidentified.
                    switch (l_Source)
                    {
                        case "Hdd":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadMacroSource.Hdd;
                            break;

                        case "Ram":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadMacroSource.Ram;
                            break;

                        default:
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadMacroSource.Unidentified;
                            break;
                    }



                    // Id is read only on the PCL path; the PS reader sets Name instead.
                    OutputData.FileInf.FileInfo[FileInfoCount].Id = Int32.Parse(temp.SelectNodes("//DownloadMacro/Id/text()").Item(FileInfoCount).Value);

                    FileInfoCount++;
                }
            }
            catch (Exception ex)
            {
                // Parse errors are swallowed here, so Execute returns -1 with OutputData partly
                // filled. For example, a missing Id on the second macro leaves entry 0 complete
                // and entry 1 with only DownloadFileID, PdlType and Source set.
                Debug.WriteLine(ex);
                xmlNodeList = null;
            }
        }
        #endregion //GetFileInfo(eFileInfPdlType = Pcl)




        #region GetFileInfo(eFileInfPdlType = Ps)
        /// <summary>
        /// Same flow as the PCL macro path, but sends PdlType Ps and uses GetResponseNode_PS to
        /// read the reply.
        /// </summary>
        private void GetFileInfo_PS(string _AuthKey, cGetFileInfMacroIPData InputData, ref cGetFileInfMacroOPData OutputData)
        {
            string ApiName = "AppReqGetFileInfo";
			string InData = "<AppReqGetFileInfo>"
                + "<OperatorInfo>"
                    + "<AuthKey>{0}</AuthKey>"
                + "</OperatorInfo>"
                + "<RequestItem>Macro</RequestItem>"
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
                    // Throwing makes a fault reply reach Execute as -8 rather than -1.
                    throw new InvalidOperationException("AppReqGetFileInfo returned a fault reply.");
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                throw;
            }
        }
        /// <summary>
        /// Reads DownloadFileID, Name and Source for each DownloadMacro with the same root-based
        /// lookups picked by position; Id is not set on PS entries.
        /// </summary>
        protected void GetResponseNode_PS(string xmlMessage, string MessageNamespace, ref cGetFileInfMacroOPData OutputData)
        {
            XmlDocument dataXMLDoc = new XmlDocument();
            dataXMLDoc.XmlResolver = null;
            dataXMLDoc.LoadXml(xmlMessage);

            XmlNodeList xmlNodeList;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(dataXMLDoc.NameTable);
            nsmgr.AddNamespace("m", MessageNamespace);

            try
            {
                // The same rules as the PCL reader apply: a bad or negative ArraySize ends in the
                // catch before any entry is written.
                OutputData.FileInf.ArraySize = Int16.Parse(dataXMLDoc.SelectSingleNode("//DownloadMacroList/ArraySize/text()").Value);
                OutputData.FileInf.FileInfo = new cDownloadMacro[OutputData.FileInf.ArraySize];
                int FileInfoCount = 0;
                xmlNodeList = dataXMLDoc.SelectNodes("//DownloadMacroList/DownloadMacro", nsmgr);
                foreach (XmlNode temp in xmlNodeList)
                {
                    OutputData.FileInf.FileInfo[FileInfoCount].DownloadFileID = Int64.Parse(temp.SelectNodes("//DownloadMacro/DownloadFileID/text()", nsmgr).Item(FileInfoCount).Value);
                    // Name sits between DownloadFileID and Source, so a missing Name leaves the
                    // entry holding only its DownloadFileID.
                    OutputData.FileInf.FileInfo[FileInfoCount].Name = temp.SelectNodes("//DownloadMacro/Name/text()", nsmgr).Item(FileInfoCount).Value;

                    OutputData.FileInf.FileInfo[FileInfoCount].PdlType = eDownloadMacroPdlType.Ps;

                    string l_Source = temp.SelectNodes("//DownloadMacro/Source/text()", nsmgr).Item(FileInfoCount).Value;
                    // Exact, case-sensitive match; unrecognised text becomes Unidentified.
                    switch (l_Source)
                    {
                        case "Hdd":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadMacroSource.Hdd;
                            break;

                        case "Ram":
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadMacroSource.Ram;
                            break;

                        default:
                            OutputData.FileInf.FileInfo[FileInfoCount].Source = eDownloadMacroSource.Unidentified;
                            break;
                    }




                    // Every lookup depends on this counter, so it must match the position of the
                    // current DownloadMacro.
                    FileInfoCount++;
                }
            }
            catch (Exception ex)
            {
                // Entries filled before the failure stay, and the caller gets -1 with no sign that
                // parsing stopped early.
                Debug.WriteLine(ex);
                xmlNodeList = null;
            }
        }
        #endregion //GetFileInfo(eFileInfPdlType = Ps)


    }
}
