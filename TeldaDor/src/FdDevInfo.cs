using System;
using System.Collections;

namespace TeldaDor
{
	/// <summary>
	/// Device information for search and registration.
	/// </summary>
    public class FdDevInfo : FdDevConInfo
    {
        /// <summary>
        /// IsSupportedDevice compares each listed Open API major version against this minimum.
        /// </summary>
        private static readonly int SupportedISOpenAPIMajorVer = 2;

        /// <summary>
        /// Option bits for OptFlags. Combine them with bitwise OR and test them with AND, as
        /// IsInstalledHdd and IsInstalledRAM do.
        /// </summary>
        public const uint FDOPT_INST_HDD = 1;				/* The hard disk (The option is carried out.) */
        public const uint FDOPT_INST_RAM = 2;				/* The optional memory(The memory capacity increased by the option) */
        public const uint FDOPT_INST_FLASH = 4;	            /* The optional memory(XPS Install) */

        /// <summary>
        /// Bits for Attribute. Each is a distinct power of two, so one value can hold several of
        /// these states at once.
        /// </summary>
        public const uint FDATTR_REG = 1;				    /* Registration device */
        public const uint FDATTR_CON = 2;				    /* Confirmed device */
        public const uint FDATTR_SRCH = 4;				    /* The searched device */
        public const uint FDATTR_REG_ADD = 8;				/* The additional bit of the added device */
        public const uint FDATTR_REG_DEL = 16;				/* The deletion bit of the deleted device */
        public const uint FDATTR_REG_EDIT = 32;				/* The changed device */
        public const uint FDATTR_SRCHING = 64;				/* Under search */
        public const uint FDATTR_GETED = 128;				/* When information acquisition of the device is done */
        public const uint FDATTR_CONLIST = 256;				/* In acquisition of information (FontList) about the device */
        public const uint FDATTR_CONED = 512;				/* The information (FontList) about the device is obtained. */
        public const uint FDATTR_LOGINED = 1024;			/* Login has been done. */
        public const uint FDATTR_PSDA = 2048;				/* PostScript protocol version is different from a download application version. */

        /* Fields */
		private string sysName;
		private string groupName;
		private string modelName;
		private string regDevName;
        private string macAddress;
		private uint optFlags;
		private uint attribute;
		/// <summary>
		/// The field initializer runs before every constructor body, so both constructors start
		/// from 9100 until RawPortNumber is set.
		/// </summary>
		private int port = 9100;			// raw print port; the plug-in takes the host's RawPort
		private string sysOid;
        private Boolean ooxmlFlags;
		private Boolean hddLessFlags;
        private Boolean SecurityModeFlag;
		private ProductMode modelId;

		/// <summary>
		/// Unknown is 0, so a device built through either constructor reads as Unknown until
		/// ModelId is set.
		/// </summary>
		public enum ProductMode
		{
			Unknown = 0,
			Mirage3rd,
			Other
		}

		/// <summary>
		/// Constructor
		/// </summary>
        public FdDevInfo()
			: this(null, null, null, 0)
		{
        }
        /// <summary>
        /// Both lists are created here, so they are never null whichever constructor ran. Clear
        /// empties them in place rather than replacing them.
        /// </summary>
        private ArrayList openApiVerInfoList = new ArrayList();
        private ArrayList pdlInfoList = new ArrayList();

        /// <summary>
        /// Constructor.
        /// </summary>
        public FdDevInfo(FdDefaultInfo fd)
        {
            // fd must not be null. Only connection defaults are taken from it; model, MAC and name
            // fields stay null.
            AdminPassword = fd.AdminPassword;
            OpenApiLoginName = fd.OpenApiLoginName;
            OpenApiPassword = fd.OpenApiPassword;
            OpenApiPortNum = fd.OpenApiPortNum;
            SaveAdminPwd = fd.SaveAdminPwd;
            SaveOpenApiPwd = fd.SaveOpenApiPwd;
            // A device built from defaults starts with both the hard disk and the optional memory
            // bits set, and no other option bits.
            OptFlags = (FDOPT_INST_HDD | FDOPT_INST_RAM);
        }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="modelName">model name.</param>
		/// <param name="regDevName">registered model name.</param>
		/// <param name="macAddress">MAC address.</param>
		/// <param name="optFlags">Flag of device.</param>
        public FdDevInfo(string modelName, string regDevName, string macAddress, uint optFlags)
		{
			// Connection settings such as IP address, DNS name and passwords keep whatever the
			// base class starts with.
			this.modelName = modelName;
			this.regDevName = regDevName;
			this.macAddress = macAddress;
			this.optFlags = optFlags;
			this.modelId = ProductMode.Unknown;
		}

