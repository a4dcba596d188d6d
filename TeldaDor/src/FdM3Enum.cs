namespace TeldaDor
{
	/// <summary>
	/// Error codes (errcode) of the SDK calls: the codes the SDK facade returns (texts as in
	/// FdSDKIF.GetSDKErrorCodeString), which FdM3OpenApiSDKv3 sets the same way.
	/// </summary>
	public enum eErrorCode : int
	{
		Success                          = 1,   // Success
		ERR_ACCESS_FAILED                = 5,   // Device connect error
		ERR_NOT_CONNECT                  = 6,   // Not connected to the device
		ErrorState                       = 8,   // SDK inner error
		OpenAPIAuthCheckPasswordError    = 14,  // Authentication settings could not be read
		OpenAPIPasswordError             = 15,  // Connect: OpenAPI fault (its details tell a wrong login)
		OpenAPIAuthError                 = 23,  // Login: password is invalid
		ERR_WRONG_PASSWORD               = 23,
		ERR_NOT_LOGIN                    = 40,  // Not logged in to the device
		OpenAPIClientCertificationError  = 51,  // SSL is invalid
	}

	/// <summary>
	/// Return value of the SDK calls that return int (1: normal end, 0: abnormal end).
	/// </summary>
	public enum eComStatus : int
	{
		Failed  = 0,
		Success = 1,
	}

	/// <summary>
	/// Result of FdM3OpenApiSDKv3.CheckConfirmUserAuth.
	/// </summary>
	public enum ENUM_CONFIRM_USER_AUTH : int
	{
		CONF_OK = 0,        // 認証OK
		CONF_NG,            // 認証NG
		CONF_ERR_FAIL,      // 異常終了
	}
}
