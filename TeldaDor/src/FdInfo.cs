/*
 * Keeps the program's in-memory device, search-setting and font lists next to a BinData object,
 * and copies data between the two. Each FdDevInfo in DevInfoList carries a uint Attribute bitmask,
 * and every lookup, count and removal here filters on those bits.
 * BinDataToDevInfoList(2)/DevInfoListToBinData, BinDataToDevSrchInfo/DevSrchInfoToBinData and
 * BinDataToDefaultInfo/DefaultInfoToBinData are paired conversions that run only when called. The
 * font methods work on one of three font lists, chosen by BaseForm.startupMode, and do nothing or
 * return 0/false in any other mode. All lists are public fields that callers may change directly.
 */
using System;
using System.Collections;
using TeldaDor.PluginGui;

namespace TeldaDor
{
	/// <summary>
	/// ÉLÅ[ÉÅÉbÉvÉãÇ≥ÇÍÇƒÇ¢ÇÈèÓïÒ
	/// </summary>
	public class FdInfo
	{
		/// <summary>
		/// Single search setting with the SNMPv1 community and SNMPv3 user name; ClearDevSrchInfo
		/// swaps in a fresh instance rather than clearing fields.
		/// </summary>
		public FdDevSrchInfo DevSrchInfo = new FdDevSrchInfo();

		/// <summary>
		/// Rebuilt from BinData.searchSettingAList by BinDataToDevSrchInfo and written back by
		/// DevSrchInfoToBinData.
		/// </summary>
		public ArrayList DevSrchInfoList = new ArrayList();
		/// <summary>
		/// Entries loaded from BinData get Attribute 1; other bits (2, 4, 8, 16, 32, 64, 128, 512,
		/// 1024) are tested or set by the methods below.
		/// </summary>
		public ArrayList DevInfoList	= new ArrayList();
		public ArrayList SrchDevInfoList	= new ArrayList();

		//É_ÉEÉìÉçÅ[ÉhÉtÉHÉìÉgèÓïÒ
		public ArrayList DevFontInfoList = new ArrayList();	// ïWèÄ
		/// <summary>
		/// Font methods use DevFontInfoList in AddDelete mode, this list in AddCollectively mode
		/// and DevFontInfoList3 in DeleteCollectively mode.
		/// </summary>
		public ArrayList DevFontInfoList2 = new ArrayList();	// Àÿ∏›¿≤ìØéû
		public ArrayList DevFontInfoList3 = new ArrayList();	// Àÿ∏›ÈÇ›∏ìØéû

		//ïSåoó·äiî[óp
		public ArrayList DevLogInfoList	= new ArrayList();

		public FdBinData BinData = new FdBinData();

		//OpenAPIémîFÇîÚÇØÇÈÇΩÇﬂÇÃïœêî
		public DRADEVIO.OpenApiSDKv3.Outer.OpenApiSDKv3 cls_lSDKv2 = new DRADEVIO.OpenApiSDKv3.Outer.OpenApiSDKv3();
		public FdM3OpenApiSDKv3 m3_ISDKv2 = new FdM3OpenApiSDKv3();
		public FdDefaultInfo DefaultInfo = new FdDefaultInfo();

		public FdInfo()
		{
		}
		//ê⁄ë±íÜÇÃã@éÌèÓïÒÇÃéÊìæ
		public FdDevInfo GetCurConDevInfo()
		{
			// Returns the first entry in list order with bit 2 set, or null when none has it.
			foreach (FdDevInfo di in DevInfoList)
			{
				if ((di.Attribute & 2u) != 0)
				{
					return di;
				}
			}
			return null;
		}
		
		//ê⁄ë±íÜÇã@éÌèÓïÒÇÃèÆã(ÇPåÃÇéÊìæéûÇ…éÊìæÇµÇƒÇ¢ÇÈ)
		public void ClearCurConDevInfo()
		{
			foreach (FdDevInfo di in DevInfoList)
			{
				if ((di.Attribute & 2u) != 0)
				{
					// Runs for every entry, so several entries with bit 2 all lose it; other bits
					// are kept.
					di.Attribute &= ~2u;
				}
			}
		}
		
