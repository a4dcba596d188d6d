/*
 * Builds and sends the AppReqSetAbbr SOAP request that registers an abbreviated destination.
 * Execute joins the CreateCondition block from MakeXml_CreateCondition with the Abbr block chosen
 * by MakeXml_Abbr, lowercases the boolean text, wraps the result with the auth and lock keys in
 * MESSAGE, and sends it through the shared SoapInnerBase.m_Req. MakeXml_Abbr picks one of four
 * fixed templates by send mode (Email or Fax) and by whether a refer group number is set. The
 * reply is stored in m_Response and parsed into m_Fault on a Nack.
 */
using System;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

using System.Diagnostics;
using System.Security;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// AppReqSetAbbr処理クラス。
	/// </summary>
	public class Regist_Abbr
	{
		// サービスコール名
		private const string COMMAND = "AppReqSetAbbr";

		// 短縮宛先登録要求電文(SOAP)
		private const string MESSAGE = "<AppReqSetAbbr><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo><LockKey>{1}</LockKey>{2}</AppReqSetAbbr>";


		/// <summary>
		/// Raw reply from the last Execute that got a response; it is unchanged if Request throws.
		/// </summary>
		public string m_Response;
		/// <summary>
		/// Set only on a Nack; an Ack does not reset it.
		/// </summary>
		public CFault m_Fault;

		/// <summary>
		/// Escapes &amp;, &lt;, &gt;, " and ' through SecurityElement.Escape, e.g. "a&lt;b" becomes
		/// "a&amp;lt;b"; null stays null and formats as an empty element.
		/// </summary>
		private static string EscapeXml(object value)
		{
			return value == null ? null : SecurityElement.Escape(value.ToString());
		}


		/// <summary>
		/// Returns -4 on Nack, -1 after an Ack and -7 when sending or reply parsing throws. The XML
		/// is built before the try, so exceptions raised while formatting reach the caller.
		/// </summary>
		public int Execute(string reqAuthKey,
							string reqLockKey,
							cRegistAbbrIPData InputData,
							ref cRegistAbbrOPData OutputData)
		{
			//電文作成(下ごしらえして、最後の置き換え)
			string st1 = MakeXml_CreateCondition(ref InputData)
						+ MakeXml_Abbr(ref InputData);
			// CreateCondition precedes Abbr inside MESSAGE's body. String.Format prints bools as
			// "True"/"False", and these replacements turn whole-element text of that form into
			// lowercase.
			st1 = st1.Replace(">False<", ">false<");
			st1 = st1.Replace(">True<", ">true<");
			// 短縮宛先登録要求電文作成
			string request;
			// Auth and lock keys are inserted without escaping and must already be valid element
			// text.
			request = String.Format(MESSAGE, reqAuthKey, reqLockKey, st1);

			// タイムアウトパラメータ設定。
			int timeout_connect = 0;
			int timeout_total = 0;

			SoapInnerBase.xmllog("AppReqSetCustomApplicationSetting Request", request);
			try{
				// 要求を通信
				string response = SoapInnerBase.m_Req.Request(
					COMMAND,
					timeout_connect,
					timeout_total,
					request);
					
					// Assigned before the Ack check, so callers can read the raw reply whichever
					// way it is judged.
					m_Response = response;
				
				SoapInnerBase.xmllog("AppReqSetCustomApplicationSetting Response",response);

				// 返信の判定(Ack or Nack)
				if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace) == true) {
					SoapInnerBase.log("Regist_Abbr",true);
				}
				else {
					// エラー情報取得
					m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);

					SoapInnerBase.log("Regist_Abbr",false);
					return -4;

				}
                
				// Reached only after an Ack.
				return -1;
			}
			catch(Exception ex){
				// Exceptions from Request, IsAck or GetFault end here; they are written only to
				// debug output before -7 is returned.
				System.Diagnostics.Debug.WriteLine(ex);	
			}
			return -7;

		}

		/// <summary>
		/// CreateConditionのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>CreateConditionのXML</returns>
		private string MakeXml_CreateCondition(ref cRegistAbbrIPData InputData)
		{
			// Auto and OverWrite are formatted with their own ToString; bool text is lowercased
			// only later, by the replacements in Execute.
			string xml =
					String.Format(
					 "<CreateCondition>" +
					 "<Auto>{0}</Auto>" +
					 "<OverWrite>{1}</OverWrite>" +
					 "</CreateCondition>",

					 InputData.CreateCondition.Auto,
					 InputData.CreateCondition.OverWrite);

			return xml;
		}

		/// <summary>
		/// AbbrのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>AbbrのXML</returns>
		private string MakeXml_Abbr(ref cRegistAbbrIPData InputData)
		{
			// Only Email and Fax produce an Abbr element; any other SendMode returns "", so the
			// request carries CreateCondition alone. A ReferGroupNo of 0 selects the _WO_
			// variants, which omit the ReferGroupNo element rather than send 0. For example, Fax
			// with ReferGroupNo 3 goes to MakeXml_Abbr_Fax and sends
			// <ReferGroupNo>3</ReferGroupNo>.
			switch(InputData.Abbr.SendConfiguration.AddressInfo.SendMode) {
			case eComSendMode.Email : 
				if (InputData.Abbr.ReferLicence.ReferGroupNo == 0) {
					return MakeXml_Abbr_Email_WO_ReferGroupNo(ref InputData);
				}
				else {
					return MakeXml_Abbr_Email(ref InputData);
				}
			case eComSendMode.Fax : 
				if (InputData.Abbr.ReferLicence.ReferGroupNo == 0) {
					return MakeXml_Abbr_Fax_WO_ReferGroupNo(ref InputData);
				}
				else {
					return MakeXml_Abbr_Fax(ref InputData);
				}
			}
			return "";
		}

		/// <summary>
		/// Email：AbbrのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>AbbrのXML</returns>
		private string MakeXml_Abbr_Email(ref cRegistAbbrIPData InputData)
		{
			// Email carries only the To address under AddressInfo and no FaxConfiguration; Name,
			// SearchKey and To are escaped, while the numeric and enum fields are printed
			// directly.
			string xml =
					String.Format(
					 "<Abbr>" +
					 "<AbbrNo>{0}</AbbrNo>" +
					 "<Name>{1}</Name>" +
					 "<SearchKey>{2}</SearchKey>" +
					 "<WellUse>{3}</WellUse>" +
					 "<SendConfiguration>" +
					 "<AddressInfo>" +
					 "<SendMode>{4}</SendMode>" +
					 "<EmailMode>" +
					 "<To>{5}</To>" +
					 "</EmailMode>" +
					 "</AddressInfo>" +
					 "</SendConfiguration>" +
					 "<ReferLicence>" +
					 "<UseReferLicence>{6}</UseReferLicence>" +
					 "<ReferGroupNo>{7}</ReferGroupNo>" +
					 "<ReferPossibleLevel>{8}</ReferPossibleLevel>" +
					 "</ReferLicence>" +
					 "</Abbr>",

					 InputData.Abbr.AbbrNo,
					 EscapeXml(InputData.Abbr.Name),
					 EscapeXml(InputData.Abbr.SearchKey),
					 InputData.Abbr.WellUse,
					 InputData.Abbr.SendConfiguration.AddressInfo.SendMode,
					 EscapeXml(InputData.Abbr.SendConfiguration.AddressInfo.EmailMode.To),
					 InputData.Abbr.ReferLicence.UseReferLicence,
					 InputData.Abbr.ReferLicence.ReferGroupNo,
					 InputData.Abbr.ReferLicence.ReferPossibleLevel);

			return xml;
		}

		/// <summary>
		/// Fax：AbbrのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>AbbrのXML</returns>
		private string MakeXml_Abbr_Fax(ref cRegistAbbrIPData InputData)
		{
			// Fax adds PhoneNumber and the whole FaxCommonMode block. Placeholders 0 to 15 must
			// stay in step with the 16 arguments below, because a placeholder without an argument
			// makes String.Format throw FormatException.
			string xml =
					String.Format(
					 "<Abbr>" +
					 "<AbbrNo>{0}</AbbrNo>" +
					 "<Name>{1}</Name>" +
					 "<SearchKey>{2}</SearchKey>" +
					 "<WellUse>{3}</WellUse>" +
					 "<SendConfiguration>" +
					 "<AddressInfo>" +
					 "<SendMode>{4}</SendMode>" +
					 "<FaxMode>" +
					 "<PhoneNumber>{5}</PhoneNumber>" +
					 "</FaxMode>" +
					 "</AddressInfo>" +
					 "</SendConfiguration>" +
					 "<FaxConfiguration>" +
					 "<FaxCommonMode>" +
					 "<FaxCapability>{6}</FaxCapability>" +
					 "<CommLine>" +
					 "<Auto>{7}</Auto>" +
					 "<Line>{8}</Line>" +
					 "</CommLine>" +
					 "<Overseas>{9}</Overseas>" +
					 "<Ecm>{10}</Ecm>" +
					 "<V34Modem>{11}</V34Modem>" +
					 "<Check>{12}</Check>" +
					 "</FaxCommonMode>" +
					 "</FaxConfiguration>" +
					 "<ReferLicence>" +
					 "<UseReferLicence>{13}</UseReferLicence>" +
					 "<ReferGroupNo>{14}</ReferGroupNo>" +
					 "<ReferPossibleLevel>{15}</ReferPossibleLevel>" +
					 "</ReferLicence>" +
					 "</Abbr>",

					 InputData.Abbr.AbbrNo,
					 EscapeXml(InputData.Abbr.Name),
					 EscapeXml(InputData.Abbr.SearchKey),
					 InputData.Abbr.WellUse,
					 InputData.Abbr.SendConfiguration.AddressInfo.SendMode,
					 EscapeXml(InputData.Abbr.SendConfiguration.AddressInfo.FaxMode.PhoneNumber),
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.FaxCapability,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.CommLine.Auto,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.CommLine.Line,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.Overseas,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.Ecm,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.V34Modem,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.Check,
					 InputData.Abbr.ReferLicence.UseReferLicence,
					 InputData.Abbr.ReferLicence.ReferGroupNo,
					 InputData.Abbr.ReferLicence.ReferPossibleLevel);

			return xml;
		}

		/// <summary>
		/// Email：（参照可能グループ指定無し）AbbrのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>AbbrのXML</returns>
		private string MakeXml_Abbr_Email_WO_ReferGroupNo(ref cRegistAbbrIPData InputData)
		{
			// Same layout as MakeXml_Abbr_Email without ReferGroupNo, so ReferPossibleLevel moves
			// to placeholder 7.
			string xml =
					String.Format(
					 "<Abbr>" +
					 "<AbbrNo>{0}</AbbrNo>" +
					 "<Name>{1}</Name>" +
					 "<SearchKey>{2}</SearchKey>" +
					 "<WellUse>{3}</WellUse>" +
					 "<SendConfiguration>" +
					 "<AddressInfo>" +
					 "<SendMode>{4}</SendMode>" +
					 "<EmailMode>" +
					 "<To>{5}</To>" +
					 "</EmailMode>" +
					 "</AddressInfo>" +
					 "</SendConfiguration>" +
					 "<ReferLicence>" +
					 "<UseReferLicence>{6}</UseReferLicence>" +
					 "<ReferPossibleLevel>{7}</ReferPossibleLevel>" +
					 "</ReferLicence>" +
					 "</Abbr>",

					 InputData.Abbr.AbbrNo,
					 EscapeXml(InputData.Abbr.Name),
					 EscapeXml(InputData.Abbr.SearchKey),
					 InputData.Abbr.WellUse,
					 InputData.Abbr.SendConfiguration.AddressInfo.SendMode,
					 EscapeXml(InputData.Abbr.SendConfiguration.AddressInfo.EmailMode.To),
					 InputData.Abbr.ReferLicence.UseReferLicence,
					 InputData.Abbr.ReferLicence.ReferPossibleLevel);

			return xml;
		}

		/// <summary>
		/// Fax：（参照可能グループ指定無し）AbbrのXMLを作成
		/// </summary>
		/// <param name="InputData">入力データ</param>
		/// <returns>AbbrのXML</returns>
		private string MakeXml_Abbr_Fax_WO_ReferGroupNo(ref cRegistAbbrIPData InputData)
		{
			// Same layout as MakeXml_Abbr_Fax without ReferGroupNo, with ReferPossibleLevel at
			// placeholder 14; a change to one Fax template needs the matching change in the other.
			string xml =
					String.Format(
					 "<Abbr>" +
					 "<AbbrNo>{0}</AbbrNo>" +
					 "<Name>{1}</Name>" +
					 "<SearchKey>{2}</SearchKey>" +
					 "<WellUse>{3}</WellUse>" +
					 "<SendConfiguration>" +
					 "<AddressInfo>" +
					 "<SendMode>{4}</SendMode>" +
					 "<FaxMode>" +
					 "<PhoneNumber>{5}</PhoneNumber>" +
					 "</FaxMode>" +
					 "</AddressInfo>" +
					 "</SendConfiguration>" +
					 "<FaxConfiguration>" +
					 "<FaxCommonMode>" +
					 "<FaxCapability>{6}</FaxCapability>" +
					 "<CommLine>" +
					 "<Auto>{7}</Auto>" +
					 "<Line>{8}</Line>" +
					 "</CommLine>" +
					 "<Overseas>{9}</Overseas>" +
					 "<Ecm>{10}</Ecm>" +
					 "<V34Modem>{11}</V34Modem>" +
					 "<Check>{12}</Check>" +
					 "</FaxCommonMode>" +
					 "</FaxConfiguration>" +
					 "<ReferLicence>" +
					 "<UseReferLicence>{13}</UseReferLicence>" +
					 "<ReferPossibleLevel>{14}</ReferPossibleLevel>" +
					 "</ReferLicence>" +
					 "</Abbr>",

					 InputData.Abbr.AbbrNo,
					 EscapeXml(InputData.Abbr.Name),
					 EscapeXml(InputData.Abbr.SearchKey),
					 InputData.Abbr.WellUse,
					 InputData.Abbr.SendConfiguration.AddressInfo.SendMode,
					 EscapeXml(InputData.Abbr.SendConfiguration.AddressInfo.FaxMode.PhoneNumber),
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.FaxCapability,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.CommLine.Auto,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.CommLine.Line,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.Overseas,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.Ecm,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.V34Modem,
					 InputData.Abbr.FaxConfiguration.FaxCommonMode.Check,
					 InputData.Abbr.ReferLicence.UseReferLicence,
					 InputData.Abbr.ReferLicence.ReferPossibleLevel);

			return xml;
		}
	}
}
