/*
 * Exposes a COM-visible device SDK whose public methods each wrap one or more inner command
 * objects. A typical method creates the command and calls Execute with the static keys held in
 * Inner.SoapInnerBase. It maps the negative inner result to an app code with ConvInnerErr2APPErr,
 * then reduces that code to a bool or to 0/1/2 through DetectReturnBlCode or DetectReturnIntCode;
 * a thrown exception becomes Err_SDKInner. The keys are static, so every instance shares them.
 * Regist_Abbr and DevPanel_SetAppScreen first copy unmanaged arrays into managed ones, and
 * DevPanel_GetAppScreen and DevPanel_SetAppScreen chain three commands.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.OpenApiSDKv3.Inner.SoapInterface;

namespace DRADEVIO.OpenApiSDKv3.Outer
{
    /// <summary>
    /// The Guid fixes the COM class identity, ComSourceInterfaces publishes the events below to COM
    /// clients as connection points through INotifyEvents, and AutoDual makes the runtime generate
    /// a dual class interface from the public members. Reordering or changing public members
    /// therefore changes the layout that early-bound COM clients see.
    /// </summary>
    [Guid("77E46DAF-E147-4bf4-B260-BF5687BEAAAA")]
    [ComSourceInterfaces(typeof(INotifyEvents))]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class OpenApiSDKv3 : IOpenApiSDKv3
    {

        /// <summary>
        /// Return_NG, Return_OK and Return_OKPARA are the three values produced by
        /// DetectReturnIntCode for the int-returning methods. Return_OKPARA is reported when the
        /// converted code was Err_PARA_ERROR, and in that case errcode is rewritten to Err_OK
        /// before the caller sees it.
        /// </summary>
        public const int Return_NG = 0;
        public const int Return_OK = 1;
        public const int Return_OKPARA = 2;

        /// <summary>
        /// Used by DevPanel_SetAppScreen when a document-setting value has no matching proxy enum
        /// member. It is written into errcode directly as an app-level code, without passing
        /// through ConvInnerErr2APPErr, and only then reduced by DetectReturnIntCode.
        /// </summary>
        private const int Err_SetAppParaError = 4;

        /// <summary>
        /// Raised by Discovery_Device_Inf from its background worker thread, so handlers run on
        /// that thread and not on the thread that started the search.
        /// </summary>
        public event DISCOVERY_CALLBACK DiscoveryCallback;
        public event DEVPANEL_REQUESTDISCONNECT_CALLBACK PanelDisconnectCallback;
        public event DEVPANEL_REQUESTCONNECT_CALLBACK PanelConnectCallback;
        public event DEVPANEL_REQUESTADDRLIST_CALLBACK PanelAddrCallback;
        public event DEVPANEL_ADDRINDEXLIST_CALLBACK PanelAddIndexCallback;
        public event DEVPANEL_ADDRSETUPSCRN_CALLBACK PanelAddSetUpScnCallback;

        public OpenApiSDKv3()
        {
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// デバイスとの接続と接続に必要な情報（認証情報や認証方法）の取得を行う。
        /// </summary>
        /// <param name="ConnectData">デバイスとの接続情報（ProtocolType～DeviceAddress）</param>
        /// <param name="OutputData">デバイスとの接続に必要な情報（ChosenType～RandomKey）</param>
        /// <param name="errcode"></param>
        /// <returns>1:正常終了、0:異常終了</returns>
        public int Connect(cConnectionInf ConnectData, ref cConnectOPData OutputData, ref int errcode)
        {
            // The command object is local to each call, so no command state carries over between
            // Connect calls; only what Execute stores elsewhere persists.
            Connect connectCmd = new Connect();
            try
            {
                // Execute fills OutputData through the ref parameter and returns a negative inner
                // code, which is converted on the next step.
                errcode = connectCmd.Execute(ConnectData, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                // DetectReturnIntCode may change errcode: a converted Err_PARA_ERROR is reported
                // as 2 with errcode reset to Err_OK, Err_OK gives 1, and anything else gives 0
                // with errcode left as converted.
                return DetectReturnIntCode(ref errcode);
            }
            catch
            {
                // Any exception from the command, including one from the conversion step, is
                // reported uniformly as Err_SDKInner with Return_NG.
                errcode = (int)eComErrorCode.Err_SDKInner;
                return (int)Return_NG;
            }
        }

        /// <summary>
        /// デバイスとの接続を開放する。
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public bool DisConnect(ref int errcode)
        {
            errcode = (int)eComErrorCode.Err_OK;
            return true;

        }

        /// <summary>
        /// ログインし、AuthKeyの発行を行う。
        /// </summary>
        /// <param name="tLoginInf">
        /// 認証情報（UserName/Password）</param>
        /// <param name="OutputData">AuthorizationKey</param>
        /// <param name="errcode"></param>
        /// <returns>1:正常終了、0:異常終了</returns>
        public bool Login(cLoginInf tLoginInf, ref cLoginOPData OutputData, ref int errcode)
        {
            Login loginCmd = new Login();
            try
            {
                // The command receives the Password value taken from the nested LoginAuthInf.User
                // of the login info, and the number it produces is read from its m_AuthNo field
                // afterwards.
                errcode = loginCmd.Execute(tLoginInf.LoginAuthInf.User.Password);
                // AuthNo is copied before the result code is checked, so OutputData is updated
                // with whatever m_AuthNo holds even when the login result is not Err_OK.
                OutputData.AuthNo = loginCmd.m_AuthNo;
                errcode = (int)ConvInnerErr2APPErr(errcode);
                // The bool reducer treats only Err_OK as success, so a converted Err_PARA_ERROR
                // makes this method return false, unlike the int-returning methods that report it
                // as 2.
                return (DetectReturnBlCode(errcode)); }
            catch (Exception ex)
            {
                // debuglog goes through Debug.Print, so these exception details are emitted only
                // in builds with DEBUG defined and are otherwise dropped; the caller only ever
                // sees errcode.
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                if (errcode == (int)eComErrorCode.Err_OK)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// ログオフし、発行されたAuthKeyを損失させる。
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public bool Logout(ref int errcode)
        {
            Logout LogoutCmd = new Logout();
            try
            {
                // errcode holds the converted code, and only Err_OK counts as success.
                errcode = LogoutCmd.Execute(Inner.SoapInnerBase.m_AuthKey);
                // Logout passes the shared static m_AuthKey, so it acts on the key held by
                // SoapInnerBase, which is shared by all instances in the process.
                errcode = (int)ConvInnerErr2APPErr(errcode);
                return DetectReturnBlCode(errcode);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 前回のCommunicationエラーをHost SideからOpenAPIの仕様に合わせて復唱する。
        /// </summary>
        /// <param name="OutputData">
        /// FaultRequest：前回呼び出したSOAPPRequest
        /// ErrorDetails：前回のexceptionの詳細
        /// ErrorDescription：上記以外の補足情報</param>
        /// <returns></returns>
        public bool Get_LastOpenAPIError(ref cLastOpenAPIError OutputData)
        {
            // Reads three static fields of SoapInnerBase; no device call is made here, so the
            // result reflects whatever those fields held at the moment of the call and is shared
            // by every instance.
            OutputData.FaultRequest = Inner.SoapInnerBase.LastOapError_FaultRequest;
            OutputData.ErrorDetails = Inner.SoapInnerBase.LastOapError_ErrorDetails;
            OutputData.ErrorDescription = Inner.SoapInnerBase.LastOapError_ErrorDescription;

            // The return value is true whether or not any error has been recorded in those fields.
            return true;
        }

        /// <summary>
        /// 【指定プログラム外】一般情報取得
        /// </summary>
        /// <param name="OutputData">
        /// 一般情報
        /// </param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public int Get_Device_General(ref cGetDeviceGeneralOPData OutputData, ref int errcode)
        {
            Get_Device_General cmd = new Get_Device_General();
            try
            {
                // Execute receives the shared authorization key and fills OutputData by reference.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                // The int result is derived from the bool reducer rather than from
                // DetectReturnIntCode, so Err_PARA_ERROR yields Return_NG here and errcode is left
                // as Err_PARA_ERROR instead of being reset to Err_OK.
                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                // Exceptions are logged and mapped to Err_SDKInner with Return_NG; the output
                // structure may already hold partial values from Execute.
                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// デバイスを検索する。
        /// </summary>
        /// <param name="DiscoveryDeviceInfIPData"></param>
        /// <param name="errcode"></param>
        /// <returns>1:正常終了、0:異常終了</returns>
        public bool Discovery_Device_Inf(cDiscoveryDeviceInfIPData DiscoveryDeviceInfIPData, ref int errcode)
        {
            // The search runs on its own thread for Timeout seconds. The devices found are reported
            // at its end, all in one DiscoveryCallback with SearchEnd set.
            Thread search = new Thread(() =>
            {
                // A new argument object is built for each search; its errcode starts as Err_OK and
                // changes only if Search throws.
                cEventArgs_Discovery e = new cEventArgs_Discovery();
                e.errcode = (int)eComErrorCode.Err_OK;
                try
                {
                    // SnmpDiscovery.Search runs synchronously inside the worker thread, and its
                    // complete result is handed to the argument object in one step, so there are
                    // no per-device callbacks.
                    e.__SetSearchInf(SnmpDiscovery.Search(DiscoveryDeviceInfIPData));
                }
                catch (Exception ex)
                {
                    debuglog(ex.Message);
                    e.errcode = (int)eComErrorCode.Err_SDKInner;
                }
                // SearchEnd is set on the success path and after an exception alike, so every call
                // produces exactly one callback when a handler is attached, and its errcode tells
                // the two outcomes apart.
                e.SearchEnd = true;
                // When no handler is attached at the moment the search finishes, the collected
                // results are discarded.
                if (DiscoveryCallback != null)
                {
                    DiscoveryCallback(this, e);
                }
            });
            // As a background thread it does not keep the process alive; a search still running
            // when the application exits is stopped with it and its callback never arrives.
            search.IsBackground = true;
            search.Start();
            // Err_OK and true here only mean the thread was started; failures of the search itself
            // reach the caller through the callback's errcode.
            errcode = (int)eComErrorCode.Err_OK;
            return true;
        }

        /// <summary>
        /// 指定デバイスとの通信を切断する。
        /// </summary>
        /// <param name="InputData"></param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public bool DevPanel_Disconnect(cDevPanelDisconnectIPData InputData, ref int errcode)
        {
            return true;
        }

        /// <summary>
        /// デバイス検索を中止する。
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public bool Cancel_Discovery_Device_Inf(ref int errcode)
        {
            return true;
        }

        /// <summary>
        /// デバイスに対するロック開始処理を行い、LockKeyを発行する
        /// </summary>
        /// <param name="InputData">無し</param>
        /// <param name="errcode"></param>
        /// <returns>1:正常終了、0:異常終了</returns>
        public bool Enter_DeviceLock(cEnterDeviceLockIPData InputData, ref int errcode)
        {
            Enter_DeviceLock cmd = new Enter_DeviceLock();
            try
            {
                // Only the shared authorization key is sent to the command.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey);

                errcode = (int)ConvInnerErr2APPErr(errcode);

                return DetectReturnBlCode(errcode);
            }
            catch
            {
                // Any exception is reported as Err_SDKInner.
                errcode = (int)eComErrorCode.Err_SDKInner;
                return false;
            }
        }

        /// <summary>
        /// ロック終了処理を行う。
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns>1:正常終了、0:異常終了</returns>
        public bool Exit_DeviceLock(ref int errcode)
        {
            Exit_DeviceLock cmd = new Exit_DeviceLock();
            try
            {
                // Both the shared authorization key and the shared lock key are sent, so the lock
                // being released is the one whose key SoapInnerBase currently holds.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey);

                errcode = (int)ConvInnerErr2APPErr(errcode);

                return DetectReturnBlCode(errcode);
            }
            catch
            {
                errcode = (int)eComErrorCode.Err_SDKInner;
                return false;
            }
        }

        /// <summary>
        /// 【対象外】宛先の登録・変更を行い、アドレスインデックスを返す。
        /// </summary>
        /// <param name="InputData">登録する宛先情報</param>
        /// <param name="OutputData">AbbrParaInf、AbbrNo</param>
        /// <param name="errcode"></param>
        /// <returns>1:正常終了、2:正常異常、0:異常終了</returns>
        public int Regist_Abbr(cRegistAbbrIPData InputData, ref cRegistAbbrOPData OutputData, ref int errcode)
        {
            // Before the try block, four nested destination lists (email To, FTP server, SMB and
            // fax phone numbers) are rebuilt from unmanaged memory. Because this runs outside the
            // try, an exception while reading memory propagates to the caller instead of becoming
            // Err_SDKInner.
            Regist_Abbr cmd = new Regist_Abbr();

            // マネージ化
            if ((InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To == null || (InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To != null && InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To.Length == 0)) && !IntPtr.Zero.Equals(InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.ToPtr))
            {
                // This block runs only when the managed To array is null or empty and ToPtr is
                // non-zero, so a caller that already filled the managed array keeps it untouched.
                // The new array length is ArraySize; an ArraySize of 0 gives an empty array and
                // reads nothing.
                InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To = new cTo[(int)InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.ArraySize];
                // The cursor starts at the first element of a contiguous unmanaged array of cTo
                // structures.
                IntPtr dataPtr = InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.ToPtr;
                for (int i = 0; i < InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To.Length; i++)
                {
                    // 構造体(1)
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To[i] = new cTo();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    // PtrToStructure copies one marshaled cTo from the cursor position into a new
                    // managed instance.
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To[i] = (cTo)Marshal.PtrToStructure(dataPtr, typeof(cTo));

                    // The cursor advances by the marshaled size of one element, so the unmanaged
                    // data must be tightly packed. For ArraySize 3 and an element size S, reads
                    // happen at ToPtr, ToPtr+S and ToPtr+2S.
                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.To[i]);
                }
            }

            // マネージ化
            if ((InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode == null || (InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode != null && InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode.Length == 0)) && !IntPtr.Zero.Equals(InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerModePtr))
            {
                // Same rebuild for the FTP server list: it is allocated only when the managed
                // array is null or empty and FtpServerModePtr is non-zero, and sized by this
                // list's own ArraySize.
                InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode = new cFtpServerMode[(int)InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.ArraySize];
                IntPtr dataPtr = InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerModePtr;
                for (int i = 0; i < InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode.Length; i++)
                {
                    // 構造体(1)
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode[i] = new cFtpServerMode();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    // Each cFtpServerMode is copied from the cursor, which then moves on by that
                    // structure's marshaled size.
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode[i] = (cFtpServerMode)Marshal.PtrToStructure(dataPtr, typeof(cFtpServerMode));

                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.FtpServerMode[i]);
                }
            }

            // マネージ化
            if ((InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode == null || (InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode != null && InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode.Length == 0)) && !IntPtr.Zero.Equals(InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbModePtr))
            {
                // Same rebuild for the SMB list, guarded by SmbModePtr and sized by its ArraySize.
                InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode = new cSmbMode[(int)InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.ArraySize];
                IntPtr dataPtr = InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbModePtr;
                for (int i = 0; i < InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode.Length; i++)
                {
                    // 構造体(1)
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode[i] = new cSmbMode();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode[i] = (cSmbMode)Marshal.PtrToStructure(dataPtr, typeof(cSmbMode));

                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.SmbMode[i]);
                }
            }

            // マネージ化
            if ((InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber == null || (InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber != null && InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber.Length == 0)) && !IntPtr.Zero.Equals(InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumberPtr))
            {
                // Same rebuild for the fax phone number list, which sits one level deeper under
                // FaxMode and is guarded by PhoneNumberPtr.
                InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber = new cPhoneNumber[(int)InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.ArraySize];
                IntPtr dataPtr = InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumberPtr;
                for (int i = 0; i < InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber.Length; i++)
                {
                    // 構造体(1)
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber[i] = new cPhoneNumber();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber[i] = (cPhoneNumber)Marshal.PtrToStructure(dataPtr, typeof(cPhoneNumber));

                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.PhoneNumber[i]);
                }
            }

            try
            {
                // The command receives the shared authorization and lock keys together with the
                // input whose managed arrays were just rebuilt, and fills OutputData by reference.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey, InputData, ref OutputData);
                errcode = (int)ConvInnerErr2APPErr(errcode);
                // The ArraySize adjustments below run only on Err_OK or Err_PARA_ERROR; on any
                // other code OutputData is returned exactly as Execute left it.
                if ((int)eComErrorCode.Err_OK == errcode || (int)eComErrorCode.Err_PARA_ERROR == errcode)
                {
                    // When the returned parameter info reports an ArraySize of exactly 1, it is
                    // replaced by the input list's ArraySize. For example, an input To list of 4
                    // with an output value of 1 becomes 4; an output value of 0 or 2 is kept as
                    // returned.
                    if (1 == OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.EmailMode.ToList.ArraySize)
                    {
                        OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.EmailMode.ToList.ArraySize = InputData.Abbr.SendConfiguration.MultiAddressInfo.EmailMode.ToList.ArraySize;
                    }

                    if (1 == OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.FtpServerModeList.ArraySize)
                    {
                        OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.FtpServerModeList.ArraySize = InputData.Abbr.SendConfiguration.MultiAddressInfo.FtpServerModeList.ArraySize;
                    }

                    if (1 == OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.SmbModeList.ArraySize)
                    {
                        OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.SmbModeList.ArraySize = InputData.Abbr.SendConfiguration.MultiAddressInfo.SmbModeList.ArraySize;
                    }

                    if (1 == OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.ArraySize)
                    {
                        OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.ArraySize = InputData.Abbr.SendConfiguration.MultiAddressInfo.FaxMode.PhoneNumberList.ArraySize;
                    }

                    // The AbbrNoList size follows the same rule, although no unmanaged copy was
                    // made for that list above.
                    if (1 == OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.AbbrNoList.ArraySize)
                    {
                        OutputData.AbbrParaInf.SendConfiguration.MultiAddressInfo.AbbrNoList.ArraySize = InputData.Abbr.SendConfiguration.MultiAddressInfo.AbbrNoList.ArraySize;
                    }
                }

                // Err_PARA_ERROR becomes Return_OKPARA here with errcode reset to Err_OK, so
                // callers see 2 alongside an Err_OK code.
                return DetectReturnIntCode(ref errcode);
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                errcode = (int)eComErrorCode.Err_SDKInner;
                // The exception path is also reduced by DetectReturnIntCode, so it yields the same
                // pair as a converted Err_SDKInner result from the command.
                return DetectReturnIntCode(ref errcode);
            }
        }

        /// <summary>
        /// 【対象外】デバイスのインターフェース設定を取得する。
        /// </summary>
        /// <param name="OutputData">
        /// 設定情報
        /// </param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public int Get_Interface_Setting(ref cGetInterfaceSettingOPData OutputData, ref int errcode)
        {
            Get_Interface_Setting cmd = new Get_Interface_Setting();
            try
            {
                // Execute receives the shared authorization key and fills OutputData by reference;
                // Err_PARA_ERROR is reduced to Return_NG by the bool check below.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// 【対象外】デバイスのネットワーク設定を取得する。
        /// </summary>
        /// <param name="OutputData">
        /// 設定情報
        /// </param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public int Get_Network_Setting(ref cGetNetworkSettingOPData OutputData, ref int errcode)
        {
            Get_Network_Setting cmd = new Get_Network_Setting();
            try
            {
                // Same pattern as Get_Interface_Setting: shared authorization key in, OutputData
                // filled by reference, only Err_OK reported as Return_OK.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// 【指定プログラム外】経路表示で使用するコントローラ名情報を取得する
        /// </summary>
        /// <param name="OutputData">
        /// コントローラ名
        /// </param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public int Get_ControllerInf(ref cGetControllerInfOPData OutputData, ref int errcode)
        {
            Get_ControllerInf cmd = new Get_ControllerInf();
            try
            {
                // Shared authorization key in, controller information filled by reference; the
                // bool check means Err_PARA_ERROR is a failure here.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// 【指定プログラム外】投入口情報の取得
        /// </summary>
        /// <param name="OutputData">
        /// 投入口情報
        /// </param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public int Get_LoadingOption(ref cGetLoadingOptionOPData OutputData, ref int errcode)
        {
            Get_LoadingOption cmd = new Get_LoadingOption();
            try
            {
                // Shared authorization key in, loading option data filled by reference; the result
                // follows the bool rule of the other getters.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);
                
                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// 【指定プログラム外】フォントファイル情報を取得する
        /// </summary>
        /// <param name="InputData">
        /// 取得条件</param>
        /// <param name="OutputData">フォントファイル情報</param>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public int Get_FileInf_Font(cGetFileInfFontIPData InputData, ref cGetFileInfFontOPData OutputData, ref int errcode)
        {
            Get_FileInf_Font cmd = new Get_FileInf_Font();
            try
            {
                // The retrieval conditions in InputData are passed along with the shared
                // authorization key, and the result follows the bool rule.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, InputData, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// 【指定プログラム外】マクロファイル情報を取得する。
        /// </summary>
        /// <param name="InputData">取得条件</param>
        /// <param name="OutputData">出力情報</param>
        /// <returns>
        /// 1：正常
        /// 0：異常
        /// </returns>
        public int Get_FileInf_Macro(cGetFileInfMacroIPData InputData, ref cGetFileInfMacroOPData OutputData, ref int errcode)
        {
            Get_FileInf_Macro cmd = new Get_FileInf_Macro();
            try
            {
                // Same as the font variant: conditions, key and a by-reference output, reduced
                // with the bool rule.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, InputData, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// 【指定プログラム外】通知を受けるポートを開ける
        /// </summary>
        /// <param name="PortNo"></param>
        /// <param name="errcode"></param>
        public void DevPanel_Start(long PortNo, ref int errcode)
        {
        }

        /// <summary>
        /// 【指定プログラム外】デバイス操作パネル連携を終了する(DevPanelDisconnect)。
        /// </summary>
        /// <param name="errcode"></param>
        public void DevPanel_End(ref int errcode)
        {
        }

        /// <summary>
        /// 破棄処理を行ったSetApplicationのScreenを破棄する。
        /// </summary>
        /// <param name="InputData">TargetScreen指定項目</param>
        /// <param name="errcode">err code</param>
        /// <returns>TRUE：正常</returns>
        public bool DevPanel_DeleteAppScreen(cDevPanelDeleteAppScreenIPData InputData, ref int errcode)
        {
            DevPanel_DeleteAppScreen cmd = new DevPanel_DeleteAppScreen();
            try
            {
                // Deleting a screen sends both the shared authorization key and the shared lock
                // key.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey, InputData);
                errcode = (int)ConvInnerErr2APPErr(errcode);

                return DetectReturnBlCode(errcode);
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                errcode = (int)eComErrorCode.Err_SDKInner;

                // The exception path reuses the bool reducer with Err_SDKInner, giving false and
                // keeping errcode as Err_SDKInner.
                return DetectReturnBlCode(errcode);
            }
        }

        /// <summary>
        /// 装置上に表示中のScreenを“一覧”表示したときに一覧表示権限のあるユーザに対して許可するコンテンツの中から指定したコンテンツのScreenを取得する。
        /// </summary>
        /// <param name="InputData">cDevPanelGetAppScreenListIPData データ情報</param>
        /// <param name="OutputData">パラメータ情報(詳細は"APP PARAMETERS"を参照)</param>
        /// <param name="errcode">Apiからのエラーコード</param>
        /// <returns>
        /// 0：異常
        /// 1：正常
        /// 2：正常異常
        /// </returns>
        public int DevPanel_GetAppScreenList(cDevPanelGetAppScreenListIPData InputData, ref cDevPanelGetAppScreenListOPData OutputData, ref int errcode)
        {
            DevPanel_GetAppScreenList cmd = new DevPanel_GetAppScreenList();
            try
            {
                // InputData is passed by reference, so the command may change the method's copy of
                // it while filling OutputData.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref InputData, ref OutputData);
                errcode = (int)ConvInnerErr2APPErr(errcode);

                if ((int)eComErrorCode.Err_OK == errcode || (int)eComErrorCode.Err_PARA_ERROR == errcode)
                {
                    // On Err_OK or Err_PARA_ERROR the parameter-info size mirrors the list size,
                    // so both report the same element count; on other codes it is left untouched.
                    OutputData.ListParaInf.ArraySize = OutputData.List.ArraySize;
                }

                return DetectReturnIntCode(ref errcode);
            }
            catch
            {
                errcode = (int)eComErrorCode.Err_SDKInner;

                return (int)Return_NG;
            }
        }

        /// <summary>
        /// アプリケーション制御項目を取得する。
        /// </summary>
        /// <param name="InputData">cDevPanelGetAppScreenIPData 入力情報</param>
        /// <param name="OutputData">パラメータ情報(詳細は"APP PARAMETERS"を参照)</param>
        /// <param name="errcode">Apiからのエラーコード</param>
        /// <returns>
        /// 0：異常
        /// 1：正常
        /// 2：正常異常
        /// </returns>
        public int DevPanel_GetAppScreen(cDevPanelGetAppScreenIPData InputData, ref cDevPanelGetAppScreenOPData OutputData, ref int errcode)
        {
            // The three commands run in a fixed order (details, then document settings, then
            // extension settings) and all write into the same proxy object, so each step sees what
            // the previous steps stored there.
            DevPanel_GetAppScreen_GetApplicationDetails cmd1 = new DevPanel_GetAppScreen_GetApplicationDetails();
            DevPanel_GetAppScreen_GetApplicationDocumentSetting cmd2 = new DevPanel_GetAppScreen_GetApplicationDocumentSetting();
            DevPanel_GetAppScreen_GetApplicationExtensionSetting cmd3 = new DevPanel_GetAppScreen_GetApplicationExtensionSetting();

            try
            {
                object[] inDataCmd1 = new object[] { InputData };
                object[] inOutDataCmd2 = new object[] { OutputData.AppInfo, OutputData.AppInfoParaInf };
                // This one proxy instance is passed by reference to every Execute below, and
                // values are read back from it after each step.
                cDevPanelGetAppScreenOPDataForProxy AppInfo = new cDevPanelGetAppScreenOPDataForProxy();
                object[] inOutDataInnerCmd2 = new object[] { AppInfo.AppInnerInfo, AppInfo.AppInnerParaInf };

                // Step one fills the proxy with application details, including the first-screen
                // flag used below.
                errcode = cmd1.Execute(Inner.SoapInnerBase.m_AuthKey, ref InputData, ref AppInfo);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                // Both Err_OK and Err_PARA_ERROR let the chain continue. Because errcode is
                // overwritten by each later step, a parameter warning from an early step is lost
                // if a later step returns Err_OK.
                if (!((int)eComErrorCode.Err_OK == errcode || (int)eComErrorCode.Err_PARA_ERROR == errcode))
                {
                    debuglog("*** DevPanel_GetAppScreen_GetApplicationDetails error[ " + errcode + " ]");
                    return DetectReturnIntCode(ref errcode);
                }

                inOutDataInnerCmd2[0] = AppInfo.AppInnerInfo;
                inOutDataInnerCmd2[1] = AppInfo.AppInnerInfo;

                // Values are read through the object array with casts to cAppInfoInner; a slot
                // holding another type would throw InvalidCastException, which the catch turns
                // into Err_SDKInner.
                OutputData.AppInfo = ((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfo;
                OutputData.AppInfoParaInf = ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfo;

                // The proxy keeps the first screen as a flag: true means SetupScreenType1, false
                // means None.
                if (true == ((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfoProxy.FirstScreenFlag)
                {
                    OutputData.AppInfo.FirstScreen = eAppInfoFirstScreen.SetupScreenType1;
                }
                else
                {
                    OutputData.AppInfo.FirstScreen = eAppInfoFirstScreen.None;
                }

                if (true == ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfoProxy.FirstScreenFlag)
                {
                    OutputData.AppInfoParaInf.FirstScreen = eAppInfoFirstScreen.SetupScreenType1;
                }
                else
                {
                    OutputData.AppInfoParaInf.FirstScreen = eAppInfoFirstScreen.None;
                }

                // ----------------------------------------------------- //

                errcode = cmd2.Execute(Inner.SoapInnerBase.m_AuthKey, ref InputData, ref AppInfo);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                // Step two's gate matches step one: only codes other than Err_OK and
                // Err_PARA_ERROR end the method early, with the step's code reduced by
                // DetectReturnIntCode.
                if ((int)eComErrorCode.Err_OK != errcode && (int)eComErrorCode.Err_PARA_ERROR != errcode)
                {
                    debuglog("*** DevPanel_GetAppScreen_GetApplicationDocumentSetting error[ " + errcode + " ]");
                    return DetectReturnIntCode(ref errcode);
                }

                inOutDataInnerCmd2[0] = AppInfo.AppInnerInfo;
                inOutDataInnerCmd2[1] = AppInfo.AppInnerInfo;

                // The whole fax and scan setups are copied first, and the individual fields below
                // then overwrite what came from the copy.
                OutputData.AppInfo.FaxSetup = ((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfo.FaxSetup;
                OutputData.AppInfoParaInf.FaxSetup = ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfo.FaxSetup;

                OutputData.AppInfo.ScanSetup = ((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfo.ScanSetup;
                OutputData.AppInfoParaInf.ScanSetup = ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfo.ScanSetup;


                // The value copy receives the enum's integer value, while the parameter-info copy
                // becomes a flag: 1 when the proxy enum is non-zero and 0 when it is zero. For
                // example, a proxy value of 3 gives FileForm 3 in AppInfo and 1 in AppInfoParaInf.
                OutputData.AppInfo.FaxSetup.FileForm = (int)((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfoProxy.FaxSetup.FileFormEnum;
                if ((eEnumFaxFileFormatDefault)0 != ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfoProxy.FaxSetup.FileFormEnum)
                {
                    OutputData.AppInfoParaInf.FaxSetup.FileForm = 1;
                }
                else
                {
                    OutputData.AppInfoParaInf.FaxSetup.FileForm = 0;
                }

                // Fax resolution uses the same split: integer value for AppInfo, 0 or 1 flag for
                // AppInfoParaInf.
                OutputData.AppInfo.FaxSetup.ResolutionFax = (int)((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfoProxy.FaxSetup.ResolutionFaxEnum;
                if ((eEnumFaxDefault)0 != ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfoProxy.FaxSetup.ResolutionFaxEnum)
                {
                    OutputData.AppInfoParaInf.FaxSetup.ResolutionFax = 1;
                }
                else
                {
                    OutputData.AppInfoParaInf.FaxSetup.ResolutionFax = 0;
                }

                // Scan file format follows the same split between value and flag.
                OutputData.AppInfo.ScanSetup.FileForm = (int)((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfoProxy.ScanSetup.FileFormEnum;
                if ((eEnumFileFormatDefault)0 != ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfoProxy.ScanSetup.FileFormEnum)
                {
                    OutputData.AppInfoParaInf.ScanSetup.FileForm = 1;
                }
                else
                {
                    OutputData.AppInfoParaInf.ScanSetup.FileForm = 0;
                }

                // Scan resolution follows the same split between value and flag.
                OutputData.AppInfo.ScanSetup.ResolutionScan = (int)((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfoProxy.ScanSetup.ResolutionScanEnum;
                if ((eEnumDefault)0 != ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfoProxy.ScanSetup.ResolutionScanEnum)
                {
                    OutputData.AppInfoParaInf.ScanSetup.ResolutionScan = 1;
                }
                else
                {
                    OutputData.AppInfoParaInf.ScanSetup.ResolutionScan = 0;
                }

                // Scan color mode follows the same split, ending the document-setting copy.
                OutputData.AppInfo.ScanSetup.Color = (int)((cAppInfoInner)inOutDataInnerCmd2[0]).AppInfoProxy.ScanSetup.ColorEnum;
                if ((eEnumColorModeDefault)0 != ((cAppInfoInner)inOutDataInnerCmd2[1]).AppInfoProxy.ScanSetup.ColorEnum)
                {
                    OutputData.AppInfoParaInf.ScanSetup.Color = 1;
                }
                else
                {
                    OutputData.AppInfoParaInf.ScanSetup.Color = 0;
                }

                // The extension settings are read only when InfoGetType is 0 and the first screen
                // is not None. Otherwise SetupScrn keeps what the details step produced, and
                // the errcode from the document step is the one returned.
                if (0 == OutputData.AppInfo.SetupScrn.InfoGetType && (eAppInfoFirstScreen.None != OutputData.AppInfo.FirstScreen))
                {
                    inOutDataCmd2[0] = OutputData.AppInfo;
                    inOutDataCmd2[1] = OutputData.AppInfoParaInf;

                    // ----------------------------------------------------- //

                    errcode = cmd3.Execute(Inner.SoapInnerBase.m_AuthKey, ref InputData, ref AppInfo);

                    // Add for build
                    errcode = (int)ConvInnerErr2APPErr(errcode);

                    if ((int)eComErrorCode.Err_OK != errcode && (int)eComErrorCode.Err_PARA_ERROR != errcode)
                    {
                        debuglog("*** DevPanel_GetAppScreen_GetApplicationExtensionSetting error[ " + errcode + " ]");
                        return DetectReturnIntCode(ref errcode);
                    }

                    inOutDataCmd2[0] = AppInfo.AppInnerInfo.AppInfo;
                    inOutDataCmd2[1] = AppInfo.AppInnerInfo.AppInfo;

                    // The extension step's SetupScrn is read through casts to cAppInfo and
                    // replaces the setup screen from the details step in both output copies.
                    OutputData.AppInfo.SetupScrn = ((cAppInfo)inOutDataCmd2[0]).SetupScrn;
                    OutputData.AppInfoParaInf.SetupScrn = ((cAppInfo)inOutDataCmd2[1]).SetupScrn;
                }

                // Each copy gets its AppAddrScrn set to the first entry of
                // AppAddrRoot.AppAddrScrn; a null or empty array leaves AppAddrScrn as it was.
                DevPanel_GetAppScreen_GenerateAppAddrScrn(ref OutputData.AppInfo);
                DevPanel_GetAppScreen_GenerateAppAddrScrn(ref OutputData.AppInfoParaInf);

                // The returned value reflects the last step that ran, so when the extension step
                // is skipped it is the document step's converted code.
                return DetectReturnIntCode(ref errcode);
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                errcode = (int)eComErrorCode.Err_SDKInner;
                // Exceptions from any of the three steps, or from a failed cast, end here as
                // Err_SDKInner.
                return DetectReturnIntCode(ref errcode);
            }
        }

        /// <summary>
        /// デバイスの基本設定を行う。
        /// </summary>
        /// <param name="InputData">cDevPanelDeviceSettingIPData 入力データ情報</param>
        /// <param name="OutputData">パラメータ情報(詳細は"APP PARAMETERS"を参照)</param>
        /// <param name="errcode">APIからのエラーコード</param>
        /// <returns>
        /// 0: 異常
        /// 1: 正常
        /// 2: 正常異常
        /// </returns>
        public int DevPanel_SetDeviceSetting(cDevPanelDeviceSettingIPData InputData, ref cDevPanelDeviceSettingOPData OutputData, ref int errcode)
        {
            DevPanel_SetDeviceSetting cmd = new DevPanel_SetDeviceSetting();
            try
            {
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey, InputData, ref OutputData);
                // DeviceSettingParaInf is copied from DeviceSetting before the result is checked,
                // so the copy happens on failure too, unlike Get_SupportFunction which copies only
                // on Err_OK or Err_PARA_ERROR.
                OutputData.DeviceSettingParaInf = OutputData.DeviceSetting;
                errcode = (int)ConvInnerErr2APPErr(errcode);

                return DetectReturnIntCode(ref errcode);
            }
            catch
            {
                errcode = (int)eComErrorCode.Err_SDKInner;
                return (int)Return_NG;
            }
        }

        /// <summary>
        /// デバイスの基本設定を取得する。
        /// </summary>
        /// <param name="OutputData">パラメータ情報(詳細は"APP PARAMETERS"を参照)</param>
        /// <param name="errcode">APIからのエラーコード</param>
        /// <returns>
        /// 0: 異常
        /// 1: 正常
        /// 2: 正常異常
        /// </returns>
        public int DevPanel_GetDeviceSetting(ref cDevPanelDeviceSettingOPData OutputData, ref int errcode)
        {
            DevPanel_GetDeviceSetting cmd = new DevPanel_GetDeviceSetting();
            try
            {
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);
                // Same unconditional copy as in DevPanel_SetDeviceSetting, made before the inner
                // code is converted.
                OutputData.DeviceSettingParaInf = OutputData.DeviceSetting;
                errcode = (int)ConvInnerErr2APPErr(errcode);

                return DetectReturnIntCode(ref errcode);
            }
            catch
            {
                errcode = (int)eComErrorCode.Err_SDKInner;
                return (int)Return_NG;
            }
        }

        /// <summary>
        /// アプリケーション制御項目を設定する。
        /// </summary>
        /// <param name="InputData">cDevPanelSetAppScreenIPData 入力情報</param>
        /// <param name="OutputData">アプリケーション制御項目設定パラメータ情報(詳細は"APP PARAMETERS"を参照)</param>
        /// <param name="errcode">Apiからのエラーコード</param>
        /// <returns>
        /// 0：異常
        /// 1：正常
        /// 2：正常異常
        /// </returns>
        public int DevPanel_SetAppScreen(cDevPanelSetAppScreenIPData InputData, ref cDevPanelSetAppScreenOPData OutputData, ref int errcode)
        {
            // The set operation runs three parameter checks and then three commands, each gated on
            // the previous result. Unlike DevPanel_GetAppScreen, every command step here continues
            // only on Err_OK.
            DevPanel_SetAppScreen cmd1 = new DevPanel_SetAppScreen();
            DevPanel_SetAppScreen_DocumentSetting cmd2 = new DevPanel_SetAppScreen_DocumentSetting();
            DevPanel_SetAppScreen_ExtensionSetting cmd3 = new DevPanel_SetAppScreen_ExtensionSetting();

            // dataPtr and ini are shared by the three unmanaged-array rebuilds below. These
            // rebuilds and the version defaulting run before the try block, so a memory or cast
            // exception there propagates to the caller instead of becoming Err_SDKInner.
            IntPtr dataPtr;
            int ini;

            // The address screens are rebuilt only when the managed array is null or empty and
            // AppAddrScrnPtr is non-zero. The array length is taken from AppAddrRoot.CategoryNum,
            // not from a separate size field.
            if ((InputData.AppInfo.AppAddrRoot.AppAddrScrn == null || (InputData.AppInfo.AppAddrRoot.AppAddrScrn != null && InputData.AppInfo.AppAddrRoot.AppAddrScrn.Length == 0)) && !IntPtr.Zero.Equals(InputData.AppInfo.AppAddrRoot.AppAddrScrnPtr))
            {
                // 配列の確保
                InputData.AppInfo.AppAddrRoot.AppAddrScrn = new cAppAddrScrn[InputData.AppInfo.AppAddrRoot.CategoryNum];

                // マネージ化
                dataPtr = InputData.AppInfo.AppAddrRoot.AppAddrScrnPtr;
                // Each cAppAddrScrn is copied from the cursor, which advances by its marshaled
                // size, so the unmanaged screens must be contiguous.
                for (ini = 0; ini < InputData.AppInfo.AppAddrRoot.AppAddrScrn.Length; ini++)
                {
                    InputData.AppInfo.AppAddrRoot.AppAddrScrn[ini] = new cAppAddrScrn();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    InputData.AppInfo.AppAddrRoot.AppAddrScrn[ini] = (cAppAddrScrn)Marshal.PtrToStructure(dataPtr, typeof(cAppAddrScrn));

                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.AppInfo.AppAddrRoot.AppAddrScrn[ini]);
                }
            }

            // Setup items form two levels: ItemNum cSetupItem structures behind SetUpItemPtr, and
            // for each item SelectionNum cSelection structures behind that item's own
            // SelectionPtr.
            if ((InputData.AppInfo.SetupScrn.SetUpItem == null || (InputData.AppInfo.SetupScrn.SetUpItem != null && InputData.AppInfo.SetupScrn.SetUpItem.Length == 0)) && !IntPtr.Zero.Equals(InputData.AppInfo.SetupScrn.SetUpItemPtr))
            {
                // 配列の確保
                InputData.AppInfo.SetupScrn.SetUpItem = new cSetupItem[InputData.AppInfo.SetupScrn.ItemNum];

                // マネージ化
                dataPtr = InputData.AppInfo.SetupScrn.SetUpItemPtr;
                for (ini = 0; ini < InputData.AppInfo.SetupScrn.SetUpItem.Length; ini++)
                {
                    InputData.AppInfo.SetupScrn.SetUpItem[ini] = new cSetupItem();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    InputData.AppInfo.SetupScrn.SetUpItem[ini] = (cSetupItem)Marshal.PtrToStructure(dataPtr, typeof(cSetupItem));


                    // 配列の確保
                    InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.Selection = new cSelection[InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.SelectionNum];

                    // マネージ化
                    IntPtr dataPtr2 = InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.SelectionPtr;
                    // The inner walk uses its own cursor starting at the item's SelectionPtr; a
                    // SelectionNum of 0 gives an empty array and reads nothing.
                    for (int j = 0; j < InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.Selection.Length; j++)
                    {
                        InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.Selection[j] = new cSelection();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                        InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.Selection[j] = (cSelection)Marshal.PtrToStructure(dataPtr2, typeof(cSelection));

                        dataPtr2 = (IntPtr)dataPtr2 + Marshal.SizeOf(InputData.AppInfo.SetupScrn.SetUpItem[ini].SelectInfo.Selection[j]);
                    }

                    // The outer cursor advances only by the item's marshaled size, so the
                    // selections are read from separate blocks and not from the space between
                    // items.
                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.AppInfo.SetupScrn.SetUpItem[ini]);
                }
            }

            // Three levels are rebuilt here: setup screens, their items and each item's
            // selections. The screen count comes from AppAddrRoot.CategoryNum, so the caller must
            // lay out that many cSetupScrn structures behind SetupScrnPtr.
            if ((InputData.AppInfo.SetupRoot.SetupScrn == null || (InputData.AppInfo.SetupRoot.SetupScrn != null && InputData.AppInfo.SetupRoot.SetupScrn.Length == 0)) && !IntPtr.Zero.Equals(InputData.AppInfo.SetupRoot.SetupScrnPtr))
            {
                // 配列の確保
                InputData.AppInfo.SetupRoot.SetupScrn = new cSetupScrn[InputData.AppInfo.AppAddrRoot.CategoryNum];

                // マネージ化
                dataPtr = InputData.AppInfo.SetupRoot.SetupScrnPtr;
                for (ini = 0; ini < InputData.AppInfo.SetupRoot.SetupScrn.Length; ini++)
                {
                    InputData.AppInfo.SetupRoot.SetupScrn[ini] = new cSetupScrn();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                    InputData.AppInfo.SetupRoot.SetupScrn[ini] = (cSetupScrn)Marshal.PtrToStructure(dataPtr, typeof(cSetupScrn));


                    // 配列の確保
                    InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem = new cSetupItem[InputData.AppInfo.SetupRoot.SetupScrn[ini].ItemNum];

                    // マネージ化
                    IntPtr dataPtr2 = InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItemPtr;
                    // For example, with CategoryNum 2, ItemNum 3 in each screen and SelectionNum 2
                    // in each item, this nesting reads 2 screens, 6 items and 12 selections, each
                    // level through its own cursor.
                    for (int j = 0; j < InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem.Length; j++)
                    {
                        InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j] = new cSetupItem();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                        InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j] = (cSetupItem)Marshal.PtrToStructure(dataPtr2, typeof(cSetupItem));


                        // 配列の確保
                        InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.Selection = new cSelection[InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.SelectionNum];

                        // マネージ化
                        IntPtr dataPtr3 = InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.SelectionPtr;
                        for (int k = 0; k < InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.Selection.Length; k++)
                        {
                            InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.Selection[k] = new cSelection();	// new演算子を実行しないと，アンマネージ内の前の値がクリアされない
                            InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.Selection[k] = (cSelection)Marshal.PtrToStructure(dataPtr3, typeof(cSelection));

                            dataPtr3 = (IntPtr)dataPtr3 + Marshal.SizeOf(InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j].SelectInfo.Selection[k]);
                        }

                        dataPtr2 = (IntPtr)dataPtr2 + Marshal.SizeOf(InputData.AppInfo.SetupRoot.SetupScrn[ini].SetUpItem[j]);
                    }

                    dataPtr = (IntPtr)dataPtr + Marshal.SizeOf(InputData.AppInfo.SetupRoot.SetupScrn[ini]);
                }
            }

            // A version of exactly 0.0 means none was given and is replaced by the version held in
            // SoapInnerBase; a version such as 0.5 or 1.0 is kept as supplied.
            if (InputData.AppInfo.AppCommOpenAPI.Version.Major == 0 &&
                InputData.AppInfo.AppCommOpenAPI.Version.Minor == 0)
            {
                // m_OapVersion is cast to the base-layer Version type, so it must hold that type;
                // otherwise the cast throws outside the try block.
                InputData.AppInfo.AppCommOpenAPI.Version.Major = ((DRADEVIO.OpenAPISDK.BaseLayer.DataModels.Version)Inner.SoapInnerBase.m_OapVersion).Major;
                InputData.AppInfo.AppCommOpenAPI.Version.Minor = ((DRADEVIO.OpenAPISDK.BaseLayer.DataModels.Version)Inner.SoapInnerBase.m_OapVersion).Minor;
            }

            // A fresh proxy input and a fresh proxy output are built for each call; the caller's
            // application info and create condition are placed into the proxy input.
            cDevPanelSetAppScreenIPDataForProxy AppInfo = new cDevPanelSetAppScreenIPDataForProxy();
            cDevPanelSetAppScreenOPDataForProxy AppInfoParaInfo = new cDevPanelSetAppScreenOPDataForProxy();
            AppInfo.CreateCondition = InputData.CreateCondition;
            AppInfo.AppInfoInner.AppInfo = InputData.AppInfo;

            // DocumentSetting [BEGIN], enumで変換してから比較するとparameter checkerでひっかかる
            object objProxyTarget = null;

            //fax format
            if (!ChangeValue_APP2Proxy(
                AppInfo.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum,
                InputData.AppInfo.FaxSetup.FileForm, ref objProxyTarget))
            {
                // When the supplied fax file format has no matching proxy enum member, the call
                // ends before any device command runs.
                debuglog("    [ERR_PARA]SetApplicationDocumentSetting    DocumentSettingInfo.Fax.FileFormat.Default");
                // The parameter error constant is written to errcode as is and then reduced by
                // DetectReturnIntCode.
                errcode = Err_SetAppParaError;
                return DetectReturnIntCode(ref errcode);
            }
            // objProxyTarget is reused by all five conversions; each successful
            // ChangeValue_APP2Proxy overwrites it, and it is cast back to the specific enum type
            // immediately. For example, a ResolutionFax of 6 is reduced to its highest bit, 4, and
            // matched against the enum member of value 4.
            AppInfo.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum =
                (eEnumFaxFileFormatDefault)objProxyTarget;

            //fax reso
            if (!ChangeValue_APP2Proxy(
                AppInfo.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum,
                InputData.AppInfo.FaxSetup.ResolutionFax, ref objProxyTarget))
            {
                debuglog("    [ERR_PARA]SetApplicationDocumentSetting    DocumentSettingInfo.Fax.ResolutionFax.Default");
                errcode = Err_SetAppParaError;
                return DetectReturnIntCode(ref errcode);
            }
            // Fax resolution is stored the same way once a member matches.
            AppInfo.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum =
                (eEnumFaxDefault)objProxyTarget;

            //scan format
            if (!ChangeValue_APP2Proxy(
                AppInfo.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfo.ScanSetup.FileForm, ref objProxyTarget))
            {
                debuglog("    [ERR_PARA]SetApplicationDocumentSetting    DocumentSettingInfo.Scan.FileForm.Default");
                errcode = Err_SetAppParaError;
                return DetectReturnIntCode(ref errcode);
            }
            // Scan file format is converted with the same highest-bit rule.
            AppInfo.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum =
                (eEnumFileFormatDefault)objProxyTarget;

            //scan reso
            if (!ChangeValue_APP2Proxy(
                AppInfo.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfo.ScanSetup.ResolutionScan, ref objProxyTarget))
            {
                debuglog("    [ERR_PARA]SetApplicationDocumentSetting    DocumentSettingInfo.Scan.ResolutionScan.Default");
                errcode = Err_SetAppParaError;
                return DetectReturnIntCode(ref errcode);
            }
            // Scan resolution is converted with the same highest-bit rule.
            AppInfo.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum =
                (eEnumDefault)objProxyTarget;

            //scan color
            if (!ChangeValue_APP2Proxy(
                AppInfo.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum,
                InputData.AppInfo.ScanSetup.Color, ref objProxyTarget))
            {
                debuglog("    [ERR_PARA]SetApplicationDocumentSetting    DocumentSettingInfo.Scan.ColorMode.Default");
                errcode = Err_SetAppParaError;
                return DetectReturnIntCode(ref errcode);
            }
            // Scan color mode is the last conversion; after it the proxy holds all five
            // document-setting enums.
            AppInfo.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum =
                (eEnumColorModeDefault)objProxyTarget;

            // AppInfo.FirstScreen - DocumentSetting [YOMIKOMI MADE] 
            if (eAppInfoFirstScreen.None == InputData.AppInfo.FirstScreen)
            {
                // Only SetupScreenType1 sets the proxy flag to true; None and any other value both
                // give false, so the reverse mapping in DevPanel_GetAppScreen returns None for
                // them.
                AppInfo.AppInfoInner.AppInfoProxy.FirstScreenFlag = false;
            }
            else if (eAppInfoFirstScreen.SetupScreenType1 == InputData.AppInfo.FirstScreen)
            {
                AppInfo.AppInfoInner.AppInfoProxy.FirstScreenFlag = true;
            }
            else
            {
                AppInfo.AppInfoInner.AppInfoProxy.FirstScreenFlag = false;
            }
 
            object[] inCmd1 = new object[] { InputData, OutputData.AppParaInfo };
            int outCurIdx = 0;
            object[] iniOutcmd1 = new object[] { outCurIdx };
            object[] inOutDataCmd2 = new object[] { AppInfo, AppInfoParaInfo.AppInnerParaInfo };
            // The table name is built from the five proxy enums as they stand now, before the zero
            // values are replaced in AppInfoTmp below.
            String TBLstrDesSetApp = GetAppDocSettingTBL(AppInfo);

            try
            {
                // The first check uses a fixed name. Any converted code other than Err_OK ends the
                // call; a converted Err_PARA_ERROR is then reported as 2 with errcode reset to
                // Err_OK.
                errcode = DevPanelParamChecker("DevPanel_SetAppScreen_SetApplication", inOutDataCmd2, iniOutcmd1);
                errcode = (int)ConvInnerErr2APPErr(errcode);
                if ((int)eComErrorCode.Err_OK != errcode)
                {
                    return DetectReturnIntCode(ref errcode);
                }

                // --------------------------------------- //

                // 内部処理でChangeValue()するためイニシャライズ
                cDevPanelSetAppScreenIPDataForProxy AppInfoTmp = new cDevPanelSetAppScreenIPDataForProxy();
                // AppInfoTmp is given AppInfo, and the five checks below replace every zero proxy
                // enum with -1 before the second parameter check sees it.
                AppInfoTmp = AppInfo;

                //fax format
                if (0 == AppInfoTmp.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum)
                {
                    // unchecked lets the constant -1 be cast to the enum type even when its
                    // underlying type is unsigned, in which case the value becomes that type's
                    // maximum.
                    AppInfoTmp.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum =
                        unchecked((eEnumFaxFileFormatDefault)(-1));
                }

                //fax reso
                if (0 == AppInfoTmp.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum)
                {
                    AppInfoTmp.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum =
                        unchecked((eEnumFaxDefault)(-1));
                }

                //scan format
                if (0 == AppInfoTmp.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum)
                {
                    AppInfoTmp.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum =
                        unchecked((eEnumFileFormatDefault)(-1));
                }

                //scan reso
                if (0 == AppInfoTmp.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum)
                {
                    AppInfoTmp.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum =
                        unchecked((eEnumDefault)(-1));
                }

                //scan color
                if (0 == AppInfoTmp.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum)
                {
                    AppInfoTmp.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum =
                        unchecked((eEnumColorModeDefault)(-1));
                }

                // The second check receives the adjusted AppInfoTmp together with the table name
                // computed earlier, so the name still reflects the zero or non-zero state of each
                // enum before the -1 substitution.
                inOutDataCmd2[0] = AppInfoTmp;
                inOutDataCmd2[1] = AppInfoParaInfo.AppInnerParaInfo;

                errcode = DevPanelParamChecker(TBLstrDesSetApp, inOutDataCmd2, iniOutcmd1);
                errcode = (int)ConvInnerErr2APPErr(errcode);
                if ((int)eComErrorCode.Err_OK != errcode)
                {
                    return DetectReturnIntCode(ref errcode);
                }

                // The extension check runs only when FirstScreen's underlying value is non-zero
                // and InfoGetType is 0. For example, FirstScreen SetupScreenType1 with InfoGetType
                // 0 runs it, while InfoGetType 1 skips it.
                if (!(0 == InputData.AppInfo.FirstScreen ||
                    0 != InputData.AppInfo.SetupScrn.InfoGetType))
                {
                    errcode = DevPanel_SetupScreen_ExtensionSetting_ParamChecker("SetApplicationExtensionSettingParameterCheckTBL", inCmd1, iniOutcmd1);
                    errcode = (int)ConvInnerErr2APPErr(errcode);
                    if ((int)eComErrorCode.Err_OK != errcode)
                    {
                        return DetectReturnIntCode(ref errcode);
                    }
                }

                // ----------------------------------------------------- //
                errcode = cmd1.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey, ref AppInfo, ref OutputData);
                // Step one's result alone decides whether to continue; only Err_OK proceeds, and
                // Err_PARA_ERROR also ends the method, with return value 2.
                errcode = (int)ConvInnerErr2APPErr(errcode);
                if ((int)eComErrorCode.Err_OK != errcode)
                {
                    debuglog("*** DevPanel_SetAppScreen_SetApplication error[ " + errcode + " ]");
                    return DetectReturnIntCode(ref errcode);
                }

                // AppParaInfo is read from the second object slot, which holds the proxy output's
                // AppInnerParaInfo.
                OutputData.AppParaInfo = ((cAppInfoInner)inOutDataCmd2[1]).AppInfo;
                // The index produced by step one is copied into the input, the proxy's AppInfo and
                // the proxy's AppInfoProxy, so the document and extension steps act on that same
                // index.
                outCurIdx = (int)OutputData.Index;
                OutputData.Index = outCurIdx;

                InputData.AppInfo.AppInfoMini.Index = outCurIdx;
                AppInfo.AppInfoInner.AppInfo.AppInfoMini.Index = outCurIdx;
                AppInfo.AppInfoInner.AppInfoProxy.AppInfoMini.Index = outCurIdx;

                inCmd1[0] = InputData;
                inOutDataCmd2[0] = AppInfo;

                // ----------------------------------------------------- //

                errcode = cmd2.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey, TBLstrDesSetApp, ref AppInfo, ref OutputData);
                errcode = (int)ConvInnerErr2APPErr(errcode);
                // Step two's result gates the extension step in the same way; only Err_OK
                // continues.
                if ((int)eComErrorCode.Err_OK != errcode)
                {
                    debuglog("*** DevPanel_SetAppScreen_SetApplicationDocumentSetting error[ " + errcode + " ]");
                    return DetectReturnIntCode(ref errcode);
                }

                // Fax and scan setups come from the second slot, after which the five flags below
                // may overwrite individual fields.
                OutputData.AppParaInfo.FaxSetup = ((cAppInfoInner)inOutDataCmd2[1]).AppInfo.FaxSetup;
                OutputData.AppParaInfo.ScanSetup = ((cAppInfoInner)inOutDataCmd2[1]).AppInfo.ScanSetup;

                //fax format
                if ((eEnumFaxFileFormatDefault)0 != ((cAppInfoInner)inOutDataCmd2[1]).AppInfoProxy.FaxSetup.FileFormEnum)
                {
                    // A non-zero proxy enum sets the field to 1; a zero enum leaves the value
                    // copied above, unlike DevPanel_GetAppScreen, which writes 0 in that case.
                    OutputData.AppParaInfo.FaxSetup.FileForm = 1;
                }

                //fax reso
                if ((eEnumFaxDefault)0 != ((cAppInfoInner)inOutDataCmd2[1]).AppInfoProxy.FaxSetup.ResolutionFaxEnum)
                {
                    OutputData.AppParaInfo.FaxSetup.ResolutionFax = 1;
                }

                //scan format
                if ((eEnumFileFormatDefault)0 != ((cAppInfoInner)inOutDataCmd2[1]).AppInfoProxy.ScanSetup.FileFormEnum)
                {
                    OutputData.AppParaInfo.ScanSetup.FileForm = 1;
                }

                //scan reso
                if ((eEnumDefault)0 != ((cAppInfoInner)inOutDataCmd2[1]).AppInfoProxy.ScanSetup.ResolutionScanEnum)
                {
                    OutputData.AppParaInfo.ScanSetup.ResolutionScan = 1;
                }

                //scan color
                if ((eEnumColorModeDefault)0 != ((cAppInfoInner)inOutDataCmd2[1]).AppInfoProxy.ScanSetup.ColorEnum)
                {
                    OutputData.AppParaInfo.ScanSetup.Color = 1;
                }

                // ----------------------------------------------------- //

                if (!(0 == InputData.AppInfo.FirstScreen ||
                    0 != InputData.AppInfo.SetupScrn.InfoGetType))
                {
                    // The extension step runs under the same condition as its parameter check
                    // above.
                    inCmd1[1] = OutputData.AppParaInfo;

                    errcode = cmd3.Execute(Inner.SoapInnerBase.m_AuthKey, Inner.SoapInnerBase.m_LockKey, ref InputData, ref OutputData);
                    OutputData.AppParaInfo.SetupScrn = ((cAppInfo)inCmd1[1]).SetupScrn;

                    // The extension result is converted after SetupScrn is copied, so SetupScrn is
                    // taken whatever the result; a converted Err_PARA_ERROR becomes return value 2
                    // below.
                    errcode = (int)ConvInnerErr2APPErr(errcode);
                }

                // When the extension step is skipped, errcode still holds step two's Err_OK,
                // giving Return_OK.
                return DetectReturnIntCode(ref errcode);
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                errcode = (int)eComErrorCode.Err_SDKInner;
                return DetectReturnIntCode(ref errcode);
            }
        }

        /// <summary>
        /// オプションのサポート状況を取得する。
        /// </summary>
        /// <param name="OutputData">パラメータ情報(詳細は"APP PARAMETERS"を参照)</param>
        /// <param name="errcode">APIからのエラーコード</param>
        /// <returns>
        /// 0: 異常
        /// 1: 正常
        /// 2: 正常異常
        /// </returns>
        public int Get_SupportFunction(ref cGetSupportFunctionOPData OutputData, ref int errcode)
        {
            Get_SupportFunction cmd = new Get_SupportFunction();
            try
            {
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);
                errcode = (int)ConvInnerErr2APPErr(errcode);

                if ((int)eComErrorCode.Err_OK == errcode || (int)eComErrorCode.Err_PARA_ERROR == errcode)
                {
                    // SupportParaInf mirrors SupportFunction only on Err_OK or Err_PARA_ERROR; on
                    // other codes it is left as Execute set it.
                    OutputData.SupportParaInf = OutputData.SupportFunction;
                }

                return DetectReturnIntCode(ref errcode);
            }
            catch
            {
                errcode = (int)eComErrorCode.Err_SDKInner;
                return (int)Return_NG;
            }
        }

        /// <summary>
        /// 指定したScreenのスキャン手動設定を編集する。
        /// </summary>
        /// <param name="InputData">cDevPanelEditManuSetupScanInData データ情報</param>
        /// <param name="OutputData">cDevPanelEditManuSetupScanOutData データ情報</param>
        /// <param name="errcode">APIからのエラーコード</param>
        /// <returns></returns>
        public bool DevPanel_EditManuSetup_Scan(cDevPanelEditManuSetupScanIPData InputData, ref cDevPanelEditManuSetupScanOPData OutputData, ref int errcode)
        {
            return true;
        }

        /// <summary>
        /// デバイスにPrint要求を行う。
        /// </summary>
        /// <param name="InputData">取得対象プログラム情報</param>
        /// <param name="errcode">エラーコード(webmethodの戻り値)</param>
        /// <returns>1：正常、0:異常</returns>
        public bool Print_File(cPrintFileIPData InputData, ref int errcode)
        {
            Print_File cmd = new Print_File();
            try
            {
                // Execute receives only InputData; neither shared key is passed.
                errcode = cmd.Execute(InputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                // Only Err_OK maps to true, so Err_PARA_ERROR is reported as failure with errcode
                // left as converted.
                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return true;
                return false;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return false;
            }
        }

        /// <summary>
        /// デバイスのセキュリティ証明書を取得する。[GET_DEVSSLCERTIFICATE]
        /// </summary>
        /// <param name="outputData">デバイスのセキュリティ証明書情報</param>
        /// <param name="errcode">エラーコード(webmethodの戻り値)</param>
        /// <returns>1：正常、0:異常</returns>
        public int Get_DevSSLCertificate(ref cGetDevSSLCertificateOPData outputData, ref int errcode)
        {
            Get_DevSSLCertificate cmd = new Get_DevSSLCertificate();
            try
            {
                // The certificate command takes no shared key and fills outputData by reference.
                errcode = cmd.Execute(ref outputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// デバイス接続情報取得操作を行う。[GET_SYSTEMCONNECTION]
        /// </summary>
        /// <param name="OutputData">デバイス接続情報</param>
        /// <param name="errcode">エラーコード(webmethodの戻り値)</param>
        /// <returns>1：正常、0:異常</returns>
        public int Get_SystemConnection(ref cGetSystemConnection OutputData, ref int errcode)
        {
            Get_SystemConnection cmd = new Get_SystemConnection();
            try
            {
                // Execute receives the shared authorization key; the result follows the bool rule
                // through Return_OK and Return_NG.
                errcode = cmd.Execute(Inner.SoapInnerBase.m_AuthKey, ref OutputData);

                // Add for build
                errcode = (int)ConvInnerErr2APPErr(errcode);

                bool ReturnBlCode = DetectReturnBlCode(errcode);
                if (ReturnBlCode) return Return_OK;
                return Return_NG;
            }
            catch (Exception ex)
            {
                debuglog(ex.StackTrace);
                debuglog(ex.Message);
                debuglog(ex.Source);

                errcode = (int)eComErrorCode.Err_SDKInner;
                return Return_NG;
            }
        }

        /// <summary>
        /// DetectReturnBlCode(errcode)
        /// </summary>
        /// <param name="errcode">エラーコード(webmethodの戻り値)</param>
        /// <returns>1：正常、0:異常</returns>
        protected bool DetectReturnBlCode(int errcode)
        {
            // Only Err_OK counts as success; Err_PARA_ERROR and every other code give false, and
            // errcode is not modified here.
            if (errcode == (int)eComErrorCode.Err_OK)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// DetectReturnIntCode(errcode)
        /// </summary>
        /// <param name="errcode">エラーコード(webmethodの戻り値)</param>
        /// <returns>2：正常異常、0:異常、1:正常</returns>
        protected int DetectReturnIntCode(ref int errcode)
        {
            // Err_PARA_ERROR is checked first and rewritten to Err_OK through the ref parameter,
            // so callers receive 2 together with an Err_OK code; the original parameter error
            // cannot be seen afterwards.
            if ((int)(eComErrorCode.Err_PARA_ERROR) == errcode)
            {
                errcode = (int)eComErrorCode.Err_OK;
                return (int)Return_OKPARA;
            }
            else if ((int)(eComErrorCode.Err_OK) != errcode)
            {
                // Any code other than Err_OK and Err_PARA_ERROR gives Return_NG, with errcode left
                // unchanged.
                return (int)Return_NG;
            }
            return (int)Return_OK;
        }

        /// <summary>
        /// ConvInnerErr2APPErr()
        /// 内部SDKのエラーコードをアプリ向けのエラーコードに変換する
        /// </summary>
        /// <param name="innerEerr">内部SDKのエラーコード</param>
        /// <returns>変換されたエラーコード</returns>
        protected eComErrorCode ConvInnerErr2APPErr(int innerEerr)
        {
            // Inner codes are negative, and -1 alone means success. For example, -15 maps to
            // Err_PARA_ERROR, -7 to Err_SDKInner and -6 to app code 10. The case order has no
            // effect, since each case matches one exact value.
            switch (innerEerr)
            {
                case -1: return eComErrorCode.Err_OK;
                case -2: return (eComErrorCode)2;
                case -3: return (eComErrorCode)3;
                case -4: return (eComErrorCode)4;
                case -5: return (eComErrorCode)5;
                case -6: return (eComErrorCode)10;
                case -7: return eComErrorCode.Err_SDKInner;
                case -8: return (eComErrorCode)21;
                case -9: return (eComErrorCode)20;
                case -10: return (eComErrorCode)38;
                case -11: return (eComErrorCode)39;
                case -12: return (eComErrorCode)40;
                case -13: return (eComErrorCode)6;
                case -14: return (eComErrorCode)11;
                case -15: return eComErrorCode.Err_PARA_ERROR;
                case -16: return (eComErrorCode)14;
                case -17: return (eComErrorCode)15;
                case -18: return (eComErrorCode)28;
                case -19: return (eComErrorCode)29;
                case -20: return (eComErrorCode)7;
                case -24: return (eComErrorCode)27;
                case -21: return (eComErrorCode)26;
                case -22: return (eComErrorCode)25;
                case -23: return (eComErrorCode)44;
                case -25: return (eComErrorCode)45;
                case -26: return (eComErrorCode)46;
                case -27: return (eComErrorCode)47;
                case -28: return (eComErrorCode)48;
                case -29: return (eComErrorCode)49;
                case -30: return (eComErrorCode)50;
                case -31: return (eComErrorCode)51;
                case -32: return (eComErrorCode)53;
                case -33: return (eComErrorCode)23;
            }
            // Any code without a case, including 0, positive values and gaps such as -34, becomes
            // Err_SDKInner.
            return eComErrorCode.Err_SDKInner;
        }

        /// <summary>
        /// 開発用
        /// </summary>
        /// <param name="sMessage"></param>
        private void debuglog(string sMessage)
        {
            // Debug.Print is compiled in only when DEBUG is defined for this assembly, so in other
            // builds every debuglog call does nothing.
            System.Diagnostics.Debug.Print(sMessage);
        }

        /// <summary>
        /// Promotes the first address screen of the root list into the single AppAddrScrn field; a
        /// null or empty list leaves that field unchanged.
        /// </summary>
        private void DevPanel_GetAppScreen_GenerateAppAddrScrn(ref cAppInfo ai)
        {
            if (ai.AppAddrRoot.AppAddrScrn == null)
                return;

            if (ai.AppAddrRoot.AppAddrScrn.Length <= 0)
                return;

            ai.AppAddrScrn = ai.AppAddrRoot.AppAddrScrn[0];
        }

        /// <summary>
        /// proxyEnum supplies only its runtime enum type; its own value is ignored. AppData is
        /// reduced to its highest set bit and matched against that type's members, and on a match
        /// objVal receives the boxed member and true is returned.
        /// </summary>
        private bool ChangeValue_APP2Proxy(object proxyEnum, long AppData, ref object objVal)
        {
            Array enumArray = Enum.GetValues(proxyEnum.GetType());
            // The long is reinterpreted as unsigned bits, so a negative value has its top bit set
            // and stops the search below at the first iteration.
            ulong appDataUnsigned = (ulong)AppData;
            long appData = AppData;
            // The value is shifted left until its top bit is set, and the shift count i shows
            // where the highest bit was. For AppData 6 (binary 110) the top bit appears after 61
            // shifts, and 0x8000000000000000 shifted right by 61 gives 4. A value of 0 never sets
            // the bit, so appData stays 0.
            for (int i = 0; i < 64; i++)
            {
                if (0x8000000000000000UL == (appDataUnsigned & 0x8000000000000000UL))
                {
                    // Masking keeps only the top bit and shifting right by i puts it back in its
                    // original position, leaving a single-bit value; a negative input gives
                    // long.MinValue.
                    appDataUnsigned = (appDataUnsigned & 0x8000000000000000UL) >> (int)i;
                    appData = (long)appDataUnsigned;
                    break;
                }
                appDataUnsigned = appDataUnsigned << 1;
            }
            for (int i = 0; i < enumArray.Length; i++)
            {
                // Each member is converted to an int and widened to long before comparing, so the
                // first member whose numeric value equals the reduced value wins.
                long tmpEnum = Convert.ToInt32(enumArray.GetValue(i));
                if (tmpEnum == appData)
                {
                    objVal = enumArray.GetValue(i);
                    return true;
                }
            }
            // No match, for example a reduced value of 8 when the enum has no member 8, makes
            // DevPanel_SetAppScreen stop with Err_SetAppParaError.
            return false;
        }

        /// <summary>
        /// Builds a check-table name from five suffixes, one per proxy enum: "_XX" when the enum is
        /// zero, or a two-letter tag when non-zero. With only the fax file format non-zero the
        /// result is the base name followed by _FF_XX_XX_XX_XX. inObjInner must be a
        /// cDevPanelSetAppScreenIPDataForProxy, since every test casts to it.
        /// </summary>
        private String GetAppDocSettingTBL(object inObjInner)
        {
            String etTBLstr = "DevPanel_SetAppScreen_SetApplicationDocumentSetting";

            if ((eEnumFaxFileFormatDefault)0 == ((cDevPanelSetAppScreenIPDataForProxy)inObjInner).AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum)
            {
                etTBLstr += "_XX";
            }
            else
            {
                etTBLstr += "_FF";
            }

            if ((eEnumFaxDefault)0 == ((cDevPanelSetAppScreenIPDataForProxy)inObjInner).AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum)
            {
                etTBLstr += "_XX";
            }
            else
            {
                etTBLstr += "_FR";
            }

            if ((eEnumFileFormatDefault)0 == ((cDevPanelSetAppScreenIPDataForProxy)inObjInner).AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum)
            {
                etTBLstr += "_XX";
            }
            else
            {
                etTBLstr += "_SF";
            }

            if ((eEnumDefault)0 == ((cDevPanelSetAppScreenIPDataForProxy)inObjInner).AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum)
            {
                etTBLstr += "_XX";
            }
            else
            {
                etTBLstr += "_SR";
            }

            if ((eEnumColorModeDefault)0 == ((cDevPanelSetAppScreenIPDataForProxy)inObjInner).AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum)
            {
                etTBLstr += "_XX";
            }
            else
            {
                etTBLstr += "_SC";
            }

            return etTBLstr;
        }

        /// <summary>
        /// Returns the inner success code -1 whatever its arguments, which ConvInnerErr2APPErr
        /// turns into Err_OK, so both checks in DevPanel_SetAppScreen that use it pass.
        /// </summary>
        protected int DevPanelParamChecker(string cmd, object[] objIn, object[] objOut)
        {
            // 指定プログラム外のため、中身はない
            return -1;
        }

        /// <summary>
        /// Also returns -1, so after conversion the extension-setting check in
        /// DevPanel_SetAppScreen yields Err_OK.
        /// </summary>
        protected int DevPanel_SetupScreen_ExtensionSetting_ParamChecker(string cmd, object[] objIn, object[] objOut)
        {
            // 指定プログラム外のため、中身はない
            return -1;
        }

        /// <summary>
        /// 【対象外】
        /// デバイスの拡張機能（セキュリティ拡張機能）設定を取得する。
        /// </summary>
        /// <param name="SecuritySettingOPData">SecurityInfo（セキュリティ情報）</param>
        /// <param name="errCode"></param>
        /// <returns> 0：異常
        /// 1：正常
        /// 2：正常異常</returns>
        public int Get_SecuritySetting(ref cGetSecuritySettingOPData SecuritySettingOPData, ref int errCode)
        {
            Get_Security_Setting cmd1 = new Get_Security_Setting();
            try
            {
                // errCode is passed into Execute by reference and also receives its return value;
                // the return value is assigned last, so it is the one converted.
                errCode = cmd1.Execute(Inner.SoapInnerBase.m_AuthKey, ref SecuritySettingOPData, ref errCode);
                errCode = (int)ConvInnerErr2APPErr(errCode);
                if ((int)eComErrorCode.Err_OK == errCode || (int)eComErrorCode.Err_PARA_ERROR == errCode)
                {
                    // The security parameter info mirrors the retrieved information only on Err_OK
                    // or Err_PARA_ERROR, the same rule as Get_SupportFunction.
                    SecuritySettingOPData.SecurityParaInf = SecuritySettingOPData.GetSecurityInf;
                }
                return DetectReturnIntCode(ref errCode);
            }
            catch
            {
                errCode = (int)eComErrorCode.Err_SDKInner;
                return (int)Return_NG;
            }
        }
    }

}