		//IPÉAÉhÉåÉXÇ©ÇÁåüçıÇµÇƒëÆê´ÇèëÇ´ä∑Ç¶ÇÈ
		public bool SetAttributeWithIpAddress(string IpAddress, uint tAttr)
		{
			// Only the first entry whose IpAddress matches is changed; tAttr is ORed in and other
			// bits stay, e.g. Attribute 1 with tAttr 128 becomes 129. Returns false when no entry
			// matches.
			for (int i = 0; i < DevInfoList.Count; i++) {
				if (((FdDevInfo)DevInfoList[i]).IpAddress == IpAddress) {
					if (tAttr == 128u) {
						((FdDevInfo)DevInfoList[i]).Attribute &= ~128u;
					}
					else if (tAttr == 512u) {
						((FdDevInfo)DevInfoList[i]).Attribute &= ~512u;
					}
					else if (tAttr == 1024u) {
						((FdDevInfo)DevInfoList[i]).Attribute &= ~1024u;
					}
					((FdDevInfo)DevInfoList[i]).Attribute |= tAttr;
					return true;
				}
			}
			return false;
		}

		//IPÉAÉhÉåÉXÇ©ÇÁåüçı
		public FdDevInfo GetDevInfoWithIpAddress(string IpAddress, bool bConnect)
		{
			foreach (FdDevInfo di in DevInfoList)
			{
				if (bConnect)
				{
					if (di.IpAddress == IpAddress)
					{
						// && binds tighter than ||: accepted when bit 1 or bit 8 is set without
						// bit 16, or when bit 4 is set regardless, e.g. 17 (1|16) is rejected but
						// 21 (1|4|16) is accepted.
						if (((di.Attribute & 1u) != 0)&&((di.Attribute & 16u)) == 0
							|| ((di.Attribute & 8u) != 0)&&((di.Attribute & 16u)) == 0
							|| (di.Attribute & 4u) != 0)
						{
							return di;
						}
					}
				}
				else
				{
					// Without bConnect, bit 4 alone is not enough and bit 32 also excludes the
					// entry, e.g. Attribute 33 (1|32) is rejected here but accepted with bConnect
					// true.
					if ((di.Attribute & 1u) != 0&& (di.Attribute & 16u)==0 
						&& (di.Attribute & 32u) == 0
						|| (di.Attribute & 8u) != 0 && (di.Attribute & 16u)==0
						&& (di.Attribute & 32u) == 0)
					{
						if (di.IpAddress == IpAddress)
						{
							return di;
						}
					}
				}
			}
			return null;
		}

		//∞Ÿé¶¿Ã∏ºÇ©ÇÁåüçı
		public FdDevInfo GetDevInfoWithDnsName(string DnsName, Boolean bConnect)
		{
			foreach (FdDevInfo di in DevInfoList)
			{
				if (bConnect)
				{
					if (di.DnsName == DnsName)
					{
						if (((di.Attribute & 1u) != 0)&&((di.Attribute & 16u)) == 0
						|| ((di.Attribute & 8u) != 0)&&((di.Attribute & 16u)) == 0
						|| (di.Attribute & 4u) != 0)
						{
							return di;
						}
					}
				}
				else
				{
					// Same test as the IP lookup, except that bit 32 is not checked here.
					if ((di.Attribute & 1u) != 0 && (di.Attribute & 16u) == 0
					|| (di.Attribute & 8u) != 0 && (di.Attribute & 16u) == 0)
					{
						if (di.DnsName == DnsName)
						{
							return di;
						}
					}
				}
			}
			return null;
		}

