namespace TeldaDor
{
	/// <summary>
	/// FdDevInfo.Attribute bits as RegDeviceForm names them (FdDevInfo.FDATTR_*).
	/// </summary>
	public enum AppAttribute : uint
	{
		SELECT = FdDevInfo.FDATTR_REG,      // registered: kept by DevInfoListToBinData
		LOCAL  = FdDevInfo.FDATTR_CON,      // the device in use: not to be deleted
		DELETE = FdDevInfo.FDATTR_REG_DEL,  // removed by ClearRegDevInfoDEL
	}

	/// <summary>
	/// OpenAPISDKIFForm operations.
	/// </summary>
	public enum OAPIFLAG : uint
	{
		FNT_OP_GET_DEVINFO_ALLDEVICE = OpenAPISDKIFForm.SDK_GET_SEARCHDEV,  // fills SrchDevInfoList for SearchDeviceForm
	}
}
