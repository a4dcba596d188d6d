/*
 * Declares the value types that carry data between this SDK and native code, with no methods and
 * no behaviour of their own. Most types whose names end in OPData hold two fields of one type: the
 * first carries values and the second, per the Japanese comments, carries the parameter names for
 * the same members. Types ending in IPData gather request criteria such as a range, a search key,
 * a job ID or a fixed-width file name. Every _KM type ending in IPData closes with a BackUp flag
 * and a nine-character BackUpPassword buffer, and each _KM type ending in OPData repeats the field
 * list of its twin without the suffix. Sequential layout fixes the native field order, so
 * reordering, inserting or retyping a field changes the offsets that every reader of these structs
 * relies on.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
	/// <summary>
	/// CharSet.Ansi is stated here, but the other structs reach the same result because
	/// StructLayout defaults to Ansi. BackUpPassword is therefore marshaled as an inline nine-byte
	/// buffer: eight characters plus the terminating null. A longer password is truncated to its
	/// first eight characters.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct cGetAbbrIPData_KM
	{
		/// <summary>
		/// A bool field in a marshaled struct defaults to a four-byte Win32 BOOL, not one byte.
		/// That size sets the offset of every field after it, here and in every struct below that
		/// holds a bool.
		/// </summary>
		public bool WellUse;
		public eComSearchKey SearchKey;
		public cComObtainCondition Range;
		// 不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟ要求ﾌﾗｸﾞ
		public bool BackUp;
		// 不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟPASSWORD
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 9)]
		public string BackUpPassword;
	}

	/// <summary>
	/// This struct has neither Serializable nor StructLayout. C# structs are sequential by default,
	/// so its native layout still matches cGetAbbrOPData_KM, but binary serialization refuses it
	/// while XmlSerializer does not.
	/// </summary>
	public struct cGetAbbrOPData
	{
		// 略称情報
		public cAbbrInfList AbbrList;
		// 略称情報(パラメータ正規名称)
		public cAbbrInfList AbbrParaInf;
    }

	/// <summary>
	/// The same two fields appear in the same order as in cGetAbbrOPData, so values can move
	/// between the two types field by field.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAbbrOPData_KM
	{
		// 略称情報
		public cAbbrInfList AbbrList;
		// 略称情報(パラメータ正規名称)
		public cAbbrInfList AbbrParaInf;
    }

	/// <summary>
	/// Both fields share one type, so every member of the value record has a counterpart in the
	/// parameter-name record. A change to cAdminPermanentInf affects both halves at once.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAdminPermanentSettingOPData
	{
		// Admin不揮発情報
		public cAdminPermanentInf GetAdminInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cAdminPermanentInf AdminParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAlertSettingOPData
	{
		// Alert不揮発情報
		public cAlertPermanentInf GetAlertInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cAlertPermanentInf AlertParaInf;
	}
	
	/// <summary>
	/// The only field is a 256-character inline buffer. A file name of up to 255 characters
	/// survives marshaling; a longer one is cut to 255 characters plus the terminator.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAppSSLCertificateIPData
	{
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 256)]
		public string FileName;
	}
	
	/// <summary>
	/// This follows the same value-plus-parameter-name pairing as the permanent-setting structs,
	/// built on cAuthCapability.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAuthCapabilityOPData
	{
		// 認証能力
		public cAuthCapability AuthCapability;
		// 認証能力のﾊﾟﾗﾒｰﾀ名称
		public cAuthCapability AuthCapParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAuthDeviceSettingOPData
	{
		/// <summary>
		/// This field has the same type as AuthDeviceParaInf below, so the value record and the
		/// name record line up member for member.
		/// </summary>
		public cAuthDeviceSetting GetAuthDeviceInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cAuthDeviceSetting AuthDeviceParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetAuthPermanentSettingOPData
	{
		// Auth不揮発情報
		public cAuthPermanentInf GetAuthInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cAuthPermanentInf AuthParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBoxConfigurationOPData
	{
		// ﾎﾞｯｸｽ別の不揮発情報
		public cBoxConfigurationInf BoxConfiguration;
		// ﾎﾞｯｸｽ別の不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cBoxConfigurationInf BoxConfigurationParaInf;
    }

	/// <summary>
	/// The request carries only the box access record. Paging and search criteria, used by the list
	/// requests further down, play no part here.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBoxDetailDataIPData
	{
		// ﾎﾞｯｸｽのｱｸｾｽ情報
		public cAccessInf AccessKey;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBoxDetailDataOPData
	{
		public cBoxDetailInf BoxDetailData;
		/// <summary>
		/// This field has the same type as BoxDetailData. Other pairs in this file use this second
		/// slot for parameter names.
		/// </summary>
		public cBoxDetailInf BoxDetailParaInf;
	}
	
	/// <summary>
	/// The list requests here bound their results with cComObtainCondition, but this request bounds
	/// by page through cComRequestPageCondition. It ends with a 256-character FileName buffer,
	/// which keeps 255 usable characters.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBoxJobByFileIPData
	{
		// ｼﾞｮﾌﾞ情報
		public cAccessBoxJob2 AccessInf;
		// 転送ﾌｧｲﾙ種類
		public eBoxJobTransferFileType TransferFileType;
		// 範囲指定(開始、終了ﾍﾟｰｼﾞ(=0:全て))
		public cComRequestPageCondition Range;
		// ﾌｧﾙ名
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 256)]
		public string FileName;
	}
	
	/// <summary>
	/// The request holds a single cAccessBoxJob, unlike cGetBoxJobByFileIPData, which uses
	/// cAccessBoxJob2.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBoxJobDetailDataIPData
	{
		// JOBのｱｸｾｽ情報
		public cAccessBoxJob AccessInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBoxJobDetailDataOPData
	{
		// ﾎﾞｯｸｽJOB情報
		public cBoxJobDetailInf BoxJobDetail;
		/// <summary>
		/// This field has the same type as BoxJobDetail. It is the second half of the value and
		/// parameter-name pair.
		/// </summary>
		public cBoxJobDetailInf BoxJobDetailParaInf;
	}
	
	/// <summary>
	/// Attribute first, then range. Compare cGetRelayBoxListIPData, which carries the range alone.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBulletinBoardBoxListIPData
	{
		// ﾎﾞｯｸｽの属性情報
		public cComBoxAttribute BoxAttribute;
		// 範囲設定情報(=null:全情報)
		public cComObtainCondition Range;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetBulletinBoardBoxListOPData
	{
		// 掲示板ﾎﾞｯｸｽ情報
		public cBulletinBoardBoxInfList BulletinBoardBoxList;
		/// <summary>
		/// This field has the same type as BulletinBoardBoxList, so each list entry has a
		/// counterpart in the name list.
		/// </summary>
		public cBulletinBoardBoxInfList BulletinBoardBoxParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetComPaperSettingOPData
	{
		// CommonPaper不揮発情報
		public cComPaperPermanentInf GetComPaperInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cComPaperPermanentInf ComPaperParaInf;
	}
	
	/// <summary>
	/// Three fixed-width text buffers (IPAddress, FileWSDL, FileXML) come before a set of job
	/// settings. The five settings from JobCommonConfiguration through UserConfiguration reappear
	/// with the same types and order in cGetConfigurationUsingCommonGUIOPData. Different fields
	/// precede them in each struct, so their offsets differ, and copies between the two must go
	/// field by field, not as a raw block.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetConfigurationUsingCommonGUIIPData
	{
		// ﾃﾞﾊﾞｲｽﾀｲﾌﾟ
		public eComGUIDevType DevInfType;
		/// <summary>
		/// Sixteen characters leave fifteen usable, exactly the length of the longest dotted IPv4
		/// text, 255.255.255.255. Anything longer, such as IPv6 text, is truncated on marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 16)]
		public string IPAddress;
		// WSDLﾌｧｲﾙ(ﾌﾙﾊﾟｽ)
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 256 )]
		public string FileWSDL;
		// 構成情報ﾌｧｲﾙ(ﾌﾙﾊﾟｽ)
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 256)]
		public string FileXML;
		// 要求種別
		public eConfigRequestType RequestType;

		// 処理ﾓｰﾄﾞ情報
		// 共通
		public cJobCommonConfiguration JobCommonConfiguration;
		// ｽｷｬﾝ
		public cScanConfiguration ScanConfiguration;
		// 印刷
		public cPrintConfiguration PrintConfiguration;
		// FAX
		public cFaxConfiguration FaxConfiguration;
		// ﾕｰｻﾞｰ情報
		public cComOperatorInf UserConfiguration;
		// 表示言語
		public eComGUILanguage GUILanguage;
		// 地域類型設定
		public eGUIConfigDeviceType DeviceType;
	}
	
	/// <summary>
	/// GUICloseCode comes first, ahead of the five settings shared with the IPData struct. Readers
	/// must not assume those settings sit at the same offsets in both structs.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetConfigurationUsingCommonGUIOPData
	{
		// GUI終了ｺｰﾄﾞ
		public eComGUICloseCode GUICloseCode;
		
		// 処理ﾓｰﾄﾞ情報
		// 共通
		public cJobCommonConfiguration JobCommonConfiguration;
		// ｽｷｬﾝ
		public cScanConfiguration ScanConfiguration;
		// 印刷
		public cPrintConfiguration PrintConfiguration;
		// FAX
		public cFaxConfiguration FaxConfiguration;
		// ﾕｰｻﾞｰ情報
		public cComOperatorInf UserConfiguration;
	}
	
	/// <summary>
	/// Both text buffers are 320 characters wide, so each keeps at most 319 characters after the
	/// terminator. Longer source data or keys are cut off silently.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetConstraintsInfIPData
	{
		// 制約条件情報ﾃﾞｰﾀ要求ﾀｲﾌﾟ
		public eConstraintDataSourceType ConstraintDataSourceType;
		// 制約条件情報ﾃﾞｰﾀ要求ﾃﾞｰﾀ
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=320)]
		public string ConstraintSource;
		// ﾄﾘｶﾞｰｷｰ文字列
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=320)]
		public string TriggerKey;
	}
	
	/// <summary>
	/// This is not a value and parameter-name pair. The two fields have different types: a version
	/// record and the result list.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetConstraintsInfOPData
	{
		// XMLﾌｧｲﾙ情報
		public cXmlVersion XmlVersion;
		// 制約条件取得結果リスト
		public cConstraintsList ConstraintsList;
	}
	
	/// <summary>
	/// This struct follows the pair pattern built on cConsumableList.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetConsumableListOPData
	{
		// ｺﾝｻﾞﾏﾌﾞﾙ状態情報
		public cConsumableList ConsumableList;
		/// <summary>
		/// This field has the same type as ConsumableList. It is the name-list counterpart of the
		/// status list.
		/// </summary>
		public cConsumableList ConsumableParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetControllerInfOPData
	{
		// ｺﾝﾄﾛｰﾗ情報
		public cControllerInfList ControllerInfList;
		/// <summary>
		/// This field has the same type as ControllerInfList. It is the parameter-name half of the
		/// pair.
		/// </summary>
		public cControllerInfList ControllerParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCopyConfigurationOPData
	{
		// ｺﾋﾟｰ機器情報
		public cCopyConfiguration CopyConfiguration;
		// ｺﾋﾟｰ機器情報のﾊﾟﾗﾒｰﾀ名称
		public cCopyConfiguration ConfigurationParaInf;
	}
	
	/// <summary>
	/// The request carries only a range. An empty or default range is passed through as is; this
	/// struct does not check it.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCopyKeyIPData
	{
		// 範囲情報
		public cComObtainCondition Range;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCopyKeyOPData
	{
		// ﾌﾟﾛｸﾞﾗﾑｷｰﾘｽﾄ情報
		public cCopyProgramList KeyList;
		/// <summary>
		/// This field has the same type as KeyList. It is the parameter-name half of the
		/// program-key pair.
		/// </summary>
		public cCopyProgramList KeyParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCopySettingOPData
	{
		// Copy不揮発情報
		public cCopyPermanentInf GetCopyInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cCopyPermanentInf CopyParaInf;
	}
	
	/// <summary>
	/// This struct opens the run of counter replies that ends at cGetCounterWarningOPData. Each
	/// pairs a value field with a same-typed ParaInf field.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterAdfOPData
	{
		// 自動原稿送り装置ｶｳﾝﾀ情報
		public cAdfCounterInfList GetAdfCounterInf;
		/// <summary>
		/// This field has the same type as GetAdfCounterInf, so each counter entry has a matching
		/// name entry.
		/// </summary>
		public cAdfCounterInfList AdfCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterAnyPartsOPData
	{
		// 随意部品情報
		public cAnyPartsCounterInfList GetAnyPartsCounterInf;
		public cAnyPartsCounterInfList AnyPartsCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterCoverageOPData
	{
		// ｶﾊﾞﾚｯｼﾞｶｳﾝﾀ情報
		public cCoverageCounterInfList GetCoverageCounterInf;
		/// <summary>
		/// This is the parameter-name counterpart of GetCoverageCounterInf and has the same type.
		/// </summary>
		public cCoverageCounterInfList CoverageCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterFaxErrorOPData
	{
		// FAX送信ｴﾗｰｶｳﾝﾀ情報
		public cFaxErrorCounterInfList GetFaxErrorCounterInf;
		public cFaxErrorCounterInfList FaxErrorCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterFixPartsOPData
	{
		// 固定部品情報
		public cFixPartsCounterInfList GetFixPartsCounterInf;
		public cFixPartsCounterInfList FixPartsCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterJamDetailOPData
	{
		// ｼﾞｬﾑ詳細ｶｳﾝﾀ情報
		public cJamDetailCounterInfList GetJamDetailCounterInf;
		/// <summary>
		/// This field has the same type as GetJamDetailCounterInf. Compare cGetCounterJamOPData,
		/// which uses a separate list type.
		/// </summary>
		public cJamDetailCounterInfList JamDetailCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterJamOPData
	{
		// ｼﾞｬﾑｶｳﾝﾀ情報
		public cJamCounterInfList GetJamCounterInf;
		public cJamCounterInfList JamCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterLifeOPData
	{
		// ﾗｲﾌｶｳﾝﾀ情報
		public cLifeCounterInfList GetLifeCounterInf;
		public cLifeCounterInfList LifeCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterModeOPData
	{
		// ﾓｰﾄﾞｶｳﾝﾀ情報
		public cModeCounterInfList GetModeCounterInf;
		public cModeCounterInfList ModeCounterParaInf;
	}
	
	/// <summary>
	/// The counter types in this run end in InfList, but this one and cGetCounterTotalOPData use
	/// types ending in Inf.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterPmOPData
	{
		// PMｶｳﾝﾀ情報
		public cPmCounterInf GetPmCounterInf;
		/// <summary>
		/// This field has the same type as GetPmCounterInf and is the name half of the PM pair.
		/// </summary>
		public cPmCounterInf PmCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterReuseOPData
	{
		// ﾘﾕｰｽ部品情報
		public cReuseCounterInfList GetReuseCounterInf;
		public cReuseCounterInfList ReuseCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterSettingOPData
	{
		// Counter不揮発情報
		public cCounterPermanentInf GetCounterInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cCounterPermanentInf CounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterSizeOPData
	{
		// 用紙ｻｲｽﾞ毎ｶｳﾝﾀ情報
		public cBySizeCounterInfList GetSizeCounterInf;
		public cBySizeCounterInfList SizeCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterTotalOPData
	{
		// 総印刷枚数
		public cTotalCounterInf GetTotalCounterInf;
		/// <summary>
		/// This field has the same type as GetTotalCounterInf and is the name half of the
		/// total-count pair.
		/// </summary>
		public cTotalCounterInf TotalCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterTroubleOPData
	{
		// ﾄﾗﾌﾞﾙｶｳﾝﾀ情報
		public cTroubleCounterInfList GetTroubleCounterInf;
		public cTroubleCounterInfList TroubleCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetCounterWarningOPData
	{
		// ﾜｰﾆﾝｸﾞｶｳﾝﾀ情報
		public cWarningCounterInfList GetWarningCounterInf;
		/// <summary>
		/// This field has the same type as GetWarningCounterInf and closes the run of counter
		/// structs.
		/// </summary>
		public cWarningCounterInfList WarningCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDateTimeSettingOPData
	{
		// DateTime不揮発情報
		public cDateTimePermanentInf GetDateTimeInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cDateTimePermanentInf DateTimeParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDefaultCopyOPData
	{
		// Copy各初期値情報
		public cCopyJobInf GetCopyDefaultInf;
		// Copy各初期値情報のﾊﾟﾗﾒｰﾀ名称
		public cCopyJobInf CopyDefaultParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDefaultFaxOPData
	{
		// Fax各初期値情報
		public cFaxJobInf GetFaxDefaultInf;
		// Fax各初期値情報のﾊﾟﾗﾒｰﾀ名称
		public cFaxJobInf FaxDefaultParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDefaultScanOPData
	{
		// Scan各初期値情報
		public cScanJobInf GetScanDefaultInf;
		// Scan各初期値情報のﾊﾟﾗﾒｰﾀ名称
		public cScanJobInf ScanDefaultParaInf;
	}
	
	/// <summary>
	/// This struct declares the same two cScanJobInf fields in the same order as
	/// cGetDefaultScanOPData, so both share one native layout.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDefaultScanSWOPData
	{
		// Scan各初期値情報
		public cScanJobInf GetScanDefaultInf;
		// Scan各初期値情報のﾊﾟﾗﾒｰﾀ名称
		public cScanJobInf ScanDefaultParaInf;
	}
	
	/// <summary>
	/// This struct builds its pair on cSendJobInf, not cScanJobInf, so its layout differs from the
	/// two scan-default structs above.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDefaultSendOPData
	{
		// SendScan各初期値情報
		public cSendJobInf GetSendDefaultInf;
		// SendScan各初期値情報のﾊﾟﾗﾒｰﾀ名称
		public cSendJobInf SendDefaultParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDevSSLCertificateOPData
	{
		// 内容部ﾌｨｰﾙﾄﾞ情報
		public cTbsCertificateInf tbsCertificateInf;
		/// <summary>
		/// This field has the same type as tbsCertificateInf. The lower-case first letter differs
		/// from the other field names and must be kept as written by anything that binds by name.
		/// </summary>
		public cTbsCertificateInf tbsCertificateParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDeviceGeneralOPData
	{
		// General不揮発情報
		public cGeneralInf GetGeneralInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cGeneralInf GeneralParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDevicePartsStatusOPData
	{
		// 装置状態情報
		public cDevicePartStatus PartsStatus;
		/// <summary>
		/// This field has the same type as PartsStatus and is the name half of the parts-status
		/// pair.
		/// </summary>
		public cDevicePartStatus StatusParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDeviceStatusListOPData
	{
		// ﾃﾞﾊﾞｲｽ状態情報
		public cDeviceStatusList DeviceStatusList;
		/// <summary>
		/// This field has the same type as DeviceStatusList. The field name StatusParaInf is reused
		/// in cGetDevicePartsStatusOPData and cGetDeviceStatusOPData with different types.
		/// </summary>
		public cDeviceStatusList StatusParaInf;
	}
	
	/// <summary>
	/// This struct carries StructLayout but not Serializable. BinaryFormatter therefore refuses it,
	/// and refuses any serializable struct that embeds it. XmlSerializer, which does not consult
	/// that attribute, still handles it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetDeviceStatusOPData
	{
		// 装置状態情報
		public cDeviceStatus DeviceStatus;
		public cDeviceStatus StatusParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFaxSettingOPData
	{
		// Fax不揮発情報
		public cFaxPermanentInf GetFaxInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cFaxPermanentInf FaxParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFeedTraySettingOPData
	{
		// 給紙ﾄﾚｲ不揮発情報
		public cFeedTrayPermanentInf GetFeedTrayInf;
		/// <summary>
		/// This field has the same type as GetFeedTrayInf and is the name half of the feed-tray
		/// pair.
		/// </summary>
		public cFeedTrayPermanentInf FeedTrayParaInf;
	}
	
	/// <summary>
	/// DownloadFileID is a C# long and marshals as a 64-bit integer. FileName is 257 characters
	/// wide, one more than the other file-name buffers here, so it keeps 256 characters. A name
	/// taken from a 256-wide buffer always fits; going the other way can lose the last character.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileDataIPData
	{
		// ﾀﾞｳﾝﾛｰﾄﾞﾌｧｲﾙ種類
		public eComDownloadFileType FileType;
		// ﾀﾞｳﾝﾛｰﾄﾞﾌｧｲﾙID
		public long DownloadFileID;
		// ﾌｧｲﾙ名
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 257)]
		public string FileName;
	}
	
	/// <summary>
	/// The 128-character buffer keeps 127 characters of description after the terminator.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileDataOPData
	{
		// ﾘﾓｰﾄﾌｧｲﾙ説明
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 128)]
		public string Description;
	}
	
	/// <summary>
	/// The font and macro requests put an eFileInfPdlType ahead of the range. The IccProfile,
	/// Overlay, Stamp and TintBlock requests carry the range alone.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfFontIPData
	{
		public eFileInfPdlType PdlType;
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfFontOPData
	{
		public cFileList_Font FileInf;
		/// <summary>
		/// This field has the same type as FileInf. The same FileInf and FileParaInf naming repeats
		/// in each file-list reply below, each with its own list type.
		/// </summary>
		public cFileList_Font FileParaInf;
	}
	
	/// <summary>
	/// The request carries only the range, so the first field of this struct sits at offset zero,
	/// unlike the font and macro requests.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfIccProfileIPData
	{
		// 範囲指定
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfIccProfileOPData
	{
		public cFileList_IccProfile FileInf;
		public cFileList_IccProfile FileParaInf;
	}
	
	/// <summary>
	/// This struct has the same two field types in the same order as cGetFileInfFontIPData, so the
	/// two requests share one native layout.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfMacroIPData
	{
		public eFileInfPdlType PdlType;
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfMacroOPData
	{
		public cFileList_Macro FileInf;
		public cFileList_Macro FileParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfOverlayIPData
	{
		// 範囲指定
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfOverlayOPData
	{
		public cFileList_Overlay FileInf;
		public cFileList_Overlay FileParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfStampIPData
	{
		// 範囲指定
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfStampOPData
	{
		public cFileList_Stamp FileInf;
		public cFileList_Stamp FileParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfTintBlockIPData
	{
		// 範囲指定
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileInfTintBlockOPData
	{
		public cFileList_TintBlock FileInf;
		/// <summary>
		/// This struct closes the run of file-list replies. FileParaInf shares the
		/// cFileList_TintBlock type with FileInf.
		/// </summary>
		public cFileList_TintBlock FileParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetFileLogOPData
	{
		// ﾌｧｲﾙ操作履歴情報
		public cFileOperationLogList FileOperationLogInf;
		/// <summary>
		/// This field has the same type as FileOperationLogInf and is the name half of the log
		/// pair.
		/// </summary>
		public cFileOperationLogList FileOperationLogParaInf;
	}
	
	/// <summary>
	/// The two 320-character buffers match the widths in cGetConstraintsInfIPData, with 319 usable
	/// characters each.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetGUIShowControlInfIPData
	{
		// GUI表示制御情報ﾃﾞｰﾀ要求ﾀｲﾌﾟ
		public eGUICtrlDataSourceType GUICtrlDataSourceType;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=320)]
		public string GUICtrlSource;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=320)]
		public string FeatureKey;
	}
	
	/// <summary>
	/// This is not a value and parameter-name pair. The reply holds a version record and a control
	/// list of different types.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetGUIShowControlInfOPData
	{
		public cGuiShowControlVersion GuiShowControlVersion;
		public cGUICtrlList GUICtrlList;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetGroupAbbrIPData
	{
		// ﾒﾝﾊﾞｰ情報
		public eComSendGroup SendGroup;
		// 範囲設定情報(=null:全情報)
		public cComObtainCondition Range;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetGroupAbbrOPData
	{
		// ｸﾞﾙｰﾌﾟ略称情報
		public cGroupAbbrInf GroupAbbrList;
		/// <summary>
		/// This field has the same type as GroupAbbrList and is the name half of the group pair.
		/// </summary>
		public cGroupAbbrInf GroupAbbrParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetHeaderFooterInfOPData
	{
		// HeaderFooter情報
		public cHeaderFooterInf GetHeaderFooterInf;
		// HeaderFooter情報のﾊﾟﾗﾒｰﾀ名称
		public cHeaderFooterInf HeaderFooterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetIfaxSettingOPData
	{
		// Ifax不揮発情報
		public cIfaxPermanentInf GetIfaxInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cIfaxPermanentInf IfaxParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetImageAdjustSettingOPData
	{
		// ImageAdjustﾑｰﾄﾞ不揮発情報
		public cImageAdjustPermanentInf GetImageAdjustInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cImageAdjustPermanentInf ImageAdjustParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetInterfaceSettingOPData
	{
		// Interface情報
		public cInterfaceInf GetInterfaceInf;
		// Interface情報のﾊﾟﾗﾒｰﾀ名称
		public cInterfaceInf InterfaceParaInf;
	}
	
	/// <summary>
	/// The request leads with the transfer mode and then the range.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobJournalListIPData
	{
		// ﾌｧｲﾙ転送方式
		public eCommunicationMode CommunicationMode;
		// 範囲設定情報(=null:全情報)
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobJournalListOPData
	{
		// ｼﾞｮﾌﾞﾊﾟﾀｰﾝﾘｽﾄ
		public cJournalList JobJournalList;
		// ｼﾞｮﾌﾞﾊﾟﾀｰﾝﾘｽﾄ(ﾊﾟﾗﾒｰﾀ正規名称)
		public cJournalList JobJournalParaInf;
	}
	
	/// <summary>
	/// The job type comes before the range. cGetJobhistoryListIPData uses the same two types in the
	/// same order.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobListIPData
	{
		// ｼﾞｮﾌﾞﾀｲﾌﾟ
		public eComJobType JobType;
		// 範囲指定(開始、終了ﾍﾟｰｼﾞ)
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobListOPData
	{
		// ｼﾞｮﾌﾞﾘｽﾄ
		public cJobListInf JobList;
		// ｼﾞｮﾌﾞﾘｽﾄ(ﾊﾟﾗﾒｰﾀ正規名称)
		public cJobListInf JobParaInf;
	}
	
	/// <summary>
	/// The only field is a C# long, which marshals as a 64-bit integer on every platform, so the
	/// struct is eight bytes natively.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobModeIPData
	{
		public long JobID;
	}
	
	/// <summary>
	/// The first three settings match the GUI structs above, but cSendConfiguration sits between
	/// print and fax and there is no user entry. This layout cannot be block-copied from
	/// cGetConfigurationUsingCommonGUIIPData.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobModeInf
	{
		// 共通情報
		public cJobCommonConfiguration JobCommonConfiguration;
		// ｽｷｬﾝ情報
		public cScanConfiguration ScanConfiguration;
		// 印刷情報
		public cPrintConfiguration PrintConfiguration;
		// 送信系ﾉｰﾄﾞ共通情報
		public cSendConfiguration SendConfiguration;
		// FAX関連情報
		public cFaxConfiguration FaxConfiguration;
	}
	
	/// <summary>
	/// This struct embeds cGetJobModeInf twice, so each of the five settings appears once among the
	/// values and once in JobModeParaInf.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobModeOPData
	{
		public cGetJobModeInf GetJobModeInf;
		public cGetJobModeInf JobModeParaInf;
	}
	
	/// <summary>
	/// The struct holds two identifiers: a 64-bit JobID and a 27-character DriverJobID buffer that
	/// keeps 26 characters after the terminator.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobStatusIPData
	{
		// ｼﾞｮﾌﾞﾀｲﾌﾟ
		public eComGetJobStatusType JobType;
		public long JobID;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 27)]
		public string DriverJobID;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobStatusOPData
	{
		// ｼﾞｮﾌﾞ状態情報
		public cJobStatusInf JobStatus;
		/// <summary>
		/// This field has the same type as JobStatus and is the name half of the job-status pair.
		/// </summary>
		public cJobStatusInf JobStatusParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobhistoryListIPData
	{
		// ｼﾞｮﾌﾞﾀｲﾌﾟ
		public eComJobType JobType;
		// 範囲指定(開始、終了ﾍﾟｰｼﾞ)
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetJobhistoryListOPData
	{
		// ｼﾞｮﾌﾞ履歴情報一覧
		public cJobhistoryInf JobhistoryList;
		// ｼﾞｮﾌﾞ履歴情報一覧(ﾊﾟﾗﾒｰﾀ正規名称)
		public cJobhistoryInf JobhistoryParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetLoadingOptionOPData
	{
		// 装着ｵﾌﾟｼｮﾝ情報
		public cLoadingOption LoadingOption;
		/// <summary>
		/// This field has the same type as LoadingOption and is the name half of the option pair.
		/// </summary>
		public cLoadingOption OptionParaInf;
	}

	/// <summary>
	/// The request holds a single enum, so its native size is that of eComPanelLanguage alone.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetMiddleServerSettingIPData
	{
		// 認証成功結果に含める表示言語
		public eComPanelLanguage Language;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetMiddleServerSettingOPData
	{
		// MiddleServer情報
		public cMiddleServerInf GetMiddleServerInf;
		// MiddleServer情報のﾊﾟﾗﾒｰﾀ名称
		public cMiddleServerInf MiddleServerParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetNetworkFaxSettingOPData
	{
		// NetworkFax不揮発情報
		public cNetworkFaxPermanentInf GetNetworkFaxInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cNetworkFaxPermanentInf NetworkFaxParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetNetworkPermanentSettingOPData
	{
		// Network不揮発情報
		public cNetworkPermanentInf GetNetworkPermanentInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cNetworkPermanentInf NetworkPermanentParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetNetworkSettingOPData
	{
		// NW情報
		public cNetworkInf GetNetworkInf;
		/// <summary>
		/// This field has the same type as GetNetworkInf. Compare
		/// cGetNetworkPermanentSettingOPData, which uses cNetworkPermanentInf instead.
		/// </summary>
		public cNetworkInf NetworkParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetOpenApiSettingOPData
	{
		// OpenAPI情報
		public cOpenAPIInf GetOpenApiInf;
		// OpenAPI情報のﾊﾟﾗﾒｰﾀ名称
		public cOpenAPIInf OpenApiParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetOpenApiVersionOPData
	{
		// OpenAPIﾊﾞｰｼﾞｮﾝ情報
		public cOpenApiVersionInf GetOpenApiVersionInf;
		// OpenAPIﾊﾞｰｼﾞｮﾝ情報のﾊﾟﾗﾒｰﾀ名称
		public cOpenApiVersionInf OpenApiVersionParaInf;
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetOperationSettingOPData
	{
		// OperationLevel不揮発情報
		public cOperationLevelPermanentInf GetOperationLevelInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cOperationLevelPermanentInf OperationLevelParaInf;
	}
	
	/// <summary>
	/// Unlike most requests here, the range comes first, followed by the auth method and card type.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPackagedUserAuthDataIPData
	{
		// 範囲設定情報(=null:全情報)
		public cComObtainCondition ObtainCondition;
		// 認証ﾀｲﾌﾟ
		public eDeviceAuthMethod DeviceAuthMethod;
		// IDｶｰﾄﾞ種類
		public eCardType CardType;
	}
	
	/// <summary>
	/// The name half is called UserAuthDataListInf, not the ParaInf form used elsewhere, so code
	/// that finds the name field by that pattern must treat it separately.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPackagedUserAuthDataOPData
	{
		// ﾕｰｻﾞｰ認証情報一覧
		public cUserAuthDataList UserAuthDataList;
		// ﾕｰｻﾞｰ認証情報一覧(ﾊﾟﾗﾒｰﾀ正規名称)
		public cUserAuthDataList UserAuthDataListInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPanelSettingOPData
	{
		// OperationPanel不揮発情報
		public cPanelPermanentInf GetPanelInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cPanelPermanentInf PanelParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPowerSettingOPData
	{
		// Power不揮発情報
		public cPowerPermanentInf GetPowerInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cPowerPermanentInf PowerParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPrintSettingOPData
	{
		// Print不揮発情報
		public cPrintPermanentInf GetPrintInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cPrintPermanentInf PrintParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPrinterEncryptionSettingOPData
	{
		// ﾌﾟﾘﾝﾄｼﾞｮﾌﾞの暗号化の不揮発情報
		public cPrinterEncryption GetPrinterEncryptionInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cPrinterEncryption PrinterEncryptionParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetPrinterInfOPData
	{
		// Printer情報
		public cPrinterInf PrinterInf;
		/// <summary>
		/// This field has the same type as PrinterInf and is the name half of the printer pair.
		/// </summary>
		public cPrinterInf PrinterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetProgramKeyConfigurationOPData
	{
		// 個人ｷｰ機器情報
		public cProgramKeyConfiguration KeyConfiguration;
		// 個人ｷｰ機器情報のﾊﾟﾗﾒｰﾀ名称
		public cProgramKeyConfiguration ConfigurationParaInf;
	}
	
	/// <summary>
	/// The range sits between the key type and the group, not after them as in most other requests.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetProgramKeyIPData
	{
		// 個人情報種別
		public eComProgramKeyType GetKeyType;
		// 範囲情報
		public cComObtainCondition Range;
		// ﾒﾝﾊﾞｰ情報
		public eComSendGroup SendGroup;
	}
	
	/// <summary>
	/// The first three fields match cGetProgramKeyIPData in type and order, so they share offsets.
	/// BackUp follows, then the nine-character password buffer, which holds at most eight
	/// characters.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetProgramKeyIPData_KM
	{
		// 個人情報種別
		public eComProgramKeyType GetKeyType;
		// 範囲情報
		public cComObtainCondition Range;
		// ﾒﾝﾊﾞｰ情報
		public eComSendGroup SendGroup;
		//不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟ要求ﾌﾗｸﾞ
		public bool BackUp;
		//不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟPASSWORD
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 9)]
		public string BackUpPassword;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetProgramKeyOPData
	{
		// 個人ｷｰ機器情報
		public cProgramKeyList KeyList;
		// 個人ｷｰ機器情報のﾊﾟﾗﾒｰﾀ名称
		public cProgramKeyList KeyParaInf;
	}
	
	/// <summary>
	/// This struct has the same two cProgramKeyList fields in the same order as
	/// cGetProgramKeyOPData.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetProgramKeyOPData_KM
	{
		// 個人ｷｰ機器情報
		public cProgramKeyList KeyList;
		// 個人ｷｰ機器情報のﾊﾟﾗﾒｰﾀ名称
		public cProgramKeyList KeyParaInf;
    }

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetReferLicenceSettingOPData
	{
		// ReferLicence不揮発情報
		public cReferLicenceInf GetReferLicenceInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cReferLicenceInf ReferLicenceParaInf;
	}
	
	/// <summary>
	/// The request carries only the range.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetRelayBoxListIPData
	{
		// 範囲設定情報(=null:全情報)
		public cComObtainCondition Range;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetRelayBoxListOPData
	{
		// ﾘﾚｰ転送用ﾎﾞｯｸｽ情報
		public cRelayBoxInfList RelayBoxList;
		/// <summary>
		/// This field has the same type as RelayBoxList and is the name half of the relay-box pair.
		/// </summary>
		public cRelayBoxInfList RelayBoxParaInf;
	}
	
	/// <summary>
	/// CertSize is a short, so it can state at most 32767. It is stored apart from CertData, and
	/// nothing here keeps it equal to CertData.Length, so whoever fills the struct sets both.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSMime
	{
		// ｱﾄﾞﾚｽ帳種別
		public eGetSMimeAddressType AddressType;
		// 宛先番号
		public short AddressNo;
		// ｻｲｽﾞ
		public short CertSize;
		// ﾃﾞｰﾀ
		public byte[] CertData;
	}
	
	/// <summary>
	/// The struct holds the same two leading fields as cGetSMime, in the same order. The size and
	/// data fields are left out.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSMimeIPData
	{
		// ｱﾄﾞﾚｽ帳種別
		public eGetSMimeAddressType AddressType;
		// 宛先番号
		public short AddressNo;
	}
	
	/// <summary>
	/// This struct embeds cGetSMime twice, so each half carries its own CertSize and its own
	/// certificate array.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSMimeOPData
	{
		// S/MIME情報
		public cGetSMime GetSMimeInf;
		// S/MIME情報のﾊﾟﾗﾒｰﾀ名称
		public cGetSMime GetSMimeParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetScanSettingOPData
	{
		// Scan不揮発情報
		public cScanPermanentInf GetScanInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cScanPermanentInf ScanParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetScannerAreaSettingOPData
	{
		// ScannerArea不揮発情報
		public cScannerAreaPermanentInf GetScannerAreaInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cScannerAreaPermanentInf ScannerAreaParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetScannerInfOPData
	{
		// 地域情報
		public cScannerInf ScannerInf;
		/// <summary>
		/// This field has the same type as ScannerInf and is the name half of the scanner pair.
		/// </summary>
		public cScannerInf ScannerParaInf;
	}
	
	/// <summary>
	/// The request holds only the backup flag and password, with no range or type. The password
	/// buffer keeps eight characters.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSecuritySettingIPData_KM
	{
		// 不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟ要求ﾌﾗｸﾞ
		public bool BackUp;
		// 不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟPASSWORD
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string BackUpPassword;
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSecuritySettingOPData
	{
		// Security不揮発情報
		public cSecurityPermanentInf GetSecurityInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cSecurityPermanentInf SecurityParaInf;
	}
	
	/// <summary>
	/// This struct has the same two cSecurityPermanentInf fields in the same order as
	/// cGetSecuritySettingOPData.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSecuritySettingOPData_KM
	{
		// Security不揮発情報
		public cSecurityPermanentInf GetSecurityInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cSecurityPermanentInf SecurityParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetStorageInfOPData
	{
		// Storage情報
		public cStorageInf StorageInf;
		// Storage情報のﾊﾟﾗﾒｰﾀ名称
		public cStorageInf StorageParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSupportFunctionOPData
	{
		// 対応機能情報
		public cSupportFunction SupportFunction;
		// 対応機能情報のﾊﾟﾗﾒｰﾀ名称
		public cSupportFunction SupportParaInf;
	}
	
	/// <summary>
	/// The request holds a single cSystemAccessInf. Compare cGetSystemBoxJobDetailDataIPData, which
	/// uses cSystemAccessBoxJob.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSystemBoxDetailDataIPData
	{
		// ｼｽﾃﾑﾎﾞｯｸｽのJOBのｲﾝﾀｲﾄﾙｱｸｾｽ情報
		public cSystemAccessInf SystemAccessInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSystemBoxDetailDataOPData
	{
		// 親文書割り込みｼﾞｮﾌﾞ情報
		public cSystemBoxDetailInf SystemBoxDetailData;
		/// <summary>
		/// This field has the same type as SystemBoxDetailData and is the name half of the
		/// system-box pair.
		/// </summary>
		public cSystemBoxDetailInf SystemBoxDetailParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSystemBoxJobDetailDataIPData
	{
		// ｼｽﾃﾑﾎﾞｯｸｽのJOBのｱｸｾｽ情報
		public cSystemAccessBoxJob AccessInf;
	}
	
	/// <summary>
	/// This struct reuses cBoxJobDetailInf, the type behind cGetBoxJobDetailDataOPData, so
	/// system-box and ordinary-box job details share one layout while their requests differ.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSystemBoxJobDetailDataOPData
	{
		// 親文書割り込みｼﾞｮﾌﾞ情報
		public cBoxJobDetailInf SystemBoxJobDetail;
		/// <summary>
		/// This field has the same type as SystemBoxJobDetail and is the name half of the pair.
		/// </summary>
		public cBoxJobDetailInf SystemBoxJobDetailParaInf;
	}
	
	/// <summary>
	/// The struct has two bools, each a four-byte BOOL by default, so it marshals as eight bytes.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSystemConnection
	{
		// 支払伝票ｺｰﾄﾞ
		public bool PrefixSuffix;
		// ﾓﾊﾞｲﾙﾌﾟﾘﾝﾄ
		public bool MobilePrint;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetSystemSettingOPData
	{
		// System不揮発情報
		public cSystemPermanentInf GetSystemInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cSystemPermanentInf SystemParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTotalCounterReportSettingOPData
	{
		// TotalカウンターReport不揮発情報
		public cTotalCounterReportPermanentInf GetTotalCounterReportInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cTotalCounterReportPermanentInf TotalCounterReportParaInf;
	}
	
	/// <summary>
	/// This struct has the same two field types in the same order as cGetTrackSettingIPData, so the
	/// counter and setting requests share one layout.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTrackCounterIPData
	{
		// 追跡Ctr項目種別
		public eComTrackType TrackType;
		// 範囲情報
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTrackCounterOPData
	{
		// 追跡ｶｳﾝﾀ情報
		public cTrackCounterInfList GetTrackCounterInf;
		/// <summary>
		/// This field has the same type as GetTrackCounterInf and is the name half of the
		/// track-counter pair.
		/// </summary>
		public cTrackCounterInfList TrackCounterParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTrackSettingIPData
	{
		// 追跡Ctr項目種別
		public eComTrackType TrackType;
		// 範囲情報
		public cComObtainCondition ObtainCondition;
	}
	
	/// <summary>
	/// Like cGetTrackSettingOPData_KM, this struct carries no Serializable attribute. Its first two
	/// fields match cGetTrackSettingIPData, and the backup flag and eight-character password
	/// follow.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTrackSettingIPData_KM
	{
		// 追跡Ctr項目種別
		public eComTrackType TrackType;
		// 範囲情報
		public cComObtainCondition ObtainCondition;
		// 不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟ要求ﾌﾗｸﾞ
		public bool BackUp;
		// 不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟPASSWORD
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 9)]
		public string BackUpPassword;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTrackSettingOPData
	{
		// 追跡情報ﾘｽﾄ情報
		public cTrackSettingList TrackSettingList;
		/// <summary>
		/// This field has the same type as TrackSettingList and is the name half of the pair.
		/// </summary>
		public cTrackSettingList TrackParaInf;
	}
	
	/// <summary>
	/// This struct has the same fields as cGetTrackSettingOPData and, like its _KM request, carries
	/// no Serializable attribute, so binary serialization refuses it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTrackSettingOPData_KM
	{
		// 追跡情報ﾘｽﾄ情報
		public cTrackSettingList TrackSettingList;
		public cTrackSettingList TrackParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetTsiSettingOPData
	{
		// Tsi不揮発情報
		public cTsiPermanentInf GetTsiInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cTsiPermanentInf TsiParaInf;
	}
	
	/// <summary>
	/// AuthNo is a C# long and marshals as a 64-bit integer after the auth-method enum.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserAuthDataIPData
	{
		// 認証ﾀｲﾌﾟ
		public eDeviceAuthMethod DeviceAuthMethod;
		// 認証番号
		public long AuthNo;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserAuthDataOPData
	{
		public cUserAuthData UserAuthData;
		/// <summary>
		/// This field has the same type as UserAuthData and is the name half of the pair.
		/// </summary>
		public cUserAuthData UserAuthDataParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserAuthSettingIPData
	{
		public eAuthSettingUserType UserType;
		/// <summary>
		/// The user type comes before the range. The _KM variant below keeps these two and appends
		/// the backup fields.
		/// </summary>
		public cComObtainCondition ObtainCondition;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserAuthSettingIPData_KM
	{
		public eAuthSettingUserType UserType;
		/// <summary>
		/// These two fields keep the same types and order as cGetUserAuthSettingIPData, so they
		/// share offsets. BackUp and the nine-character password buffer follow.
		/// </summary>
		public cComObtainCondition ObtainCondition;
		//不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟ要求ﾌﾗｸﾞ
		public bool BackUp;
		//不揮発ﾒﾓﾘ情報ﾊﾞｯｸｱｯﾌﾟPASSWORD
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string BackUpPassword;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserAuthSettingOPData
	{
		public cUserAuthSettingList UserAuthSettingList;
		/// <summary>
		/// This field has the same type as UserAuthSettingList. The _KM twin below repeats this
		/// pair exactly.
		/// </summary>
		public cUserAuthSettingList UserAuthParaInf;
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserAuthSettingOPData_KM
	{
		public cUserAuthSettingList UserAuthSettingList;
		public cUserAuthSettingList UserAuthParaInf;
	}
	
	/// <summary>
	/// WellUse sits between the search key and the range, whereas cGetAbbrIPData_KM puts it first,
	/// so these requests share no common layout.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserBoxListIPData
	{
		// ﾎﾞｯｸｽの検索情報
		public cComBoxSearchInf SearchKey;
		// ﾕｰｻﾞｰのみ使用可否
		public bool WellUse;
		// 範囲設定情報(=NULL:全情報)
		public cComObtainCondition Range;
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserBoxListOPData
	{
		// ﾕｰｻﾞｰﾎﾞｯｸｽ情報
		public cUserBoxInfList UserBoxList;
		/// <summary>
		/// This field has the same type as UserBoxList and is the name half of the user-box pair.
		/// </summary>
		public cUserBoxInfList UserBoxParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserCounterIPData
	{
		// ﾕｰｻﾞｰ認証情報ﾀｲﾌﾟ
		public eCounterUserType UserType;
		// 範囲情報
		public cComObtainCondition ObtainCondition;
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserCounterOPData
	{
		// ﾕｰｻﾞｰ認証情報追跡の設定情報一覧
		public cUserCounterInfList GetUserCounterInf;
		// ﾕｰｻﾞｰ認証情報追跡カウンタ情報のﾊﾟﾗﾒｰﾀ名称
		public cUserCounterInfList UserCounterParaInf;
	}
	
	/// <summary>
	/// The range comes before the time window, the reverse of the type-then-range order used by
	/// most requests.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserLogIPData
	{
		// 範囲情報
		public cComObtainCondition Range;
		// 開始日時、終了日時
		public cComTime Time;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetUserLogOPData
	{
		// 出力情報
		public cUserLogList UserLog;
		// 出力情報のﾊﾟﾗﾒｰﾀ名称
		public cUserLogList UserLogParaInf;
	}
	
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetWeeklyTimerSettingOPData
	{
		// WeeklyTimer不揮発情報
		public cWeeklyTimerPermanentInf GetWeeklyTimerInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cWeeklyTimerPermanentInf WeeklyTimerParaInf;
	}

	/// <summary>
	/// The struct holds two 16-bit fields, four bytes natively. Nothing here limits Month to 1
	/// through 12, so any short value, including zero or a negative number, is passed as given.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetWorkingDaySettingIPData
	{
		// 西暦
		public short Year;
		// 月
		public short Month;
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGetWorkingDaySettingOPData
	{
		// WorkingDay不揮発情報
		public cWorkingDayInf GetWorkingDayInf;
		// 不揮発情報のﾊﾟﾗﾒｰﾀ名称
		public cWorkingDayInf WorkingDayParaInf;
    }

	/// <summary>
	/// A managed cWsdlName array sits next to a raw IntPtr. XmlIgnore keeps the pointer out of XML
	/// output, since an address means nothing outside its process. ArraySize is a separate short,
	/// and nothing here keeps it equal to WsdlName.Length.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi)]
	public struct cGetWsdlInf
	{
		// WSDL情報ﾘｽﾄ要素数
		public short ArraySize;
		// WSDL情報ﾘｽﾄ
		public cWsdlName[] WsdlName;
		// Native API Pointer
		[XmlIgnore()]
		public IntPtr WsdlNamePtr;
	}
	
	/// <summary>
	/// Each of the three buffers is 65 characters wide and keeps 64. A folder path longer than 64
	/// characters is cut off on marshaling.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi)]
	public struct cGetWsdlInfIPData
	{
		public eWSDLSourceType WSDLSourceType;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 65)]
		public string WSDLSource;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 65)]
		public string APIName;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst = 65)]
		public string WsdlFolderPath;
	}
	
	/// <summary>
	/// This is not a pair. The reply wraps one cGetWsdlInf, with its array, count and pointer.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi)]
	public struct cGetWsdlInfOPData
	{
		// WSDL情報
		public cGetWsdlInf WsdlInf;
	}
	
	/// <summary>
	/// Name is a 73-character Ansi buffer, so it keeps 72 bytes after the terminator. Under a
	/// double-byte code page, each such character takes two bytes, so at most 36 of them fit.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct cGroupAbbr
	{
		// 略称番号
		public short GroupAbbrNo;
		// 略称
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 73)]
		public string Name;
		// ﾒﾝﾊﾞｰ情報
		public eAbbrSendGroup SendGroup;
		// 種別情報
		public eModelType Model;
		// 略称間接参照情報
		public cAbbrNoList AbbrNoList;
		// ﾗｲｾﾝｽ間接参照情報
		public cComReferLicence ReferLicence;
	}
}