		public int CountRegDevInfo()
		{
			int count = 0;
			foreach (FdDevInfo di in DevInfoList)
			{
				// Counts entries with bit 1 set, whatever their other bits.
				if ((di.Attribute & 1u) != 0)
				{
					count++;
				}
			}
			return count;
		}
		
		//ìoò^ç œﬁâÆÇÃèÓïÒÇèÆã
		public void ClearRegDevInfo()
		{
			// Each pass removes the first entry with bit 1 and restarts from index 0, so shifting
			// indexes after RemoveAt never skip an entry; the loop ends after a pass with no
			// match, e.g. three matches take four passes.
			bool finished = false;
			while (!finished)
			{
				finished = true;
				for (int i = 0; i < DevInfoList.Count; i++)
				{
					FdDevInfo di = (FdDevInfo)DevInfoList[i];
					if ((di.Attribute & 1u) != 0){
						DevInfoList.RemoveAt(i);
						finished = false;
						break;
					}
				}
			}
		}

		public void ClearRegDevInfoDEL()
		{
			bool finished = false;
			while (!finished)
			{
				finished = true;
				for (int i = 0; i < DevInfoList.Count; i++)
				{
					FdDevInfo di = (FdDevInfo)DevInfoList[i];
					// Removes entries with bit 16 unless they also carry bit 2, so the entry
					// GetCurConDevInfo returns is kept.
					if ((di.Attribute & 16u) != 0
						&& (di.Attribute & 2u) == 0
					)
						{						
						DevInfoList.RemoveAt(i);
						finished = false;
						break;
					}

				}
			}
		}

		public void ResetRegDevInfoDEL()
		{
			for (int i = 0; i < DevInfoList.Count; i++)
			{
				FdDevInfo di = (FdDevInfo)DevInfoList[i];
				if ((di.Attribute & 16u) != 0) {
					// Clears bit 16 on every entry without removing any.
					di.Attribute &= ~16u;
				}
			}
		}
		
		//åüçıç œﬁâÆÇÃèÓïÒÇèÆã
		public void ClearDiscoveryDevInfo()
		{
			// Affects only SrchDevInfoList; entries with bit 64 in DevInfoList are removed by
			// ClearDiscoveryingDevInfo.
			SrchDevInfoList.Clear();
		}
		
		//åüçıíÜÇÃã@éÌèÓïÒÇèÆã
		public void ClearDiscoveryingDevInfo()
		{
			bool finished = false;
			while (!finished) {
				finished = true;
				for (int i = 0; i < DevInfoList.Count; i++) {
					FdDevInfo di = (FdDevInfo)DevInfoList[i];
					
					// Same restart-after-remove scan as ClearRegDevInfo, keyed on bit 64.
					if ((di.Attribute & 64u) != 0) {
						DevInfoList.RemoveAt(i);
						finished = false;
						break;
					}

				}
			}
		}
		
