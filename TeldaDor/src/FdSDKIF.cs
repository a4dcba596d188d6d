/*
 * Wraps two device SDK objects, OpenApiSDKv3 and FdM3OpenApiSDKv3, to connect and log in, discover
 * devices, read device details, list downloaded fonts and forms, read file logs and send print
 * files. A public method fills an SDK input structure and checks MainForm.DbgFlags to choose
 * between a fixed debug routine and the real SDK call. It then maps the SDK output into the Fd*
 * types and turns a caught exception into a logged false, null, Unknown or ERROR_OTHER result.
 * Font and form lists are fetched in pages, 20 entries at a time from OpenApiSDKv3 and 100 from
 * the M3 object, and the per-entry mappers filter by language before appending. All instances
 * share the static state: m_Ssl is written after each real successful connect, and SearchDev waits
 * on gCallBackFlg until CallbackDevDiscovery clears it and leaves the result in DiscoveryTmp. The
 * device queries switch to debug data under the same CONNECT flag as the connect calls, so they
 * expect a session opened by SDKConnect or M3SDKConnect.
 */
using System;
using System.IO;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using TeldaDor.PluginGui;
using TeldaDor;

namespace TeldaDor
{
	/// <summary>
	/// SDKを操作するクラス
	/// </summary>
	public class FdSDKIF
	{
		/// <summary>
		/// Holds the event arguments from the latest discovery callback. SearchDev sets it to null
		/// before starting a search and reads it once the wait ends. Because it is static, all
		/// FdSDKIF instances share this one slot, so only one search at a time can use it.
		/// </summary>
		private static cEventArgs_Discovery DiscoveryTmp;

		/// <summary>
		/// OpenAPI 通信タイプ
		/// </summary>
		public static bool Ssl
		{
			// Reads the same static field that SDKConnect and M3SDKConnect overwrite after a real
			// successful connect, so the value reflects the last connection made through either
			// SDK object by any caller.
			get { return m_Ssl; }
			set { m_Ssl = value; }
		}

		/// <summary>
		/// The instance holds no fields of its own; everything it shares between calls is static,
		/// so separate instances see the same connection and discovery state.
		/// </summary>
		public FdSDKIF()
		{
		}

		/// <summary>
		/// 印刷ＳＤＫを使用しデータの印刷を行う
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="filePath">印刷ファイルのパス</param>
		/// <param name="ipAddress">MB-PCLes IPアドレス</param>
		/// <param name="port">MB-PCLes ポート番号</param>
		/// <returns>印刷が成功か失敗かのフラグ(印刷成功：true/印刷失敗：flase)</returns>
		public bool SendJob(OpenApiSDKv3 cls_lSDKv2, string ipAddress, string fileName, int port)
		{
			// Any exception, whether from File.Exists, from building the input or from the SDK
			// call, lands in the catch below and turns into a false result.
			try
			{
				//入力データ設定
				cPrintFileIPData InputData = new cPrintFileIPData();
				// Only the device address, port and file name are set on the print input; the file
				// name is added after the existence check below.
				InputData.IPAddress = ipAddress;
				InputData.Port = port;
				// Check for the file before any retry, so a missing path fails at once instead of
				// using up three SDK calls.
				if (!File.Exists(fileName))
				{
					//XXX1101 : Not find file
					Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, "[FdSDKIF.SendJob] Not find file :" + fileName);
					return false;
				}
				InputData.FileName = fileName;

				// The log line records the file and address before any attempt, so the three
				// possible failure lines that follow can be matched to this job.
				Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceInfo, string.Format("[FdSDKIF.SendJob] File : {0}, IP Address : {1}", fileName, ipAddress));

				// errcode starts at 0, which is not the SDK success code 1, so the method can only
				// report success after a Print_File call writes 1 into it.
				int errcode = 0;

				int cnt;
				// Up to three tries with one second between failures. cnt counts down, so the last
				// try is the one with cnt == 1.
				for (cnt = 3; cnt > 0; cnt--)
				{
					// With the SENDJOB debug flag set, the dummy path sets no errcode. It stays 0
					// through all three passes, so the check after the loop reports failure even
					// when the dummy succeeds.
					if ((MainForm.DbgFlags & (long)EnumDebugFlag.SENDJOB) != 0)
					{
						// continue skips both the real SDK call and the break check, so in debug
						// mode the loop runs all three passes; with the 500 ms sleep in
						// Dummy_Print_File that is about 1.5 seconds before the final check.
						if (Dummy_Print_File(InputData, ref errcode))
						{
							continue;
						}
						else
						{
							Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.SendJob] Print_File Fail : error code = {0} : {1}", errcode, GetSDKErrorCodeString(errcode)));
							return false;
						}
					}

					// The return value of Print_File is not read; only the code it writes into
					// errcode decides the outcome. Example: first try sets 5, which is logged,
					// then one second of sleep; second try sets 1, the loop breaks and the method
					// returns true.
					cls_lSDKv2.Print_File(InputData, ref errcode);
					// Stop on the SDK's success code 1, or when this is the last of the three
					// tries. Either way errcode keeps the last result for the check after the
					// loop.
					if (errcode == 1 || cnt <= 1)
					{
						break;
					}

