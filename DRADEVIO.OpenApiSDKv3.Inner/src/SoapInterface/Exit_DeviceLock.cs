/*
 * Releases a device lock by sending an AppReqExitDeviceLock request with the given auth key and
 * lock key. Execute logs the request and reply, then returns -1 on an acknowledgement, -4 on a
 * fault reply with the fault stored in m_Fault, and -7 when an exception is thrown inside the try.
 * It neither reads nor clears the shared SoapInnerBase.m_LockKey, so the key to release must be
 * supplied by the caller.
 */
using System;
using System.Diagnostics;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// デバイスロック解除
	/// </summary>
	public class Exit_DeviceLock
	{
		private const string COMMAND = "AppReqExitDeviceLock";
		private const string MESSAGE =
			"<AppReqExitDeviceLock>" +
				"<OperatorInfo>" +
					"<AuthKey>{0}</AuthKey>" +
				"</OperatorInfo>" +
				"<LockKey>{1}</LockKey>" +
			"</AppReqExitDeviceLock>";

		/// <summary> SOAPメッセージ </summary>
		public string m_Response;
		/// <summary> 異常情報 </summary>
		public CFault m_Fault;

		//-----------------------------------------------------------------------------
		// <method name="Execute">
		//     <summary>機能を実行します。</summary>
		//     <param name="reqAuthKey">(in)認証キー</param>
		//     <param name="reqLockKey">(in)Lockキー</param>
		//     <return>処理結果</return>
		// </method>
		//-----------------------------------------------------------------------------
		/// <summary>
		/// デバイスロック解除
		/// </summary>
		/// <param name="reqAuthKey"></param>
		/// <param name="reqLockKey"></param>
		/// <returns></returns>
		public int Execute(
			string reqAuthKey,
			string reqLockKey
			)
		{
			string msgResp;
			// Both keys are inserted as given; an empty or null lock key simply produces an empty
			// LockKey element.
			string reqMsg = string.Format(MESSAGE, reqAuthKey, reqLockKey);

			int dummy1 = 0;
			int dummy2 = 0;
			SoapInnerBase.xmllog("AppReqExitDeviceLock Request", reqMsg);
			try
			{
				msgResp = SoapInnerBase.m_Req.Request(COMMAND, dummy1, dummy2, reqMsg);
				m_Response = msgResp;
				SoapInnerBase.xmllog("AppReqExitDeviceLock Response", msgResp);
				// The raw reply is stored in m_Response before the acknowledgement check, so it is
				// available on both outcomes.
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					SoapInnerBase.log("ExitDeviceLock", true);
				}
				else
				{
					// m_Fault keeps this value until a later fault overwrites it, because success
					// does not reset it.
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					SoapInnerBase.log("ExitDeviceLock", false);
					return -4;
				}

				// 成功
				return -1;
			}
			catch (Exception e)
			{
				// Only exceptions raised inside the try reach here; the request log call before it
				// is outside.
				Debug.WriteLine(e);
				return -7; 
			}
		}
	}
}