		// ç œﬁâÆÇÃèÓïÒÇãíï Ç÷ê›íË
		public void BinDataToDevInfoList()
		{
			// Removing bit-1 entries first keeps a reload from duplicating them; entries without
			// bit 1 stay in DevInfoList.
			ClearRegDevInfo();

			foreach (FdBinDataRegDev bdrd in BinData.regDevBinDataAList)
			{
				FdDevInfo di = new FdDevInfo();

				di.ModelName = bdrd.ModelName;
				di.RegDevName = bdrd.RegDevName;
				// The stored IpAddress may hold an address or a host name; IsIpAddress decides
				// which field receives it, so exactly one of IpAddress or DnsName is set.
				if (FdArgParser.IsIpAddress(bdrd.IpAddress))
				{
					di.IpAddress = bdrd.IpAddress;
				}
				else
				{
					di.DnsName = bdrd.IpAddress;
				}
				di.MacAddress = bdrd.MacAddress;
				di.AdminPassword = bdrd.DevPassword;
				di.OpenApiLoginName = bdrd.OpenApiUserName;
				di.OpenApiPassword = bdrd.OpenApiPassword;
				di.OpenApiPortNum = bdrd.OpenApiPortNum;
				di.Attribute = 1u;
				// This variant always sets both save flags to true and does not copy SysName.
				di.SaveAdminPwd = true;
				di.SaveOpenApiPwd = true;

				DevInfoList.Add(di);
			}
		}

		
		public void BinDataToDevInfoList2()
		{
			ClearRegDevInfo();

			foreach (FdBinDataRegDev bdrd in BinData.regDevBinDataAList)
			{
				FdDevInfo di = new FdDevInfo();

				di.ModelName = bdrd.ModelName;
				di.RegDevName = bdrd.RegDevName;
				if (FdArgParser.IsIpAddress(bdrd.IpAddress))
				{
					di.IpAddress = bdrd.IpAddress;
				}
				else
				{
					di.DnsName = bdrd.IpAddress;
				}
				// Unlike BinDataToDevInfoList, SysName and both save flags are taken from the
				// stored record.
				di.SysName = bdrd.SysName;
				di.MacAddress = bdrd.MacAddress;
				di.AdminPassword = bdrd.DevPassword;
				di.OpenApiLoginName = bdrd.OpenApiUserName;
				di.OpenApiPassword = bdrd.OpenApiPassword;
				di.OpenApiPortNum = bdrd.OpenApiPortNum;
				di.Attribute = 1u;
				di.SaveAdminPwd = bdrd.SaveDevPwd;
				di.SaveOpenApiPwd = bdrd.SaveOpenApiPwd;

				DevInfoList.Add(di);
			}
		}
		
		
		// ç œﬁâÆÇÃèÓïÒÇãíï Ç©ÇÁê›íË
		public void DevInfoListToBinData()
		{
			// Rebuilt from scratch on each call; only entries with bit 1 are written.
			BinData.regDevBinDataAList.Clear();

			foreach (FdDevInfo di in DevInfoList)
			{
				if ((di.Attribute & 1u) != 0)
				{
					FdBinDataRegDev bdrd = new FdBinDataRegDev();

					bdrd.ModelName = di.ModelName;
					bdrd.RegDevName = di.RegDevName;
					// DnsName wins when it is non-null, matching how the loaders split the field.
					bdrd.IpAddress = (di.DnsName != null) ? di.DnsName : di.IpAddress;
					bdrd.SysName = di.SysName;
					bdrd.MacAddress = di.MacAddress;
					if (di.SaveAdminPwd)
					{
						bdrd.DevPassword = di.AdminPassword;
					}
					else
					{
						// Without SaveAdminPwd the password is written as null while SaveDevPwd
						// records false.
						bdrd.DevPassword = null;
					}
					bdrd.SaveDevPwd = di.SaveAdminPwd;
					if (di.SaveOpenApiPwd)
					{
						bdrd.OpenApiUserName = di.OpenApiLoginName;
						bdrd.OpenApiPassword = di.OpenApiPassword;
						bdrd.OpenApiPortNum = di.OpenApiPortNum;
					}
					else
					{
						// Without SaveOpenApiPwd the user name is dropped too and the port falls
						// back to FdDevConInfo.DefaultISOpenAPIPortNum.
						bdrd.OpenApiUserName = null;
						bdrd.OpenApiPassword = null;
						bdrd.OpenApiPortNum = FdDevConInfo.DefaultISOpenAPIPortNum;
					}
					bdrd.SaveOpenApiPwd = di.SaveOpenApiPwd;
					
					BinData.regDevBinDataAList.Add(bdrd);
				}
			}
		}

		public void ClearDevSrchInfo()
		{
			DevSrchInfo = new FdDevSrchInfo();
		}