        public string SysName
        {
            get { return this.sysName; }
            set { this.sysName = value; }
        }

        public string ModelName
        {
            get { return this.modelName; }
            set { this.modelName = value; }
        }

        public string RegDevName
        {
            get { return this.regDevName; }
            set { this.regDevName = value; }
        }

        /// <summary>
        /// Gets/Sets the MAC address to the value indicated by a string. 
        /// </summary>
        /// <remark>This property is optional.</remark>
        public string MacAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }

        public uint OptFlags
        {
            get { return optFlags; }
            set { optFlags = value; }
        }

        public uint Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        public int RawPortNumber
        {
            get { return port; }
            set { port = value; }
        }

        public string SysOid
        {
            get { return sysOid; }
            set { sysOid = value; }
        }

        public ProductMode ModelId
        {
            get { return modelId; }
            set { modelId = value; }
        }

        public string GroupeName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public Boolean OoxmlFlags
        {
            get { return ooxmlFlags; }
            set { ooxmlFlags = value; }
        }

        public Boolean HddLessFlags
        {
            get { return hddLessFlags; }
            set { hddLessFlags = value; }
        }

        public Boolean SecurityMode
        {
            get { return SecurityModeFlag; }
            set { SecurityModeFlag = value; }
        }


		/// <summary>
		/// Whether a hard disk is installed.
		/// </summary>
		/// <returns>True:Installed False:No</returns>
		public bool IsInstalledHdd()
		{
			return ((optFlags & FDOPT_INST_HDD) != 0u);
		}

		/// <summary>
		/// Whether there is an optional memory.
		/// </summary>
		/// <returns>True:Installed False:No</returns>
		public bool IsInstalledRAM()
		{
			return ((optFlags & FDOPT_INST_RAM) != 0u);
		}

		/// <summary>
		/// Set the hard disk option flag.
		/// </summary>
		public void SetOptFlagsHDD()
		{
			optFlags |= FDOPT_INST_HDD;
		}

		/// <summary>
		/// Set the memory option flag.
		/// </summary>
		public void SetOptFlagsRAM()
		{
			optFlags |= FDOPT_INST_RAM;
		}

        /// <summary>
        /// Adding Open API's version information to the version list.
        /// </summary>
        /// <param name="major">major version</param>
        /// <param name="minor">minor version</param>
        /// <returns>The version list count</returns>
        public int AddOpenApiVerInfoList(int major, int minor)
        {
            // ArrayList.Add returns the zero-based index of the new entry, so the first call
            // returns 0 and the second returns 1.
            return this.openApiVerInfoList.Add(new FdDevVerInfo(major, minor));
        }

        /// <summary>
        /// Return versions list of Open API.
        /// </summary>
        /// <returns>Versions list of Open API</returns>
        public ArrayList GetOpenApiVerInfoList()
        {
            // This is the live list, not a copy. Changes the caller makes to it show up in this
            // instance.
            return openApiVerInfoList;
        }

        /// <summary>
        /// Clear versions list of Open API.
        /// </summary>
        public void ClearOpenApiVerInfoList()
        {
            openApiVerInfoList.Clear();
        }

        /// <summary>
        /// True as soon as any listed major version is 2 or more; an empty list gives false. For
        /// example, 1.5 and 2.0 give true, while 1.0 and 1.9 give false.
        /// </summary>
        public bool IsSupportedDevice()
        {
            bool isSupported = false;

            foreach (FdDevVerInfo vi in this.openApiVerInfoList)
            {
                if (vi.Major >= SupportedISOpenAPIMajorVer)
                {
                    isSupported = true;
                    break;
                }
            }
            return isSupported; 
        }

        /// <summary>
        /// Adding PDL(PDL type, control type) in the list.
        /// </summary>
        /// <param name="pdlType">PDL type</param>
        /// <param name="ctrlType">Control type</param>
        /// <returns>The list count</returns>
        public int AddPdlInfoList(FdPdlType pdlType, FdCtrlType ctrlType)
        {
            // Returns the index of the new entry, as ArrayList.Add does.
            return pdlInfoList.Add(new FdDevPdlInfo(pdlType, ctrlType));
        }

        /// <summary>
        /// Delete all of PDL(PDL type, control type) in the list.
        /// </summary>
        public void ClearPdlInfoList()
        {
            pdlInfoList.Clear();
        }

