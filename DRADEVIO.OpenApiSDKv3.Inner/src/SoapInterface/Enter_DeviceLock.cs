/*
 * Acquires the device lock with an AppReqEnterDeviceLock request and publishes the returned lock
 * key in the shared SoapInnerBase.m_LockKey. The lock type is fixed in MESSAGE, and the timeout
 * comes from LOCK_TIME_OUT. Execute clears the shared key before sending, so a failed attempt
 * leaves it empty. It returns -1 only when the reply is an acknowledgement carrying a non-empty
 * LockKey; it returns -4 on a fault reply or an empty key, and -7 on an exception.
 */
using System;
using System.Diagnostics;

using DRADEVIO.OpenApiSDKv3.Inner.Data;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// デバイスロック開始
	/// </summary>
	public class Enter_DeviceLock
	{
		private const string COMMAND = "AppReqEnterDeviceLock";
		private const string MESSAGE =
			"<AppReqEnterDeviceLock>" +
				"<OperatorInfo>" +
					"<AuthKey>{0}</AuthKey>" +
				"</OperatorInfo>" +
				"<LockType>DownloadLock</LockType>" +
				"<TimeOut>{1}</TimeOut>" +
			"</AppReqEnterDeviceLock>";

		/// <summary> 本機でのLockのタイムアウト時間 </summary>
		private const int LOCK_TIME_OUT = 60;

		/// <summary> SOAPメッセージ </summary>
		public string m_Response;
		/// <summary> 異常情報 </summary>
		public CFault m_Fault;

		/// <summary>
		/// デバイスロック開始
		/// </summary>
		/// <param name="reqAuthKey">認証キー</param>
		/// <returns>処理結果</returns>
		public int Execute(
			string reqAuthKey
		)
		{
			string msgResp;
			// LOCK_TIME_OUT is formatted into TimeOut as the number 60.
			string reqMsg = string.Format(MESSAGE, reqAuthKey, LOCK_TIME_OUT);

			int dummy1 = 0;
			int dummy2 = 0;
			SoapInnerBase.xmllog("AppReqEnterDeviceLock Request", reqMsg);
			try
			{
				SoapInnerBase.log("EnterDeviceLock_In" + reqMsg, false);
				// Clearing the key first means callers reading m_LockKey after any failure see an
				// empty string, not a key from an earlier lock.
				SoapInnerBase.m_LockKey = "";
				msgResp = SoapInnerBase.m_Req.Request(COMMAND, dummy1, dummy2, reqMsg);
				SoapInnerBase.log("EnterDeviceLock_Out" + msgResp, false);
				m_Response = msgResp;
				SoapInnerBase.xmllog("AppReqEnterDeviceLock Response", msgResp);
				if (CMessageUtility.IsAck(msgResp, SoapInnerBase.m_MessageNamespace))
				{
					// GetResponseNode's text becomes the shared lock key that later requests can
					// read from SoapInnerBase.
					SoapInnerBase.m_LockKey = CMessageUtility.GetResponseNode(m_Response, SoapInnerBase.m_MessageNamespace, "/LockKey");
				}
				else
				{
					// On this path m_LockKey stays empty, because it was cleared before the
					// request.
					m_Fault = CMessageUtility.GetFault(msgResp, SoapInnerBase.m_MessageNamespace);
					Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
					SoapInnerBase.log("EnterDeviceLock", false);
					return -4;
				}
				// An acknowledged reply without a usable LockKey is still a failure; m_Fault is
				// not set for this case.
				if (SoapInnerBase.m_LockKey == null || "".Equals(SoapInnerBase.m_LockKey))
				{
					SoapInnerBase.log("EnterDeviceLock", false);
					return -4;
				}

				SoapInnerBase.log("EnterDeviceLock", true);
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
