/*
 * Base form for plugin windows that holds shared connection state, an FdInfo and a list of device
 * beans, together with the steps for reaching a device through the OpenAPI SDK. CreateDeviceInfo
 * turns a device Bean into an FdDevInfo, and InitializeSDK initialises the SDK while a progress
 * form is shown. DevLogin first gets an admin password if none is saved, then calls DevConnect,
 * then logs in and asks the user to accept an SSL or no-SSL notice. DevUpdate repeats only the
 * login. Each step returns false on failure, and a cancelled password prompt may set the caller's
 * isNotContinueProcess flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using TeldaDor.SSLGUI;
using TeldaDor.Common;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;

namespace TeldaDor.PluginGui
{
    public class BaseForm : System.Windows.Forms.Form
    {
        public static TraceSwitch TrcSwitch = MainForm.TrcSwitch;
        /// <summary>
        /// Shared by every method here: the SDK instances, the default credentials and the
        /// currently connected device (GetCurConDevInfo) all come from this object.
        /// </summary>
        protected FdInfo fdInfo = new FdInfo();
        protected List<Bean> m_DevBeanList;
        /// <summary>
        /// Hold the most recent notice forms; DevLogin creates a new one each time a login
        /// succeeds.
        /// </summary>
        private SSLGUI.FSSLNone FSSLNone;
        private SSLGUI.FSSLWarning FSSLWarning;
        /// <summary>
        /// Chooses the source used by GetBinData: true reads the registry and refreshes
        /// DefaultInfo, while false reads the bin file.
        /// </summary>
        public static bool bVer2or1;
        /// <summary>
        /// When this is AddDelete, a cancelled password prompt ends the attempt silently,
        /// without the continue question, and leaves isNotContinueProcess untouched.
        /// </summary>
        public static StartupMode startupMode;
        /// <summary>
        /// InitializeComponent here creates no components, so this stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region プロパティ

        public List<Bean> TargetDeviceBeanList
        {
            get { return this.m_DevBeanList; }
            set { this.m_DevBeanList = value; }
        }
        #endregion

        #region コンストラクタ
        public BaseForm()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// 指定された機器情報のBeanよりBeanと保持しているプロパティのみを返す
        /// </summary>
        /// <param name="deviceBean"></param>
        /// <returns></returns>
        protected FdDevInfo CreateDeviceInfo(Bean deviceBean)
        {
            // Copies selected bean properties into a fresh FdDevInfo, including the OpenAPI
            // settings taken from the nested OpenAPI bean.
            FdDevInfo deviceInfo = new FdDevInfo();
            deviceInfo.IpAddress = deviceBean.GetValueAsString("HostAddress");
            deviceInfo.RegDevName = deviceBean.GetValueAsString("RegistrationName");
            // The MAC address is stored in upper case, so 0a-1b becomes 0A-1B.
            deviceInfo.MacAddress = deviceBean.GetValueAsString("MacAddress").ToUpper();
            deviceInfo.ModelName = deviceBean.GetValueAsString("ModelName");
            deviceInfo.SysName = deviceBean.GetValueAsString("sysName");
            deviceInfo.SysOid = deviceBean.GetValueAsString("sysObjectID");
            deviceInfo.SaveAdminPwd = deviceBean.GetValueAsBoolean("IsAdminPasswordSaved");
            deviceInfo.GroupeName = deviceBean.GetValueAsString("GroupName");
            // The admin password is copied only when the bean says it was saved; otherwise
            // AdminPassword keeps the FdDevInfo default.
            if (deviceInfo.SaveAdminPwd)
            {
                deviceInfo.AdminPassword = deviceBean.GetValueAsString("AdministratorPassword");
            }
            Bean openApiBean = deviceBean.GetValueAsBean("OpenAPI");
            deviceInfo.OpenApiPortNum = openApiBean.GetValueAsInteger("OpenApiPort");
            deviceInfo.SaveOpenApiPwd = openApiBean.GetValueAsBoolean("IsOpenApiPasswordSaved");
            // The OpenAPI login name and password are copied only when they were saved, and the
            // same default rule applies as for the admin password.
            if (deviceInfo.SaveOpenApiPwd)
            {
                deviceInfo.OpenApiPassword = openApiBean.GetValueAsString("OpenApiPassword");
                deviceInfo.OpenApiLoginName = openApiBean.GetValueAsString("OpenApiLoginName");
            }
            // The list holds major.minor entries separated by semicolons: "1.2;2.0;3" adds (1,2)
            // and (2,0) and skips "3" because it has no dot, and "1.2.3" adds (1,2). A part such
            // as "2.x" makes int.Parse throw, and nothing in this method catches it.
            string openApiVersionList = openApiBean.GetValueAsString("OpenApiVersionList");
            foreach (string elem in openApiVersionList.Split(';'))
            {
                string ver = elem.ToString();
                string[] verList = ver.Split('.');
                if (verList.Length > 1)
                {
                    int majorVersion = int.Parse(verList[0].ToString());
                    int minorVersion = int.Parse(verList[1].ToString());
                    deviceInfo.AddOpenApiVerInfoList(majorVersion, minorVersion);
                }
            }
            int openApiPort;
            // RawPortNumber is set only when the text parses as an integer; otherwise the default
            // in FdDevInfo is left unchanged.
            if (int.TryParse(deviceBean.GetValueAsString("RawPort"), out openApiPort))
            {
                deviceInfo.RawPortNumber = openApiPort;
            }
            return deviceInfo;

        }

        /// <summary>
        /// OpenAPIライブラリの初期化処理
        /// </summary>
        protected void InitializeSDK()
        {
            // The progress form is shown and repainted with Update before Initialize runs on the
            // UI thread, because no paint messages are handled until that call returns; the form
            // is closed afterwards.
            OpenAPISDKIFForm openapiSDKForm = new OpenAPISDKIFForm(this.fdInfo, 7);
            openapiSDKForm.Show();
            openapiSDKForm.Update();
            this.fdInfo.cls_lSDKv2.Initialize();
            openapiSDKForm.Close();
        }

        /// <summary>
        /// デバイス接続
        /// </summary>
        /// <param name="cls_lSDKv2"></param>
        /// <param name="fdDevInfo"></param>
        /// <returns></returns>
        protected bool DevConnect(DRADEVIO.OpenApiSDKv3.Outer.OpenApiSDKv3 cls_lSDKv2, FdDevInfo fdDevInfo, bool bTestflg, ref bool isNotContinueProcess)
        {
            // Any exception thrown here, including from the SDK calls or the dialogs, makes the
            // method return false and leaves isNotContinueProcess untouched.
            try
            {
                bool retFlg = false;
                int nRetryCount = 0;
                eFdSDKIFError  nRetValue = eFdSDKIFError.ERROR_OTHER;

                // 製品モード
                if (fdDevInfo.IsProductModeUnkown())
                {
                    // 機器未決定のため、機器情報の取得を行う
                    fdDevInfo.ModelId = FdSDKIF.GetModel(this.fdInfo.cls_lSDKv2, fdDevInfo, null);
                }
                // 機器情報情報製品モード確定

                // ユーザー名＆パスワードの設定
                string login = fdDevInfo.OpenApiLoginName;
                string password = fdDevInfo.OpenApiPassword;
                // Default credentials fill only empty values, and only when defaults are on and
                // the OpenAPI password is not saved. For example, with save off, an empty login
                // and the password "x", the default login is sent together with "x".
                if (fdInfo.DefaultInfo.DefaultOnOff && (!fdDevInfo.SaveOpenApiPwd))
                {
                    if (login == null || login == "")
                    {
                        login = fdInfo.DefaultInfo.OpenApiLoginName;
                    }
                    if (password == null || password == "")
                    {
                        password = fdInfo.DefaultInfo.OpenApiPassword;
                    }
                }

                while (true)
                {
                    OpenAPISDKIFForm openapiSDKForm;
                    // bTestflg chooses what the progress form is built from: the shared fdInfo
                    // normally, or the device info itself in test mode.
                    if (!bTestflg)
                    {
                        openapiSDKForm = new OpenAPISDKIFForm(this.fdInfo, 8);
                    }
                    else
                    {
                        openapiSDKForm = new OpenAPISDKIFForm(fdDevInfo, 8);
                    }
                    openapiSDKForm.Show();
                    openapiSDKForm.Update();
                    // The target is the IP address, or the DNS name if there is no IP address, and
                    // it stays null when both are null; only the SDKConnect branch uses it, while
                    // the M3 branch passes IpAddress and the port directly.
                    string strDevice = null;
                    if (fdDevInfo.IpAddress != null)
                    {
                        strDevice = fdDevInfo.IpAddress;
                    }
                    else if (fdDevInfo.DnsName != null)
                    {
                        strDevice = fdDevInfo.DnsName;
                    }
                    if (fdDevInfo.IsProductModeMirage3rd())
                    {
                        nRetValue = FdSDKIF.M3SDKConnect(fdInfo.m3_ISDKv2,
                            fdDevInfo.IpAddress, fdDevInfo.OpenApiPortNum, login, password);
                    }
                    else
                    {
                        nRetValue = FdSDKIF.SDKConnect(this.fdInfo.cls_lSDKv2, fdDevInfo, strDevice, login, password);
                    }
                    openapiSDKForm.Close();
                    if (nRetValue == eFdSDKIFError.ERROR_SUCCESS)
                    {
                        retFlg = true;
                        break;
                    }

                    // nRetryCount <= 1 allows two password prompts. Attempt 1 fails and the count
                    // becomes 1, attempt 2 fails and the count becomes 2, and a third password
                    // error falls to the else branch, so there are at most three connect attempts.
                    if (nRetValue == eFdSDKIFError.ERROR_PASSWORD && nRetryCount <= 1)
                    {
                        // パスワード間違い
                        // パスワード設定フォームオープン
                        nRetryCount++;
                        // The form is filled with the current login, password and port, while its
                        // read-only device fields come from GetCurConDevInfo, not from fdDevInfo.
                        OpenAPIPasswordForm passwordSettingForm = new OpenAPIPasswordForm(login,
                            password,
                            fdDevInfo.OpenApiPortNum,
                            true,
                            this.fdInfo.GetCurConDevInfo().RegDevName,
                            this.fdInfo.GetCurConDevInfo().ModelName,
                            this.fdInfo.GetCurConDevInfo().IpAddress,
                            this.fdInfo.GetCurConDevInfo().SysName,
                            true);
                        // A cancelled prompt ends with false. Outside AddDelete mode the user is
                        // asked whether to go on, and any answer other than Yes sets
                        // isNotContinueProcess.
                        if (passwordSettingForm.ShowDialog() != DialogResult.OK)
                        {
                            //強制デフォルト設定の場合は表示させない
                            if (startupMode != StartupMode.AddDelete)
                            {
                                if (System.Windows.Forms.MessageBox.Show(FdResource.GetString("TeldaDor_String_LoginErrorMsg1"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                                {
                                    isNotContinueProcess = true;
                                }
                            }
                            retFlg = false;
                            break;
                        }
                        else
                        {
                            // サーバー認証パスワード設定（次回ログインチェック用）
                            login = fdDevInfo.OpenApiLoginName = passwordSettingForm.UserName;
                            // The new credentials are written to fdDevInfo as well as to the
                            // locals, so the caller keeps them after a successful retry; the port
                            // and the save flag take effect on the next pass.
                            password = fdDevInfo.OpenApiPassword = passwordSettingForm.Password;
                            fdDevInfo.OpenApiPortNum = passwordSettingForm.PortNumber;
                            fdDevInfo.SaveOpenApiPwd = passwordSettingForm.SavePassword;
                        }

                    }
                    else
                    {
                        //エラーで続行 以降のアイテムを無視
                        retFlg = false;
                        break;
                    }
                }
                return retFlg;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// デバイスログイン
        /// </summary>
        /// <param name="cls_lSDKv2"></param>
        /// <param name="fdDevInfo"></param>
        /// <returns></returns>
        protected bool DevLogin(DRADEVIO.OpenApiSDKv3.Outer.OpenApiSDKv3 cls_lSDKv2, FdDevInfo fdDevInfo, bool bTestflg, ref bool isNotContinueProcess)
        {
            try
            {
                bool retFlg;
                int nRetryCount = 0;
                eFdSDKIFError nRetValue = eFdSDKIFError.ERROR_OTHER;

                string password = fdDevInfo.AdminPassword;
                // Same default rule as in DevConnect: the default admin password fills an empty
                // one only when defaults are on and the password is not saved.
                if (fdInfo.DefaultInfo.DefaultOnOff && (!fdDevInfo.SaveAdminPwd))
                {
                    if (password == null || password == "")
                    {
                        password = fdInfo.DefaultInfo.AdminPassword;
                    }
                }

                while (true)
                {

                    // On the first pass nRetValue is ERROR_OTHER, so an unsaved admin password
                    // always opens the form, and the password typed there replaces any default.
                    // After a password error this branch is skipped, because the retry branch
                    // below has already prompted.
                    if (!fdDevInfo.SaveAdminPwd && nRetValue != eFdSDKIFError.ERROR_PASSWORD)
                    {
                        //設定フォームを開く
                        if (!this.showAdminPassSettingForm(fdDevInfo))
                        {
                            //強制デフォルト設定の場合は表示させない
                            if (startupMode != StartupMode.AddDelete)
                            {
                                if (System.Windows.Forms.MessageBox.Show(FdResource.GetString("TeldaDor_String_LoginErrorMsg1"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                                {
                                    isNotContinueProcess = true;
                                }
                            }
                            return false;
                        }
                        else
                        {
                            //adminが更新されていれば
                            password = fdDevInfo.AdminPassword;
                        }
                    }
                    // DevConnect runs again on every pass, always with bTestflg false and fdInfo's
                    // SDK instance. Its own prompts may set isNotContinueProcess, and if it fails
                    // the login ends with false.
                    if (!DevConnect(this.fdInfo.cls_lSDKv2, fdDevInfo, false, ref isNotContinueProcess))
                    {
                        return false;
                    }

                    OpenAPISDKIFForm openapiSDKForm;
                    if (!bTestflg)
                    {
                        openapiSDKForm = new OpenAPISDKIFForm(fdInfo, 8);
                    }
                    else
                    {
                        openapiSDKForm = new OpenAPISDKIFForm(fdDevInfo, 8);
                    }
                    openapiSDKForm.Show();
                    openapiSDKForm.Update();
                    if (fdDevInfo.IsProductModeMirage3rd())
                    {
                        nRetValue = FdSDKIF.M3DevLogin(fdInfo.m3_ISDKv2, password, true);
                    }
                    else
                    {
                        nRetValue = FdSDKIF.DevLogin(this.fdInfo.cls_lSDKv2, password, true);
                    }
                    openapiSDKForm.Close();
                    if (nRetValue == eFdSDKIFError.ERROR_SUCCESS)
                    {
                        retFlg = true;
                        break;
                    }

                    // nRetryCount <= 0 allows one admin re-prompt, so a second password error ends
                    // with false and there are at most two login attempts.
                    if (nRetValue == eFdSDKIFError.ERROR_PASSWORD && nRetryCount <= 0)
                    {
                        nRetryCount++;
                        // パスワード間違い
                        //設定フォームを開く
                        if (this.showAdminPassSettingForm(fdDevInfo))
                        {
                            //成功／admin変更の場合
                            password = fdDevInfo.AdminPassword;
                        }
                        else
                        {
                            //強制デフォルト設定の場合は表示させない
                            if (startupMode != StartupMode.AddDelete)
                            {
                                if (System.Windows.Forms.MessageBox.Show(FdResource.GetString("TeldaDor_String_LoginErrorMsg1"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                                {
                                    isNotContinueProcess = true;
                                }
                            }
                            retFlg = false;
                            break;
                        }
                    }
                    else
                    {
                        //エラーで続行 以降のアイテムを無視
                        retFlg = false;
                        break;
                    }
                }
                // A successful login still needs the user to accept a notice: the SSL warning when
                // FdSDKIF.Ssl is set, otherwise the no-SSL notice. Any result other than OK turns
                // the outcome into false.
                if (retFlg)
                {
                    if (FdSDKIF.Ssl)
                    {
                        FSSLWarning = new FSSLWarning();
                        FSSLWarning.txtRegistName_No.Text = this.fdInfo.GetCurConDevInfo().RegDevName;
                        FSSLWarning.txtModelName_No.Text = this.fdInfo.GetCurConDevInfo().ModelName;
                        FSSLWarning.txtAddress_No.Text = this.fdInfo.GetCurConDevInfo().IpAddress;

                        int resultCode = 0;
                        cGetDevSSLCertificateOPData ssl = new cGetDevSSLCertificateOPData();
                        // This call uses the cls_lSDKv2 argument. Subject, issuer and validity
                        // ("notBefore - notAfter") are filled only when it returns 1, and
                        // otherwise those boxes keep their designer values.
                        if (cls_lSDKv2.Get_DevSSLCertificate(ref ssl, ref resultCode) == 1)
                        {
                            FSSLWarning.txtName.Text = ssl.tbsCertificateInf.Subject;
                            FSSLWarning.txtIssuerName.Text = ssl.tbsCertificateInf.Issuer;
                            FSSLWarning.txtPeriod.Text = ssl.tbsCertificateInf.Validity.notBefore + " - " + ssl.tbsCertificateInf.Validity.notAfter;
                        }

                        if (FSSLWarning.ShowDialog() != DialogResult.OK)
                        {
                            retFlg = false;
                        }
                    }
                    else
                    {
                        FSSLNone = new FSSLNone();
                        FSSLNone.txtRegistName_No.Text = this.fdInfo.GetCurConDevInfo().RegDevName;
                        FSSLNone.txtGroupName_No.Text = this.fdInfo.GetCurConDevInfo().GroupeName;
                        FSSLNone.txtModelName_No.Text = this.fdInfo.GetCurConDevInfo().ModelName;
                        FSSLNone.txtAddress_No.Text = this.fdInfo.GetCurConDevInfo().IpAddress;

                        if (FSSLNone.ShowDialog() != DialogResult.OK)
                        {
                            retFlg = false;
                        }
                    }
                }
                return retFlg;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected void GetBinData()
        {
            // In the true branch, BinDataToDefaultInfo then fills DefaultInfo, which DevConnect,
            // DevLogin and DevUpdate read for default credentials; the file branch does not
            // refresh DefaultInfo here.
            if (bVer2or1)
            {
                // Ver.2.1以降は、レジストリに格納された情報を取得する
                this.fdInfo.BinData.GetBinRegistryKeyToFdData();
                this.fdInfo.BinDataToDefaultInfo();
            }
            else
            {
                // Ver.2以前は、Bin情報ファイルに格納された情報を取得する
                this.fdInfo.BinData.GetFdDataToBinFile();
            }
        }
        /// <summary>
        /// Opens the admin password form with the save checkbox shown and enabled. It returns true
        /// only on OK, after copying the typed password and save choice into fdDevInfo; on cancel
        /// or close, fdDevInfo is left unchanged.
        /// </summary>
        private Boolean showAdminPassSettingForm(FdDevInfo fdDevInfo)
        {
            PasswordSettingForm passwordSettingForm = new PasswordSettingForm(fdDevInfo.AdminPassword,
                            true,
                            this.fdInfo.GetCurConDevInfo().RegDevName,
                            this.fdInfo.GetCurConDevInfo().ModelName,
                            this.fdInfo.GetCurConDevInfo().IpAddress,
                            this.fdInfo.GetCurConDevInfo().SysName,
                            true);
            //設定フォーム起動
            if (passwordSettingForm.ShowDialog() == DialogResult.OK)
            {
                //設定フォームOK 
                fdDevInfo.AdminPassword = passwordSettingForm.AdminPassword;
                fdDevInfo.SaveAdminPwd = passwordSettingForm.SavePassword;
                return true;
            }
            else
            {
                //設定フォームキャンセル、×ボタン
                return false;
            }
        }

        /// <summary>
        /// Login only, with no connect step and no SSL notice; it expects a session that is already
        /// connected.
        /// </summary>
        protected bool DevUpdate(DRADEVIO.OpenApiSDKv3.Outer.OpenApiSDKv3 cls_lSDKv2, FdDevInfo fdDevInfo, bool bTestflg, ref bool isNotContinueProcess)
        {
            try
            {
                bool retFlg;
                eFdSDKIFError nRetValue = eFdSDKIFError.ERROR_OTHER;

                string password = fdDevInfo.AdminPassword;
                if (fdInfo.DefaultInfo.DefaultOnOff && (!fdDevInfo.SaveAdminPwd))
                {
                    if (password == null || password == "")
                    {
                        password = fdInfo.DefaultInfo.AdminPassword;
                    }
                }

                while (true)
                {
                    OpenAPISDKIFForm openapiSDKForm;
                    if (!bTestflg)
                    {
                        openapiSDKForm = new OpenAPISDKIFForm(fdInfo, 8);
                    }
                    else
                    {
                        openapiSDKForm = new OpenAPISDKIFForm(fdDevInfo, 8);
                    }
                    openapiSDKForm.Show();
                    openapiSDKForm.Update();
                    if (fdDevInfo.IsProductModeMirage3rd())
                    {
                        nRetValue = FdSDKIF.M3DevLogin(fdInfo.m3_ISDKv2, password, true);
                    }
                    else
                    {
                        nRetValue = FdSDKIF.DevLogin(this.fdInfo.cls_lSDKv2, password, true);
                    }
                    openapiSDKForm.Close();
                    if (nRetValue == eFdSDKIFError.ERROR_SUCCESS)
                    {
                        retFlg = true;
                        break;
                    }
                    // This retry has no count limit: each password error reopens the form until a
                    // login succeeds, a different error occurs, or the user cancels.
                    if ((nRetValue == eFdSDKIFError.ERROR_PASSWORD))
                    {
                        // パスワード間違い
                        //設定フォームを開く
                        if (this.showAdminPassSettingForm(fdDevInfo))
                        {
                            //成功／admin変更の場合
                            password = fdDevInfo.AdminPassword;
                        }
                        else
                        {
                            //強制デフォルト設定の場合は表示させない
                            if (startupMode != StartupMode.AddDelete)
                            {
                                // Same cancel rule as in DevLogin: outside AddDelete mode, any
                                // answer other than Yes sets isNotContinueProcess.
                                if (System.Windows.Forms.MessageBox.Show(FdResource.GetString("TeldaDor_String_LoginErrorMsg1"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                                {
                                    isNotContinueProcess = true;
                                }
                            }
                            retFlg = false;
                            break;
                        }
                    }
                    else
                    {
                        //エラーで続行 以降のアイテムを無視
                        retFlg = false;
                        break;
                    }
                }
                return retFlg;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