        /// <summary>
        /// Check if supported by PCL5.
        /// </summary>
        /// <returns>true if supported by PCL5, false if not supported</returns>
        public bool IsSupportedPCL5()
        {
            // A PDL counts as supported whenever a control type other than Unknown is recorded for
            // it.
            return (GetPdlCtrlType(FdPdlType.PCL5) == FdCtrlType.Unknown) ? false : true;
        }

        /// <summary>
        /// Check if supported by PS.
        /// </summary>
        /// <returns>true if supported by PS, false if not supported</returns>
        public bool IsSupportedPS()
        {
            return (GetPdlCtrlType(FdPdlType.PS) == FdCtrlType.Unknown) ? false : true;
        }

        /// <summary>
        /// Check if supported by OOXML.
        /// </summary>
        /// <returns>true if supported by OOXML, false if not supported</returns>
        public bool IsSupportedOOXML()
        {
            FdCtrlType tmpCtrlType = GetPdlCtrlType(FdPdlType.OOXML);
            // OOXML also excludes Peerless, so an OOXML entry whose control type is Peerless still
            // reports unsupported.
            return ((tmpCtrlType == FdCtrlType.Unknown) || (tmpCtrlType == FdCtrlType.Peerless)) ? false : true;
        }

        /// <summary>
        /// Check Ctrl type of PdlType.
        /// </summary>
        /// <param name="PdlType">PDL type</param>
        /// <returns>Control type</returns>
        public FdCtrlType GetPdlCtrlType(FdPdlType PdlType)
        {
            // Unknown is returned when the list is empty or nothing matches. The loop does not
            // stop at a match, so if one PDL type was added twice, the last entry added wins.
            FdCtrlType ctrlType = FdCtrlType.Unknown;

            foreach (FdDevPdlInfo di in this.pdlInfoList)
            {
                if (di.PdlType == PdlType)
                {
                    ctrlType = di.CtrlType;
                }
            }
            return ctrlType;
        }


		/// <summary>
		/// Copies the FdDevInfo.
		/// </summary>
        /// <returns>Newly copied instance</returns>
		public FdDevInfo CopyTo()
		{
            // The copy starts with its own lists, and entries are rebuilt from their values rather
            // than shared. Later list changes on either instance do not reach the other.
            FdDevInfo newDevInfo = new FdDevInfo();

			newDevInfo.IpAddress = this.IpAddress;
			newDevInfo.DnsName = this.DnsName;
			newDevInfo.AdminPassword = this.AdminPassword;
			newDevInfo.OpenApiLoginName = this.OpenApiLoginName;
			newDevInfo.OpenApiPassword = this.OpenApiPassword;
			newDevInfo.OpenApiPortNum = this.OpenApiPortNum;
			newDevInfo.SaveAdminPwd = this.SaveAdminPwd;
			newDevInfo.SaveOpenApiPwd = this.SaveOpenApiPwd;
			newDevInfo.SysName = this.SysName;
			newDevInfo.ModelName = this.ModelName;
			newDevInfo.RegDevName = this.RegDevName;
			newDevInfo.MacAddress = this.MacAddress;
			newDevInfo.OptFlags = this.OptFlags;
			newDevInfo.Attribute = this.Attribute;
			newDevInfo.RawPortNumber = this.RawPortNumber;
			newDevInfo.SysOid = this.SysOid;
			newDevInfo.GroupeName = this.GroupeName;
			
			foreach (FdDevVerInfo vi in this.openApiVerInfoList)
			{
				newDevInfo.AddOpenApiVerInfoList(vi.Major, vi.Minor);
			}

            foreach (FdDevPdlInfo di in this.pdlInfoList)
            {
                newDevInfo.AddPdlInfoList(di.PdlType, di.CtrlType);
            }

            newDevInfo.ModelId = this.ModelId;
            // Another instance's private fields are reachable here because C# access is checked
            // per class, not per object.
            newDevInfo.ooxmlFlags = this.ooxmlFlags;
            newDevInfo.hddLessFlags = this.hddLessFlags;
            newDevInfo.SecurityMode = this.SecurityMode;
            return newDevInfo;
		}

