/*
 * Declares plain value structs that carry device settings, lists and request or result payloads,
 * shaped so each can be laid out for native marshaling and also written by XmlSerializer. Most Set
 * operations get a pair: an IPData struct wrapping a settings type under a Set-prefixed field, and
 * an OPData struct wrapping the same type under a ParaInf-suffixed field, so a returned value can
 * be copied into a new request without conversion. Many list structs pair an Int16 ArraySize with
 * a managed array and an IntPtr that XmlSerializer skips. Fixed-width text uses ByValTStr, whose
 * capacity is SizeConst minus one character for the terminating null.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    //SetDeviceGeneral
    [Serializable]
    public struct cSetDeviceGeneralOPData
    {
        /// <summary>
        /// The only member, so reading the result means reading GeneralParaInf directly.
        /// </summary>
        public cGeneralInf GeneralParaInf;
    }

    // SetEndAllPage
    [Serializable]
    public struct cSetEndAllPageIPData
    {
        /// <summary>
        /// JobID is Int64, wider than the Int16 and Int32 numbers used elsewhere here. A new struct
        /// has JobID 0 and ForceEndJobCause at the enum's zero value until both are assigned.
        /// </summary>
        public Int64 JobID;
        public eForceEndJobCause ForceEndJobCause;
    }

    // SetFaxSetting
    [Serializable]
    public struct cSetFaxSettingIPData
    {
        /// <summary>
        /// SetPassword defaults to false in a new struct. The same flag sits beside the settings in
        /// the network and weekly-timer IPData structs.
        /// </summary>
        public bool SetPassword;
        public cFaxPermanentInf SetFaxInf;
    }

    /// <summary>
    /// FaxParaInf has the same type as SetFaxInf, so a value returned here can be assigned straight
    /// into a later cSetFaxSettingIPData.
    /// </summary>
    [Serializable]
    public struct cSetFaxSettingOPData
    {
        public cFaxPermanentInf FaxParaInf;
    }


	// SetFeedTraySetting
	[Serializable]
	public struct cSetFeedTraySettingIPData
	{
		public cFeedTrayPermanentInf SetFeedTrayInf;
	}

	/// <summary>
	/// Like the fax pair, the request and result share one settings type and differ only in field
	/// name. The same holds for every IfaxSetting to WorkingDaySetting pair below that wraps a
	/// single settings struct.
	/// </summary>
	[Serializable]
	public struct cSetFeedTraySettingOPData
	{
		public cFeedTrayPermanentInf FeedTrayParaInf;
	}

	// SetIfaxSetting
	[Serializable]
	public struct cSetIfaxSettingIPData
	{
		public cIfaxPermanentInf SetIfaxInf;
	}

	[Serializable]
	public struct cSetIfaxSettingOPData
	{
		public cIfaxPermanentInf IfaxParaInf;
	}

	// SetImageAdjustSetting
	[Serializable]
	public struct cSetImageAdjustSettingIPData
	{
		public cImageAdjustPermanentInf SetImageAdjustInf;
	}

	[Serializable]
	public struct cSetImageAdjustSettingOPData
	{
		public cImageAdjustPermanentInf ImageAdjustParaInf;
	}

	// SetInterfaceSetting
	[Serializable]
	public struct cSetInterfaceSettingIPData
	{
		public cInterfaceInf SetInterfaceInf;
	}

	[Serializable]
	public struct cSetInterfaceSettingOPData
	{
		public cInterfaceInf InterfaceParaInf;
	}

	// SetNetworkFaxSetting
	[Serializable]
	public struct cSetNetworkFaxSettingIPData
	{
		public cNetworkFaxPermanentInf SetNetworkFaxInf;
	}

	[Serializable]
	public struct cSetNetworkFaxSettingOPData
	{
		public cNetworkFaxPermanentInf NetworkFaxParaInf;
	}

	// SetNetworkPermanentSetting
	[Serializable]
	public struct cSetNetworkPermanentSettingIPData
	{
		public cNetworkPermanentInf SetNetworkPermanentInf;
	}

	[Serializable]
	public struct cSetNetworkPermanentSettingOPData
	{
		public cNetworkPermanentInf NetworkPermanentParaInf;
	}

	// SetNetworkSetting
	[Serializable]
	public struct cSetNetworkSettingIPData
	{
		/// <summary>
		/// The flag travels beside a full cNetworkInf. Nothing in the struct checks one against the
		/// other, so the caller must fill both consistently.
		/// </summary>
		public eNetworkInfFlag SetNetworkInfFlag;
		public cNetworkInf SetNetworkInf;
		public bool SetPassword;
	}

	[Serializable]
	public struct cSetNetworkSettingOPData
	{
		public cNetworkInf NetworkParaInf;
	}

	// SetOpenApiSetting
	[Serializable]
	public struct cSetOpenApiSettingIPData
	{
		public cOpenAPIInf SetOpenApiInf;
	}

	[Serializable]
	public struct cSetOpenApiSettingOPData
	{
		public cOpenAPIInf OpenAPIParaInf;
	}

	// SetOperationLevelSetting
	[Serializable]
	public struct cSetOperationLevelSettingIPData
	{
		public cOperationLevelPermanentInf SetOperationLevelInf;
	}

	[Serializable]
	public struct cSetOperationLevelSettingOPData
	{
		public cOperationLevelPermanentInf OperationLevelParaInf;
	}

	// SetPanelSetting
	[Serializable]
	public struct cSetPanelSettingIPData
	{
		public cPanelPermanentInf SetPanelInf;
	}

	[Serializable]
	public struct cSetPanelSettingOPData
	{
		public cPanelPermanentInf PanelParaInf;
	}

	// SetPowerSetting
	[Serializable]
	public struct cSetPowerSettingIPData
	{
		public cPowerPermanentInf SetPowerInf;
	}

	[Serializable]
	public struct cSetPowerSettingOPData
	{
		public cPowerPermanentInf PowerParaInf;
	}

	// SetPrintSetting
	[Serializable]
	public struct cSetPrintSettingIPData
	{
		public cPrintPermanentInf SetPrintInf;
	}

	[Serializable]
	public struct cSetPrintSettingOPData
	{
		public cPrintPermanentInf PrintParaInf;
	}

	// SetReferLicenceSetting
	[Serializable]
	public struct cSetReferLicenceSettingIPData
	{
		public cReferLicenceInf SetReferLicenceInf;
	}

	[Serializable]
	public struct cSetReferLicenceSettingOPData
	{
		public cReferLicenceInf ReferLicenceParaInf;
	}

	/// <summary>
	/// Holds the certificate in two forms: CertData as a managed byte array, which XmlSerializer
	/// writes as base64 text, and CertDataPtr as a raw pointer that XML skips. There is no separate
	/// length field, so CertData.Length is the only size recorded.
	/// </summary>
	[Serializable]
	public struct cSetSMime
	{
		public eSetSMimeAddressType AddressType;
		public Int16 AddressNo;
		public byte[] CertData;
		[XmlIgnore]
		public IntPtr CertDataPtr;
	}

	[Serializable]
	public struct cSetSMimeIPData
	{
		/// <summary>
		/// One cSetSMime type serves both the request and the result, so the two structs differ
		/// only in field name.
		/// </summary>
		public cSetSMime SetSMimeInf;
	}

	[Serializable]
	public struct cSetSMimeOPData
	{
		public cSetSMime SetSMimeParaInf;
	}

	// SetScanSetting
	[Serializable]
	public struct cSetScanSettingIPData
	{
		public cScanPermanentInf SetScanInf;
	}

	[Serializable]
	public struct cSetScanSettingOPData
	{
		public cScanPermanentInf ScanParaInf;
	}

	// SetScannerAreaSetting
	[Serializable]
	public struct cSetScannerAreaSettingIPData
	{
		public cScannerAreaPermanentInf SetScannerAreaInf;
	}

	[Serializable]
	public struct cSetScannerAreaSettingOPData
	{
		public cScannerAreaPermanentInf ScannerAreaParaInf;
	}

	// SetSecuritySetting
	[Serializable]
	public struct cSetSecuritySettingIPData
	{
		public cSecurityPermanentInf SetSecurityInf;
	}

	[Serializable]
	public struct cSetSecuritySettingOPData
	{
		public cSecurityPermanentInf SecurityParaInf;
	}

	// SetSystemSetting
	[Serializable]
	public struct cSetSystemSettingIPData
	{
		public cSystemPermanentInf SetSystemInf;
	}

	[Serializable]
	public struct cSetSystemSettingOPData
	{
		public cSystemPermanentInf SystemParaInf;
	}

	// SetTotalCounterReportSetting
	[Serializable]
	public struct cSetTotalCounterReportSettingIPData
	{
		public cTotalCounterReportPermanentInf SetTotalCounterReportInf;
	}

	[Serializable]
	public struct cSetTotalCounterReportSettingOPData
	{
		public cTotalCounterReportPermanentInf TotalCounterReportParaInf;
	}

	// SetTrackCounter
	[Serializable]
	public struct cSetTrackCounterIPData_KM
	{
		public cTrackCounterInf SetTrackCounterInf;
		public bool BackUp;
		/// <summary>
		/// With SizeConst 9, at most 8 characters reach native memory. A 10-character password is
		/// cut to its first 8 followed by the null.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string BackUpPassword;
	}

	[Serializable]
	public struct cSetTrackCounterOPData_KM
	{
		public cTrackCounterInf TrackCounterParaInf;
	}

	// SetTrackSetting
	[Serializable]
	public struct cSetTrackSettingIPData
	{
		/// <summary>
		/// The request carries CreateCondition and the settings but no track number. TrackNo
		/// appears only in cSetTrackSettingOPData, so the caller learns the number from the result.
		/// </summary>
		public cComCreateCondition CreateCondition;
		public cTrackSetting TrackSetting;
	}

	[Serializable]
	public struct cSetTrackSettingOPData
	{
		public cTrackSetting TrackParaInf;
		public Int16 TrackNo;
	}

	// SetTsiSetting
	[Serializable]
	public struct cSetTsiSettingIPData
	{
		public bool Enable;
		public eComTsiNotExistSpecifiedBox NotExistSpecifiedBox;
		public cTsi SetTsiInf;
	}

	[Serializable]
	public struct cSetTsiSettingOPData
	{
		public cTsi TsiParaInf;
	}

	// SetUserAuthData
	[Serializable]
	public struct cSetUserAuthDataIPData
	{
		public cUserAuthData SetUserAuthDataInf;
	}

	[Serializable]
	public struct cSetUserAuthDataOPData
	{
		public cUserAuthData UserAuthDataParaInf;
	}

	// SetUserAuthSetting
	[Serializable]
	public struct cSetUserAuthSettingIPData
	{
		/// <summary>
		/// Mirrors cSetTrackSettingIPData. The number comes back only as AuthNo, an Int64 in the
		/// result, whereas TrackNo is Int16.
		/// </summary>
		public cComCreateCondition CreateCondition;
		public cUserAuthSetting UserAuthSetting;
	}

	[Serializable]
	public struct cSetUserAuthSettingOPData
	{
		public cUserAuthSetting UserAuthParaInf;
		public Int64 AuthNo;
	}

	// SetUserCounter
	[Serializable]
	public struct cSetUserCounterIPData_KM
	{
		public cUserCounterInf SetUserCounterInf;
		public bool BackUp;
		/// <summary>
		/// Same 9-slot limit as the track counter password: at most 8 characters survive
		/// marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string BackUpPassword;
	}

	[Serializable]
	public struct cSetUserCounterOPData_KM
	{
		public cUserCounterInf UserCounterParaInf;
	}

	// SetWeeklyTimerSetting
	[Serializable]
	public struct cSetWeeklyTimerSettingIPData
	{
		public bool SetPassword;
		public cWeeklyTimerPermanentInf SetWeeklyTimerInf;
	}

	[Serializable]
	public struct cSetWeeklyTimerSettingOPData
	{
		public cWeeklyTimerPermanentInf WeeklyTimerParaInf;
	}

	// SetWorkingDaySetting
	[Serializable]
	public struct cSetWorkingDaySettingIPData
	{
		public cWorkingDayInf SetWorkingDayInf;
	}

	[Serializable]
	public struct cSetWorkingDaySettingOPData
	{
		public cWorkingDayInf WorkingDayParaInf;
	}

	// SettingParameter
	[Serializable]
	public struct cSettingParameter
	{
		/// <summary>
		/// Five protocol blocks sit side by side. Snmp and Snmp3 are separate fields, so both can
		/// be filled in one value.
		/// </summary>
		public cUpnp Upnp;
		public cSnmp Snmp;
		public cSnmp3 Snmp3;
		public cBroadcast Broadcast;
		public cPing Ping;
	}

	// SetupRoot
	[Serializable]
	public struct cSetupItem
	{
		/// <summary>
		/// StringInfo, NumericInfo, DateTimeInfo and SelectInfo are all stored inline whatever UI
		/// holds. Nothing here clears or ignores the blocks that do not match UI.
		/// </summary>
		public Int32 Index;
		public eSetupItemShow Show;
		/// <summary>
		/// Capacity is 48 characters, the same as cSetupScrn.Title.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
		public string Title;
		public eSetupItemUI UI;
		public cStringInfo StringInfo;
		public cNumericInfo NumericInfo;
		public cDateTimeInfo DateTimeInfo;
		public cSelectInfo SelectInfo;
		/// <summary>
		/// ParentSchema is an Int32 while ThisSchema is a 4-character string, so the two cannot be
		/// compared without a conversion.
		/// </summary>
		public Int32 ParentSchema;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
		public string ThisSchema;
	}

	/// <summary>
	/// Top of a three-level tree: cSetupRoot holds cSetupScrn entries, and each of those holds
	/// cSetupItem entries. CategoryNum, like ItemNum in cSetupScrn, is an independent Int32 that is
	/// not derived from the array's Length, so the caller must keep the count and the array in
	/// step.
	/// </summary>
	[Serializable]
	public struct cSetupRoot
	{
		public Int32 CategoryNum;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
		public string RootTitle;
		/// <summary>
		/// ButtonName here allows 8 characters, but 24 in cSetupScrn. The same label can fit a
		/// screen and be cut short at the root.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string ButtonName;
		public cSetupScrn[] SetupScrn;
		/// <summary>
		/// XmlIgnoreAttribute is the same attribute as XmlIgnore. After an XmlSerializer round
		/// trip, SetupScrn is restored but SetupScrnPtr is IntPtr.Zero.
		/// </summary>
		[XmlIgnoreAttribute]
		public IntPtr SetupScrnPtr;
	}

	[Serializable]
	public struct cSetupScrn
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
		public string ButtonName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
		public string Title;
		public Int32 ItemNum;
		public cSetupItem[] SetUpItem;
		[XmlIgnoreAttribute]
		public IntPtr SetUpItemPtr;
		/// <summary>
		/// Struct layout defaults to sequential. Moving InfoGetType ahead of SetUpItemPtr would
		/// change the native offsets of both fields.
		/// </summary>
		public eAppInfoGetType InfoGetType;
	}

	[Serializable]
	public struct cSheet
	{
		public eComTrayType PaperSource;
		public Int16 Page;
	}

	[Serializable]
	public struct cSheetList
	{
		/// <summary>
		/// ArraySize is Int16, so it can express at most 32767 entries. It is not tied to
		/// Sheet.Length: a three-entry Sheet array still needs ArraySize set to 3 by hand.
		/// </summary>
		public Int16 ArraySize;
		public cSheet[] Sheet;
		[XmlIgnoreAttribute]
		public IntPtr SheetPtr;
	}

	[Serializable]
	public struct cSimplex
	{
		public Int16 MaxSpeed;
		public cComDimension MaxSize2;
		public cComDimension MinSize2;
	}

	[Serializable]
	public struct cSimulationProfile
	{
		public Int16 ProfileID;
	}

	[Serializable]
	public struct cSipFax
	{
		/// <summary>
		/// Up to 39 characters, enough for a fully written IPv6 address: 8 groups of 4 hex digits
		/// plus 7 colons make 39.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
		public string AdapterIPAddress;
		public Int32 AdapterPortNo;
	}

	[Serializable]
	public struct cSipFaxMode
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 39)]
		public string PhoneNumber;
	}

	/// <summary>
	/// Unlike cSheetList, this list has no companion IntPtr, so the array and ArraySize are its
	/// only contents.
	/// </summary>
	[Serializable]
	public struct cSipFaxModeList
	{
		public Int16 ArraySize;
		public cSipFaxMode[] SipFaxMode;
	}

	[Serializable]
	public struct cSize
	{
		/// <summary>
		/// Name holds up to 63 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string Name;
		public eComSizeCode SizeCode;
		public cComDimension Dimension;
		public eComDirection2 FeedDirection;
	}

	[Serializable]
	public struct cSizeCounterSetting
	{
		public Int16 Index;
		public eComSizeCode SizeCode;
		public eComMediaType Media;
	}

	[Serializable]
	public struct cSizeCounterSettingList
	{
		public Int16 ArraySize;
		public cSizeCounterSetting[] SizeCounterSetting;
		[XmlIgnoreAttribute]
		public IntPtr SizeCounterSettingPtr;
	}

	[Serializable]
	public struct cSleepMode
	{
		public bool Enable;
		public Int16 Value;
	}

	/// <summary>
	/// XmlType makes XmlSerializer write this type as "Slp" rather than "cSlp", so renaming the
	/// struct leaves the XML unchanged while the attribute stays.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "Slp")]
	public struct cSlp
	{
		public bool Enable;
		public Int32 PortNo;
		public Int32 Mtu;
		public Int32 Ttl;
		public bool Broadcast;
		public bool Multicast;
	}

	/// <summary>
	/// Capacities differ by field: Host and Folder 255 characters, User 127, and Password only 14.
	/// </summary>
	[Serializable]
	public struct cSmbMode
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Host;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string User;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string Password;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Folder;
	}

	[Serializable]
	public struct cSmbModeList
	{
		public Int16 ArraySize;
		public cSmbMode[] SmbMode;
		[XmlIgnoreAttribute]
		public IntPtr SmbModePtr;
	}

	[Serializable]
	public struct cSmbPrinter
	{
		public Int16 Index;
		/// <summary>
		/// Name holds at most 12 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		public string Name;
	}

	[Serializable]
	public struct cSmbPrinterList
	{
		public Int16 ArraySize;
		public cSmbPrinter[] SmbPrinter;
		[XmlIgnoreAttribute]
		public IntPtr SmbPrinterPtr;
	}

	[Serializable]
	public struct cSmime
	{
		public eComOnOffEnabled Encryption;
		public eComOnOffEnabled Signature;
	}

	[Serializable]
	public struct cSmimeSetting
	{
		public eComOnOffEnabled Condition;
		public eComOnOffEnabled Enable;
		public eSmimeSignature Signature;
		public eSmimeEncryption Encryption;
		public eComOnOffEnabled UntrustedMail;
		public eComOnOffEnabled AutomaticObtain;
		public eComOnOffEnabled PrintInfomation;
	}

	[Serializable]
	public struct cSmtp
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Address;
		public Int32 Port;
		public Int32 Timeout;
	}

	[Serializable]
	public struct cSmtpAuthSetting
	{
		public eComOnOffEnabled UseUserAuthentication;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string User;
		/// <summary>
		/// User and Password each allow 64 characters, far more than the 14 for the SMB password.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string Password;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Realm;
	}

	[Serializable]
	public struct cSmtpReceive
	{
		public bool Enable;
		public Int32 PortNo;
		public Int32 Timeout;
	}

	[Serializable]
	public struct cSmtpSend
	{
		public Int32 PortNo;
		public Int32 Timeout;
	}

	[Serializable]
	public struct cSnmp
	{
		/// <summary>
		/// Port is Int64 here, while cSlp, cSmtpReceive and cTcpSocket use Int32. Copying this
		/// value into one of them needs an explicit cast, and values above Int32.MaxValue wrap.
		/// </summary>
		public Int64 Port;
		/// <summary>
		/// Community allows up to 512 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 513)]
		public string Community;
	}

	[Serializable]
	public struct cSnmp3
	{
		public Int64 Port;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string UserName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string ContextName;
	}

	[Serializable]
	public struct cSnmpData
	{
		/// <summary>
		/// The four enable flags are independent bools. The struct enforces no relation, for
		/// example between EnableSnmpV1V2 and EnableSnmpV1.
		/// </summary>
		public bool Enable;
		public bool EnableSnmpV1V2;
		public bool EnableSnmpV3;
		public bool EnableSnmpV1;
		public bool WriteCommunityPermission;
		public bool EnableDiscoveryUser;
		public eReadUserSecurityLevel ReadUserSecurityLevel;
		public eWriteUserSecurityLevel WriteUserSecurityLevel;
		public Int32 UdpPortNo;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string ContextName;
		public cCommunityList CommunityList;
		public cUserList UserList;
		public cSnmpTrap SnmpTrap;
	}

	[Serializable]
	public struct cSnmpTrap
	{
		public eComOnOffEnabled Enable;
		public eComOnOffEnabled AuthTrapEnable;
	}

	[Serializable]
	public struct cSort
	{
		public bool Enable;
		public eComSortType Type;
	}

	[Serializable]
	public struct cSpecialSize
	{
		public bool Auto;
		public eComSizeCode SizeCode;
		public cComDimension Dimension;
		public eComFeedDirection FeedDirection;
	}

	[Serializable]
	public struct cSplitFile
	{
		public bool Binary;
		public bool Page;
		public Int32 MaxSize;
	}

	[Serializable]
	public struct cStamp
	{
		public bool Enable;
		public bool Only1stPage;
		public eStampTypeSelect TypeSelect;
		public eComStampType Type;
		public Int16 DownloadFileID;
		public eComPosition Position;
		public cComPositionAdjust PositionAdjust;
		public eStampCharacterSize CharacterSize;
		public eComTonerColor Color;
	}

	[Serializable]
	public struct cStaple
	{
		public bool Enable;
		public eComStapleType Type;
		public eComDirection Direction;
	}

	[Serializable]
	public struct cStaticMultipleSelectionControl
	{
		public cStaticMultipleValueList ValueList;
		public Int16 ListType;
		public cSelectionList SelectionList;
	}

	[Serializable]
	public struct cStaticMultipleValueList
	{
		public Int16 ArraySize;
		/// <summary>
		/// Value carries no MarshalAs size, so, unlike the fixed-width fields, these strings have
		/// no length cap in the declaration.
		/// </summary>
		public string[] Value;
	}

	[Serializable]
	public struct cStaticSelectionControl
	{
		/// <summary>
		/// ListType is a raw Int16 rather than an enum, as in the other control structs, so any
		/// number is accepted.
		/// </summary>
		public string Value;
		public Int16 ListType;
		public cStaticSelectionList SelectionList;
	}

	[Serializable]
	public struct cStaticSelectionData
	{
		public string Id;
		public string Name;
		public cIconControl Icon;
	}

	[Serializable]
	public struct cStaticSelectionList
	{
		public Int16 ArraySize;
		public cStaticSelectionData[] Selection;
	}

	[Serializable]
	public struct cStorage
	{
		public cRamList RamList;
	}

	[Serializable]
	public struct cStorageInf
	{
		public cStorage Storage;
		public cHardDiskList HardDiskList;
	}

	/// <summary>
	/// cStringControl and cStringSelectionControl have identical fields but are distinct types, so
	/// one cannot be assigned to the other. Min and Max are plain Int16 with no check that Min does
	/// not exceed Max.
	/// </summary>
	[Serializable]
	public struct cStringControl
	{
		public string Value;
		public Int16 ListType;
		public cListButtonControl ListButton;
		public Int16 KeyBoardType;
		public Int16 Min;
		public Int16 Max;
	}

	/// <summary>
	/// MinimumLength and MaximumLength are Int32, but Default and Message each carry at most 96
	/// characters through marshaling. A MaximumLength of 200 cannot be met by a marshaled Default.
	/// </summary>
	[Serializable]
	public struct cStringInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)]
		public string Default;
		public eStringInfoKeyboardType KeyboardType;
		public Int32 MinimumLength;
		public Int32 MaximumLength;
		public eStringInfoShowType ShowType;
		public eStringInfoInvalidCondition InvalidCondition;
		public eStringInfoOutputType OutputType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 97)]
		public string Message;
	}

	[Serializable]
	public struct cStringInputControl
	{
		public string Value;
		public Int16 DisplayType;
		public Int16 KeyBoardType;
		public Int16 Min;
		public Int16 Max;
	}

	[Serializable]
	public struct cStringSelectionControl
	{
		public string Value;
		public Int16 ListType;
		public cListButtonControl ListButton;
		public Int16 KeyBoardType;
		public Int16 Min;
		public Int16 Max;
	}

	[Serializable]
	public struct cSubjectInfo
	{
		public Int16 SubjectNo;
		public bool Entry;
		/// <summary>
		/// SubjectTitle holds up to 192 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 193)]
		public string SubjectTitle;
	}

	[Serializable]
	public struct cSubjectInfoList
	{
		public Int16 ArraySize;
		public cSubjectInfo[] SubjectInfo;
		[XmlIgnoreAttribute]
		public IntPtr SubjectInfoPtr;
	}

	[Serializable]
	public struct cSubjectPublicKeyInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Algorithm;
		/// <summary>
		/// The key bytes are a managed array with no pointer companion and no length field.
		/// XmlSerializer writes them as base64.
		/// </summary>
		public byte[] SubjectPublicKey;
		public Int64 IssuerUniqueID;
		public Int64 SubjectUniqueID;
		public Int64 Extension;
	}

	[Serializable]
	public struct cSuffixInfo
	{
		public Int16 Index;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string Suffix;
	}

	[Serializable]
	public struct cSuffixInfoList
	{
		public Int16 ArraySize;
		public cSuffixInfo[] SuffixInfo;
		[XmlIgnoreAttribute]
		public IntPtr SuffixInfoPtr;
	}

	[Serializable]
	public struct cSummerTime
	{
		public bool Enable;
		public Int32 Value;
	}

	[Serializable]
	public struct cSupportFunction
	{
		public bool Copy;
		public bool Print;
		public bool Scan;
		public bool Fax;
		public bool Fax2;
		public bool SipAdapter;
		public bool Ifax;
		/// <summary>
		/// The first seven capabilities are bools, but IpAddressFax and Ooxml use eComOnOffEnabled,
		/// so they are tested against enum members rather than true.
		/// </summary>
		public eComOnOffEnabled IpAddressFax;
		public eComOnOffEnabled Ooxml;
	}

	[Serializable]
	public struct cSupportVersion
	{
		public cOpenApiVersion OpenApiVersion;
		public cWsdlVersion WsdlVersion;
		public cProtectionInfoVersion ProtectionInfoVersion;
	}

	[Serializable]
	public struct cSystemAccessBoxJob
	{
		public cAccessBoxJob2 AccessBoxJob2;
		public cComLockJobInf LockJobInf;
	}

	[Serializable]
	public struct cSystemAccessInf
	{
		public cAccessInf AccessInf;
		public cComBoxAttribute BoxAttribute;
	}

	[Serializable]
	public struct cSystemAutoReset
	{
		public bool Enable;
		public eSystemAutoDefault Default;
		public Int32 Time;
	}

	[Serializable]
	public struct cSystemBoxConfiguration
	{
		public cComSystemBoxConfiguration PollingSend;
		public cComSystemBoxConfiguration ConfirmationPrint;
		public cComSystemBoxConfiguration SecretDocument;
		public cComSystemBoxConfiguration ForceMemoryReceive;
	}

	[Serializable]
	public struct cSystemBoxDetailInf
	{
		public cSystemBoxInf SystemBoxInf;
		public bool Enable;
		public Int64 NumberOfFile;
		public bool ValidPassword;
	}

	[Serializable]
	public struct cSystemBoxInf
	{
		public cComBoxInf ComInf;
		public Int16 LifeTime;
		/// <summary>
		/// Password allows 8 characters. cSystemBoxDetailInf nests this struct, so its password has
		/// the same limit.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string Password;
	}

	[Serializable]
	public struct cSystemBoxJobListIPData
	{
		public cSystemAccessBoxJob AccessInf;
		public cComObtainCondition Range;
	}

	[Serializable]
	public struct cSystemBoxJobListOPData
	{
		/// <summary>
		/// Both fields are cBoxJobList, so a value can be copied between them directly.
		/// </summary>
		public cBoxJobList SystemBoxJobList;
		public cBoxJobList SystemBoxJobParaInf;
	}

	// SetSystemSetting
	[Serializable]
	public struct cSystemPermanentInf
	{
		/// <summary>
		/// This is the type carried by cSetSystemSettingIPData.SetSystemInf and
		/// cSetSystemSettingOPData.SystemParaInf.
		/// </summary>
		public cDeviceNameAddrSetting DeviceNameAddrSetting;
		public eKeyMode KeyMode;
	}

	[Serializable]
	public struct cSystemStatus
	{
		public bool ServiceMode;
		public bool AdminMode;
		public bool DeviceLock;
		public bool TwainLock;
		public bool ProgramUpdate;
		public bool Interrupt;
	}

	[Serializable]
	public struct cTargetIpNotifySetting
	{
		public bool ServiceCall;
		public bool Jam;
		public bool SupplyPaper;
		public bool SupplyToner;
		public bool PmCall;
		public bool JobEnd;
		public bool SupplyStaple;
		public bool FinisherOver;
		public bool PunchDustRemove;
		public bool ColdStart;
		/// <summary>
		/// Field names become XML element names, so renaming Authenticationfailuer, here or in
		/// cTargetIpxNotifySetting, changes the serialized form.
		/// </summary>
		public bool Authenticationfailuer;
	}

	/// <summary>
	/// HostNetwork, HostNode and CommunityName hold up to 8, 12 and 31 characters respectively.
	/// </summary>
	[Serializable]
	public struct cTargetIpx
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string HostNetwork;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		public string HostNode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string CommunityName;
		public cTargetIpxNotifySetting NotifySetting;
	}

	/// <summary>
	/// Same eleven bools as cTargetIpNotifySetting, but a separate type, so values must be copied
	/// field by field.
	/// </summary>
	[Serializable]
	public struct cTargetIpxNotifySetting
	{
		public bool ServiceCall;
		public bool Jam;
		public bool SupplyPaper;
		public bool SupplyToner;
		public bool PmCall;
		public bool JobEnd;
		public bool SupplyStaple;
		public bool FinisherOver;
		public bool PunchDustRemove;
		public bool ColdStart;
		public bool Authenticationfailuer;
	}

	[Serializable]
	public struct cTargetStatus
	{
		public cEventDeviceStatus DeviceStatus;
		public cEventJobStatus JobStatus;
		public cEventCounterInfo CounterInfo;
		public cEventPartsStatus PartsStatus;
		public cEventJobTrace JobTrace;
	}

	[Serializable]
	public struct cTargetValue
	{
		/// <summary>
		/// Value allows up to 319 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 320)]
		public string Value;
	}

	/// <summary>
	/// Each ByValTStr text field allows up to 255 characters. Validity and the public key block are
	/// nested structs rather than text.
	/// </summary>
	[Serializable]
	public struct cTbsCertificateInf
	{
		public Int16 Version;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string SerialNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Signature;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Issuer;
		public cCertificateInfValidity Validity;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Subject;
		public cSubjectPublicKeyInfo SubjectPublicKeyInfo;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string SignatureAlgorithm;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string SignatureValue;
	}

	[Serializable]
	public struct cTcpSocket
	{
		public bool Enable;
		public Int32 PortNo;
		public bool UserSslTsl;
		public Int32 SslPortNo;
		public bool AsciiMode;
		public Int32 AsciiModePortNo;
	}

	[Serializable]
	public struct cTcpipAddress
	{
		public eIpDefinitionMethod IpDefinitionMethod;
		public cAutoConfigList AutoConfigList;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string IpAddress;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string Subnetmask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string Gateway;
	}

	/// <summary>
	/// As with cSlp, XmlType fixes the XML type name at "TcpipGeneral", independent of the struct
	/// name.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "TcpipGeneral")]
	public struct cTcpipGeneral
	{
		public bool Enable;
		public eComOnOffEnabled Ipv6Enable;
		public cTcpipAddress Address;
		public cDns Dns;
		public cTcpipIpv6Address Ipv6Address;
		public cTcpipIpsec Ipsec;
	}

	[Serializable]
	public struct cTcpipIpsec
	{
		public eComOnOffEnabled Enable;
		public cIke Ike;
		public cIpsecSa IpsecSa;
		public cCorrespondencePartAddress CorrespondencePartAddress;
	}

	[Serializable]
	public struct cTcpipIpv6Address
	{
		public eComOnOffEnabled Auto;
		/// <summary>
		/// Like AdapterIPAddress, each of these address fields allows 39 characters. PrefixLength
		/// is a plain Int16 and is not range-checked here.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
		public string GlobalAddress;
		public Int16 PrefixLength;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
		public string LinkLocalAddress;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
		public string GatewayAddress;
	}

	/// <summary>
	/// Nineteen eComOnOffEnabled flags, each starting at the enum's zero value in a new struct.
	/// </summary>
	[Serializable]
	public struct cTemporaryRescue
	{
		public eComOnOffEnabled Tray1;
		public eComOnOffEnabled Tray2;
		public eComOnOffEnabled Tray3;
		public eComOnOffEnabled Tray4;
		public eComOnOffEnabled Lct;
		public eComOnOffEnabled IrEdh;
		public eComOnOffEnabled ManualTray;
		public eComOnOffEnabled YMCUnit;
		public eComOnOffEnabled Adf;
		public eComOnOffEnabled Hdd;
		public eComOnOffEnabled PaperInputTray;
		public eComOnOffEnabled Punch;
		public eComOnOffEnabled PZFolder;
		public eComOnOffEnabled Folder;
		public eComOnOffEnabled Fax;
		public eComOnOffEnabled Network;
		public eComOnOffEnabled Parallel;
		public eComOnOffEnabled Usb;
		public eComOnOffEnabled Staple;
	}

	[Serializable]
	public struct cTemporarySend
	{
		public bool Support;
		public Int16 MaxValue;
		public bool UserEdit;
	}

	[Serializable]
	public struct cTextControl
	{
		public string Value;
	}

	[Serializable]
	public struct cTextPrintInfo
	{
		/// <summary>
		/// Gathers eight marking blocks. cStamp, declared above, comes first, and each block keeps
		/// its own enable settings.
		/// </summary>
		public cStamp Stamp;
		public cNumbering Numbering;
		public cDateStamp DateStamp;
		public cPageStamp PageStamp;
		public cWatermark Watermark;
		public cTintBlockWatermark TintBlockWatermark;
		public cOverlay Overlay;
		public cHeaderFooterStamp HeaderFooterStamp;
	}

	[Serializable]
	public struct cTiffSetting
	{
		public eTiffAutoPaperSelect AutoPaperSelect;
		public eTiffImagePosition ImagePosition;
	}
}