		public void BinDataToDevSrchInfo()
		{
			// Resets DevSrchInfo and the list before copying, so earlier entries never remain.
			ClearDevSrchInfo();
			DevSrchInfoList.Clear();

			// SNMPv1
			DevSrchInfo.Snmpv1ComName = BinData.Snmpv1CommName;
			// SNMPv3
			DevSrchInfo.Snmpv3UserName = BinData.Snmpv3UserName;

			// SearchSetting
			foreach (FdBinDataSrchSetting bdss in BinData.searchSettingAList) {
				FdDevSrchInfo di = new FdDevSrchInfo(
					bdss.IpAddress,
					bdss.SubnetMask,
					bdss.Snmpv1ComName,
					bdss.Snmpv3UserName,
					bdss.Snmpv3ContextName,
					bdss.SnmpPortNum
				);

				DevSrchInfoList.Add(di);
			}

		}

		public void DevSrchInfoToBinData()
		{
			BinData.Snmpv1CommName = DevSrchInfo.Snmpv1ComName;
			BinData.Snmpv3UserName = DevSrchInfo.Snmpv3UserName;
			
			BinData.searchSettingAList.Clear();

			// SearchSetting
			foreach (FdDevSrchInfo di in DevSrchInfoList) {
				// Constructor arguments go in the same order as in BinDataToDevSrchInfo, so a
				// round trip keeps each field in place.
				FdBinDataSrchSetting bdss = new FdBinDataSrchSetting(
					di.IPAddress,
					di.SubnetMask,
					di.Snmpv1ComName,
					di.Snmpv3UserName,
					di.Snmpv3ContextName,
					di.SnmpPortNum
				);
				BinData.searchSettingAList.Add(bdss);
			}

		}

		public void BinDataToDefaultInfo()
		{
			// Replaces DefaultInfo with the object that BinToDefaultData returns.
			DefaultInfo = BinData.BinToDefaultData();
		}