					// Failures of the first two tries are logged here. The third try breaks out
					// above before this line, so its failure is logged once, by the check after
					// the loop.
					Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.SendJob] Print_File Fail : error code = {0} : {1}", errcode, GetSDKErrorCodeString(errcode)));
					// The pause runs only between tries, never after the last one, so a job that
					// fails three times waits at most two seconds plus the time spent inside the
					// SDK.
					Thread.Sleep(1000);
				}

				// Only errcode 1 counts as success. Any other value left by the last attempt,
				// including the 0 it started with, fails the send.
				if (errcode != 1)
				{
					Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.SendJob] Print_File Fail : error code = {0} : {1}", errcode, GetSDKErrorCodeString(errcode)));
					return false;
				}
				// Success is written at the error trace level, so it appears in the log whenever
				// errors are being traced.
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SendJob] Success to send job");
				return true;
			}
			catch
			{
				// The catch has no access to errcode's meaning, so an exception is logged without
				// an error code or text.
				Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, "[FdSDKIF.SendJob] Exception");
				return false;
			}
		}

		/// <summary>
		/// デバイスの検索
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="devSrchInfo">検索条件</param>
		/// <param name="devInfoList">デバイス情報リスト</param>
		/// <returns>処理結果</returns>
		public bool SearchDev(OpenApiSDKv3 cls_lSDKv2, FdDevSrchInfo devSrchInfo, ref System.Collections.ArrayList devInfoList)
		{
			try
			{
				// bResult starts true, but both branches below assign it, so its final value
				// always comes from either the debug routine or the SDK start call.
				bool bResult = true;
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.SearchDev] Broadcast");

				// A fresh input object is built per search, so settings from an earlier call never
				// carry over.
				cDiscoveryDeviceInfIPData InputData = new cDiscoveryDeviceInfIPData();

				InputData.DiscoveryTarget.DiscoveryType = 18;
				InputData.ReportTiming = EnumReportTiming.List;
				// The timeout field is a short, so the value is cast; DiscoveryTimeOutBroadcast is
				// 30, well within the short range.
				InputData.Timeout = (short)DiscoveryTimeOutBroadcast;
				// Filtering is switched on with the fixed string below, so the SDK is asked to
				// report only devices matching that filter rather than every host that answers.
				InputData.DiscoveryTarget.Filtering = EnumFiltering.KMDevice;
				InputData.DiscoveryTarget.FilteringFlag = true;
				InputData.DiscoveryTarget.FilteringString = "1.3.6.1.4.1.18334.1.1";
				// SNMP v1 and v3 both use devSrchInfo.SnmpPortNum; for v3 only the user name and
				// context name are set here, for v1 only the community.
				InputData.DiscoveryTarget.SettingParameter.Snmp.Port = devSrchInfo.SnmpPortNum;
				InputData.DiscoveryTarget.SettingParameter.Snmp.Community = devSrchInfo.Snmpv1ComName;
				InputData.DiscoveryTarget.SettingParameter.Snmp3.Port = devSrchInfo.SnmpPortNum;
				InputData.DiscoveryTarget.SettingParameter.Snmp3.UserName = devSrchInfo.Snmpv3UserName;
				InputData.DiscoveryTarget.SettingParameter.Snmp3.ContextName = devSrchInfo.Snmpv3ContextName;
				// GetBroadcastAddress returns null when the address or mask cannot be parsed, and
				// that null is passed on to the SDK unchanged.
				InputData.DiscoveryTarget.SettingParameter.Broadcast.Address = GetBroadcastAddress(devSrchInfo.IPAddress, devSrchInfo.SubnetMask);

				// The broadcast address is not in this log line; a null from GetBroadcastAddress
				// shows only through the error logged inside that method.
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.SearchDev] DiscoveryType : {0}, Timeout : {1}", InputData.DiscoveryTarget.DiscoveryType, InputData.Timeout));
				// Success does not mean any devices were found.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.SEARCH) != 0)
				{
					// In debug mode the SDK object is not used for discovery; Dummy_DevSearchSub
					// appends two fixed entries and returns true after 500 ms.
					bResult = Dummy_DevSearchSub(cls_lSDKv2, InputData, ref devInfoList);
				}
				else
				{
					// The SDK reports the devices found through CallbackDevDiscovery at the end of
					// the search, which clears gCallBackFlg.
					int errCode = 0;
					// The flag must be raised and DiscoveryTmp cleared before the handler is
					// attached and the search starts; otherwise a false flag or arguments left by
					// an earlier search would end the wait at once and report old devices.
					gCallBackFlg = true;
					DiscoveryTmp = null;
					// A new delegate is attached here and a separately built one is removed below;
					// removal still works because C# delegates compare equal when they wrap the
					// same static method.
					cls_lSDKv2.DiscoveryCallback += new DISCOVERY_CALLBACK(CallbackDevDiscovery);
					// If the SDK refuses to start the search, bResult is false, the wait loop is
					// skipped, the handler is removed and nothing is added to devInfoList.
					bResult = cls_lSDKv2.Discovery_Device_Inf(InputData, ref errCode);
					// Polls once every DiscoveryWaitTime (1000 ms). The loop has no count of its
					// own; it ends only when CallbackDevDiscovery sets gCallBackFlg to false.
					while (bResult && gCallBackFlg)
					{
						Thread.Sleep(DiscoveryWaitTime);
					}
					// The handler is removed on both success and failure of the start call, so
					// repeated searches on the same SDK object do not stack up handlers.
					cls_lSDKv2.DiscoveryCallback -= new DISCOVERY_CALLBACK(CallbackDevDiscovery);
					// DiscoveryTmp can still be null here when the callback's catch ran, in which
					// case the method returns true with no devices added.
					if (bResult && DiscoveryTmp != null)
					{
						cDiscoveredDeviceInf[] found;
						short count;
						// The loop below is bounded by the count returned here, not by the length
						// of the found array.
						DiscoveryTmp.__GetSearchInf(out found, out count);
						for (int i = 0; i < count; i++)
						{
							FdDevInfo devInfo = new FdDevInfo();
							devInfo.IpAddress = found[i].IPAddress;
							devInfo.MacAddress = found[i].MacAddress;
							// Only the IP and MAC addresses are filled from the discovery result;
							// the attribute marks the entry the same way Dummy_DevSearchSub does,
							// and the other fields keep their defaults.
							devInfo.Attribute = FdDevInfo.FDATTR_SRCH;
							// Results are appended; devInfoList is never cleared here, so entries
							// already in the caller's list stay ahead of the new ones.
							devInfoList.Add(devInfo);
						}
					}
				}

				// Logs only whether the search call succeeded, not how many devices were added.
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.SearchDev] bResult = " + bResult);
				return bResult;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SearchDev] Exception");
				return false;
			}
		}

		/// <summary>
		/// デバイスの情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="mfpInfo">MFPの情報</param>
		public bool GetDevInfo(OpenApiSDKv3 cls_lSDKv2, ref FdDevInfo devInfo)
		{
			try
			{
				// Either the GETDEVINFO or the CONNECT debug flag swaps in fixed data. With
				// CONNECT set, no real session exists to query.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.GETDEVINFO) != 0 || (MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					// The dummy result is not checked, so the debug path goes straight to the
					// return true at the end.
					Dummy_GetDevInfo(cls_lSDKv2, ref devInfo);
				}
				else
				{
					int errCode = 0;

					errCode = 0;
					// Each query below gets its own new output object, filled by ref from the SDK,
					// and the queries run in a fixed order; the first one that fails ends the
					// method with false and leaves devInfo holding whatever earlier steps already
					// wrote.
					cGetInterfaceSettingOPData GetInterfaceSettingOPData = new cGetInterfaceSettingOPData();
					// Each SDK query reports failure as 0 and puts the reason in errCode. errCode
					// is reset before each query so a failure never shows an older code.
					if (cls_lSDKv2.Get_Interface_Setting(ref GetInterfaceSettingOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_Interface_Setting Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// The MAC address comes from the Ethernet part of the interface settings and
					// replaces any value devInfo had, including one set by SearchDev.
					devInfo.MacAddress = GetInterfaceSettingOPData.GetInterfaceInf.Ethernet.MacAddress;
					Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceInfo, "[FdSDKIF.GetDevInfo] Mac Address : " + devInfo.MacAddress);

					errCode = 0;
					cGetNetworkSettingOPData GetNetworkSettingOPData = new cGetNetworkSettingOPData();
					if (cls_lSDKv2.Get_Network_Setting(ref GetNetworkSettingOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_Network_Setting Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// Network settings are only fetched here. devInfo.IpAddress is not updated
					// from them, so the log shows the address the caller passed in.
					Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceInfo, "[FdSDKIF.GetDevInfo] IP Address : " + devInfo.IpAddress);

					errCode = 0;
					cGetDeviceGeneralOPData GetDeviceGeneralOPData = new cGetDeviceGeneralOPData();
					if (cls_lSDKv2.Get_Device_General(ref GetDeviceGeneralOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_Device_General Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// ModelName is overwritten with the product name reported by the device.
					devInfo.ModelName = GetDeviceGeneralOPData.GetGeneralInf.ProductName;

					Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceInfo, "[FdSDKIF.GetDevInfo] Product Name : " + devInfo.ModelName);

					errCode = 0;
					cGetControllerInfOPData ControllerInfOPData = new cGetControllerInfOPData();
					if (cls_lSDKv2.Get_ControllerInf(ref ControllerInfOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_ControllerInf Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// PDL entries are appended through AddPdlInfoList; nothing in this method
					// clears that list first, unlike Dummy_GetDevInfo, which clears it before
					// adding its fixed entries.
					SetPdlInfoList(ControllerInfOPData.ControllerInfList.PdlInfoList.PdlInfo, ref devInfo);

					errCode = 0;
					cGetLoadingOptionOPData LoadingOptionOPData = new cGetLoadingOptionOPData();
					if (cls_lSDKv2.Get_LoadingOption(ref LoadingOptionOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_LoadingOption Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// OptFlags is replaced, not combined, with the HDD and RAM bits; GetOptFlags
					// returns 0 if it caught an exception.
					devInfo.OptFlags = GetOptFlags(LoadingOptionOPData);

					// Devices without a hard disk get an extra check. If their OpenAPI level shows
					// the HDD-less package is in use, device info stops before the
					// support-function and security-mode queries.
					if (!devInfo.IsInstalledHdd())
					{
						//	Get the version information of the install extension package. 
						int maxOpWithoutHdd = 0;
						// The highest number found in this list sets the upper bound for the
						// version check below; with an empty list it stays 0.
						StringCollection oapList = FdRegIO.GetIncludeOapList();
						foreach (string oap in oapList)
						{
							string tmp = oap.TrimStart(new char[] { '^' });
							// Each registry entry may start with '^' characters, which are
							// stripped first. Int32.Parse throws on anything else that is not a
							// number, and the outer catch then makes the whole GetDevInfo return
							// false.
							int major = Int32.Parse(tmp);
							// Example: entries "^5" and "7" give 5 and 7, so maxOpWithoutHdd ends
							// as 7.
							if (major > maxOpWithoutHdd) maxOpWithoutHdd = major;
						}

						//	Update the device information. 
						ArrayList versionList = devInfo.GetOpenApiVerInfoList();
						foreach (FdDevVerInfo ver in versionList)
						{
							//	OpenAPI v6 or heigher is higher is an OpenApiPlatformService package. 
							//	If it isn't installed, it is HddLess. 
							if (ver.Major <= maxOpWithoutHdd && HddLessOPMajarVer <= ver.Major)
							{
								// The method returns false here even though the device was read.
								// Callers must check HddLessFlags to tell this case apart from a
								// real failure.
								devInfo.HddLessFlags = true;
								//	Without HDD, it doesn't need to get Security mode. 
								//	Stop to get device information processing here. 
								return false;
							}
						}
					}

					errCode = 0;
					cGetSupportFunctionOPData supportFunctionOPData = new cGetSupportFunctionOPData();
					if (cls_lSDKv2.Get_SupportFunction(ref supportFunctionOPData, ref errCode) == 0)
					{
						Trace.WriteLine(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_SupportFunction Fail : errorcode = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
                    // OoxmlFlags is set only on this path; the M3 device-info method never touches
                    // it.
                    devInfo.OoxmlFlags = GetOoxmlFlags(supportFunctionOPData);

					errCode = 0;
					cGetSecuritySettingOPData cGetSecuritySettingOPData = new cGetSecuritySettingOPData();
					if (cls_lSDKv2.Get_SecuritySetting(ref cGetSecuritySettingOPData, ref errCode) == 0)
					{
						Trace.WriteLine(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_SecuritySetting Fail : errorcode = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// SecurityMode is the last field written; reaching the log line below means
					// every query in the sequence succeeded.
					devInfo.SecurityMode = GetSecurityModeFlag(cGetSecuritySettingOPData);
					Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, "[FdSDKIF.GetDevInfo] Success to get device info");
				}
				// Reached by the debug path and by a full successful sequence; the HDD-less exit
				// and every query failure return false earlier.
				return true;
			}
			catch
			{
				Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, "[FdSDKIF.GetDevInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// デバイスのフォント情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="mfpInfo">MFPの情報</param>
		public bool GetDevFontInfo(OpenApiSDKv3 cls_lSDKv2, eFdGetFontType fontType, uint optFlags, ref System.Collections.ArrayList devFontInfoList)
		{
			try
			{
				// optFlags is only written to the log; it plays no part in choosing which
				// categories are fetched.
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetDevFontInfo] fontType : {0}, optFlags : {1}", fontType, optFlags));

				// Each case appends to the caller's list without clearing it, so a second call for
				// the same type adds the same entries again.
				switch (fontType)
				{
					case eFdGetFontType.PCLFont:
						// GetFontInfo and GetMacroInfo return their own results, which this switch
						// does not read.
						GetFontInfo(cls_lSDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						break;
					case eFdGetFontType.PCLForm:
						GetMacroInfo(cls_lSDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						break;
					case eFdGetFontType.PSFont:
						GetFontInfo(cls_lSDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						break;
					case eFdGetFontType.PSForm:
						GetMacroInfo(cls_lSDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						break;
                    case eFdGetFontType.OOXMLFont:
                        GetFontInfo(cls_lSDKv2, eFileInfPdlType.Ooxml, ref devFontInfoList);
                        break;

					// Any other font type, including one not listed, gathers every category into
					// the same list in a fixed order: PCL fonts, PCL forms, PS fonts, PS forms,
					// then OOXML fonts.
					default:
						GetFontInfo(cls_lSDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						GetMacroInfo(cls_lSDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						GetFontInfo(cls_lSDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						GetMacroInfo(cls_lSDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
                        GetFontInfo(cls_lSDKv2, eFileInfPdlType.Ooxml, ref devFontInfoList);
						break;
				}
				// The results of the helper calls are ignored, so this returns true even if a
				// category failed partway through.
				return true;
			}
			catch
			{
				Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, "[FdSDKIF.GetDevFontInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// デバイスの接続
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="ipAddress">IPアドレス</param>
		/// <param name="mfpInfo">MFPの情報</param>
		/// <returns>処理結果</returns>
		public static eFdSDKIFError SDKConnect(OpenApiSDKv3 cls_lSDKv2, FdDevInfo devInfo, string ipAddress, string userName, string password)
		{
			try
			{
				// The port comes from devInfo, while the address is a separate parameter, so the
				// caller decides which address is used even when devInfo holds one.
				int port = devInfo.OpenApiPortNum;

				// getするだけ。使わない
				devInfo.GetOpenApiVerInfoList();
				FdRegIO.GetIncludeOidList();
			
				// SDK stract
				cConnectionInf InputData = new cConnectionInf();
				// OutputData is filled by ref from a real connect; its SSL flag is the only field
				// read from it afterwards.
				cConnectOPData OutputData = new cConnectOPData();
				int errcode = 0;				// error code
				// The result starts as ERROR_SUCCESS and is changed only on the real failure
				// branch, so the debug branch and the success branch both return it unchanged.
				eFdSDKIFError retCode = eFdSDKIFError.ERROR_SUCCESS;
                
				InputData.IPAddress = ipAddress;
				InputData.ComInf.Port     = port;
				// ConnectTimeOut is 60 * 60 * 500 = 1,800,000, passed to the SDK unchanged.
				InputData.ComInf.TimeOut  = ConnectTimeOut;
				InputData.ComInf.UserName = userName;
				InputData.ComInf.Password = password;

				// The password is replaced with asterisks in the log; the user name and port are
				// logged as given.
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.SDKConnect] ipAddress = {0}, port = {1}, userName = {2}, password = {3}", ipAddress, port, userName, "********"));
				// In debug mode the dummy result is ignored and the method always returns
				// ERROR_SUCCESS.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					// Dummy_Connect returns 1 after 500 ms and leaves OutputData and errcode as
					// they were, so the empty branch body is never reached.
					if (Dummy_Connect(InputData, ref OutputData, ref errcode) == 0)
					{
					}
				}
				else if (cls_lSDKv2.Connect(InputData, ref OutputData, ref errcode) == 0)
				{
					// A return of 0 from Connect marks failure; errcode is logged as a bare number
					// here, without the text from GetSDKErrorCodeString.
					Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SDKConnect] Faile Connect, Error Code : " + errcode);
					retCode = eFdSDKIFError.ERROR_OTHER;
					// Only these authentication-related codes are worth asking for the device's
					// detailed error text. Every other failure stays ERROR_OTHER.
					if (errcode == (int)eErrorCode.OpenAPIAuthError ||
						errcode == (int)eErrorCode.OpenAPIPasswordError ||
						errcode == (int)eErrorCode.OpenAPIAuthCheckPasswordError ||
						errcode == (int)eErrorCode.OpenAPIClientCertificationError)
					{
						// A fresh error object is filled by Get_LastOpenAPIError; if that call
						// fails the result stays ERROR_OTHER.
						cLastOpenAPIError lastOpenAPIError = new cLastOpenAPIError();
						if (cls_lSDKv2.Get_LastOpenAPIError(ref lastOpenAPIError))
						{
							// These three detail strings turn the result into ERROR_PASSWORD so
							// the caller can ask for the credentials again. Any other detail keeps
							// ERROR_OTHER.
							if (lastOpenAPIError.ErrorDetails == "AuthIllegalPassword" ||
								lastOpenAPIError.ErrorDetails == "AuthIllegalAccount" ||
								lastOpenAPIError.ErrorDetails == "OpenApiPasswordMismatch")
							{
								retCode = eFdSDKIFError.ERROR_PASSWORD;
							}
							// The detail text is logged whether or not it matched one of the three
							// password cases.
							Trace.WriteLineIf(trcSwitch.TraceWarning, "[Get_LastISOpenAPIError] Details Error Code : " + lastOpenAPIError.ErrorDetails);
						}
						else
						{
							Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SDKConnect] Faile Get_LastISOpenAPIError");
						}
					}
				}
				else
				{
                    // The static Ssl flag is updated only after a real, successful connect. In
                    // debug mode it keeps its previous value.
                    m_Ssl = OutputData.ComInf.Ssl;

					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.SDKConnect] Success to Connect");                
				}                
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.SDKConnect] Result : " + retCode);
				// Callers get exactly one of three outcomes from this method: ERROR_SUCCESS,
				// ERROR_PASSWORD or ERROR_OTHER.
				return retCode;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SDKConnect] Exception");
				return eFdSDKIFError.ERROR_OTHER;
			}
		}

		/// <summary>
		/// デバイスの切断
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <returns>処理結果</returns>
		public static bool SDKDisConnect(OpenApiSDKv3 cls_lSDKv2)
		{
			try
			{
				int errcode = 0;
				
				// In debug mode no SDK call happens and the method returns true; otherwise a false
				// from DisConnect logs errcode and returns false.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (Dummy_DisConnect(ref errcode))
					{
					}
				}
				else
					if (!cls_lSDKv2.DisConnect(ref errcode))
					{
						Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SDKDisConnect] Fail DisConnect, Error Code : " + errcode);
						return false;
					}

				// Reached by the debug path and by a successful real disconnect.
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.SDKDisConnect] Success to DisConnect");
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SDKDisConnect] Exception");
				return false;
			}
		}

		/// <summary>
		/// デバイスのログイン
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="password">暗証コード</param>
		/// <param name="bAdmin">管理者権限かどうか</param>
		/// <returns>処理結果</returns>
		public static eFdSDKIFError DevLogin(OpenApiSDKv3 cls_lSDKv2, string password, bool bAdmin)
		{
			try
			{
				cLoginInf InputData = new cLoginInf();
				cLoginOPData OutputData = new cLoginOPData();

				// Only a password and a user type go into the login input; no account name is
				// placed in it.
				InputData.LoginType                     = eLoginType.Auth;
				InputData.LoginAuthInf.UserEnable       = true;
				InputData.LoginAuthInf.User.Password    = password;
				// Login is requested without the SDK's common GUI, so the SDK is not asked to show
				// a login screen.
				InputData.CommonGUIFlg.UsingCommonGui   = eComGUIUsing.NOTUSEGUI;

				// bAdmin selects the Admin user type; false logs in with the plain User type using
				// the same password.
				if (bAdmin)
					InputData.LoginAuthInf.User.UserType = eComUserType.Admin;
				else
					InputData.LoginAuthInf.User.UserType = eComUserType.User;

				// As in SDKConnect, the password is masked in the log while the chosen user type
				// is shown.
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.DevLogin] password = {0}, userType = {1}", "********", InputData.LoginAuthInf.User.UserType));
				
				int errcode = 0;
				eFdSDKIFError retCode = eFdSDKIFError.ERROR_SUCCESS;
		
				// In debug mode Dummy_Login returns true after 500 ms, so the result stays
				// ERROR_SUCCESS.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (!Dummy_Login(InputData, ref OutputData, ref errcode))
					{
					}
				}
				else if (!cls_lSDKv2.Login(InputData, ref OutputData, ref errcode))
				{
					// A failed login is logged at the warning level, while a failed connect above
					// is logged as an error.
					Trace.WriteLineIf(trcSwitch.TraceWarning, "[Login] Error Code : " + errcode);
					retCode = eFdSDKIFError.ERROR_OTHER;
					// Login checks only OpenAPIAuthError and only the "AuthIllegalPassword"
					// detail. This is a narrower set than SDKConnect uses.
					if (errcode == (int)eErrorCode.OpenAPIAuthError)
					{
						cLastOpenAPIError lastOpenAPIError = new cLastOpenAPIError();
						if (cls_lSDKv2.Get_LastOpenAPIError(ref lastOpenAPIError))
						{
							if (lastOpenAPIError.ErrorDetails == "AuthIllegalPassword")
							{
								retCode = eFdSDKIFError.ERROR_PASSWORD;
							}
							Trace.WriteLineIf(trcSwitch.TraceWarning, "[Get_LastISOpenAPIError] Details Error Code : " + lastOpenAPIError.ErrorDetails);
						}
						else
						{
							Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.DevLogin] Faile Get_LastISOpenAPIError");
						}
					}
				}
				else
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.DevLogin] Success to login");

				// The result is one of ERROR_SUCCESS, ERROR_PASSWORD or ERROR_OTHER, the same set
				// SDKConnect returns.
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.DevLogin] Result : " + retCode);
				return retCode;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.DevLogin] Exception");
				return eFdSDKIFError.ERROR_OTHER;
			}
		}

		/// <summary>
		/// デバイスのログアウト
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <returns>処理結果</returns>
		public static bool DevLogout(OpenApiSDKv3 cls_lSDKv2)
		{
			try
			{
				int errcode=0;
				
				// In debug mode the SDK is not called and true is returned; otherwise a false from
				// Logout logs errcode and returns false.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (Dummy_Logout(ref errcode))
					{
					}
				}
				else
					if (!cls_lSDKv2.Logout(ref errcode))
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.DevLogout] Fail Logout, Error Code : " + errcode);
						return false;
					}
				
				// Success is logged at the warning level, so it shows whenever warnings are
				// traced.
				Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.DevLogout] Success to logout");
				return true;

			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.DevLogout] Exception");
				return false;
			}
		}

		//-------------------------- private func ------------------------------------------
		
		/// <summary>
		/// ブロードキャストアドレスを取得する。
		/// </summary>
		/// <param name="ipAddress">IPアドレス</param>
		/// <param name="subnetMask">サブネットマスク</param>
		/// <returns>ブロードキャストアドレス</returns>
		public string GetBroadcastAddress(string ipAddress, string subnetMask)
		{
			// Works one octet at a time: subnet = ip & mask, broadcast = (~mask & 255) | subnet.
			// Example: ip octet 20 under mask octet 240 gives subnet 16 and broadcast 15 | 16 =
			// 31.
			try
			{
				char[] DELIMITER = { '.' };
				// Both strings are split on dots only; no other address format is handled.
				string[] ipAry = ipAddress.Split(DELIMITER);
				string[] subnetMaskAry = subnetMask.Split(DELIMITER);
				int[] ip = new int[4];
				int[] mask = new int[4];
				int[] subnet = new int[4];
				int[] broadcast = new int[4];
				// The loop runs once per part of ipAddress, but the arrays hold 4 entries. More
				// than four parts overflow them, and fewer parts make subnetMask too short; both
				// throw and the method returns null.
				for (int index = 0; index < ipAry.Length; index++)
				{
					// Convert.ToInt32 throws on text that is not a number, which the catch turns
					// into null. Octets are not range-checked, so an ip octet of 300 under a mask
					// octet of 255 comes out as 300.
					ip[index] = Convert.ToInt32(ipAry[index]);
					mask[index] = Convert.ToInt32(subnetMaskAry[index]);
					subnet[index] = ip[index] & mask[index];
					// Masking with 255 keeps only the low eight bits of the inverted int; without
					// it ~255 would be -256 instead of 0 and the octet would come out negative.
					broadcast[index] = (~mask[index] & 255) | subnet[index];
				}
				// The result is always built from four octets, whatever the input looked like, as
				// long as the loop above did not throw.
				return Convert.ToString(broadcast[0]) + "." + Convert.ToString(broadcast[1]) + "." + Convert.ToString(broadcast[2]) + "." + Convert.ToString(broadcast[3]);
			}
			catch
			{
				// Callers receive null here; SearchDev passes that null on to the SDK.
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetBroadcastAddress] Exception");
				return null;
			}
		}

		/// <summary>
		/// ローカルのブロードキャストアドレスを取得する。
		/// </summary>
		/// <returns>ブロードキャストアドレス</returns>
		public static string GetDefaultBroadcastAddress()
		{
			try
			{
				string strHostName = Dns.GetHostName();
				// Resolves the local host name to its address list; a resolution failure throws
				// and the method returns null.
				IPHostEntry ipEntry = Dns.GetHostByName(strHostName);

				foreach (IPAddress ipa in ipEntry.AddressList)
				{
					// The two enum values are compared by name: AddressFamily.InterNetwork and
					// ProtocolFamily.InterNetwork both print as "InterNetwork", so the first IPv4
					// address in the list is chosen.
					if (ipa.AddressFamily.ToString() == System.Net.Sockets.ProtocolFamily.InterNetwork.ToString())
					{
						string broadcast = ipa.ToString();
						int len = broadcast.Length;
						int idx = broadcast.LastIndexOf(".");
						// Everything from the last dot to the end is removed and ".255" is
						// appended, so the last octet becomes 255 whatever the real subnet mask
						// is.
						broadcast = broadcast.Remove(idx, len - idx);
						broadcast += ".255";
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetDefaultBroadcastAddress] Default Broadcast Address : " + broadcast);
						return broadcast;
					}
				}
				// Returns null when the host has no IPv4 address.
				return null;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetDefaultBroadcastAddress] Exception");
				return null;
			}
		}

		/// <summary>
		/// バージョン情報を取得する。
		/// </summary>
		/// <param name="oApiVerOPData">デバイスのOpenAPIバージョン情報</param>
		/// <param name="devInfo">デバイス情報</param>
		private void SetVersionList(cGetOpenApiVersionOPData oApiVerOPData, ref FdDevInfo devInfo)
		{
			try
			{
				// The version list and the paired list come from two different parts of the same
				// SDK result; a missing part throws and the catch leaves devInfo unchanged from
				// that point.
				cOpenApiVersion[] sVesionList = oApiVerOPData.GetOpenApiVersionInf.SupportVersion.Version;
				cOpenApiVersion[] sVesionParaList = oApiVerOPData.OpenApiVersionParaInf.SupportVersion.Version;

				// The two version arrays are paired by index, so both must be present and of equal
				// length. Otherwise nothing is added.
				if (sVesionList != null && sVesionParaList != null && sVesionList.Length == sVesionParaList.Length)
				{
					for (int i = 0; i < sVesionList.Length; i++)
					{
						// A version is recorded only when both parts of its paired entry are
						// nonzero. For example, 2.0 in the paired entry is skipped.
						if (sVesionParaList[i].ProtocolVersion.Major != 0 && sVesionParaList[i].ProtocolVersion.Minor != 0)
						{
							// The version added is taken from the first array, while the paired
							// entry only gates it. Example: entry 3.1 paired with 1.2 adds 3.1;
							// the same entry paired with 1.0 adds nothing.
							devInfo.AddOpenApiVerInfoList(sVesionList[i].ProtocolVersion.Major, sVesionList[i].ProtocolVersion.Minor);
						}
						// Every pair is logged, including the ones that were not added.
						Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.SetVersionList] OpenAPI Version (major : {0}, minor : {1}) - IS(major : {2}, minor : {3})"
							, sVesionList[i].ProtocolVersion.Major, sVesionList[i].ProtocolVersion.Minor, sVesionParaList[i].ProtocolVersion.Major, sVesionParaList[i].ProtocolVersion.Minor));
					}
				}
				else
				{
					// Arrays of different lengths or a missing array leave the version list
					// untouched.
					Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.SetVersionList] SetVersionList fail");
				}
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetVersionList] Exception");
			}
		}

		/// <summary>
		/// PDL情報を取得する。
		/// </summary>
		/// <param name="PdlInfo">デバイスのマシン情報PDL</param>
		/// <param name="devInfo">デバイス情報</param>
		private void SetPdlInfoList(cPdlInfo[] PdlInfo, ref FdDevInfo devInfo)
		{
			try
			{
				// A null array adds nothing and logs nothing.
				if (PdlInfo != null)
				{
					for (int i = 0; i < PdlInfo.Length; i++)
					{
						// Controllers that are neither Emperor nor Peerless fall back to
						// defCtrlType. PDL types other than PCL and PS are logged but not added.
						FdCtrlType ctrlType = defCtrlType;
						if (PdlInfo[i].ControllerInfo == eControllerInfo.Emperor)
						{
							ctrlType = FdCtrlType.Emperor;
						}
						else if (PdlInfo[i].ControllerInfo == eControllerInfo.Peerless)
						{
							ctrlType = FdCtrlType.Peerless;
						}

						if (PdlInfo[i].PdlType == ePdlType.Pcl)
						{
							// The SDK's PCL maps to FdPdlType.PCL5 here and in every other mapper
							// in this class.
							devInfo.AddPdlInfoList(FdPdlType.PCL5, ctrlType);
						}
						else if (PdlInfo[i].PdlType == ePdlType.Ps)
						{
							devInfo.AddPdlInfoList(FdPdlType.PS, ctrlType);
						}
						// Each entry is logged with its raw SDK values, including those that were
						// not added.
						Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.SetPdlInfoList] PDL Info (Lang : {0}, Controller : {1})"
							, PdlInfo[i].PdlType.ToString(), PdlInfo[i].ControllerInfo));
					}
				}
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetPdlInfoList] Exception");
			}
		}

		/// <summary>
		/// オプション情報を取得する。
		/// </summary>
		/// <param name="optionOPData">デバイスのLoadingOption情報</param>
		/// <return>オプション情報</return>
		private uint GetOptFlags(cGetLoadingOptionOPData optionOPData)
		{
			try
			{
				// Starts from 0, so each bit is set only when the device reports that option
				// installed.
				uint optFlags = 0;
				if (optionOPData.LoadingOption.Hdd.Installed)
				{
					// Bit 0x1 means HDD and 0x2 means RAM. These match
					// FdDevInfo.FDOPT_INST_HDD and FDOPT_INST_RAM, which the debug path sets directly.
					optFlags |= 0x1;
				}
				// The RAM bit is checked independently of the HDD bit, so 0x3 means both are
				// installed.
				if (optionOPData.LoadingOption.Memory.Installed)
				{
					optFlags |= 0x2;
				}
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetOptFlags] Option Info (HDD : {0}, RAM : {1})"
					, optionOPData.LoadingOption.Hdd.Installed, optionOPData.LoadingOption.Memory.Installed));
				return optFlags;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetOptFlags] Exception");
				// A return of 0 looks the same as a device with neither option installed.
				return 0;
			}
		}

		/// <summary>
		/// Returns true only when the device reports SecurityLevel High; any other level, or an
		/// exception while reading the result, gives false.
		/// </summary>
		private bool GetSecurityModeFlag(cGetSecuritySettingOPData SecuritySettingOPData)
		{
			bool Securitymode = false;
			try
			{
				// セキュリティ・モードの場合
				if (SecuritySettingOPData.GetSecurityInf.SecurityLevel == eSecurityLevel.High)
				{
					Securitymode = true;
				}
				// The raw security level is logged, not the resulting flag.
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetSecurityMode] SecuritySetting Info (Security Mode : {0})"
					 , SecuritySettingOPData.GetSecurityInf.SecurityLevel));
				return Securitymode;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetSecurityMode] Exception");
				return false;
			}
		}

		/// <summary>
		/// Reads a single field from the support-function result and logs the device's raw answer
		/// whatever the outcome.
		/// </summary>
		private bool GetOoxmlFlags(cGetSupportFunctionOPData supportFunctionOPData)
		{
			try
			{
				bool flag = false;
				if (supportFunctionOPData.SupportFunction.Ooxml == eComOnOffEnabled.ENABLE)
				{
					flag = true;
				}
				// OOXML counts as supported only on ENABLE. DISABLE, the raw value -1 and any
				// other value give false.
				if (supportFunctionOPData.SupportFunction.Ooxml == eComOnOffEnabled.DISABLE || (int)supportFunctionOPData.SupportFunction.Ooxml == -1)
				{
					flag = false;
				}
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetOoxmlFlags] SupportFunction Info (OOXML : {0})"
					 , supportFunctionOPData.SupportFunction.Ooxml));
				return flag;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetOoxmlFlags] Exception");
				return false;
			}
		}

		private bool SetOpenAPIVerInfo(cSupportVersion[] sVersion, cSupportVersion[] sVersionPara, ref System.Collections.ArrayList openApiVerInfoList)
		{
			try
			{
				bool bSupportFlg = false;
				if (sVersion != null && sVersionPara != null)
				{
					for (int i = 0; i < sVersion.Length; i++)
					{
						cSupportVersion oApiSVer = sVersion[i];
						// sVersionPara is indexed by sVersion's length. A shorter array throws,
						// the catch returns false, and the list is left partly filled.
						cSupportVersion oApiSVerPara = sVersionPara[i];
						// IS-OpenAPI V2の実装の有無を保持するための変数を true にセットしています。
						if (oApiSVerPara.OpenApiVersion.ProtocolVersion.Major != 0 && oApiSVerPara.OpenApiVersion.ProtocolVersion.Minor != 0
							 && 2 <= oApiSVer.OpenApiVersion.ProtocolVersion.Major)
						{
							bSupportFlg = true;
						}

						openApiVerInfoList.Add(new FdDevVerInfo((int)oApiSVer.OpenApiVersion.ProtocolVersion.Major, (int)oApiSVer.OpenApiVersion.ProtocolVersion.Minor));
						Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.SetOpenAPIVerInfo] OpenAPI Version (major : {0}, minor : {1}) - IS(major : {2}, minor : {3})"
									, oApiSVer.OpenApiVersion.ProtocolVersion.Major, oApiSVer.OpenApiVersion.ProtocolVersion.Minor
									, oApiSVerPara.OpenApiVersion.ProtocolVersion.Major, oApiSVerPara.OpenApiVersion.ProtocolVersion.Minor));
					}
					if (bSupportFlg == false)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.SetOpenAPIVerInfo] Not support device with OpenAPI v2");
					}
				}
				return bSupportFlg;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetOpenAPIVerInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// フォント情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="Type">言語の種類</param>
		/// <param name="devFontInfoList">フォント情報リスト</param>
		private bool GetFontInfo(OpenApiSDKv3 cls_lSDKv2, eFileInfPdlType Type, ref System.Collections.ArrayList devFontInfoList)
		{
			try
			{
				// Either debug flag swaps in fixed data, so font listing also works without a real
				// connection.
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.GETFONTINFO) != 0 || (MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					// The dummy adds four fixed PCL or four fixed PS entries; for OOXML it adds
					// nothing.
					Dummy_GetFontInfo(cls_lSDKv2, Type, ref devFontInfoList);
				}
				else
				{
					ulong MaxRecvNum = 20;
					cGetFileInfFontIPData InputData = new cGetFileInfFontIPData();
					cGetFileInfFontOPData OutputData = new cGetFileInfFontOPData();
					// The requested language is set once and reused for every page, and it is also
					// what SetFontInfoList filters by.
					InputData.PdlType = Type;
					InputData.ObtainCondition.Type                      = eComObtainType.GETNUMBER;             // 取得個数指定
					InputData.ObtainCondition.OffsetRange.Length        = (long)MaxRecvNum;                     // 取得個数
					InputData.ObtainCondition.SpecifiedNo               = 1;                                    // 指定No
					int errcode=0;
					// Paging is 1-based; startIndex is the number of the first entry asked for in
					// each request.
					ulong startIndex = 1;
					bool fLoop = true;

					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetFontInfo] type : {0}", Type));
					while (fLoop)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetFontInfo] Get_FileInf_Font startIndex : " + startIndex);
						// Paging starts at 1 and asks for MaxRecvNum (20) entries at a time. A
						// page shorter than 20 ends the loop, so 45 fonts take requests at 1, 21
						// and 41.
						InputData.ObtainCondition.OffsetRange.Start = (long)startIndex;
						// OutputData is reused for every page, each call writing the new page into
						// it by ref; only a return of 1 counts as success.
						if (cls_lSDKv2.Get_FileInf_Font(InputData, ref OutputData, ref errcode) != 1)
						{
							Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetFontInfo] Get_FileInf_Font Fail : error code = {0} : {1}", errcode, GetSDKErrorCodeString(errcode)));
							// A failed call whose errcode is still 1 is treated as no more data
							// and ends the loop normally. Any other code aborts and discards
							// nothing already added.
							if (errcode == 1)
							{
								break;
							}
							else
							{
								return false;
							}
						}
						// A null FileInfo array throws here and the catch returns false; entries
						// added from earlier pages stay in the list.
						if (OutputData.FileInf.FileInfo.Length >= 1)
						{
							// Entries are filtered per item inside SetFontInfoList, so a page can
							// add fewer than it returned.
							SetFontInfoList(OutputData.FileInf.FileInfo, ref devFontInfoList, InputData.PdlType);
						}
						// The full-page test uses the raw count before filtering, so skipped
						// entries still count toward the 20 that keep the loop going.
						if (OutputData.FileInf.FileInfo.Length != (int)MaxRecvNum)
						{
							fLoop = false;
							break;
						}
						// If a full page comes back every time, this loop only ends through an SDK
						// failure.
						startIndex += (ulong)OutputData.FileInf.FileInfo.Length;
					}
				}
				// True also when the device had no fonts of this type and the first page came back
				// empty.
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetFontInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// フォント情報を格納する。
		/// </summary>
		/// <param name="fontInfo">デバイスから取得したフォント情報</param>
		/// <param name="devFontInfoListr">フォント情報リスト</param>
		/// <param name="Type">言語の種類</param>
		private void SetFontInfoList(cDownloadFont[] fontInfo, ref System.Collections.ArrayList devFontInfoList, eFileInfPdlType Type)
		{
			try
			{
				// Callers pass only arrays with at least one entry; a null array would throw and
				// be caught with nothing added.
				for (int i = 0; i < fontInfo.Length; i++)
				{
					// Both values are reset for each entry, so one entry's mapping never carries
					// into the next.
					FdPdlType PdlType = FdPdlType.Unknown;
					FdSource source = FdSource.Unknown;
					cDownloadFont tmp = fontInfo[i];
					// Entries whose language differs from the requested type are skipped one by
					// one.
					if ((Type != eFileInfPdlType.Pcl || tmp.PdlType != eDownloadFontPdlType.Pcl)
						&& (Type != eFileInfPdlType.Ps || tmp.PdlType != eDownloadFontPdlType.Ps)
                        && (Type != eFileInfPdlType.Ooxml || tmp.PdlType != eDownloadFontPdlType.Ooxml))
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Different Language ( {0}, {1} )", Type, tmp.PdlType));
						continue;
					}

					if (tmp.PdlType == eDownloadFontPdlType.Pcl)
					{
						PdlType = FdPdlType.PCL5;
					}
					else if (tmp.PdlType == eDownloadFontPdlType.Ps)
					{
						PdlType = FdPdlType.PS;
					}
                    else if (tmp.PdlType == eDownloadFontPdlType.Ooxml)
                    {
                        PdlType = FdPdlType.OOXML;
                    }
					else
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Different Language ( {0} )", tmp.PdlType));
						// An entry with a language this code does not know stops the rest of this
						// batch, not just that entry.
						break;
					}

					// Any other source stays FdSource.Unknown.
					if (tmp.Source == eDownloadFontSource.Internal)
					{
						source = FdSource.Internal;
					}
					else if (tmp.Source == eDownloadFontSource.Hdd)
					{
						source = FdSource.Hdd;
					}
					else if (tmp.Source == eDownloadFontSource.Ram)
					{
						source = FdSource.Ram;
					}

					// Only PCL fonts carry a font number as the extra string argument. Other fonts
					// use the shorter constructor.
					if (tmp.PdlType == eDownloadFontPdlType.Pcl)
					{
						// Id is narrowed to ushort, which wraps in the default unchecked context,
						// so an Id of 65537 would be stored as 1.
						devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, PdlType, source, (ulong)tmp.DownloadFileID, tmp.Name, (ushort)tmp.Id, tmp.Number.ToString()));
					}
					else
					{
						devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, PdlType, source, (ulong)tmp.DownloadFileID, tmp.Name, (ushort)tmp.Id));
					}

					// Each added font is logged at the warning level.
					Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Get font ( type : {0}, PDL : {1}, source : {2}, downloadId : {3}, name : {4}, Id : {5})"
						, FdFileType.Font, PdlType, source, tmp.DownloadFileID, tmp.Name, tmp.Id));
				}
			}
			catch
			{
				// An exception ends the current batch, but entries added before it stay in the
				// list and the caller is not told.
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetFontInfoList] Exception");
			}
		}

		/// <summary>
		/// フォーム情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="Type">言語の種類</param>
		/// <param name="devFontInfoList">フォント情報リスト</param>
		private long GetMacroInfo(OpenApiSDKv3 cls_lSDKv2, eFileInfPdlType Type, ref System.Collections.ArrayList devFontInfoList)
		{
			// Returns 0 when done, the SDK error code when a page request fails with a code other
			// than 1, and 1 when an exception is caught.
			try
			{
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.GETFONTINFO) != 0 || (MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					// Dummy_GetMacroInfo only sleeps for 500 ms, so debug mode lists no forms.
					Dummy_GetMacroInfo(cls_lSDKv2, Type, ref devFontInfoList);
				}
				else
				{
					int errcode=0; 
					ulong startIndex = 1;
					// Forms are paged 20 at a time, the same as fonts on this SDK object.
					ulong MaxRecvNum = 20;
					cGetFileInfMacroIPData GetMacroIP = new cGetFileInfMacroIPData();
					cGetFileInfMacroOPData GetMacroOP = new cGetFileInfMacroOPData();
					GetMacroIP.PdlType = Type;
					GetMacroIP.ObtainCondition.Type                      = eComObtainType.GETNUMBER;            // 取得個数指定
					GetMacroIP.ObtainCondition.OffsetRange.Length        = (long)MaxRecvNum;                    // 取得個数
					GetMacroIP.ObtainCondition.SpecifiedNo               = 1;                                   // 指定No

					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetMacroInfo] type : {0}", Type));
					bool fLoop = true;
					while (fLoop)
					{
						GetMacroIP.ObtainCondition.OffsetRange.Start = (long)startIndex;
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetMacroInfo] Get_FileInf_Macro startIndex : " + startIndex);
						// The return value and errcode are both kept for the log; the failure
						// branch below decides by errcode.
						int ret = cls_lSDKv2.Get_FileInf_Macro(GetMacroIP, ref GetMacroOP, ref errcode);
						if (ret != 1)
						{
							Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.GetMacroInfo] Fail Get_FileInf_Macro, Error Code : {0}, startIndex : {1}, return value : {2}", errcode, startIndex, ret));
							if (errcode == 1)
							{
								break;
							}
							else
							{
								// A failure here returns the SDK error code, and 0 means success.
								// Callers in this file ignore the returned value.
								return errcode;
							}
						}
						if (GetMacroOP.FileInf.FileInfo.Length >= 1)
						{
							// FileInfo here is an array of cDownloadMacro, so this call resolves
							// to the form overload of SetFontInfoList, not the font one.
							SetFontInfoList(GetMacroOP.FileInf.FileInfo, ref devFontInfoList, GetMacroIP.PdlType);
						}

						// As with fonts, a page shorter than 20 ends the loop; example: 20 forms
						// give a full page at 1 and an empty page at 21.
						if (GetMacroOP.FileInf.FileInfo.Length != (int)MaxRecvNum)
						{
							fLoop = false;
							break;
						}
						startIndex += (ulong)GetMacroOP.FileInf.FileInfo.Length;
					}
				}
				return 0;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetMacroInfo] Exception");
				return 1;
			}
		}

		/// <summary>
		/// フォーム情報を格納する。
		/// </summary>
		/// <param name="macroInfo">デバイスから取得したフォーム情報</param>
		/// <param name="devFontInfoListr">フォント情報リスト</param>
		/// <param name="Type">言語の種類</param>
		private int SetFontInfoList(cDownloadMacro[] macroInfo, ref System.Collections.ArrayList devFontInfoList, eFileInfPdlType Type)
		{
			try
			{
				// A null array returns 0 without adding anything.
				if (macroInfo != null)
				{
					for (int i = 0; i < macroInfo.Length; i++)
					{
						FdPdlType PdlType = FdPdlType.Unknown;
						FdSource source = FdSource.Unknown;
						cDownloadMacro tmp = macroInfo[i];
						// Forms have no OOXML case, so an XML request skips every returned macro.
						if ((Type != eFileInfPdlType.Pcl || tmp.PdlType != eDownloadMacroPdlType.Pcl)
							&& (Type != eFileInfPdlType.Ps || tmp.PdlType != eDownloadMacroPdlType.Ps))
						{
							Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("FdSDKIF.SetFontInfoList] Different Language ( {0}, {1} )", Type, tmp.PdlType));
							continue;
						}

						if (tmp.PdlType == eDownloadMacroPdlType.Pcl)
						{
							PdlType = FdPdlType.PCL5;
						}
						else if (tmp.PdlType == eDownloadMacroPdlType.Ps)
						{
							PdlType = FdPdlType.PS;
						}
						else
						{
							Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Different Language ( {0} )", tmp.PdlType));
							break;
						}

						// Forms map only HDD and RAM sources; an internal or any other source
						// stays FdSource.Unknown.
						if (tmp.Source == eDownloadMacroSource.Hdd)
						{
							source = FdSource.Hdd;
						}
						else if (tmp.Source == eDownloadMacroSource.Ram)
						{
							source = FdSource.Ram;
						}

						// Forms use the short constructor, so no font number is stored for them.
						devFontInfoList.Add(new FdDevFontInfo(FdFileType.Macro, PdlType, source, (ulong)tmp.DownloadFileID, tmp.Name, (ushort)tmp.Id));

						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Get macro ( type : {0}, PDL : {1}, source : {2}, downloadId : {3}, name : {4}, Id : {5})"
							, FdFileType.Macro, PdlType, source, tmp.DownloadFileID, tmp.Name, tmp.Id));
					}
				}
				// The 0 or 1 returned here is not read by GetMacroInfo.
				return 0;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetFontInfoList] Exception");
				return 1;
			}
		}

		/// <summary>
		/// LOG情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="devLogInfoList">ログ情報リスト</param>
		public bool GetDevLogInfo(OpenApiSDKv3 cls_lSDKv2, ref System.Collections.ArrayList devLogInfoList)
		{
			try
			{
				// A new, empty result object is used without calling the SDK. Whatever its
				// FileOperationLog holds by default is what gets listed, and a null array throws
				// into the catch and returns false.
				cGetFileLogOPData OutputData = new cGetFileLogOPData();
				if (OutputData.FileOperationLogInf.FileOperationLog.Length >= 1)
				{
					Set_LogInfoList(OutputData.FileOperationLogInf.FileOperationLog, ref devLogInfoList);
				}
				// True also when the log array was empty and nothing was added.
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetDevLogInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// LOGファイルの情報を格納する。
		/// </summary>
		/// <param name="fileLog">デバイスから取得したログ情報</param>
		/// <param name="devLogInfoList">ログ情報リスト</param>
		private bool Set_LogInfoList(cFileOperationLog[] fileLog, ref System.Collections.ArrayList devLogInfoList)
		{
			try
			{
				// A null array returns true with nothing added.
				if (fileLog != null)
				{
					for (int i = 0; i < fileLog.Length; i++)
					{
						FdOprtType oprtType = FdOprtType.Unkonwn;
						FdPdlType PdlType = FdPdlType.Unknown;
						FdFileType fileType = FdFileType.Unknown;
						FdSource source = FdSource.Unknown;

						cFileOperationLog tmp = fileLog[i];
						// Each field is mapped on its own, and an unknown value becomes Unknown
						// with a warning while the entry is still added; the font mappers instead
						// skip or stop on an unknown language.
						if (tmp.OperationType == eFileLogOperationType.Delete)
						{
							oprtType = FdOprtType.Delete;
						}
						else if (tmp.OperationType == eFileLogOperationType.Download)
						{
							oprtType = FdOprtType.Download;
						}
						else
						{
							oprtType = FdOprtType.Unkonwn;
							Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.Set_LogInfoList] Unknown OperationType : " + tmp.OperationType);
						}

						// Logs map only PCL and PS, so any other language in a log entry is stored
						// as Unknown.
						if (tmp.PdlType == eFileLogPdlType.Pcl)
						{
							PdlType = FdPdlType.PCL5;
						}
						else if (tmp.PdlType == eFileLogPdlType.Ps)
						{
							PdlType = FdPdlType.PS;
						}
						else
						{
							PdlType = FdPdlType.Unknown;
							Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.Set_LogInfoList] Unknown PdlType : " + tmp.PdlType);
						}

						if (tmp.DataType == eFileLogDataType.Font)
						{
							fileType = FdFileType.Font;
						}
						else if (tmp.DataType == eFileLogDataType.Macro)
						{
							fileType = FdFileType.Macro;
						}
						else
						{
							fileType = FdFileType.Unknown;
							Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.Set_LogInfoList] Unknown fileType : " + tmp.DataType);
						}

						// Log sources map only HDD and RAM; any other source is stored as Unknown.
						if (tmp.Source == eFileLogSourceType.Hdd)
						{
							source = FdSource.Hdd;
						}
						else if (tmp.Source == eFileLogSourceType.Ram)
						{
							source = FdSource.Ram;
						}
						else
						{
							source = FdSource.Unknown;
							Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.Set_LogInfoList] Unknown Source : " + tmp.Source);
						}
                        // Month, day, hour and minute are narrowed to sbyte. These fields are
                        // clock values, so they fit.
                        devLogInfoList.Add(new FdDevLogInfo(oprtType, (int)tmp.Result, new FdTimeInfo(tmp.Time.Year, (sbyte)tmp.Time.Month, (sbyte)tmp.Time.Day, (sbyte)tmp.Time.Hour, (sbyte)tmp.Time.Minute), PdlType, fileType, source, (ushort)tmp.Id, tmp.Name));

						// Every log entry added is also written to the trace at the warning level.
						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.Set_LogInfoList] Get log ( type : {0}, result : {1}, time : ({2}, {3}, {4}, {5}, {6}), PDL {7}, type : {8}, source : {9}, Id : {10}, name : {11}"
							, oprtType, tmp.Result, tmp.Time.Year, tmp.Time.Month, tmp.Time.Day, tmp.Time.Hour, tmp.Time.Minute, PdlType, fileType, source, tmp.Id, tmp.Name));
					}
				}
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.Set_LogInfoList] Exception");
				return false;
			}
		}

		/// <summary>
		/// SDKのエラーコードの文字列を取得
		/// </summary>
		/// <param name="errCode"></param>
		/// <returns></returns>
		private string GetSDKErrorCodeString(int errCode)
		{
			// Codes not listed here give the default text rather than an empty string.
			string errCodeString = "";
			try
			{
				// Code 1 means success here, which is why the callers treat only 1 as a successful
				// result and keep the loop going.
				switch (errCode)
				{
					case 1:
						errCodeString = "Success";
						break;
					case 2:
						errCodeString = "Not support this API function";
						break;
					case 3:
						errCodeString = "Timeout error";
						break;
					case 4:
						errCodeString = "Parameter error";
						break;
					case 5:
						errCodeString = "Device connect error";
						break;
					case 6:
						errCodeString = "Not be connected to device before call this API function";
						break;
					case 10:
						errCodeString = "OpenAPI error";
						break;
					case 20:
						errCodeString = "Already be logined";
						break;
					case 23:
						errCodeString = "Password is invalid";
						break;
					case 25:
						errCodeString = "The specifed file path is invalid";
						break;
					case 26:
						errCodeString = "WDSL error";
						break;
					case 27:
						errCodeString = "XML error";
						break;
					case 28:
						errCodeString = "Fail to read file";
						break;
					case 29:
						errCodeString = "Fail to send file";
						break;
					case 38:
						errCodeString = "Not need to login with Auth";
						break;
					case 39:
						errCodeString = "Not need to login with Track";
						break;
					case 40:
						errCodeString = "Not be logined to device";
						break;
					case 41:
						// Code 41 is a second success-like value; the callers in this class still
						// test only for 1.
						errCodeString = "Success to callback function";
						break;
					case 42:
						errCodeString = "Stop to scan";
						break;
					case 44:
						errCodeString = "The specified IP address is invalid";
						break;
					case 45:
						errCodeString = "Not access to get image data";
						break;
					case 46:
						errCodeString = "Fail to get data";
						break;
					case 47:
						errCodeString = "Device error";
						break;
					case 48:
						errCodeString = "Not event report";
						break;
					case 49:
						errCodeString = "Fail to cancel";
						break;
					case 50:
						errCodeString = "Already call to this function";
						break;
					case 51:
						errCodeString = "SSL is invalid";
						break;
					default:
						errCodeString = "Not specified error code.";
						break;

				}
				return errCodeString;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetSDKErrorCodeString] Exception");
				return null;
			}
		}

		//-------------------------- dummy func --------------------------------------------
		private bool Dummy_Print_File(cPrintFileIPData InputData, ref int errcode)
		{
			// Leaves errcode untouched, so SendJob's errcode stays at 0 in debug mode.
			Thread.Sleep(500);
			return true;
		}

		/// <summary>
		/// Appends two fixed devices marked with the search attribute: the first with versions 1.1
		/// and 2.0, the second with 2.0 only. The SDK object and the search input are not used.
		/// </summary>
		private bool Dummy_DevSearchSub(OpenApiSDKv3 cls_lSDKv2, cDiscoveryDeviceInfIPData InputData, ref System.Collections.ArrayList devInfoList)
		{
			FdDevInfo devInfo = new FdDevInfo();
			devInfo.ModelName = "Example MFP C450";
			devInfo.RegDevName = "Example MFP C450";
			devInfo.IpAddress = "203.0.113.126";
			devInfo.MacAddress = "00:00:AE:3D:8B:FF";
			devInfo.AddOpenApiVerInfoList(1, 1);
			devInfo.AddOpenApiVerInfoList(2, 0);
			devInfo.Attribute = FdDevInfo.FDATTR_SRCH;
			devInfoList.Add(devInfo);

			devInfo = new FdDevInfo();
			devInfo.ModelName = "Generic 35C-2";
			devInfo.RegDevName = "Generic 35C-2";
			devInfo.IpAddress = "203.0.113.34";
			devInfo.MacAddress = "00:CF:1E:22:1A:8E";
			devInfo.AddOpenApiVerInfoList(2, 0);
			devInfo.Attribute = FdDevInfo.FDATTR_SRCH;
			devInfoList.Add(devInfo);

			Thread.Sleep(500);
			return true;
		}

		/// <summary>
		/// Returns 1 after 500 ms, which the connect methods treat as success, and leaves both
		/// output parameters unchanged.
		/// </summary>
		private static int Dummy_Connect(cConnectionInf inputData, ref cConnectOPData connectOPData, ref int errcode)
		{
			Thread.Sleep(500);
			return 1;
		}

		/// <summary>
		/// Each of these debug routines sleeps 500 ms and reports success without touching errcode.
		/// </summary>
		private static bool Dummy_DisConnect(ref int errcode)
		{
			Thread.Sleep(500);
			return true;
		}

		private static bool Dummy_Login(cLoginInf login, ref cLoginOPData loginOPData, ref int errcode)
		{
			Thread.Sleep(500);
			return true;
		}

		private static bool Dummy_Logout(ref int errcode)
		{
			Thread.Sleep(500);
			return true;
		}

		/// <summary>
		/// Fields the caller has already filled are kept. Options, versions and PDLs are always
		/// replaced with fixed values.
		/// </summary>
		private bool Dummy_GetDevInfo(OpenApiSDKv3 cls_lSDKv2, ref FdDevInfo devInfo)
		{
			if (devInfo.ModelName == null || devInfo.ModelName.Length == 0)
			{
				devInfo.ModelName = "Example MFP C450";
			}
			if (devInfo.IpAddress == null || devInfo.IpAddress.Length == 0)
			{
				devInfo.IpAddress = "203.0.113.34";
			}
			if (devInfo.MacAddress == null || devInfo.MacAddress.Length == 0)
			{
				devInfo.MacAddress = "00:CF:1E:22:1A:8E";
			}

			// Sets both option bits, so debug devices always look as if they have a hard disk and
			// RAM.
			devInfo.OptFlags = FdDevInfo.FDOPT_INST_HDD | FdDevInfo.FDOPT_INST_RAM;
			devInfo.ClearOpenApiVerInfoList();
			devInfo.AddOpenApiVerInfoList(2, 0);
			devInfo.ClearPdlInfoList();
			devInfo.AddPdlInfoList(FdPdlType.PCL5, FdCtrlType.Emperor);
			devInfo.AddPdlInfoList(FdPdlType.PS, FdCtrlType.Emperor);
			Thread.Sleep(500);
			return true;
		}

		private bool Dummy_GetFontInfo(OpenApiSDKv3 cls_lSDKv2, eFileInfPdlType Type, ref System.Collections.ArrayList devFontInfoList)
		{
			// Only PCL and PS have fixed entries; OOXML and any other type add nothing. The PCL
			// entries use the long constructor with "-" as the last value, as M3SetFontInfoList
			// does.
			switch (Type)
			{
				case eFileInfPdlType.Pcl:
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PCL5, FdSource.Ram, 1, "Marigold", 501, 1248, 8.5F, 12.0F, true, FdOrientation.Portrait, 0, "-"));
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PCL5, FdSource.Ram, 2, "LGOTHIC", 502, 1248, 8.5F, 12.0F, true, FdOrientation.Portrait, 0, "-"));
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PCL5, FdSource.Hdd, 1, "Helvetica", 27301, 1248, 8.0F, 11.0F, true, FdOrientation.Portrait, 0, "-"));
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PCL5, FdSource.Hdd, 2, "Heb. Courier", 27302, 1248, 8.0F, 11.0F, true, FdOrientation.Portrait, 0, "-"));
					break;

				case eFileInfPdlType.Ps:
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PS, FdSource.Ram, 1, "Palatino-Bold", 1, 2291));
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PS, FdSource.Ram, 2, "WildRide", 2, 2291));
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PS, FdSource.Hdd, 1, "FerroRosso", 1, 1883));
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, FdPdlType.PS, FdSource.Hdd, 2, "Timepiece", 2, 2291));
					break;
			}
			Thread.Sleep(500);
			return true;
		}

		/// <summary>
		/// Adds no forms, so debug mode always shows an empty form list.
		/// </summary>
		private bool Dummy_GetMacroInfo(OpenApiSDKv3 cls_lSDKv2, eFileInfPdlType Type, ref System.Collections.ArrayList devFontInfoList)
		{
			Thread.Sleep(500);
			return true;
		}

		/// <summary>
		/// callback Function of device search 
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="arg">Event argument</param>
		/// <returns></returns>
		public static int CallbackDevDiscovery(Object sender, cEventArgs_Discovery arg)
		{
			try
			{
				// SearchEnd is only logged; the flag below is cleared on any call, so the first
				// callback ends SearchDev's wait.
				Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceInfo, "[FdSDKIF.CallbackDevDiscovery] Call... SarchEnd : " + arg.SearchEnd);
				// Clearing gCallBackFlg tells the waiting code that the discovery callback has
				// fired. The latest event arguments are kept in DiscoveryTmp.
				gCallBackFlg = false;
				DiscoveryTmp = arg;
				// The success code is returned to the SDK, which called this delegate.
				return ((int)eErrorCode.Success);
			}
			catch
			{
				Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, "[FdSDKIF.CallbackDevDiscovery] Exception");
				// The flag is cleared on the error path too, so SearchDev's wait still ends; with
				// DiscoveryTmp null the search then returns true with no devices added.
				gCallBackFlg = false;
				DiscoveryTmp = null;
				return ((int)eErrorCode.ErrorState);
			}
		}

		/// <summary>
		/// 機種取得処理
		/// </summary>
		/// <param name="cls_lSDKv2">SDK object</param>
		/// <param name="fdDevInfo">デバイス情報</param>
		/// <param name="sysObjectID">機械情報</param>
		/// <returns>処理結果</returns>
		public static FdDevInfo.ProductMode GetModel(OpenApiSDKv3 cls_lSDKv2, FdDevInfo fdDevInfo, string sysObjectID)
		{
			try
			{
				// The result stays Unknown unless an IP address is available and a sysObjectID can
				// be read.
				FdDevInfo.ProductMode model = FdDevInfo.ProductMode.Unknown;
				// These four strings are used only as text prefixes; StartsWith compares text, so
				// an identifier with ".16.25" at that point also starts with the ".16.2" prefix
				// and matches.
				string checkSysObjectID1 = "1.3.6.1.4.1.18334.1.1.1.2.1.16.2";
				string checkSysObjectID2 = "1.3.6.1.4.1.18334.1.1.1.2.1.16.3";
				string checkSysObjectID3 = "1.3.6.1.4.1.18334.1.2.1.2.1.16.2";
				string checkSysObjectID4 = "1.3.6.1.4.1.18334.1.2.1.2.1.16.3";
				string snmpSysObjectID = sysObjectID;

				if (fdDevInfo.DnsName != null)
				{
					// A DNS name, when set, replaces the IP address with the first address it
					// resolves to. If nothing resolves, the IP address stays as it was.
					IPHostEntry hostEntry = Dns.GetHostByName(fdDevInfo.DnsName);
					if (hostEntry.AddressList.Length > 0)
					{
						IPAddress address = hostEntry.AddressList[0];
						fdDevInfo.IpAddress = address.ToString();
					}
					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetModel] Get IP Addreess from DNS Name (DNS : {0}, IP Address : {1}", fdDevInfo.DnsName, fdDevInfo.IpAddress));
				}

				if (fdDevInfo.IpAddress != null)
				{
					// FdM3SNMP is created only when an IP address is present, and both of its
					// queries below use the "public" community.
					FdM3SNMP snmp = new FdM3SNMP();
					if (snmpSysObjectID == null)
					{
						// The SNMP sysObjectID is read from the device only when the caller did
						// not pass one, using the "public" community.
						snmpSysObjectID = snmp.GetMIBSysObjectID(fdDevInfo.IpAddress, "public");
					}
					if (snmpSysObjectID != null && snmpSysObjectID.Length > 0)
					{
						// A leading dot is removed so the StartsWith prefix checks match.
						if (snmpSysObjectID.Substring(0, 1) == ".")
						{
							snmpSysObjectID = snmpSysObjectID.Remove(0, 1);
						}
						Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetModel] IP Address : {0}, SysObjectID : {1}", fdDevInfo.IpAddress, snmpSysObjectID));
						if (snmpSysObjectID.StartsWith(checkSysObjectID1) || snmpSysObjectID.StartsWith(checkSysObjectID2)
							|| snmpSysObjectID.StartsWith(checkSysObjectID3) || snmpSysObjectID.StartsWith(checkSysObjectID4))
						{
							// The IP-control value is read only for devices whose identifier
							// matched one of the four prefixes.
							string ipControl = snmp.GetMIBIPControl(fdDevInfo.IpAddress, "public");
							if (ipControl != null && ipControl.Length > 0)
							{
								Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetModel] IP Address : {0}, IP Control : {1}", fdDevInfo.IpAddress, ipControl));
								// Only the first character of the IP-control value is used. A
								// digit above 2 means Mirage3rd, 0 to 2 means Other, and a
								// non-digit means Mirage3rd.
								if (char.IsNumber(ipControl, 0))
								{
									// Only the first character is converted. Example: "3" gives 3
									// > 2 and Mirage3rd; "2" gives Other.
									if (Convert.ToInt16(ipControl.Substring(0, 1)) > 2)
									{
										model = FdDevInfo.ProductMode.Mirage3rd;
									}
									else
									{
										model = FdDevInfo.ProductMode.Other;
									}
								}
								else
								{
									model = FdDevInfo.ProductMode.Mirage3rd;
								}
							}
							else
							{
								// A matching device whose IP-control value cannot be read, or is
								// empty, is classed as Other.
								model = FdDevInfo.ProductMode.Other;
							}
						}
						else
						{
							// Any readable identifier outside the four prefixes is classed as
							// Other.
							model = FdDevInfo.ProductMode.Other;
						}
					}
				}
				// Stays Unknown when there is no IP address or no sysObjectID could be read.
				return model;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetModel] Exception");
				return FdDevInfo.ProductMode.Unknown;
			}
		}

		/// <summary>
		/// Same flow as SDKConnect, but the port is a parameter, devInfo is not read, and a failure
		/// never asks the device for error details, so every failure returns ERROR_OTHER.
		/// </summary>
		public static eFdSDKIFError M3SDKConnect(FdM3OpenApiSDKv3 m3_ISDKv2, string ipAddress, int port, string userName, string password)
		{
			try
			{
				// SDK stract
				cConnectionInf InputData = new cConnectionInf();
				cConnectOPData OutputData = new cConnectOPData();
				int errcode = 0;				// error code
				eFdSDKIFError retCode = eFdSDKIFError.ERROR_SUCCESS;

				InputData.IPAddress = ipAddress;
				InputData.ComInf.Port = port;
				InputData.ComInf.TimeOut = ConnectTimeOut;
				InputData.ComInf.UserName = userName;
				InputData.ComInf.Password = password;

				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.M3SDKConnect] ipAddress = {0}, port = {1}, userName = {2}, password = {3}", ipAddress, port, userName, "********"));
				errcode = 0;
				retCode = eFdSDKIFError.ERROR_SUCCESS;
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (Dummy_Connect(InputData, ref OutputData, ref errcode) == 0)
					{
					}
				}
				else if (m3_ISDKv2.Connect(InputData, ref OutputData, ref errcode) == 0)
				{
					Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.M3SDKConnect] Faile Connect, Error Code : " + errcode);
					retCode = eFdSDKIFError.ERROR_OTHER;
				}
				else
				{
                    // The M3 connect updates the same static SSL flag as SDKConnect, so whichever
                    // succeeded last decides its value.
                    m_Ssl = OutputData.ComInf.Ssl;
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.M3SDKConnect] Success to Connect");
				}
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.M3SDKConnect] Result : " + retCode);
				return retCode;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.M3SDKConnect] Exception");
				return eFdSDKIFError.ERROR_OTHER;
			}
		}

		/// <summary>
		/// Mirrors SDKDisConnect for the M3 object: in debug mode no SDK call is made and true is
		/// returned.
		/// </summary>
		public static bool M3SDKDisConnect(FdM3OpenApiSDKv3 m3_ISDKv2)
		{
			try
			{
				int errcode = 0;

				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (Dummy_DisConnect(ref errcode))
					{
					}
				}
				else
					if (!m3_ISDKv2.DisConnect(ref errcode))
					{
						Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.M3SDKDisConnect] Fail DisConnect, Error Code : " + errcode);
						return false;
					}

				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.M3SDKDisConnect] Success to DisConnect");
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.M3SDKDisConnect] Exception");
				return false;
			}
		}

		/// <summary>
		/// Builds the same login input as DevLogin; only the way a failure is classified differs.
		/// </summary>
		public static eFdSDKIFError M3DevLogin(FdM3OpenApiSDKv3 m3_ISDKv2, string password, bool bAdmin)
		{
			try
			{
				cLoginInf InputData = new cLoginInf();
				cLoginOPData OutputData = new cLoginOPData();

				InputData.LoginType                     = eLoginType.Auth;
				InputData.LoginAuthInf.UserEnable       = true;
				InputData.LoginAuthInf.User.Password    = password;
				InputData.CommonGUIFlg.UsingCommonGui   = eComGUIUsing.NOTUSEGUI;
				
				if (bAdmin)
					InputData.LoginAuthInf.User.UserType = eComUserType.Admin;
				else
					InputData.LoginAuthInf.User.UserType = eComUserType.User;

				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.M3DevLogin] password = {0}, userType = {1}", "********", InputData.LoginAuthInf.User.UserType));
				
				int errcode = 0;
				eFdSDKIFError retCode = eFdSDKIFError.ERROR_SUCCESS;

				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (!Dummy_Login(InputData, ref OutputData, ref errcode))
					{
					}
				}
				else if (!m3_ISDKv2.Login(InputData, ref OutputData, ref errcode))
				{
					Trace.WriteLineIf(trcSwitch.TraceWarning, "[M3DevLogin] Error Code : " + errcode);
					retCode = eFdSDKIFError.ERROR_OTHER;
					// The M3 login maps raw code 23 straight to ERROR_PASSWORD. It does not ask
					// the device for detail text as DevLogin does.
					if (errcode == 23)
					{
						retCode = eFdSDKIFError.ERROR_PASSWORD;
					}
				}
				else
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.M3DevLogin] Success to login");

				Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.M3DevLogin] Result : " + retCode);
				return retCode;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.M3DevLogin] Exception");
				return eFdSDKIFError.ERROR_OTHER;
			}
		}

		/// <summary>
		/// Mirrors DevLogout for the M3 object, including the warning-level success log.
		/// </summary>
		public static bool M3DevLogout(FdM3OpenApiSDKv3 m3_ISDKv2)
		{
			try
			{
				int errcode=0;
				
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					if (Dummy_Logout(ref errcode))
					{
					}
				}
				else
					if (!m3_ISDKv2.Logout(ref errcode))
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.M3DevLogout] Fail Logout, Error Code : " + errcode);
						return false;
					}
				
				Trace.WriteLineIf(trcSwitch.TraceWarning, "[FdSDKIF.M3DevLogout] Success to logout");
				return true;

			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.M3DevLogout] Exception");
				return false;
			}
		}

		/// <summary>
		/// Reads version, interface, network, general, controller and option data in that order. It
		/// has no HDD-less check and no support-function or security query, so OoxmlFlags and
		/// SecurityMode keep whatever devInfo held before.
		/// </summary>
		public bool M3GetDevInfo(FdM3OpenApiSDKv3 m3_ISDKv2, ref FdDevInfo devInfo)
		{
			try
			{
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.GETDEVINFO) != 0 || (MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					// The dummy routine never uses its SDK argument, so passing null is enough
					// here.
					Dummy_GetDevInfo(null, ref devInfo);
				}
				else
				{
					int errCode = 0;
					cGetOpenApiVersionOPData GetOpenApiVersionOPData = new cGetOpenApiVersionOPData();
					if (m3_ISDKv2.Get_OpenApi_Version(ref GetOpenApiVersionOPData, ref errCode) == 0)
					{
						// Unlike the later failures, this one logs the error code without its
						// text.
						Trace.WriteLineIf(FdSDKIF.trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_OpenApi_Version Fail : error code = {0}", errCode));
						return false;
					}
					// This path also reads the OpenAPI version list. The non-M3 GetDevInfo does
					// not.
					SetVersionList(GetOpenApiVersionOPData, ref devInfo);

					errCode = 0;
					cGetInterfaceSettingOPData GetInterfaceSettingOPData = new cGetInterfaceSettingOPData();
					if (m3_ISDKv2.Get_Interface_Setting(ref GetInterfaceSettingOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_Interface_Setting Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					devInfo.MacAddress = GetInterfaceSettingOPData.GetInterfaceInf.Ethernet.MacAddress;
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetDevInfo] Mac Address : " + devInfo.MacAddress);

					errCode = 0;
					cGetNetworkSettingOPData GetNetworkSettingOPData = new cGetNetworkSettingOPData();
					if (m3_ISDKv2.Get_Network_Setting(ref GetNetworkSettingOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_Network_Setting Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// Unlike GetDevInfo, this path updates the IP address from the device's
					// network settings.
					devInfo.IpAddress = GetNetworkSettingOPData.GetNetworkInf.TcpipGeneral.Address.IpAddress;
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetDevInfo] IP Address : " + devInfo.IpAddress);

					errCode = 0;
					cGetDeviceGeneralOPData GetDeviceGeneralOPData = new cGetDeviceGeneralOPData();
					if (m3_ISDKv2.Get_Device_General(ref GetDeviceGeneralOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_Device_General Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					devInfo.ModelName = GetDeviceGeneralOPData.GetGeneralInf.ProductName;
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetDevInfo] Product Name : " + devInfo.ModelName);

					errCode = 0;
					cGetControllerInfOPData ControllerInfOPData = new cGetControllerInfOPData();
					if (m3_ISDKv2.Get_ControllerInf(ref ControllerInfOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_ControllerInf Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					// PDL entries are appended here as in GetDevInfo; nothing in this method
					// clears the list beforehand.
					SetPdlInfoList(ControllerInfOPData.ControllerInfList.PdlInfoList.PdlInfo, ref devInfo);

					errCode = 0;
					cGetLoadingOptionOPData LoadingOptionOPData = new cGetLoadingOptionOPData();
					if (m3_ISDKv2.Get_LoadingOption(ref LoadingOptionOPData, ref errCode) == 0)
					{
						Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevInfo] Get_LoadingOption Fail : error code = {0} : {1}", errCode, GetSDKErrorCodeString(errCode)));
						return false;
					}
					devInfo.OptFlags = GetOptFlags(LoadingOptionOPData);

					// As in GetDevInfo, success is logged at the error trace level.
					Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetDevInfo] Success to get device info");
				}
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetDevInfo] Exception");
				return false;
			}

		}

		/// <summary>
		/// There is no OOXML case, so OOXMLFont falls into the default branch and fetches all four
		/// PCL and PS categories.
		/// </summary>
		public bool M3GetDevFontInfo(FdM3OpenApiSDKv3 m3_ISDKv2, eFdGetFontType fontType, uint optFlags, ref System.Collections.ArrayList devFontInfoList)
		{
			try
			{
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.M3GetDevFontInfo] fontType : {0}, optFlags : {1}", fontType, optFlags));

				switch (fontType)
				{
					case eFdGetFontType.PCLFont:
						M3GetFontInfo(m3_ISDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						break;
					case eFdGetFontType.PCLForm:
						M3GetMacroInfo(m3_ISDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						break;
					case eFdGetFontType.PSFont:
						M3GetFontInfo(m3_ISDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						break;
					case eFdGetFontType.PSForm:
						M3GetMacroInfo(m3_ISDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						break;

					default:
						M3GetFontInfo(m3_ISDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						M3GetMacroInfo(m3_ISDKv2, eFileInfPdlType.Pcl, ref devFontInfoList);
						M3GetFontInfo(m3_ISDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						M3GetMacroInfo(m3_ISDKv2, eFileInfPdlType.Ps, ref devFontInfoList);
						break;
				}
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetDevFontInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// フォント情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="Type">言語の種類</param>
		/// <param name="devFontInfoList">フォント情報リスト</param>
		private bool M3GetFontInfo(FdM3OpenApiSDKv3 m3_ISDKv2, eFileInfPdlType Type, ref System.Collections.ArrayList devFontInfoList)
		{
			try
			{
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.GETFONTINFO) != 0 || (MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					Dummy_GetFontInfo(null, Type, ref devFontInfoList);
				}
				else
				{
					// M3 devices are paged 100 at a time, compared with 20 on the other SDK. Only
					// PCL and PS are mapped, so other types leave PdlType at its default.
					ulong MaxRecvNum = 100;
					cM3GetFileInfFontIPData InputData = new cM3GetFileInfFontIPData();
					cM3GetFileInfFontOPData OutputData = new cM3GetFileInfFontOPData();
					switch (Type)
					{
						case eFileInfPdlType.Pcl:
							InputData.PdlType = eM3FileInfPdlType.Pcl;
							break;
						case eFileInfPdlType.Ps:
							InputData.PdlType = eM3FileInfPdlType.Ps;
							break;
					}

					InputData.ObtainCondition.Type                      = eComObtainType.GETNUMBER;             // 取得個数指定
					InputData.ObtainCondition.OffsetRange.Length        = (long)MaxRecvNum;                     // 取得個数
					InputData.ObtainCondition.SpecifiedNo               = 1;                                    // 指定No
					int errcode=0;
					ulong startIndex = 1;
					bool fLoop = true;

					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetFontInfo] type : {0}", Type));
					while (fLoop)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetFontInfo] Get_FileInf_Font startIndex : " + startIndex);
						InputData.ObtainCondition.OffsetRange.Start = (long)startIndex;
						// Only a return of 1 counts as success, with the same errcode handling as
						// GetFontInfo.
						if (m3_ISDKv2.Get_FileInf_Font(InputData, ref OutputData, ref errcode) != 1)
						{
							Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetFontInfo] Get_FileInf_Font Fail : error code = {0} : {1}", errcode, GetSDKErrorCodeString(errcode)));
							if (errcode == 1)
							{
								break;
							}
							else
							{
								return false;
							}
						}
						if (OutputData.FileInf.FileInfo.Length >= 1)
						{
							// Filtering uses the M3 language value set on InputData, not the Type
							// parameter.
							M3SetFontInfoList(OutputData.FileInf.FileInfo, ref devFontInfoList, InputData.PdlType);
						}
						if (OutputData.FileInf.FileInfo.Length != (int)MaxRecvNum)
						{
							fLoop = false;
							break;
						}
						// Example: 250 fonts are requested at 1, 101 and 201; the third page
						// returns 50, which is short of 100, so the loop stops.
						startIndex += (ulong)OutputData.FileInf.FileInfo.Length;
					}
				}
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetFontInfo] Exception");
				return false;
			}
		}

		/// <summary>
		/// フォント情報を格納する。
		/// </summary>
		/// <param name="fontInfo">デバイスから取得したフォント情報</param>
		/// <param name="devFontInfoListr">フォント情報リスト</param>
		/// <param name="Type">言語の種類</param>
		private void M3SetFontInfoList(cM3DownloadFont[] fontInfo, ref System.Collections.ArrayList devFontInfoList, eM3FileInfPdlType Type)
		{
			try
			{
				for (int i = 0; i < fontInfo.Length; i++)
				{
					FdPdlType PdlType = FdPdlType.Unknown;
					FdSource source = FdSource.Unknown;
					// Orientation starts as Unknown and stays so for any value other than
					// Landscape or Portrait.
					FdOrientation orientation = FdOrientation.Unknown;
					cM3DownloadFont tmp = fontInfo[i];
					if ((Type != eM3FileInfPdlType.Pcl || tmp.PdlType != eM3DownloadFontPdlType.Pcl)
						&& (Type != eM3FileInfPdlType.Ps || tmp.PdlType != eM3DownloadFontPdlType.Ps))
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Different Language ( {0}, {1} )", Type, tmp.PdlType));
						continue;
					}

					if (tmp.PdlType == eM3DownloadFontPdlType.Pcl)
					{
						PdlType = FdPdlType.PCL5;
					}
					else if (tmp.PdlType == eM3DownloadFontPdlType.Ps)
					{
						PdlType = FdPdlType.PS;
					}
					else
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Different Language ( {0} )", tmp.PdlType));
						break;
					}

					if (tmp.Source == eM3DownloadFontSource.Internal)
					{
						source = FdSource.Internal;
					}
					else if (tmp.Source == eM3DownloadFontSource.Hdd)
					{
						source = FdSource.Hdd;
					}
					else if (tmp.Source == eM3DownloadFontSource.Ram)
					{
						source = FdSource.Ram;
					}

					// Only M3 font entries carry an orientation; the OpenApiSDKv3 font mapper has
					// none to map.
					if (tmp.Orientation == eM3DownloadFontOrientation.Landscape)
					{
						orientation = FdOrientation.Landscape;
					}
					else if (tmp.Orientation == eM3DownloadFontOrientation.Portrait)
					{
						orientation = FdOrientation.Portrait;
					}

					// M3 fonts carry size, pitch, height, scalable, orientation and weight. Weight
					// is narrowed to sbyte.
					devFontInfoList.Add(new FdDevFontInfo(FdFileType.Font, PdlType, source, (ulong)tmp.DownloadFileID, tmp.Name, (ushort)tmp.Id, (ulong)tmp.Size, tmp.Pitch, tmp.Height, tmp.Scalable, orientation, (sbyte)tmp.Weight, "-"));

					Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Get font ( type : {0}, PDL : {1}, source : {2}, downloadId : {3}, name : {4}, Id : {5}, size : {6}, pitch : {7}, height : {8}, scalable : {9}, orientation : {10}, weight : {11})"
						, FdFileType.Font, PdlType, source, tmp.DownloadFileID, tmp.Name, tmp.Id, tmp.Size, tmp.Pitch, tmp.Height, tmp.Scalable, orientation, tmp.Weight));
				}
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetFontInfoList] Exception");
			}
		}

		/// <summary>
		/// フォーム情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="Type">言語の種類</param>
		/// <param name="devFontInfoList">フォント情報リスト</param>
		private long M3GetMacroInfo(FdM3OpenApiSDKv3 m3_ISDKv2, eFileInfPdlType Type, ref System.Collections.ArrayList devFontInfoList)
		{
			// Mirrors GetMacroInfo with a page size of 100, with the same return values: 0, the
			// SDK error code, or 1 on exception.
			try
			{
				if ((MainForm.DbgFlags & (long)EnumDebugFlag.GETFONTINFO) != 0 || (MainForm.DbgFlags & (long)EnumDebugFlag.CONNECT) != 0)
				{
					Dummy_GetMacroInfo(null, Type, ref devFontInfoList);
				}
				else
				{
					int errcode = 0;
					ulong startIndex = 1;
					ulong MaxRecvNum = 100;
					cM3GetFileInfMacroIPData GetMacroIP = new cM3GetFileInfMacroIPData();
					cM3GetFileInfMacroOPData GetMacroOP = new cM3GetFileInfMacroOPData();
					// Only PCL and PS are mapped to the M3 language enum; any other type leaves
					// GetMacroIP.PdlType at its default.
					switch (Type)
					{
						case eFileInfPdlType.Pcl:
							GetMacroIP.PdlType = eM3FileInfPdlType.Pcl;
							break;
						case eFileInfPdlType.Ps:
							GetMacroIP.PdlType = eM3FileInfPdlType.Ps;
							break;
					}

					GetMacroIP.ObtainCondition.Type                      = eComObtainType.GETNUMBER;             // 取得個数指定
					GetMacroIP.ObtainCondition.OffsetRange.Length        = (long)MaxRecvNum;                     // 取得個数
					GetMacroIP.ObtainCondition.SpecifiedNo               = 1;                                    // 指定No

					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdSDKIF.GetMacroInfo] type : {0}", Type));
					bool fLoop = true;
					while (fLoop)
					{
						GetMacroIP.ObtainCondition.OffsetRange.Start = (long)startIndex;
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdSDKIF.GetMacroInfo] Get_FileInf_Macro startIndex : " + startIndex);
						int ret = m3_ISDKv2.Get_FileInf_Macro(GetMacroIP, ref GetMacroOP, ref errcode);
						if (ret != 1)
						{
							Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.GetMacroInfo] Fail Get_FileInf_Macro, Error Code : {0}, startIndex : {1}, return value : {2}", errcode, startIndex, ret));
							if (errcode == 1)
							{
								break;
							}
							else
							{
								return errcode;
							}
						}
						if (GetMacroOP.FileInf.FileInfo.Length >= 1)
						{
							// FileInfo here is an array of cM3DownloadMacro, so this resolves to
							// the M3 form overload.
							M3SetFontInfoList(GetMacroOP.FileInf.FileInfo, ref devFontInfoList, GetMacroIP.PdlType);
						}

						if (GetMacroOP.FileInf.FileInfo.Length != (int)MaxRecvNum)
						{
							fLoop = false;
							break;
						}
						// Advances by a full page of 100, since shorter pages have already ended
						// the loop.
						startIndex += (ulong)GetMacroOP.FileInf.FileInfo.Length;
					}
				}
				return 0;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetMacroInfo] Exception");
				return 1; 
			}
		}

		/// <summary>
		/// フォーム情報を格納する。
		/// </summary>
		/// <param name="macroInfo">デバイスから取得したフォーム情報</param>
		/// <param name="devFontInfoListr">フォント情報リスト</param>
		/// <param name="Type">言語の種類</param>
		private int M3SetFontInfoList(cM3DownloadMacro[] macroInfo, ref System.Collections.ArrayList devFontInfoList, eM3FileInfPdlType Type)
		{
			try
			{
				// A null array returns 0 without adding anything.
				if (macroInfo != null)
				{
					for (int i = 0; i < macroInfo.Length; i++)
					{
						FdPdlType PdlType = FdPdlType.Unknown;
						FdSource source = FdSource.Unknown;
						cM3DownloadMacro tmp = macroInfo[i];
						if ((Type != eM3FileInfPdlType.Pcl || tmp.PdlType != eM3DownloadMacroPdlType.Pcl)
							&& (Type != eM3FileInfPdlType.Ps || tmp.PdlType != eM3DownloadMacroPdlType.Ps))
						{
							Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("FdSDKIF.SetFontInfoList] Different Language ( {0}, {1} )", Type, tmp.PdlType));
							continue;
						}

						if (tmp.PdlType == eM3DownloadMacroPdlType.Pcl)
						{
							PdlType = FdPdlType.PCL5;
						}
						else if (tmp.PdlType == eM3DownloadMacroPdlType.Ps)
						{
							PdlType = FdPdlType.PS;
						}
						else
						{
							Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Different Language ( {0} )", tmp.PdlType));
							break;
						}

						// As on the other SDK, forms map only HDD and RAM sources; anything else
						// stays Unknown.
						if (tmp.Source == eM3DownloadMacroSource.Hdd)
						{
							source = FdSource.Hdd;
						}
						else if (tmp.Source == eM3DownloadMacroSource.Ram)
						{
							source = FdSource.Ram;
						}

						devFontInfoList.Add(new FdDevFontInfo(FdFileType.Macro, PdlType, source, (ulong)tmp.DownloadFileID, tmp.Name, (ushort)tmp.Id));

						Trace.WriteLineIf(trcSwitch.TraceWarning, string.Format("[FdSDKIF.SetFontInfoList] Get macro ( type : {0}, PDL : {1}, source : {2}, downloadId : {3}, name : {4}, Id : {5})"
							, FdFileType.Macro, PdlType, source, tmp.DownloadFileID, tmp.Name, tmp.Id));
					}
				}
				return 0;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.SetFontInfoList] Exception");
				return 1;
			}
		}

		/// <summary>
		/// LOG情報を取得する。
		/// </summary>
		/// <param name="cls_lSDKv2">SDK Object</param>
		/// <param name="devLogInfoList">ログ情報リスト</param>
		public bool M3GetDevLogInfo(FdM3OpenApiSDKv3 m3_ISDKv2, ref System.Collections.ArrayList devLogInfoList)
		{
			try
			{
				int errcode=0;
				cGetFileLogOPData OutputData = new cGetFileLogOPData();
				// Unlike GetDevLogInfo, this queries the device, and success is reported only when
				// the result is 1.
				if (m3_ISDKv2.Get_FileLog(ref OutputData, ref errcode) != 1)
				{
					// The error code is logged without its text from GetSDKErrorCodeString.
					Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[FdSDKIF.GetDevLogInfo] Get_FileLog Fail : error code = {0}", errcode));
					return false;
				}
				if (OutputData.FileOperationLogInf.FileOperationLog.Length >= 1)
				{
					// The same log mapper as GetDevLogInfo is used, so the M3 log entries follow
					// the same Unknown rules.
					Set_LogInfoList(OutputData.FileOperationLogInf.FileOperationLog, ref devLogInfoList);
				}
				return true;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdSDKIF.GetDevLogInfo] Exception");
				return false;
			}
		}

		//--- property ---
		public static bool m_Ssl = false;

		//--- member ---
		private static readonly int ConnectTimeOut = 60 * 60 * 500;//30min
		/// <summary>
		/// The broadcast discovery timeout is passed to the SDK as a short.
		/// </summary>
		private static readonly int DiscoveryTimeOutBroadcast = 30;
		/// <summary>
		/// Passed to Thread.Sleep, so this is the 1000 ms pause between checks in SearchDev's wait
		/// loop.
		/// </summary>
		private static readonly int DiscoveryWaitTime = 1000;

		/// <summary>
		/// SetPdlInfoList uses this controller type for PDL entries whose controller is neither
		/// Emperor nor Peerless.
		/// </summary>
		private static readonly FdCtrlType defCtrlType = FdCtrlType.Emperor;
		/// <summary>
		/// The lowest OpenAPI major version treated as the HDD-less package in GetDevInfo.
		/// </summary>
		private static readonly int HddLessOPMajarVer = 6;

		private static readonly string[] defSysObjectID = {	"1.3.6.1.4.1.18334.1.1.1.2.1.1.", "1.3.6.1.4.1.18334.1.1.1.2.1.17.", "1.3.6.1.4.1.18334.1.1.1.2.1.20.", "1.3.6.1.4.1.18334.1.1.1.2.1.21.",
            "1.3.6.1.4.1.18334.1.1.1.2.1.15.", "1.3.6.1.4.1.18334.1.1.1.2.1.26.", "1.3.6.1.4.1.18334.1.1.1.2.1.18.", "1.3.6.1.4.1.18334.1.1.1.2.1.19.",
            "1.3.6.1.4.1.18334.1.1.1.2.1.3.", "1.3.6.1.4.1.18334.1.1.1.2.1.4.",
			"1.3.6.1.4.1.18334.1.2.1.2.1.1.", "1.3.6.1.4.1.18334.1.2.1.2.1.17.", "1.3.6.1.4.1.18334.1.2.1.2.1.20.", "1.3.6.1.4.1.18334.1.2.1.2.1.21.",
            "1.3.6.1.4.1.18334.1.2.1.2.1.15.", "1.3.6.1.4.1.18334.1.2.1.2.1.26.", "1.3.6.1.4.1.18334.1.2.1.2.1.18.", "1.3.6.1.4.1.18334.1.2.1.2.1.19.",
            "1.3.6.1.4.1.18334.1.2.1.2.1.3.", "1.3.6.1.4.1.18334.1.2.1.2.1.4."};

		private static readonly string[] ver3SysObjectID = { "1.3.6.1.4.1.18334.1.1.1.2.1.25.", "1.3.6.1.4.1.18334.1.1.1.2.1.27.", "1.3.6.1.4.1.18334.1.1.1.2.1.28.", "1.3.6.1.4.1.18334.1.1.1.2.1.29.",
			"1.3.6.1.4.1.18334.1.1.1.2.1.30.", "1.3.6.1.4.1.18334.1.1.1.2.1.31.",
			"1.3.6.1.4.1.18334.1.2.1.2.1.25.", "1.3.6.1.4.1.18334.1.2.1.2.1.27.", "1.3.6.1.4.1.18334.1.2.1.2.1.28.", "1.3.6.1.4.1.18334.1.2.1.2.1.29.",
			"1.3.6.1.4.1.18334.1.2.1.2.1.30.", "1.3.6.1.4.1.18334.1.2.1.2.1.31."};
		
		/// <summary>
		/// Taken once, when the class is first used, from BaseForm.TrcSwitch; its level gates every
		/// Trace.WriteLineIf call in this class.
		/// </summary>
		private static System.Diagnostics.TraceSwitch trcSwitch = TeldaDor.PluginGui.BaseForm.TrcSwitch;

		// コールバック処理を待ち合わせするか
		private static bool gCallBackFlg = true;
		// 検索中止をするか
		private static bool gDiscoveryCancelFlg = false;
	}
}
