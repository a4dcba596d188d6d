/*
 * Fetches three sections of a device's controller information (System, ReportPrintList,
 * PdlInfoList) with three AppReqGetDeviceInfoDetail requests and fills the shared OutputData from
 * the replies. Execute calls the three senders in fixed order. Each sender builds a request
 * carrying the auth key and sends it through SoapInnerBase.m_Req. On acknowledgement it passes the
 * raw reply to its parser; otherwise it stores m_Fault and throws. Each parser reads the reply
 * with XPath, sizes an array from ArraySize, maps strings to enums with an Unidentified fallback,
 * and catches its own errors after LoadXml.
 */
using System;
using System.Xml;
using System.Diagnostics;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// コントローラ情報取得
	/// </summary>
	public class Get_ControllerInf
	{
		/// <summary> SOAPメッセージ </summary>
		public string m_Response;
		/// <summary> 異常情報 </summary>
		public CFault m_Fault;

		//-----------------------------------------------------------------------------
		// <method name="Execute">
		//     <summary>機能を実行します。</summary>
		//     <param name="_AuthKey">(in)認証キー</param>
		//     <param name="OutputData">(out)出力データ</param>
		//     <return>処理結果</return>
		// </method>
		//-----------------------------------------------------------------------------
		/// <summary>
		/// コントローラ情報取得
		/// </summary>
		/// <param name="_AuthKey"></param>
		/// <param name="OutputData"></param>
		/// <returns></returns>
		public int Execute(
			string _AuthKey,
			ref cGetControllerInfOPData OutputData
		)
		{
			try
			{
				// The three queries run in this order; a transport error or device fault in any of
				// them ends Execute with -7, leaving the remaining parts of OutputData unfilled.
				GetDeviceInfoDetail_System(_AuthKey, ref OutputData);
				GetDeviceInfoDetail_ReportPrintList(_AuthKey, ref OutputData);
				GetDeviceInfoDetail_PdlInfoList(_AuthKey, ref OutputData);
				// -1 means all three requests were acknowledged, not that OutputData is complete,
				// because each parser catches its own errors after loading the reply and returns
				// with entries partly filled.
				return -1;

			}catch(Exception e){
				// The exception goes only to debug output; the object keeps fault detail in
				// m_Fault only when the device answered with a fault.
				Debug.WriteLine(e);
				return -7; 			}
		}

		//コントローラ情報取得 System取得
		private void GetDeviceInfoDetail_System(
			string _AuthKey,
			ref cGetControllerInfOPData OutputData 
			)
		{
			string msgResp;
			// RequestItem chooses the section the device reports; the three senders differ only in
			// this value, the exception text and the parser they call.
			string reqMsg = String.Format("" +
				"<AppReqGetDeviceInfoDetail>" +
				"<RequestItem>System</RequestItem>" +
					"<OperatorInfo>" + 
						"<AuthKey>{0}</AuthKey>" +
					"</OperatorInfo>" +
				"</AppReqGetDeviceInfoDetail>", 
				_AuthKey);

			// Request takes two int arguments that this command does not use, so both are zero.
			int dummy1 = 0;
			int dummy2 = 0;
			try
			{
				msgResp = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", dummy1, dummy2, reqMsg);
				// m_Response and m_Fault are overwritten by each sub-query, so after Execute they
				// reflect only the last one.
				m_Response = msgResp;
				// IsAck checks the reply against SoapInnerBase.m_MessageNamespace to tell an
				// acknowledgement from a fault.
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					GetResponseNode_System(m_Response, ref OutputData);
				}
				else
				{
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
					// Turning a device fault into an exception makes Execute's catch return -7 and
					// skip the later queries.
					throw new InvalidOperationException("AppReqGetDeviceInfoDetail System");
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
				// A bare throw keeps the original stack trace; the same exception is written to
				// debug output again in Execute.
				throw;
			}
		}

		//コントローラ情報取得 ReportPrintList取得
		private void GetDeviceInfoDetail_ReportPrintList(
			string _AuthKey,
			ref cGetControllerInfOPData OutputData 
			)
		{
			string msgResp;
			string reqMsg = String.Format("" +
				"<AppReqGetDeviceInfoDetail>" +
				"<RequestItem>ReportPrintList</RequestItem>" +
					"<OperatorInfo>" + 
						"<AuthKey>{0}</AuthKey>" +
					"</OperatorInfo>" +
				"</AppReqGetDeviceInfoDetail>", 
				_AuthKey);

			int dummy1 = 0;
			int dummy2 = 0;
			try
			{
				msgResp = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", dummy1, dummy2, reqMsg);
				m_Response = msgResp;
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					GetResponseNode_ReportPrintList(m_Response, ref OutputData);
				}
				else
				{
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
					throw new InvalidOperationException("AppReqGetDeviceInfoDetail ReportPrintList");
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
				throw;
			}
		}

		//コントローラ情報取得 PdlInfoList取得
		private void GetDeviceInfoDetail_PdlInfoList(
			string _AuthKey,
			ref cGetControllerInfOPData OutputData 
			)
		{
			string msgResp;
			string reqMsg = String.Format("" +
				"<AppReqGetDeviceInfoDetail>" +
				"<RequestItem>PdlInfoList</RequestItem>" +
					"<OperatorInfo>" + 
						"<AuthKey>{0}</AuthKey>" +
					"</OperatorInfo>" +
				"</AppReqGetDeviceInfoDetail>", 
				_AuthKey);

			int dummy1 = 0;
			int dummy2 = 0;
			try
			{
				// PdlInfoList is the last query, so on success m_Response ends up holding this
				// reply.
				msgResp = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", dummy1, dummy2, reqMsg);
				m_Response = msgResp;
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					GetResponseNode_PdlInfoList(m_Response, ref OutputData);
				}
				else
				{
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
					throw new InvalidOperationException("AppReqGetDeviceInfoDetail PdlInfoList");
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
				throw;
			}
		}

		//コントローラ情報取得内容取得 System取得
		private void GetResponseNode_System(string xmlMessage, ref cGetControllerInfOPData OutputData)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// LoadXml sits outside the try, so a malformed reply propagates through the sender's
			// rethrow and Execute returns -7.
			xmlDoc.LoadXml(xmlMessage);
			XmlNode node;
			try
			{
				node = xmlDoc.SelectSingleNode("//ControllerInfoList");
				// A reply with no ControllerInfoList leaves ControllerDetailList untouched and
				// raises no error.
				if (node != null)
				{
					// ArraySize sizes the array; if the reply lists more ControllerInfo elements
					// than ArraySize, indexing throws and the catch stops filling.
					OutputData.ControllerInfList.ControllerDetailList.ArraySize 
						= short.Parse(xmlDoc.SelectSingleNode("//ControllerInfoList/ArraySize/text()").Value);
					// A missing ArraySize node makes .Value throw on null, and non-numeric text
					// makes short.Parse throw. Both land in the catch before the array is
					// replaced. Example: ArraySize 3 gives slots 0 to 2, filled by count.
					OutputData.ControllerInfList.ControllerDetailList.ControllerInfo = new cControllerInf[OutputData.ControllerInfList.ControllerDetailList.ArraySize];
					XmlNodeList nodes = xmlDoc.SelectNodes("//ControllerInfoList/ControllerInfo");
					// count does two jobs: it indexes the output array, and it picks the matching
					// text node from the whole-document node lists.
					int count = 0;
					foreach(XmlNode node2 in nodes)
					{
						// The XPath starts with '//', so it searches the whole document rather
						// than node2; Item(count) picks the count-th Type overall, which matches
						// node2 only while every ControllerInfo has a Type.
						string s = node2.SelectNodes("//ControllerInfoList/ControllerInfo/Type/text()").Item(count).Value;
						switch(s){
							case "Fax":
								OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Type = eControllerType.Fax;
								break;
							case "Other":
								OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Type = eControllerType.Other;
								break;
							case "Printer":
								OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Type = eControllerType.Printer;
								break;
							case "Scanner":
								OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Type = eControllerType.Scanner;
								break;
							default:
								// Unrecognised type strings map to Unidentified rather than failing.
								OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Type = eControllerType.Unidentified;
								break;
						}
						
						// Same whole-document lookup as Type; a ControllerInfo missing Name shifts
						// later entries out of step.
						OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Name  = node2.SelectNodes("//ControllerInfoList/ControllerInfo/Name/text()").Item(count).Value;
						// Version uses the same whole-document lookup as Type and Name, so it
						// stays aligned only while every ControllerInfo has a Version.
						OutputData.ControllerInfList.ControllerDetailList.ControllerInfo[count].Version = node2.SelectNodes("//ControllerInfoList/ControllerInfo/Version/text()").Item(count).Value;
						count++;
					}
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
				node = null;
			}
		}

		//コントローラ情報取得内容取得 ReportPrintList取得
		private void GetResponseNode_ReportPrintList(string xmlMessage, ref cGetControllerInfOPData OutputData)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlMessage);
			XmlNode node;
			
			try
			{
				// A reply without ReportPrintList leaves that part of OutputData as it was.
				node = xmlDoc.SelectSingleNode("//ReportPrintList");
				if (node != null)
				{
					OutputData.ControllerInfList.ReportPrintList.ArraySize 
						= short.Parse(xmlDoc.SelectSingleNode("//ReportPrintList/ArraySize/text()").Value);
					// Entries are enum values, so unfilled slots keep the enum's default value.
					OutputData.ControllerInfList.ReportPrintList.ReportPrint = new eReportPrint[OutputData.ControllerInfList.ReportPrintList.ArraySize];
					XmlNodeList nodes = xmlDoc.SelectNodes("//ReportPrintList/ReportPrint");
					int count2 = 0;
					// The loop runs once per ReportPrint element. Example: elements "DemoPage" and
					// "Foo" with ArraySize 2 give DemoPage and Unidentified.
					foreach(XmlNode node2 in nodes)
					{
						// Reads text directly under each ReportPrint, indexed across the whole
						// document by count2.
						string s = xmlDoc.SelectNodes("//ReportPrintList/ReportPrint/text()").Item(count2).Value;
						// Matching is exact and case-sensitive, so "Pclfontlist" would fall to
						// Unidentified.
						switch(s){
							case "Configuration":
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.Configuration;
								break;
							case "DemoPage":
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.DemoPage;
								break;
							case "PCLDemoPage":
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.PCLDemoPage;
								break;
							case "PclFontList":
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.PclFontList;
								break;
							case "PSDemoPage":
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.PSDemoPage;
								break;
							case "PsFontList":
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.PsFontList;
								break;
							default:
								OutputData.ControllerInfList.ReportPrintList.ReportPrint[count2] = eReportPrint.Unidentified;
								break;
						}
						count2++;
					}
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
				node = null;
			}
		}

		//コントローラ情報取得内容取得 PdlInfoList取得
		private void GetResponseNode_PdlInfoList(string xmlMessage, ref cGetControllerInfOPData OutputData)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlMessage);
			XmlNode node;
			try
			{
				// A reply without PdlInfoList leaves that part of OutputData as it was.
				node = xmlDoc.SelectSingleNode("//PdlInfoList");
				if (node != null)
				{
					OutputData.ControllerInfList.PdlInfoList.ArraySize 
						= short.Parse(xmlDoc.SelectSingleNode("//PdlInfoList/ArraySize/text()").Value);
					// PdlInfo array is sized from ArraySize; more PdlInfo elements than that throw
					// inside the loop and stop filling.
					OutputData.ControllerInfList.PdlInfoList.PdlInfo = new cPdlInfo[OutputData.ControllerInfList.PdlInfoList.ArraySize];
					XmlNodeList nodes = xmlDoc.SelectNodes("//PdlInfoList/PdlInfo");
					// count3 indexes the PdlInfo array and, through Item, the whole-document lists
					// for PdlType, Version and ControllerInfo.
					int count3 = 0;
					foreach(XmlNode node2 in nodes)
					{
						// Matching is case-sensitive; "lpds" is lowercase unlike the other names.
						string s = node2.SelectNodes("//PdlInfoList/PdlInfo/PdlType/text()").Item(count3).Value;
						switch(s){
							case "Auto":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Auto;
								break;
							case "Escp":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Escp;
								break;
							case "Gdi":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Gdi;
								break;
							case "Installed":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Installed;
								break;
							case "Kcpdl":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Kcpdl;
								break;
							case "LinePrinter":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.LinePrinter;
								break;
							case "lpds":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.lpds;
								break;
							case "Pcl":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Pcl;
								break;
							case "PclXl":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.PclXl;
								break;
							case "Pdf":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Pdf;
								break;
							case "Ppml":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Ppml;
								break;
							case "Ps":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Ps;
								break;
							case "Tiff":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Tiff;
								break;
							default:
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].PdlType = ePdlType.Unidentified;
								break;
						}
						// Like the other lookups, Version is taken by position across the
						// document, so each PdlInfo must carry a Version for the entries to stay
						// aligned.
						OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].Version = 
							node2.SelectNodes("//PdlInfoList/PdlInfo/Version/text()").Item(count3).Value;
						// Only two controller names are known; anything else becomes Unidentified.
						string s2 = node2.SelectNodes("//PdlInfoList/PdlInfo/ControllerInfo/text()").Item(count3).Value;
						// Example: PdlType "Ps", Version text and ControllerInfo "Peerless" fill
						// one entry as Ps and Peerless with that version string.
						switch(s2){
							case "Emperor":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].ControllerInfo = eControllerInfo.Emperor;
								break;
							case "Peerless":
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].ControllerInfo = eControllerInfo.Peerless;
								break;
							default:
								OutputData.ControllerInfList.PdlInfoList.PdlInfo[count3].ControllerInfo = eControllerInfo.Unidentified;
								break;
						}
						count3++;
					}
				}
			}
			catch (Exception e)
			{
				// A parse failure leaves the entries filled so far and returns silently; LoadXml
				// above is outside this try, so malformed XML propagates to the caller's catch.
				Debug.WriteLine(e);
				node = null;
			}
		}
	}
}
