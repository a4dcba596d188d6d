/*
 * Imports devices stored by an older application in the current user's registry.
 * GetOldVersionDeviceList checks for values whose names start with the BinData prefix. If any
 * exist, ReadOldData joins those values into one buffer, decrypts it with AES, parses its
 * header-indexed sections into the lists below, and turns each registered-device record into a
 * copy of the seed bean. Init must run first, because the conversion copies m_NewDeviceSeed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;

using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using DRADEVIO.bt.psda.Core.Util;

namespace TeldaDor.PluginImple
{
	internal class DeviceImportHookImpl : IDeviceImportHook
	{
		/// <summary>
		/// Stride between chunks in the joined buffer: chunk i starts at byte 255 × i, so every
		/// chunk except the last is expected to be this size.
		/// </summary>
		private const int BINBUF_SIZE = 255;

		private Bean m_AppContext;
		private Bean m_NewDeviceSeed;

		#region member of IDeviceImportHook
		List<Bean> IDeviceImportHook.GetOldVersionDeviceList()
		{
			List<Bean> oldDataList = new List<Bean>();
			RegistryKey swKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SYVOZA JALNEVO\\Font Management Utility", false);
			if (swKey != null)
			{
				String[] valueNames = swKey.GetValueNames();

				bool isOldDataExist = false;
				foreach (String keyName in valueNames)
				{
					// One matching value name is enough to trigger the full read.
					if (keyName.StartsWith(binKey, StringComparison.Ordinal))
					{
						isOldDataExist = true;
						break;
					}
				}

				if (isOldDataExist)
				{
					this.ReadOldData(oldDataList);
				}
			}

			// The list is empty when the registry key is missing or holds no BinData values.
			return oldDataList;
		}

		bool IDeviceImportHook.Init(Bean AppContext, Bean NewDeviceSeed)
		{
			m_AppContext = AppContext;
			m_NewDeviceSeed = NewDeviceSeed;

			m_PluginFolder = AppContext.GetValueAsString("pluginid");

			return true;
		}

		bool IDeviceImportHook.NotifyRegisteredDevice(List<Bean> RegistedDeviceList)
		{
			return true;
		}
		#endregion

		#region member of Internal
		private void ReadOldData(List<Bean> oldDataList)
		{
			byte[] binData = new byte[0];
			GetRegistryKeyToByteData(ref binData);

			byte[] decBinData = new byte[0];
			DecryptToByteData(binData, ref decBinData);

			CopyByteDataToFdData(decBinData);

			BinDataToBeanList(oldDataList);
		}

		/// <summary>
		/// レジストリから暗号化BINデータを取得する
		/// </summary>
		private bool GetRegistryKeyToByteData(ref byte[] rbt)
		{
			// Values are fetched by the name binKey plus a counter (BinData1, BinData2 and so on)
			// rather than by the iterated name, so chunks are joined in numeric order. The loop
			// only counts how many prefixed names exist.
			RegistryKey swKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SYVOZA JALNEVO\\Font Management Utility", true);
			if (swKey != null)
			{
				//レジストリからバイナリデータを取得
				ArrayList alBin = new ArrayList();
				int cnt = 0;
				String[] valueNames = swKey.GetValueNames();
				Byte[] picByte = { };
				foreach (String keyName in valueNames)
				{
					if (keyName.StartsWith(binKey, StringComparison.Ordinal))
					{
						picByte =
							(byte[])swKey.GetValue(binKey + Convert.ToString(cnt + 1));
						cnt++;
						alBin.Add(picByte);
					}
				}

				// The length is the full chunks plus the last chunk read; three chunks with a
				// final chunk of 100 bytes give 2 × 255 + 100 = 610.
				rbt = new byte[((alBin.Count - 1) * BINBUF_SIZE) + picByte.Length];
				for (int i = 0; i < alBin.Count; i++)
				{
					Byte[] bt = (byte[])alBin[i];
					for (int j = 0; j < bt.Length; j++)
					{
						rbt[(BINBUF_SIZE * i) + j] = bt[j];
					}
				}
			}
			// If the key is missing, rbt keeps the empty array the caller passed in.
			return true;
		}

		/// <summary>
		/// 暗号化BINデータを元に戻す
		/// </summary>
		private bool DecryptToByteData(byte[] bt, ref byte[] rbt)
		{
			//AES復号処理
			rbt = FdEncript.DecryptAES(bt);
			return true;
		}

		/// <summary>
		/// デシリアライズしたデータをFdDataクラスへセットする
		/// </summary>
		private bool CopyByteDataToFdData(byte[] bt)
		{
			//オフセット初期化
			int ofs = 0;

			// Binデータヘッダ取得
			binDataHeader.GetBinDataHeader(bt);

			// 登録デバイスデータ
			ofs = (int)binDataHeader.RegDevOffset;
			// The header supplies an absolute offset for each section. The registered-device
			// section starts with a version string that replaces the fmuVersion default, followed
			// by an Int32 record count; each record read advances ofs.
			fmuVersion = FdFileIO.GetStringFromByte(ref ofs, bt);
			int iRegDevCnt = FdFileIO.GetInt32FromByte(ref ofs, bt);
			regDevBinDataAList.Clear();
			for (int i = 0; i < iRegDevCnt; i++)
			{
				//登録デバイスBinデータ取得
				FdBinDataRegDev regDevData = new FdBinDataRegDev();
				regDevData.GetBinDataRegDev(ref ofs, bt);
				regDevBinDataAList.Add(regDevData);
			}

			// 検索条件データ
			ofs = (int)binDataHeader.SearchOffset;
			// The search-setting and PCL sections also start at their own header offsets with an
			// Int32 count. Each list is cleared first so that a repeated read does not append to
			// earlier results.
			int iSrchSettingCnt = FdFileIO.GetInt32FromByte(ref ofs, bt);
			searchSettingAList.Clear();
			for (int j = 0; j < iSrchSettingCnt; j++)
			{
				//検索条件Binデータ取得
				FdBinDataSrchSetting searchSettingData = new FdBinDataSrchSetting();
				searchSettingData.GetBinDataSearchSetting(ref ofs, bt);
				searchSettingAList.Add(searchSettingData);
			}

			// PCLフォントデータ
			ofs = (int)binDataHeader.PclFormOffset;
			// The default data that follows is read from where the last PCL record ended, not from
			// a header offset.
			int iPclFormCnt = FdFileIO.GetInt32FromByte(ref ofs, bt);
			pclFormBinDataAList.Clear();
			for (int k = 0; k < iPclFormCnt; k++)
			{
				//PCLフォントBinデータ取得
				FdBinDataPclForm pclFormData = new FdBinDataPclForm();
				pclFormData.GetBinDataPclForm(ref ofs, bt);
				pclFormBinDataAList.Add(pclFormData);
			}

			// デフォルトデータ
			defaultdata.GetBinDataDefault(ref ofs, bt);

			return true;
		}

		private void BinDataToBeanList(List<Bean> oldDataList)
		{
			Bean device;
			int key = 0;
			foreach (FdBinDataRegDev dev in this.regDevBinDataAList)
			{
				// Each device starts as a copy of the seed, so fields not set here keep the seed's
				// values. Key runs 0, 1, 2 in record order, and GroupName is blank.
				device = m_NewDeviceSeed.Copy();

				device.SetValue("Key", key);
				device.SetValue("GroupName", "");
				device.SetValue("RegistrationName", dev.RegDevName);
				device.SetValue("HostAddress", dev.IpAddress);
				device.SetValue("ModelName", dev.ModelName);
				device.SetValue("sysName", dev.SysName);
				device.SetValue("MacAddress", dev.MacAddress);
				device.SetValue("AdministratorPassword", dev.DevPassword);
				device.SetValue("IsAdminPasswordSaved", dev.SaveDevPwd);

				// The Open API fields go into the OpenAPI sub-bean, which is then stored back on
				// the device.
				Bean openAPI = device.GetValueAsBean("OpenAPI");
				openAPI.SetValue("OpenApiLoginName", dev.OpenApiUserName);
				openAPI.SetValue("OpenApiPassword", dev.OpenApiPassword);
				openAPI.SetValue("OpenApiPort", dev.OpenApiPortNum);
				openAPI.SetValue("IsOpenApiPasswordSaved", dev.SaveOpenApiPwd);
				device.SetValue("OpenAPI", openAPI);

				oldDataList.Add(device);

				key++;
			}

		}
		#endregion

		/// <summary>
		/// Set in Init from the pluginid context value.
		/// </summary>
		private string m_PluginFolder = "";

		//BINデータから作成したデータ
		private ArrayList regDevBinDataAList = new ArrayList();
		private ArrayList searchSettingAList = new ArrayList();
		private string fmuVersion = "2.0.0";
		private FdBinDataHeader binDataHeader = new FdBinDataHeader();
		private ArrayList pclFormBinDataAList = new ArrayList();
		private FdBinDataDefault defaultdata = new FdBinDataDefault();


		/// <summary>
		/// Name prefix of the registry values that hold the encrypted chunks.
		/// </summary>
		private static readonly string binKey = "BinData";

	}
}