		public void DefaultInfoToBinData()
		{
			BinData.DefaultDataToBin(DefaultInfo);
		}
		
		
		//É_ÉEÉìÉçÅ[ÉhíÜÇÃÉtÉHÉìÉgÇÃêîÇé¿ç›êîÇ≈ï‘Ç∑
		public int CountDwonloadingFont()
		{
			int count = 0;
			// Counts entries whose ExecFlags is exactly Adding in the mode's list; any other mode
			// returns 0.
			if(BaseForm.startupMode == Common.StartupMode.AddDelete)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList)
				{
					if (dfi.ExecFlags == FdExecFlags.Adding)
					{
						count++;
					}
				}
			}
			else if (BaseForm.startupMode == Common.StartupMode.AddCollectively)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList2)
				{
					if (dfi.ExecFlags == FdExecFlags.Adding)
					{
						count++;
					}
				}
			}
			else if (BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList3)
				{
					if (dfi.ExecFlags == FdExecFlags.Adding)
					{
						count++;
					}
				}
			}
			return count;
		}
		
		//É_ÉEÉìÉçÅ[ÉhíÜÇÃÉtÉHÉìÉgèÓïÒÇèÆã
		public void ClearDwonloadingFont()
		{
			// Removes Adding and Added entries with the restart-after-remove scan; in any other
			// mode the first pass finds nothing and ends the loop.
			bool finished = false;
			while (!finished) {
				finished = true;
				if(BaseForm.startupMode == Common.StartupMode.AddDelete)
				{
					for (int i = 0; i < DevFontInfoList.Count; i++)
					{
						FdDevFontInfo dfi = (FdDevFontInfo)DevFontInfoList[i];
						if (dfi.ExecFlags == FdExecFlags.Adding || dfi.ExecFlags == FdExecFlags.Added)
						{
							DevFontInfoList.RemoveAt(i);
							finished = false;
							break;
						}
					}
				}
				else if(BaseForm.startupMode == Common.StartupMode.AddCollectively)
				{
					for (int i = 0; i < DevFontInfoList2.Count; i++)
					{
						FdDevFontInfo dfi = (FdDevFontInfo)DevFontInfoList2[i];
						if (dfi.ExecFlags == FdExecFlags.Adding || dfi.ExecFlags == FdExecFlags.Added)
						{
							DevFontInfoList2.RemoveAt(i);
							finished = false;
							break;
						}
					}
				}
				else if(BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
				{
					for (int i = 0; i < DevFontInfoList3.Count; i++)
					{
						FdDevFontInfo dfi = (FdDevFontInfo)DevFontInfoList3[i];
						if (dfi.ExecFlags == FdExecFlags.Adding || dfi.ExecFlags == FdExecFlags.Added)
						{
							DevFontInfoList3.RemoveAt(i);
							finished = false;
							break;
						}
					}
				}
			}
		}
		
		//çÌèúíÜÇÃÉtÉHÉìÉgÇÃêîÇé¿ç›êîÇ≈ï‘Ç∑
		public int CountDeletingFont()
		{
			int count = 0;
			if(BaseForm.startupMode == Common.StartupMode.AddDelete)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList)
				{
					if (dfi.ExecFlags == FdExecFlags.Deleting)
					{
						count++;
					}
				}
			}
			else if (BaseForm.startupMode == Common.StartupMode.AddCollectively)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList2)
				{
					if (dfi.ExecFlags == FdExecFlags.Deleting)
					{
						count++;
					}
				}
			}
			else if (BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList3)
				{
					if (dfi.ExecFlags == FdExecFlags.Deleting)
					{
						count++;
					}
				}
			}
			return count;
		}
		
		//çÌèúíÜÇÃÉtÉHÉìÉgèÓïÒÇåãâ Ç≈èôä˙âªÇ∑ÇÈ
		public void ClearDeletingFont()
		{
			if(BaseForm.startupMode == Common.StartupMode.AddDelete)
			{
				for (int i = 0; i < DevFontInfoList.Count; i++)
				{
					FdDevFontInfo dfi = (FdDevFontInfo)DevFontInfoList[i];
					if (dfi.ExecFlags == FdExecFlags.Deleting || dfi.ExecFlags == FdExecFlags.Deleted)
					{
						// Deleting and Deleted entries stay in the list with flag None, while the
						// add side removes its entries.
						dfi.ExecFlags = FdExecFlags.None;
					}
				}
			}
			else if(BaseForm.startupMode == Common.StartupMode.AddCollectively)
			{
				for (int i = 0; i < DevFontInfoList2.Count; i++)
				{
					FdDevFontInfo dfi = (FdDevFontInfo)DevFontInfoList2[i];
					if (dfi.ExecFlags == FdExecFlags.Deleting || dfi.ExecFlags == FdExecFlags.Deleted)
					{
						dfi.ExecFlags = FdExecFlags.None;
					}
				}
			}
			else if(BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
			{
				for (int i = 0; i < DevFontInfoList3.Count; i++)
				{
					FdDevFontInfo dfi = (FdDevFontInfo)DevFontInfoList3[i];
					if (dfi.ExecFlags == FdExecFlags.Deleting || dfi.ExecFlags == FdExecFlags.Deleted)
					{
						dfi.ExecFlags = FdExecFlags.None;
					}
				}
			}
		}
		
		public int GetNextFontID()
		{
			// newId is incremented before each check, so the first candidate is 1001; a value
			// equal to the absolute Id of any PCL5 entry is skipped, e.g. PCL5 Ids 1001 and -1002
			// give 1003. In other modes 1001 is returned.
			int newId = DefaultAutoFontId;
			bool finished = false;
			while (!finished)
			{
				finished = true;
				newId++;
				
				if(BaseForm.startupMode == Common.StartupMode.AddDelete)
				{
					foreach (FdDevFontInfo dfi in DevFontInfoList)
					{
						if (dfi.PdlType == FdPdlType.PCL5 && Math.Abs(dfi.Id) == newId)
						{
							finished = false;
							break;
						}
					}
				}
				else if(BaseForm.startupMode == Common.StartupMode.AddCollectively)
				{
					foreach (FdDevFontInfo dfi in DevFontInfoList2)
					{
						if (dfi.PdlType == FdPdlType.PCL5 && Math.Abs(dfi.Id) == newId)
						{
							finished = false;
							break;
						}
					}
				}
				else if(BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
				{
					foreach (FdDevFontInfo dfi in DevFontInfoList3)
					{
						if (dfi.PdlType == FdPdlType.PCL5 && Math.Abs(dfi.Id) == newId)
						{
							finished = false;
							break;
						}
					}
				}
			}
			return newId;
		}
		/// <summary>
		/// Base for GetNextFontID; returned IDs are always above it.
		/// </summary>
		private static readonly int DefaultAutoFontId = 1000;
		
		public bool ExistFontID(int id, FdFileType fileType)
		{
			if(BaseForm.startupMode == Common.StartupMode.AddDelete)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList)
				{
					// True for a PCL5 entry with the same file type, not in Adding state, whose Id
					// equals the absolute value of id.
					if (dfi.PdlType == FdPdlType.PCL5 && dfi.FileType == fileType && dfi.Id == Math.Abs(id) && dfi.ExecFlags != FdExecFlags.Adding)
					{
						return true;
					}
				}
			}
			else if (BaseForm.startupMode == Common.StartupMode.AddCollectively)
			{
			}
			else if (BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
			{
				foreach (FdDevFontInfo dfi in DevFontInfoList3)
				{
					if (dfi.PdlType == FdPdlType.PCL5 && dfi.FileType == fileType && dfi.Id == Math.Abs(id) && dfi.ExecFlags != FdExecFlags.Adding)
					{
						return true;
					}
				}
			}
			
			// AddCollectively mode, and any mode not listed, always reach here and return false.
			return false;
		}

		public bool ExistLstFontID(int id, FdFileType fileType, bool bFontSettingflg)
		{
			if(BaseForm.startupMode == Common.StartupMode.AddDelete)
			{
				// Counts matching PCL5 Adding entries: with the flag false it returns true on the
				// second match, with it true on the first, e.g. one matching entry gives false and
				// true respectively.
				bool downloadCheck = bFontSettingflg;
				foreach (FdDevFontInfo dfi in DevFontInfoList)
				{
					if (dfi.PdlType == FdPdlType.PCL5 && dfi.ExecFlags == FdExecFlags.Adding && dfi.FileType == fileType && Math.Abs(dfi.Id) == Math.Abs(id))
					{
						if(downloadCheck)
						{
							return true;
						}
						downloadCheck = true;
					}
				}
			}
			
			else if(BaseForm.startupMode == Common.StartupMode.AddCollectively)
			{
				bool downloadCheck = bFontSettingflg;
				foreach (FdDevFontInfo dfi in DevFontInfoList2)
				{
					if (dfi.PdlType == FdPdlType.PCL5 && dfi.ExecFlags == FdExecFlags.Adding && dfi.FileType == fileType && Math.Abs(dfi.Id) == Math.Abs(id))
					{
						if(downloadCheck)
						{
							return true;
						}
						downloadCheck = true;
					}
				}
			}
			else if(BaseForm.startupMode == Common.StartupMode.DeleteCollectively)
			{
				bool deleteCheck = bFontSettingflg;
				foreach (FdDevFontInfo dfi in DevFontInfoList3)
				{
					// The DeleteCollectively branch ignores fileType when matching.
					if (dfi.PdlType == FdPdlType.PCL5 && dfi.ExecFlags == FdExecFlags.Adding && Math.Abs(dfi.Id) == Math.Abs(id))
					{
						if(deleteCheck)
						{
							return true;
						}
						deleteCheck = true;
					}
				}
			}
			return false;
		}
	}
}