        /// <summary>
        /// Copies the elements from given FdDevInfo to this FdDevInfo.
        /// </summary>
        /// <param name="devInfo"></param>
        public void SetTo(FdDevInfo devInfo)
        {
            this.IpAddress = devInfo.IpAddress;
            this.DnsName = devInfo.DnsName;
            this.AdminPassword = devInfo.AdminPassword;
            this.OpenApiLoginName = devInfo.OpenApiLoginName;
            this.OpenApiPassword = devInfo.OpenApiPassword;
            this.OpenApiPortNum = devInfo.OpenApiPortNum;
            this.SaveAdminPwd = devInfo.SaveAdminPwd;
            this.SaveOpenApiPwd = devInfo.SaveOpenApiPwd;
            this.SysName = devInfo.SysName;
            this.ModelName = devInfo.ModelName;
            this.RegDevName = devInfo.RegDevName;
            this.MacAddress = devInfo.MacAddress;
            this.OptFlags = devInfo.OptFlags;
            this.Attribute = devInfo.Attribute;
            this.RawPortNumber = devInfo.RawPortNumber;
            this.SysOid = devInfo.SysOid;
            this.GroupeName = devInfo.GroupeName;
            
            // The lists are cleared before refilling, so the result mirrors devInfo instead of
            // appending to the old entries.
            this.ClearOpenApiVerInfoList();
            foreach (FdDevVerInfo vi in devInfo.openApiVerInfoList)
            {
                this.AddOpenApiVerInfoList(vi.Major, vi.Minor);
            }

            this.ClearPdlInfoList();
            foreach (FdDevPdlInfo di in devInfo.pdlInfoList)
            {
                this.AddPdlInfoList(di.PdlType, di.CtrlType);
            }

            this.ModelId = devInfo.ModelId;
            this.ooxmlFlags = devInfo.ooxmlFlags;
            this.hddLessFlags = devInfo.hddLessFlags;
            this.SecurityMode = devInfo.SecurityMode;
        }

		/// <summary>
		/// Does it support a log information?
		/// </summary>
		/// <returns>Always false.</returns>
		public bool IsSupportLogInfo()
		{
			return false;
		}

		/// <summary>
		/// Is model mirage 3rd generation?
		/// </summary>
		/// <returns>True if Mirage 3rd generation, false if not.</returns>
		public bool IsProductModeMirage3rd()
		{
			return (this.modelId == ProductMode.Mirage3rd);
		}

		/// <summary>
		/// Is model unknown model.
		/// </summary>
		/// <returns>True if unknown model, false if not.</returns>
		public bool IsProductModeUnkown()
		{
			return (this.modelId == ProductMode.Unknown);
		}

        /// <summary>
        /// Adds the FdDevInfo to the list.
        /// </summary>
        /// <param name="ar">Input list.</param>
        /// <returns>Added list</returns>
        public ArrayList SetList(ArrayList ar)
        {
            // The match key is the IP address when FdArgParser.IsIpAddress accepts it, and the DNS
            // name otherwise. A null key never matches, so such a device is always appended.
            bool isAdded = false;

            for (int i = 0; i < ar.Count; i++)
            {
                // This cast throws InvalidCastException if the list holds anything other than
                // FdDevInfo.
                FdDevInfo devInfo = (FdDevInfo)ar[i];
                if (FdArgParser.IsIpAddress(this.IpAddress))
                {
                    if ((devInfo.IpAddress == this.IpAddress) &&
                        (this.IpAddress != null))
                    {
                        isAdded = true;
                        // The first match is replaced in place, so list order is kept. A copy is
                        // stored, so later edits to this instance leave the list entry unchanged.
                        ar[i] = this.CopyTo();
                        break;
                    }
                }
                else
                {
                    if ((devInfo.DnsName == this.DnsName) &&
                        (this.DnsName != null))
                    {
                        isAdded = true;
                        ar[i] = this.CopyTo();
                        break;
                    }
                }
            }
            // Adding FdDevInfo structure if there is no FdDevInfo element
            // in ArrayList.
            if(!isAdded)
                ar.Add(this.CopyTo());
            // The same list object is changed in place and also returned.
            return ar;
        }

        /// <summary>
        /// Compares this FdDevInfo whether same information exist in list or not.
        /// </summary>
        /// <param name="ar">FdDevInfo list.</param>
        /// <returns>True if device whitch has same IP address or host name exists, false if NOT exist.</returns>
        public bool IsAddressInList(ArrayList ar)
        {
            // Uses the same matching rule as SetList; an empty list gives false.
            bool isListed = false;
            foreach (FdDevInfo devInfo in ar)
            {
                if (FdArgParser.IsIpAddress(this.IpAddress))
                {
                    if ((devInfo.IpAddress == this.IpAddress) &&
                        (this.IpAddress != null))
                    {
                        isListed = true;
                        break;
                    }
                }
                else
                {
                    if ((devInfo.DnsName == this.DnsName) &&
                        (this.DnsName != null))
                    {
                        isListed = true;
                        break;
                    }
                }
            }
            return isListed;
        }

    }
}
