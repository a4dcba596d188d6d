namespace TeldaDor
{
	/// <summary>
	/// Registry debug flags (MainForm.DbgFlags) that make FdSDKIF use its dummy SDK paths.
	/// </summary>
	public enum EnumDebugFlag
	{
		SENDJOB     = (int)MainForm.FDDBG_SDK_SENDJOB_DUMMY,
		SEARCH      = (int)MainForm.FDDBG_SDK_SDK_SEARCH_DUMMY,
		CONNECT     = (int)MainForm.FDDBG_SDK_SDK_CONNECT_DUMMY,
		GETDEVINFO  = (int)MainForm.FDDBG_SDK_GETDEV_DUMMY,
		GETFONTINFO = (int)MainForm.FDDBG_SDK_SDK_GETFONT_DUMMY,
	}

	/// <summary>
	/// Debug flags read by OpenAPISDKIFForm: while jobs are not sent (the SENDJOB dummy), each
	/// download is written to dbgFont.log and the font lists are read back from it.
	/// </summary>
	public enum DbgFlagDefs
	{
		NoSendJob   = (int)EnumDebugFlag.SENDJOB,
	}
}
