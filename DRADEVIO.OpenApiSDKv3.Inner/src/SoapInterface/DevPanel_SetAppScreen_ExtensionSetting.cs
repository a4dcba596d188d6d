/*
 * Builds and sends the AppReqSetApplicationExtensionSetting SOAP request, which defines an
 * application's extension setting screen. Execute calls MakeXml_ExtensionSettingInfo, and that
 * method nests the per-button XML produced by MakeXml_ExtensionSettingInfo_ButtonInfo. Execute
 * then lowercases the boolean text, wraps the body with the auth and lock keys in MESSAGE, and
 * sends it through the shared SoapInnerBase.m_Req. The reply is kept in m_Response and checked for
 * Ack; on a Nack it is parsed into m_Fault. Free text goes through EscapeXml, while numbers and
 * enums are formatted directly.
 */
using System;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

using System.Diagnostics;
using System.Security;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// AppReqSetApplicationExtensionSetting処理クラス。
	/// </summary>
	public class DevPanel_SetAppScreen_ExtensionSetting
	{
		// サービスコール名
		private const string COMMAND = "AppReqSetApplicationExtensionSetting";

		// アプリケーション拡張設定要求電文(SOAP)
		private const string MESSAGE = "<AppReqSetApplicationExtensionSetting><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo><LockKey>{1}</LockKey>{2}</AppReqSetApplicationExtensionSetting>";


		/// <summary>
		/// Raw reply text from the last Execute that got a response; it keeps its earlier value
		/// when Request throws.
		/// </summary>
		public string m_Response;
		/// <summary>
		/// Set only when the reply is a Nack; an Ack does not reset a value left by an earlier
		/// call.
		/// </summary>
		public CFault m_Fault;

		/// <summary>
		/// SecurityElement.Escape replaces &amp;, &lt;, &gt;, " and ' with entities, e.g. "A&amp;B"
		/// becomes "A&amp;amp;B"; null stays null, and String.Format renders a null argument as an
		/// empty element.
		/// </summary>
		private static string EscapeXml(object value)
		{
			return value == null ? null : SecurityElement.Escape(value.ToString());
		}


		/// <summary>
		/// Returns -4 on Nack, -1 after an Ack and -7 when sending or reply parsing throws. The XML
		/// is built before the try, so a formatting exception, such as SetUpItem holding fewer than
		/// ItemNum entries, reaches the caller instead of producing -7.
		/// </summary>
		public int Execute(string reqAuthKey,
							string reqLockKey,
							ref cDevPanelSetAppScreenIPData InputData,
							ref cDevPanelSetAppScreenOPData OutputData)
		{
			//電文作成(下ごしらえして、最後の置き換え)
			string st1 = MakeXml_ExtensionSettingInfo(ref InputData);
			// String.Format prints bool arguments as "True"/"False"; these replacements rewrite
			// any element text that is exactly ">True<" or ">False<" into the lowercase form.
			st1 = st1.Replace(">False<", ">false<");
			st1 = st1.Replace(">True<", ">true<");
			// アプリケーション拡張設定要求電文作成
			string request;
			// The keys are inserted without EscapeXml, so they must already be valid element text.
			request = String.Format(MESSAGE, reqAuthKey, reqLockKey, st1);

			// タイムアウトパラメータ設定。
			int timeout_connect = 0;
			int timeout_total = 0;

			SoapInnerBase.xmllog("AppReqSetApplicationExtensionSetting Request", request);
			try{
				// 要求を通信
				string response = SoapInnerBase.m_Req.Request(
					COMMAND,
					timeout_connect,
					timeout_total,
					request);
					
					m_Response = response;
				
				SoapInnerBase.xmllog("AppReqSetApplicationExtensionSetting Response",response);

				// 返信の判定(Ack or Nack)
				if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace) == true) {
					SoapInnerBase.log("DevPanel_SetAppScreen_ExtensionSetting",true);
				}
				else {
					// エラー情報取得
					m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);

					SoapInnerBase.log("DevPanel_SetAppScreen_ExtensionSetting",false);
					return -4;

				}
                
				// Reached only after an Ack.
				return -1;
			}
			catch(Exception ex){
				System.Diagnostics.Debug.WriteLine(ex);	
			}
			return -7;

		}

		/// <summary>
		/// ExtensionSettingInfoのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>ExtensionSettingInfoのXML</returns>
		private string MakeXml_ExtensionSettingInfo(ref cDevPanelSetAppScreenIPData InputData)
		{
			// ArraySize comes from ItemNum, the same count the button helper loops over, so the
			// declared size matches the number of ButtonInfo elements.
			string xml =
					String.Format(
					 "<ApplicationNo>{0}</ApplicationNo>" +
					 "<ExtensionSettingInfo>" +
					 "<Title>{1}</Title>" +
					 "<ButtonInfoList>" +
					 "<ArraySize>{2}</ArraySize>" +
					 "{3}" +
					 "</ButtonInfoList>" +
					 "</ExtensionSettingInfo>",

					 InputData.AppInfo.AppInfoMini.Index,
					 EscapeXml(InputData.AppInfo.SetupScrn.Title),
					 InputData.AppInfo.SetupScrn.ItemNum,
					 MakeXml_ExtensionSettingInfo_ButtonInfo(ref InputData)
					 );

			return xml;
		}

		/// <summary>
		/// ExtensionSettingInfoのButtonInfoのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>ExtensionSettingInfoのButtonInfoのXML</returns>
		private string MakeXml_ExtensionSettingInfo_ButtonInfo(ref cDevPanelSetAppScreenIPData InputData)
		{
			string xml = "";
			string xml_sub;
			// One ButtonInfo per index 0 to ItemNum-1; an ItemNum of 0 yields an empty string
			// alongside ArraySize 0.
			for (int ii=0; ii < InputData.AppInfo.SetupScrn.ItemNum; ii++) {
				xml_sub = "";
				// UI selects the detail block; a UI value outside these four cases leaves xml_sub
				// empty, so that ButtonInfo carries no detail element. Enums print by name, so for
				// example InputType reads "Numeric".
				switch (InputData.AppInfo.SetupScrn.SetUpItem[ii].UI) {
				case eSetupItemUI.DateTime : 
					xml_sub = 
						String.Format(
						"<DateTimeInfo>" + 
						"<Default>{0}</Default>" + 
						"<Type>{1}</Type>" + 
						"<Message>{2}</Message>" + 
						"</DateTimeInfo>",
						EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].DateTimeInfo.Default), 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].DateTimeInfo.Type, 
						EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].DateTimeInfo.Message));
					break;
				case eSetupItemUI.Numeric :
					xml_sub = 
						String.Format(
						"<NumericInfo>" + 
						"<Default>{0}</Default>" + 
						"<Min>{1}</Min>" + 
						"<Max>{2}</Max>" + 
						"<Type>{3}</Type>" + 
						"<Message>{4}</Message>" + 
						"</NumericInfo>",
						InputData.AppInfo.SetupScrn.SetUpItem[ii].NumericInfo.Default, 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].NumericInfo.MinimumNum, 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].NumericInfo.MaximumNum, 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].NumericInfo.ShowType, 
						EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].NumericInfo.Message));
					break;
					
				case eSetupItemUI.Selection :
					string xml_select = "";
					// Emits SelectionNum entries and reports the same number as ArraySize below,
					// so Selection must hold at least SelectionNum elements.
					for (int jj=0; jj < InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.SelectionNum; jj++) {
						xml_select = xml_select + 
						String.Format(
							"<SelectionInfo>" + 
							"<Index>{0}</Index>" + 
							"<Name>{1}</Name>" + 
							"<Schema>{2}</Schema>" + 
							"</SelectionInfo>",
							InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.Selection[jj].Index,
							EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.Selection[jj].Name),
							EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.Selection[jj].Schema)
						);
						
					}
					xml_sub = 
						String.Format(
						"<EnumInfo>" + 
						"<Message>{0}</Message>" + 
						"<Default>{1}</Default>" + 
						"<SelectionInfoList>" +
						"<ArraySize>{2}</ArraySize>" + 
						"{3}</SelectionInfoList>" + 
						"</EnumInfo>",
						EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.Message),
						InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.Default,
						InputData.AppInfo.SetupScrn.SetUpItem[ii].SelectInfo.SelectionNum,
						xml_select);
					break;
				case eSetupItemUI.String :
					xml_sub = 
						String.Format(
						"<StringInfo>" + 
						"<Default>{0}</Default>" + 
						"<KeyboardType>{1}</KeyboardType>" + 
						"<Min>{2}</Min>" + 
						"<Max>{3}</Max>" + 
						"<Type>{4}</Type>" + 
						"<Message>{5}</Message>" + 
						"</StringInfo>",
						EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].StringInfo.Default), 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].StringInfo.KeyboardType, 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].StringInfo.MinimumLength, 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].StringInfo.MaximumLength, 
						InputData.AppInfo.SetupScrn.SetUpItem[ii].StringInfo.ShowType, 
						EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].StringInfo.Message));
					break;
				}
				
				// ButtonType is taken from Show and InputType from UI, the same value that chose
				// xml_sub above.
				xml = xml + 
					String.Format(
					"<ButtonInfo>" +
					"<Index>{0}</Index>" +
					"<ButtonType>{1}</ButtonType>" +
					"<Name>{2}</Name>" +
					"<InputType>{3}</InputType>" +
					"<Schema>{4}</Schema>" +
					"{5}</ButtonInfo>",
					InputData.AppInfo.SetupScrn.SetUpItem[ii].Index,
					InputData.AppInfo.SetupScrn.SetUpItem[ii].Show,
					EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].Title),
					InputData.AppInfo.SetupScrn.SetUpItem[ii].UI,
					EscapeXml(InputData.AppInfo.SetupScrn.SetUpItem[ii].ThisSchema),
					xml_sub
					);
			}

			return xml;
		}
	}
}
