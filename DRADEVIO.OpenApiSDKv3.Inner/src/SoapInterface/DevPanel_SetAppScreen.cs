/*
 * Registers one application screen on the device through a single AppReqSetApplication SOAP
 * request and returns its number. Execute assembles the body from two XML builders: a
 * CreateCondition block and an ApplicationInfo block. ApplicationInfo is itself five section
 * builders joined in a fixed order, each filled with String.Format from the nested input
 * structure. The finished body goes into MESSAGE with the auth and lock keys, is logged with
 * passwords masked, and is sent through SoapInnerBase.m_Req. An acknowledged reply yields the
 * ApplicationNo in OutputData.Index; a fault reply is kept in m_Fault.
 */
using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Security;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// アプリケーション画面を登録します
	/// </summary>
	public class DevPanel_SetAppScreen
	{
		/// <summary>
		/// Name of the operation passed to Request, alongside the XML body built from MESSAGE.
		/// </summary>
		private const string COMMAND = "AppReqSetApplication";
		/// <summary>
		/// Slot {2} takes the joined CreateCondition and ApplicationInfo XML, which is passed as a
		/// format argument, so any braces inside it are not parsed as placeholders.
		/// </summary>
		private const string MESSAGE = 
			"<AppReqSetApplication>" +
				"<OperatorInfo>" +
					"<AuthKey>{0}</AuthKey>" +
				"</OperatorInfo>" +
				"<LockKey>{1}</LockKey>" +
				"{2}" +
			"</AppReqSetApplication>";

		/// <summary> SOAPメッセージ </summary>
		public string m_Response;
		/// <summary> 異常情報 </summary>
		public CFault m_Fault;

		/// <summary>
		/// アプリケーション画面を登録します
		/// </summary>
		/// <param name="reqAuthKey"></param>
		/// <param name="reqLockKey"></param>
		/// <param name="InputData">アプリケーション情報構造体</param>
		/// <param name="OutputData">アプリケーション情報構造体</param>
		/// <returns>処理結果</returns>
		public int Execute(
			string reqAuthKey, 
			string reqLockKey, 
			ref cDevPanelSetAppScreenIPDataForProxy InputData,
			ref cDevPanelSetAppScreenOPData OutputData
			)
		{
			// All XML is built here, before the try, so an exception from any builder reaches the
			// caller instead of becoming -7. Booleans formatted by String.Format come out as
			// "True"/"False", so the two Replace calls rewrite any element whose whole text is
			// exactly that into lowercase, e.g. <Auto>True</Auto> becomes <Auto>true</Auto>.
			string ApplicationXml = MakeXml_CreateCondition(ref InputData) + MakeXml_ApplicationInfo(ref InputData);
			// True/Falseを小文字表記に
			ApplicationXml = ApplicationXml.Replace(">False<", ">false<");
			ApplicationXml = ApplicationXml.Replace(">True<", ">true<");

			string msgResp;
			// AuthKey and LockKey are inserted as given, without escaping.
			string reqMsg = string.Format(MESSAGE, reqAuthKey, reqLockKey, ApplicationXml);

			int dummy1 = 0;
			int dummy2 = 0;
			// ログにはパスワードを出力しない
			string logMsg = Regex.Replace(reqMsg, "<Password>.*?</Password>", "<Password>***</Password>");
			// The lazy pattern masks each Password element on its own, so the CommunicationInfo
			// password and the FTP password both become *** while the text between them stays
			// intact; the unmasked reqMsg is still what gets sent.
			SoapInnerBase.xmllog("AppReqSetApplication Request", logMsg);
			try
			{
				// The raw reply is kept in m_Response whether or not it is an acknowledgement.
				msgResp = SoapInnerBase.m_Req.Request(COMMAND, dummy1, dummy2, reqMsg);
				m_Response = msgResp;
				SoapInnerBase.xmllog("AppReqSetApplication Response", msgResp);
				// Returns -1 on an acknowledged reply, -4 on any other reply and -7 when an
				// exception is thrown inside the try.
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					SoapInnerBase.log("DevPanel_SetAppScreen", true);
					// The reply's ApplicationNo text must parse as a long; if it does not,
					// long.Parse throws and the catch turns it into -7 after the success log has
					// already been written.
					OutputData.Index = long.Parse(CMessageUtility.GetResponseNode(m_Response, SoapInnerBase.m_MessageNamespace, "/ApplicationNo"));
				}
				else
				{
					// m_Fault is assigned only on this path and is not cleared on success, so it
					// reflects the current call only after a -4 return.
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					SoapInnerBase.log("DevPanel_SetAppScreen", false);
					return -4;
				}

				// 成功
				return -1;
			}
			catch (Exception e)
			{
				// Exceptions are only written to debug output; the caller sees just the -7 code.
				Debug.WriteLine(e);
				return -7; 
			}
		}

		/// <summary>
		/// Auto and OverWrite are formatted with their default string forms; Execute lowercases
		/// them afterwards if they are booleans.
		/// </summary>
		private string MakeXml_CreateCondition(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			string CreateCondition = string.Format("" +
				"<CreateCondition>" +
					"<Auto>{0}</Auto>" +
					"<OverWrite>{1}</OverWrite>" +
				"</CreateCondition>",
				InputData.CreateCondition.Auto,
				InputData.CreateCondition.OverWrite);

			return CreateCondition;
		}

		/// <summary>
		/// ApplicationInfoのXML作成
		/// </summary>
		/// <param name="InputData">入力情報</param>
		/// <returns>ApplicationInfoのXML</returns>
		private string MakeXml_ApplicationInfo(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			// Sections appear in the order BasicInfo, DisplayInfo, CommunicationInfo,
			// ImageTransferInfo, AddressIndexInfo, matching placeholders {0} to {4}.
			string ApplicationInfoXml = "" +
					"<ApplicationInfo>" +
						"{0}{1}{2}{3}{4}" +
					"</ApplicationInfo>";

			// Each builder returns a finished fragment that is substituted as an argument, so text
			// inside a fragment is not treated as a format item.
			object[] obj = new object[]{
				MakeXml_ApplicationInfo_BasicInfo(ref InputData),
				MakeXml_ApplicationInfo_DisplayInfo(ref InputData),
				MakeXml_ApplicationInfo_CommunicationInfo(ref InputData),
				MakeXml_ApplicationInfo_ImageTransferInfo(ref InputData),
				MakeXml_ApplicationInfo_AddressIndexInfo(ref InputData)};

			return String.Format(ApplicationInfoXml, obj);
		}

		/// <summary>
		/// Name is XML-escaped before insertion, so '&lt;' or '&amp;' in Name does not break
		/// the message.
		/// </summary>
		private string MakeXml_ApplicationInfo_BasicInfo(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			string BasicInfoXml = "" +
						"<BasicInfo>" +
							"<Name>{0}</Name>" +
							"<Entry>{1}</Entry>" +
							"<ApplicationNo>{2}</ApplicationNo>" +
							"<AppType>{3}</AppType>" +
						"</BasicInfo>";

			// Index from the input goes into ApplicationNo; on success Execute writes the
			// ApplicationNo from the reply back into OutputData.Index.
			object[] id = new object[] { 
				SecurityElement.Escape(InputData.AppInfoInner.AppInfo.AppInfoMini.Name),			// {0}
				InputData.AppInfoInner.AppInfo.AppInfoMini.Entry,			// {1}
				InputData.AppInfoInner.AppInfo.AppInfoMini.Index,			// {2}
				InputData.AppInfoInner.AppInfo.AppInfoMini.AppType			// {3}
			};

			// BasicInfoNode
			return String.Format(BasicInfoXml, id);

		}

		private string MakeXml_ApplicationInfo_DisplayInfo(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			string DisplayInfoXml = "" +
			"<DisplayInfo>" +
				"<IndexGetType>{0}</IndexGetType>" +
				"<SendGroup>{1}</SendGroup>" +
				"<AddressType>{2}</AddressType>" +
				"<DocumentSetting>" +
					"<Enable>{3}</Enable>" +
				"</DocumentSetting>" +
				"<ExtensionSetting>" +
					"<InfoGetType>{4}</InfoGetType>" +
					"<Enable>{5}</Enable>" +
					"<ButtonName>{6}</ButtonName>" +
				"</ExtensionSetting>" +
			"</DisplayInfo>";

			// Input names differ from the element names: FuncGroup fills SendGroup, RootScrn fills
			// AddressType, ManuSetup fills DocumentSetting/Enable, and the ExtensionSetting Enable
			// comes from AppInfoProxy.FirstScreenFlag rather than AppInfo.
			object[] id = new object[] { 
				InputData.AppInfoInner.AppInfo.IndexGetType,					// {0}
				InputData.AppInfoInner.AppInfo.FuncGroup,						// {1}
				InputData.AppInfoInner.AppInfo.RootScrn,						// {2}
				InputData.AppInfoInner.AppInfo.ManuSetup,						// {3}
				InputData.AppInfoInner.AppInfo.SetupScrn.InfoGetType,			// {4}
				InputData.AppInfoInner.AppInfoProxy.FirstScreenFlag,			// {5}
				SecurityElement.Escape(InputData.AppInfoInner.AppInfo.SetupScrn.ButtonName)				// {6}
			};

			return String.Format(DisplayInfoXml, id);
		}

		private string MakeXml_ApplicationInfo_CommunicationInfo(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			string CommunicationInfoXml = "" +
			"<CommunicationInfo>" +
				"<CommType>{0}</CommType>" +
				"<AuthInfo>" +
					"<Choice>{1}</Choice>" +
					"<Type>{2}</Type>" +
					"<UserName>{3}</UserName>" +
					"<Password>{4}</Password>" +
				"</AuthInfo>" +
				"<Address>{5}</Address>" +
				"<PortNo>{6}</PortNo>" +
				"<Version>" +
					"<Major>{7}</Major>" +
					"<Minor>{8}</Minor>" +
				"</Version>" +
			"</CommunicationInfo>";

			// ID and Password are escaped, while IP, Port and version numbers are inserted as
			// formatted; this Password element is one of the two that Execute masks in the log.
			object[] id = new object[] { 
				InputData.AppInfoInner.AppInfo.CommType,							// {0}
				InputData.AppInfoInner.AppInfo.AppCommOpenAPI.Certification,		// {1}
				InputData.AppInfoInner.AppInfo.AppCommOpenAPI.CertificationType,	// {2}
				SecurityElement.Escape(InputData.AppInfoInner.AppInfo.AppCommOpenAPI.ID),					// {3}
				SecurityElement.Escape(InputData.AppInfoInner.AppInfo.AppCommOpenAPI.Password),				// {4}
				InputData.AppInfoInner.AppInfo.AppCommOpenAPI.IP,					// {5}
				InputData.AppInfoInner.AppInfo.AppCommOpenAPI.Port,					// {6}
				InputData.AppInfoInner.AppInfo.AppCommOpenAPI.Version.Major,		// {7}
				InputData.AppInfoInner.AppInfo.AppCommOpenAPI.Version.Minor			// {8}
			};

			return String.Format(CommunicationInfoXml, id);
		}

		private string MakeXml_ApplicationInfo_ImageTransferInfo(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			string ImageTransferInfoXml = "" +
			"<ImageTransferInfo>" +
				"<Type>{0}</Type>" +
				"<Ftp>" +
					"<Proxy>{1}</Proxy>" +
					"<Anonymous>{2}</Anonymous>" +
					"<Passive>{3}</Passive>" +
					"<User>{4}</User>" +
					"<Password>{5}</Password>" +
					"<PortNo>{6}</PortNo>" +
					"<Folder>{7}</Folder>" +
				"</Ftp>" +
				"<ControlFileInfo>" +
					"<FileFormat>{8}</FileFormat>" +
					"<TerminationFile>{9}</TerminationFile>" +
				"</ControlFileInfo>" +
			"</ImageTransferInfo>";

			// FTP ID and Password are escaped; DataTxAddress fills Folder, and DataControlFile and
			// DataTerminal fill the control file elements.
			object[] id = new object[] { 
				InputData.AppInfoInner.AppInfo.DataTransType,					// {0}
				InputData.AppInfoInner.AppInfo.TransFTP.Proxy,					// {1}
				InputData.AppInfoInner.AppInfo.TransFTP.Anonymous,				// {2}
				InputData.AppInfoInner.AppInfo.TransFTP.Passive,				// {3}
				SecurityElement.Escape(InputData.AppInfoInner.AppInfo.TransFTP.ID),						// {4}
				SecurityElement.Escape(InputData.AppInfoInner.AppInfo.TransFTP.Password),				// {5}
				InputData.AppInfoInner.AppInfo.TransFTP.Port,					// {6}
				InputData.AppInfoInner.AppInfo.TransFTP.DataTxAddress,			// {7}
				InputData.AppInfoInner.AppInfo.DataControlFile,				// {8}
				InputData.AppInfoInner.AppInfo.DataTerminal						// {9}
			};

			return String.Format(ImageTransferInfoXml, id);
		}

		private string MakeXml_ApplicationInfo_AddressIndexInfo(ref cDevPanelSetAppScreenIPDataForProxy InputData)
		{
			string IndexInfoXml = "";
			string AddressIndexInfoXml = "" +
					"<AddressIndexInfo>" +
						"<IndexInfoList>" +
							"<ArraySize>{0}</ArraySize>" +
							"{1}" +
						"</IndexInfoList>" +
					"</AddressIndexInfo>";

			// CategoryNum sets both the loop count and ArraySize; with CategoryNum 2, entries 0
			// and 1 of AppAddrScrn each add one IndexInfo, and a count above the array length
			// throws IndexOutOfRangeException before any request is sent.
			for (int i = 0; i < InputData.AppInfoInner.AppInfo.AppAddrRoot.CategoryNum; i++)
			{
				IndexInfoXml = IndexInfoXml + String.Format("" +
							"<IndexInfo>" +
								"<CategoryNo>{0}</CategoryNo>" +
								"<Name>{1}</Name>" +
							"</IndexInfo>",
					InputData.AppInfoInner.AppInfo.AppAddrRoot.AppAddrScrn[i].Index,		// {0}
					SecurityElement.Escape(InputData.AppInfoInner.AppInfo.AppAddrRoot.AppAddrScrn[i].ButtonName)	// {1}
					);
			}
			// With CategoryNum 0 or less the loop adds nothing, giving an empty IndexInfoList
			// whose ArraySize is that same number.
			return String.Format(AddressIndexInfoXml,
				InputData.AppInfoInner.AppInfo.AppAddrRoot.CategoryNum,						// {0}
				IndexInfoXml																// {1}
				);
		}
	}
}
