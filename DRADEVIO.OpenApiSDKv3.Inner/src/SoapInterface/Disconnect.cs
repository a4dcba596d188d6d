/*
 * Ends an authenticated session by sending an AppReqLogout request that carries only the auth key.
 * Execute stores the raw reply in m_Response and returns -1 whenever Request returns without
 * throwing, or -7 if it throws.
 */
using System;
using System.Diagnostics;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// 認証解除
	/// </summary>
	public class Disconnect
	{
		private const string COMMAND = "AppReqLogout";
		private const string MESSAGE =
			"<AppReqLogout>" +
				"<OperatorInfo>" +
					"<AuthKey>{0}</AuthKey>" +
				"</OperatorInfo>" +
			"</AppReqLogout>";

		/// <summary> SOAPメッセージ </summary>
		public string m_Response;

		//-----------------------------------------------------------------------------
		// <method name="Execute">
		//     <summary>機能を実行します。</summary>
		//     <param name="reqAuthKey">(in)認証キー</param>
		//     <return>処理結果</return>
		// </method>
		//-----------------------------------------------------------------------------
		/// <summary>
		/// 認証解除
		/// </summary>
		/// <param name="reqAuthKey"></param>
		/// <returns></returns>
		public int Execute(
			string reqAuthKey
			)
		{
			string msgResp = "";

			string reqMsg = string.Format(MESSAGE, reqAuthKey);

			int dummy1 = 0;
			int dummy2 = 0;
			try
			{
				// The reply is neither checked for an acknowledgement nor logged, and this class
				// keeps no fault field.
				msgResp = SoapInnerBase.m_Req.Request(COMMAND, dummy1, dummy2, reqMsg);
				m_Response = msgResp;

				return -1;
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
				return -7; 
			}
		}

	}
}
