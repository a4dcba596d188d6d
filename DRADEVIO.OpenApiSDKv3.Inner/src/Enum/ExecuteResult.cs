namespace DRADEVIO.OpenApiSDKv3.Inner.Enum
{
    /// <summary>
    /// Result of DevPanel_SetAppScreen_DocumentSetting. The values are the inner codes the other
    /// commands return (SoapException.ErrorCode), so the facade converts them the same way.
    /// </summary>
    public enum ExecuteResult
    {
        NO_ERROR = -1,                      // SOAPERR_OK
        ATTESTION_APP_SERVICE_ERROR = -4,   // the device answered with a fault, as the other DevPanel commands
        ATTESTION_PARS_ERROR = -7,          // SOAPERR_INNER: sending or reading failed
    }
}
