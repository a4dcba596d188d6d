/*
 * Declares the calls a facade implementation must provide. Every call except Initialize and
 * Get_LastOpenAPIError reports failure through a ref int error code. Input structures are passed
 * without ref, while results come back through ref output structures. A bool or int return value
 * carries each call's own outcome, and DevPanel_Start and DevPanel_End return nothing.
 */
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Outer
{
    /// <summary>
    /// The calls of the SDK facade OpenApiSDKv3: its public methods.
    /// </summary>
    public interface IOpenApiSDKv3
    {
        void Initialize();
        int Connect(cConnectionInf ConnectData, ref cConnectOPData OutputData, ref int errcode);
        bool DisConnect(ref int errcode);
        bool Login(cLoginInf tLoginInf, ref cLoginOPData OutputData, ref int errcode);
        bool Logout(ref int errcode);
        /// <summary>
        /// This call has no error code parameter, so its bool is the only sign that the output
        /// could not be filled.
        /// </summary>
        bool Get_LastOpenAPIError(ref cLastOpenAPIError OutputData);
        int Get_Device_General(ref cGetDeviceGeneralOPData OutputData, ref int errcode);
        bool Discovery_Device_Inf(cDiscoveryDeviceInfIPData DiscoveryDeviceInfIPData, ref int errcode);
        bool DevPanel_Disconnect(cDevPanelDisconnectIPData InputData, ref int errcode);
        bool Cancel_Discovery_Device_Inf(ref int errcode);
        bool Enter_DeviceLock(cEnterDeviceLockIPData InputData, ref int errcode);
        bool Exit_DeviceLock(ref int errcode);
        int Regist_Abbr(cRegistAbbrIPData InputData, ref cRegistAbbrOPData OutputData, ref int errcode);
        int Get_Interface_Setting(ref cGetInterfaceSettingOPData OutputData, ref int errcode);
        int Get_Network_Setting(ref cGetNetworkSettingOPData OutputData, ref int errcode);
        int Get_ControllerInf(ref cGetControllerInfOPData OutputData, ref int errcode);
        int Get_LoadingOption(ref cGetLoadingOptionOPData OutputData, ref int errcode);
        int Get_FileInf_Font(cGetFileInfFontIPData InputData, ref cGetFileInfFontOPData OutputData, ref int errcode);
        int Get_FileInf_Macro(cGetFileInfMacroIPData InputData, ref cGetFileInfMacroOPData OutputData, ref int errcode);
        /// <summary>
        /// The port is a long and the call returns void, so errcode is the caller's only sign of
        /// failure.
        /// </summary>
        void DevPanel_Start(long PortNo, ref int errcode);
        /// <summary>
        /// As with DevPanel_Start, errcode is the only result this call gives back.
        /// </summary>
        void DevPanel_End(ref int errcode);
        bool DevPanel_DeleteAppScreen(cDevPanelDeleteAppScreenIPData InputData, ref int errcode);
        int DevPanel_GetAppScreenList(cDevPanelGetAppScreenListIPData InputData, ref cDevPanelGetAppScreenListOPData OutputData, ref int errcode);
        int DevPanel_GetAppScreen(cDevPanelGetAppScreenIPData InputData, ref cDevPanelGetAppScreenOPData OutputData, ref int errcode);
        int DevPanel_SetDeviceSetting(cDevPanelDeviceSettingIPData InputData, ref cDevPanelDeviceSettingOPData OutputData, ref int errcode);
        int DevPanel_GetDeviceSetting(ref cDevPanelDeviceSettingOPData OutputData, ref int errcode);
        int DevPanel_SetAppScreen(cDevPanelSetAppScreenIPData InputData, ref cDevPanelSetAppScreenOPData OutputData, ref int errcode);
        int Get_SupportFunction(ref cGetSupportFunctionOPData OutputData, ref int errcode);
        /// <summary>
        /// Like Login, this call fills an output structure by ref yet returns bool rather than the
        /// int most output calls return.
        /// </summary>
        bool DevPanel_EditManuSetup_Scan(cDevPanelEditManuSetupScanIPData InputData, ref cDevPanelEditManuSetupScanOPData OutputData, ref int errcode);
        bool Print_File(cPrintFileIPData InputData, ref int errcode);
        int Get_DevSSLCertificate(ref cGetDevSSLCertificateOPData outputData, ref int errcode);
        int Get_SystemConnection(ref cGetSystemConnection OutputData, ref int errcode);
        int Get_SecuritySetting(ref cGetSecuritySettingOPData SecuritySettingOPData, ref int errCode);
    }
}
