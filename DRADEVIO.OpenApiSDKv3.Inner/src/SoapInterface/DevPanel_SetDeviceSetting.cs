/*
 * Sends an AppReqSetCustomApplicationSetting SOAP request that sets the scan and fax button names
 * and the fax default application on the device. Execute formats MESSAGE from the keys and
 * InputData.DeviceSetting, logs it, sends it through SoapInnerBase.m_Req and checks the reply for
 * an acknowledgement. It returns -1 on an acknowledgement, -4 on a fault reply with the fault
 * stored in m_Fault, and -7 on an exception. OutputData is not written.
 */
using System;
using System.Diagnostics;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// 本機のカスタムアプリケーションの設定を行います。
	/// </summary>
	public class DevPanel_SetDeviceSetting
	{
		private const string COMMAND = "AppReqSetCustomApplicationSetting";
		private const string MESSAGE = 
			"<AppReqSetCustomApplicationSetting>" +
				"<OperatorInfo>" +
					"<AuthKey>{0}</AuthKey>" +
				"</OperatorInfo>" +
				"<LockKey>{1}</LockKey>" +
				"<ButtonName>" +
					"<ScanButton>{2}</ScanButton>" +
					"<FaxButton>{3}</FaxButton>" +
				"</ButtonName>" +
				"<FaxDefaultApplication>{4}</FaxDefaultApplication>" +
			"</AppReqSetCustomApplicationSetting>";

		/// <summary> SOAPメッセージ </summary>
		public string m_Response;
		/// <summary> 異常情報 </summary>
		public CFault m_Fault;

		/// <summary>
		/// 本機のカスタムアプリケーションの設定を行います。
		/// </summary>
		/// <param name="reqAuthKey"></param>
		/// <param name="reqLockKey"></param>
		/// <param name="InputData">本機情報データ</param>
		/// <param name="OutputData">本機情報データ</param>
		/// <returns>処理結果</returns>
		public int Execute(
			string reqAuthKey, 
			string reqLockKey, 
			cDevPanelDeviceSettingIPData InputData,
			ref cDevPanelDeviceSettingOPData OutputData
			)
		{
			// The request is formatted outside the try, so an exception during formatting reaches
			// the caller.
			string msgResp;
			// Button names are XML-escaped; the fax default is inserted as is.
			string reqMsg = string.Format(MESSAGE, reqAuthKey, reqLockKey, 
				System.Security.SecurityElement.Escape(InputData.DeviceSetting.ScanButtonName),
				System.Security.SecurityElement.Escape(InputData.DeviceSetting.FaxButtonName), 
				InputData.DeviceSetting.FaxDefaultSetting);

			int dummy1 = 0;
			int dummy2 = 0;
			// The request is logged exactly as built; there is no masking step here.
			SoapInnerBase.xmllog("AppReqSetCustomApplicationSetting Request", reqMsg);
			try
			{
				msgResp = SoapInnerBase.m_Req.Request(COMMAND, dummy1, dummy2, reqMsg);
				m_Response = msgResp;
				SoapInnerBase.xmllog("AppReqSetCustomApplicationSetting Response", msgResp);
				// Success only writes a log entry; nothing is read from the reply besides the
				// acknowledgement check.
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					SoapInnerBase.log("DevPanel_SetDeviceSetting", true);
				}
				else
				{
					// m_Fault is set only here and persists across later successful calls on the
					// same instance.
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					SoapInnerBase.log("DevPanel_SetDeviceSetting", false);
					return -4;
				}

				// 成功
				return -1;
			}
			catch (Exception e)
			{
				// Any exception from Request, logging or reply parsing ends up as -7.
				Debug.WriteLine(e);
				return -7; 
			}
		}
	}
}
