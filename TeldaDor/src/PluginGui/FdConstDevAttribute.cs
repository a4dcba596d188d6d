namespace TeldaDorMgr
{
	using TeldaDor;

	/// <summary>
	/// FdDevInfo.Attribute bits and OpenAPISDKIFForm operations used by the collective delete.
	/// </summary>
	public enum FdConstDevAttribute : uint
	{
		Disconnected = FdDevInfo.FDATTR_REG,
		TargetDev    = FdDevInfo.FDATTR_CON,
		Deleted      = FdDevInfo.FDATTR_REG_DEL,
		Renewed      = FdDevInfo.FDATTR_GETED,
		Deleting     = FdDevInfo.FDATTR_CONLIST,
		ConnectNew   = FdDevInfo.FDATTR_LOGINED,

		IsDelete               = OpenAPISDKIFForm.SDK_DELETE_FONT,
		IsGetDeviceAccessState = OpenAPISDKIFForm.SDK_GET_DEVINFO,
		IsGetDevInfo           = OpenAPISDKIFForm.SDK_CONNECT,
	}

	/// <summary>
	/// Results of BulkProcessBase.ConfirmDevice (-1 stops the run).
	/// </summary>
	public enum FdConfirmDevice
	{
		Cancel = 0,
		Normal = 1,
	}

	/// <summary>
	/// Status of a finished device access, as the other forms pass it (0 done, 1 device left out,
	/// 3 delete cancelled).
	/// </summary>
	public enum FdDeviceAccessStatus
	{
		Complete = 0,
		Cancel   = 1,
		Aborted  = 3,
	}
}
