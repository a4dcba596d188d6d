/*
 * Shows, for one device, a window that lists the device's fonts and forms and drives the IAction
 * calls made on it. The caller sets TargetDeviceInfoBean, then calls Init, which needs that bean.
 * The form's Load builds fdDevInfo from the bean, and Execute then logs in, reads the device data
 * and fills the GUI. From then on the combo box filters fdInfo.DevFontInfoList into the list view,
 * a column click sorts it, the Save menus write one filtered subset to a delimited file, and the
 * add, delete and refresh buttons open dialogs or fetch the list again. Device access, edit lock,
 * info change and exit are reported through events that are raised without a null check, so each
 * one needs a subscriber before it fires.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing;
using System.Collections;
using System.Globalization;

using DRADEVIO.bt.psda.Core.DataContainer;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent;
using System.Threading;
using TeldaDor.Common;

namespace TeldaDor.PluginGui
{
    /// <summary>
    /// AddDeleteMainForm の概要の説明です。
    /// </summary>
    public partial class AddDeleteMainForm : BaseForm, DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface.IAction
    {
        /// <summary>
        /// Access-information bean given to Init; StartDeviceAccess and EndDeviceAccess stamp it
        /// and pass it in every OnAccess and OnExit event.
        /// </summary>
        private DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean m_AccessInfo;
        /// <summary>
        /// Context bean from Init and ChangeAppContext; Init reads the plugin, extension and action
        /// IDs from it, and nothing in this class reads it afterwards.
        /// </summary>
        private DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean m_AppContext;
        /// <summary>
        /// Device bean set through TargetDeviceInfoBean; its "Key" value names the device in locks,
        /// the target list and the close event, so it must be set before Init and before the form
        /// loads.
        /// </summary>
        private DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean m_DevInfoBean;
        /// <summary>
        /// Holds just the one device key that Init adds; TargetDeviceList returns this same
        /// collection.
        /// </summary>
        private StringCollection m_TargetDeviceList;
        /// <summary>
        /// Device data built from m_DevInfoBean in the Load handler, and assigned nowhere else in
        /// this class, so Execute and the refresh path need Load to have run first.
        /// </summary>
        private FdDevInfo fdDevInfo;
        /// <summary>
        /// Set to true only after DevLogin succeeds in GetDeviceData; GetLastErrorMessage uses it
        /// to choose its message.
        /// </summary>
        private bool isConnected;
        /// <summary>
        /// Set by Execute once the device data has been read; while it is false, closing the form
        /// asks nothing and disconnects nothing.
        /// </summary>
        private bool isStarted;
        /// <summary>
        /// Result of the last FormClosing: true when the close went through. ConfirmQuit returns
        /// it, so it stays false until a close has been tried.
        /// </summary>
        private bool canExitFmu;
        /// <summary>
        /// The three IDs start out empty and are filled by Init; they stay empty if Init is never
        /// called.
        /// </summary>
        private string m_PluginID = "";
        private string m_ExtensionID = "";
        private string m_ActionID = "";

        public AddDeleteMainForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Form_Load時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddDeleteMainForm_Load(object sender, System.EventArgs e)
        {
            // Resource texts are loaded first, so that the later steps and InitFormStyle work on
            // controls whose captions are already set.
            myFormResourceSetting();                    //フォームリソースの設定

            startupMode = StartupMode.AddDelete;

            //起動時に読み込んだデバイス情報ＢＩＮをＤＬＧ用に変換する
            fdDevInfo = CreateDeviceInfo(m_DevInfoBean);

            //各macro属性の取得を行います
            GetBinData();

            //SDKの初期化を行います
            InitializeSDK();

            // F1 help for the form and for the link label resolves against this namespace, while
            // the link click goes through FdHelp.ShowHelp instead.
            helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

            //フォームの表示を調整
            FdComFunc.InitFormStyle(this);
        }

        /// <summary>
        /// フォント・フォーム追加ボタン(AddFontFormButton)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddFontFormButton_Click(object sender, System.EventArgs e)
        {
            // Opens the add dialog modally, sharing fdInfo with it and naming this form as owner;
            // the dialog is disposed once it closes.
            bool ret = false;

            //フォント・フォーム追加ダイアログを開く
            AddFontForm addFontForm = new AddFontForm(this.fdInfo);
            addFontForm.OwnerForm = this;
            ret = (addFontForm.ShowDialog() == DialogResult.OK);

            //フォーム破棄
            addFontForm.Dispose();
        }

        /// <summary>
        /// フォント・フォーム削除ボタン(DeleteFontFormButton)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteFontFormButton_Click(object sender, System.EventArgs e)
        {
            // Works like the add button but opens the delete dialog over the same fdInfo.
            bool ret = false;

            //フォント・フォーム削除ダイアログを開く
            DeleteFontForm deleteFontForm = new DeleteFontForm(this.fdInfo);
            deleteFontForm.OwnerForm = this;
            ret = (deleteFontForm.ShowDialog() == DialogResult.OK);

            //フォーム破棄
            deleteFontForm.Dispose();
        }

        /// <summary>
        /// リストの再取得ボタン(RefreshFontFormListButton)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshFontFormListButton_Click(object sender, System.EventArgs e)
        {
			// Each outcome reports an access end: status 1 when the update fails or is cancelled,
			// and 0 when it succeeds. Any exception thrown inside is swallowed without a trace.
			try {
				//リスト再取得
				//macro属性の取得を行うためLogInを再度実行します
				StartDeviceAccess();

				// The copy is taken before DevUpdate changes fdDevInfo, and is passed to
				// DeviceInfoChanged when the refresh succeeds.
				FdDevInfo backupInfo = this.fdDevInfo.CopyTo();
				//情報取得処理
				bool setting = false;
				bool infoRegist = false;
				// When DevUpdate fails the user is warned and access is closed with status 1; no
				// logout is sent on this path.
				if (DevUpdate(this.fdInfo.cls_lSDKv2,
				              this.fdInfo.GetCurConDevInfo(),
				              false,
				              ref setting) == false)
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg2"),
					                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Exclamation);
					EndDeviceAccess(1, "", "");
					return ;
				}

				//Logoutは別のスレッドで行うため、OpenAPISDKIFFormを表示させる
				DialogResult dlgRet = DialogResult.None;
				// A progress dialog can't be opened while an earlier SDK thread is still running;
				// that case is treated just like the user pressing Cancel.
				if ((OpenAPISDKIFForm.IsThreadAlive() == true))
				{
				    dlgRet = DialogResult.Cancel;
				}else{
				    // Modal progress form run with mode 5u over the shared fdInfo; its
				    // DialogResult decides which branch runs next.
				    OpenAPISDKIFForm sdkForm = new OpenAPISDKIFForm(this.fdInfo, 5u);
				    dlgRet = sdkForm.ShowDialog();
				    sdkForm.Dispose();
				}
				
				// On cancel the device is still logged out, through the SDK object that matches
				// the product mode, before access ends with status 1.
				if (dlgRet == DialogResult.Cancel)
				{
					//キャンセルボタンが押下された場合
					MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg2"),
					                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Exclamation);
					
					if (this.fdInfo.GetCurConDevInfo().IsProductModeMirage3rd()) {
                        infoRegist = FdSDKIF.M3DevLogout(this.fdInfo.m3_ISDKv2);
                    } else {
                        infoRegist = FdSDKIF.DevLogout(this.fdInfo.cls_lSDKv2);
                    }

					EndDeviceAccess(1, "", "");
					return ;
				}
				
				//フォントリスト再初期化
				FontListClickColumn = -1;
				// The sort state is reset first, so the rebuilt rows show in list order and the
				// next column click starts again in ascending order.
				InitializeFontFormListView();
				UpdateEnableFontList();

                // A logout is sent only after the list has been rebuilt, so the rebuild works on
                // data that is already in fdInfo.
                if (this.fdInfo.GetCurConDevInfo().IsProductModeMirage3rd()) {
                    infoRegist = FdSDKIF.M3DevLogout(this.fdInfo.m3_ISDKv2);
                } else {
                    infoRegist = FdSDKIF.DevLogout(this.fdInfo.cls_lSDKv2);
                }

				// Status 0 marks success; the change notice follows afterwards, so the host sees
				// the access end before the password changes.
				EndDeviceAccess(0, "", "");
				//Device情報変更を通知
				DeviceInfoChanged(backupInfo);
			} catch {
			}
        }

        /// <summary>
        /// フォント・フォームリストコンボ(FontFormListComboBox)変更時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontFormListComboBoxSelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Changing the filter drops any sort column, then rebuilds the columns and rows for
            // the new mode and sets the delete button from the new row count.
            FontListClickColumn = -1;
            InitializeFontFormListView();
            UpdateEnableFontList();
        }

        /// <summary>
        /// フォームのクローズイベント(AddDeleteMainForm)時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddDeleteMainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A close before Execute has succeeded skips the confirmation, so e.Cancel keeps its
            // incoming value, normally false.
            if (this.isStarted == true)
            {
                FormCloseProcess(e);
            }
            // canExitFmu records whether this close attempt went through, and ConfirmQuit reports
            // it to the host.
            if (e.Cancel == false)
            {
                //終了に成功した
                this.canExitFmu = true;
            }
            else
            {
                //終了できない
                this.canExitFmu = false;
            }
        }

        /// <summary>
        /// フォームのクローズイベント(AddDeleteMainForm)時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddDeleteMainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The close event, lock release and exit event each fire every time the form closes;
            // all three need subscribers, or invoking them throws.
            this.OnClosePlugin(this.m_DevInfoBean.GetValueAsString("Key"));
            this.ReleaseDeviceLock();
            this.EndFntDL();
        }

        /// <summary>
        /// フォント・フォームリストビュー(FontFormListView)カラムクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontFormListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            try
            {
                // Clicking the same column twice sets the value to -1, which the comparer reads as
                // descending. For example, clicking 2 with the value at -1 gives 2, ascending;
                // clicking 2 again gives -1, descending; clicking 3 next gives 3, ascending.
                FontListClickColumn = (FontListClickColumn == e.Column) ? -1 : e.Column;
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceInfo, "[MainForm.FontFormListViewColumnClick] e.Column : " + e.Column);
                // A new comparer is made for each click because it fixes its column at
                // construction, while the direction comes from the static field at the moment it
                // compares.
                FontFormListView.ListViewItemSorter = new FontFormListViewItemComparer(e.Column);
                FontFormListView.Sort();
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }

        /// <summary>
        /// saveasメニュー(MenuItemSaveAs)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSavePCLFontList_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All five Save handlers follow the same steps and differ only in the dialog title
                // and the SelectSaveMode passed to SaveAsList.
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Filter = FdResource.GetString("TeldaDor_String_MNCsvFilter");
                dialog.Title = FdResource.GetString("TeldaDor_String_TITLESavePCLFontList");
                // The built-in overwrite prompt is turned off because the handler asks its own
                // Yes/No question with its own title; answering Yes lets SaveAsList delete the old
                // file and write a new one.
                dialog.OverwritePrompt = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The file is checked only when the dialog returns OK; a No answer returns at
                    // once without saving.
                    if ((System.IO.File.Exists(dialog.FileName) == true) &&
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        //保存しない
                        return;
                    }

                    // SaveAsList returns false on any exception, such as a locked file, and that
                    // false is what triggers the error box below.
                    bool succeed = this.SaveAsList(dialog.FileName, SelectSaveMode.PCLFont);
                    if (succeed == false)
                    {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }

                // On the OK path, or when the dialog is cancelled, the dialog is disposed here; an
                // exception thrown earlier is only traced.
                dialog.Dispose();
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }

        /// <summary>
        /// saveasメニュー(MenuItemSaveAs)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSavePCLFormList_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Filter = FdResource.GetString("TeldaDor_String_MNCsvFilter");
                dialog.Title = FdResource.GetString("TeldaDor_String_TITLESavePCLFormList");
                dialog.OverwritePrompt = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if ((System.IO.File.Exists(dialog.FileName) == true) &&
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        //保存しない
                        return;
                    }

                    // PCLForm keeps only PCL5 Macro entries; since the header flags are set for
                    // PCLFont alone, no extra PCL columns are written.
                    bool succeed = this.SaveAsList(dialog.FileName, SelectSaveMode.PCLForm);
                    if (succeed == false)
                    {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }

                dialog.Dispose();
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }

        /// <summary>
        /// saveasメニュー(MenuItemSaveAs)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSavePSFontList_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Filter = FdResource.GetString("TeldaDor_String_MNCsvFilter");
                dialog.Title = FdResource.GetString("TeldaDor_String_TITLESavePSFontList");
                dialog.OverwritePrompt = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if ((System.IO.File.Exists(dialog.FileName) == true) &&
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        //保存しない
                        return;
                    }

                    // PSFont writes PS entries of file type Font with the base columns only.
                    bool succeed = this.SaveAsList(dialog.FileName, SelectSaveMode.PSFont);
                    if (succeed == false)
                    {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }

                dialog.Dispose();
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }

        /// <summary>
        /// saveasメニュー(MenuItemSaveAs)押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSavePSFormList_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Filter = FdResource.GetString("TeldaDor_String_MNCsvFilter");
                dialog.Title = FdResource.GetString("TeldaDor_String_TITLESavePSFormList");
                //ファイルが存在するときに警告を表示する
                //デフォルトはTrue
                dialog.OverwritePrompt = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if ((System.IO.File.Exists(dialog.FileName) == true) &&
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        //保存しない
                        return;
                    }

                    // PSForm keeps PS entries of file type Macro.
                    bool succeed = this.SaveAsList(dialog.FileName, SelectSaveMode.PSForm);
                    if (succeed == false)
                    {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }

                dialog.Dispose();
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }

        /// <summary>
        /// Wired to the OOXML item, which SetDataToGui hides when the device has no OOXML flag.
        /// </summary>
        private void MenuItemSaveOOXMLFontList_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Filter = FdResource.GetString("TeldaDor_String_MNCsvFilter");
                // The title string comes from FdTxtResource, not FdResource, like the other OOXML
                // texts in this form.
                dialog.Title = FdTxtResource.GetString("TeldaDor_String_TITLESaveOOXMLFormList");
                dialog.OverwritePrompt = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if ((System.IO.File.Exists(dialog.FileName) == true) &&
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        //保存しない
                        return;
                    }

                    // OOXMLFont keeps OOXML entries of file type Font.
                    bool succeed = this.SaveAsList(dialog.FileName, SelectSaveMode.OOXMLFont);
                    if (succeed == false)
                    {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }

                dialog.Dispose();
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }
        #region IPluginAction メンバ
        /// <summary>
        /// プラグインのActionIDを返します
        /// </summary>
        public string ActionId
        {
            // Empty until Init reads "actionid" from the context bean.
            get { return m_ActionID; }
        }
        /// <summary>
        /// アプリケーションコンテキストの変更通知受取メソッド
        /// </summary>
        /// <param name="AppContext">アプリケーションコンテキスト情報</param>
        public void ChangeAppContext(DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean AppContext)
        {
            // The new context is stored and nothing more; the IDs read in Init are not read again.
            this.m_AppContext = AppContext;
        }

        /// <summary>
        /// アプリケーションのウィンドウの状態変更の通知受取メソッド
        /// </summary>
        /// <param name="WindowState">アプリケーションのウィンドウ状態</param>
        public void ChangeWindowState(string WindowState)
        {
            // Equals is ordinal and case sensitive, so only the exact "Active" brings the form
            // into focus; any other value is ignored, and a null value throws.
            if (WindowState.Equals("Active"))
            {
                this.Focus();
            }
        }

        /// <summary>
        /// 終了通知受取メソッド
        /// </summary>
        /// <returns></returns>
        public bool ConfirmQuit()
        {
            // Stays false until a FormClosing has run and gone through.
            return canExitFmu;
        }

        /// <summary>
        /// プラグインの終了メソッド
        /// </summary>
        public void DoQuit()
        {
            // Runs the same three steps as the FormClosed handler, so its rules hold here: the
            // close event and the lock and exit events need subscribers.
            this.OnClosePlugin(this.m_DevInfoBean.GetValueAsString("Key"));
            this.ReleaseDeviceLock();
            this.EndFntDL();
        }

        /// <summary>
        /// プラグインの起動メソッド
        /// </summary>
        /// <param name="parent">呼出し元Form</param>
        /// <returns>true：正常に処理を継続 false：処理中断</returns>
        public bool Execute(System.Windows.Forms.Form parent)
        {
            //デバイス情報を取得する
            if (this.GetDeviceData() == false)
            {
                //デバイス情報が取得できなかった
                return false;
            }

            //入力された情報をGUIに表示する
            this.SetDataToGui();

	        // 起動成功
	        this.isStarted = true;

            // Getting here means GetDeviceData succeeded and the GUI has been filled, and
            // isStarted is now true, so closing the form will ask first.
            return true;
        }

        /// <summary>
        /// プラグインの拡張子IDを返します
        /// </summary>
        public string ExtensionId
        {
            get { return m_ExtensionID; }
        }

        /// <summary>
        /// 最上位エラー情報を返します
        /// </summary>
        /// <returns>最上位エラーレベル（S)．正常終了（中断）(W)，処理中断（オプション），(E)致命的なエラー</returns>
        public string GetLastErrorLevel()
        {
            // Always returns the same enum member name, whatever has happened.
            return System.Enum.GetName(typeof(ErrorLvInfo), ErrorLvInfo.W);
        }

        /// <summary>
        /// 最上位エラーメッセージを返します
        /// </summary>
        /// <returns>最上位エラーメッセージ</returns>
        public string GetLastErrorMessage()
        {
            string msg = "";
            // The message depends on whether a login ever succeeded in GetDeviceData; both
            // messages end with the same line, joined by CRLF.
            if (this.isConnected)
            {
                msg = FdResource.GetString("TeldaDor_String_OAPIErrorMsg1") + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport");
            }
            else
            {
                msg = FdResource.GetString("TeldaDor_String_OAPIErrorMsg15") + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport");
            }
            
            return msg;
        }

        /// <summary>
        /// プラグインの初期化メソッド
        /// </summary>
        /// <param name="AppContext">アプリケーションコンテキスト情報</param>
        /// <param name="accessInfoBean">アクセス情報格納Bean</param>
        /// <returns>true：正常に処理を継続 false：処理中断</returns>
        public bool Init(DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean AppContext,
                        DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean accessInfoBean)
        {
            // アクセス情報を保持
            this.m_AccessInfo = accessInfoBean;
            //アプリケーションコンテキスト情報を保持
            this.m_AppContext = AppContext;

            //複数デバイスを対象としないので宣言のみ
            this.m_TargetDeviceList = new StringCollection();

            // The context bean must supply these three keys; they go into the lock event arguments
            // and the ID properties.
            this.m_PluginID = AppContext.GetValueAsString("pluginid");
            this.m_ExtensionID = AppContext.GetValueAsString("extensionid");
            this.m_ActionID = AppContext.GetValueAsString("actionid");

            // Reads "Key" from m_DevInfoBean, so TargetDeviceInfoBean must already have been set
            // or this line throws.
            this.m_TargetDeviceList.Add(this.m_DevInfoBean.GetValueAsString("Key"));

            //UIで使用するプロダクト関連の情報をアクセス情報に設定する。
            this.m_AccessInfo.SetValue("Key", this.m_DevInfoBean.GetValueAsString("Key"));

            return true;
        }

        /// <summary>
        /// プラグインの生存確認メソッド
        /// プラグインのアイドル時間に呼び出される
        /// </summary>
        /// <returns>true：使用中　false：未使用</returns>
        public bool IsAlive()
        {
            // Always returns false, whatever state the form is in.
            return false;
        }

        /// <summary>
        /// デバイスアクセスイベント
        /// </summary>
        public event System.EventHandler<DeviceAccessEventArgs> OnAccess;

        /// <summary>
        /// デバイス情報変更イベント
        /// </summary>
        public event System.EventHandler<DeviceInfoChangedEventArgs> OnDeviceInfoChanged;

        /// <summary>
        /// デバイス情報編集ロック要求イベント
        /// </summary>
        public event System.EventHandler<EditLockEventArgs> OnDeviceInfoEditLock;

        /// <summary>
        /// プラグイン終了イベント
        /// </summary>
        public event System.EventHandler<DeviceAccessEventArgs> OnExit;


        /// <summary>
        /// プラグインのPluginIDを返します
        /// </summary>
        public string PluginId
        {
            // Empty until Init has run.
            get { return this.m_PluginID; }
        }

        /// <summary>
        /// 対象デバイスのリストで設定されたDeviceIDを返す
        /// </summary>
        public StringCollection TargetDeviceList
        {
            get
            {
                // Hands out the live collection, not a copy, so callers that change it change the
                // form's list.
                return this.m_TargetDeviceList;
            }
        }
        #endregion

        #region GUI操作処理
        /// <summary>
        /// GUI用データセット
        /// </summary>
        private void SetDataToGui()
        {
            // Both static sort fields are reset, and since they are static this reset affects
            // every instance of the form.
            FontListClickColumn = -1;
            DeviceListClickColumn = -1;

            // The connected branch needs GetCurConDevInfo to return a device; with no device every
            // control is disabled and the list gets the header with no device.
            FdDevInfo devInfo = this.fdInfo.GetCurConDevInfo();
            if (devInfo != null)
            {
                // The OOXML flag is read from fdDevInfo, while the title and text box use devInfo
                // from fdInfo.
                if (fdDevInfo.OoxmlFlags == false)
                {
                    MenuItemSaveOOXMLFontList.Visible = false;
                }

                // Title format is "resource title - (registered name : IP address)".
                this.Text = string.Format("{0} - ({1} : {2})",
                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                    devInfo.RegDevName,
                    devInfo.IpAddress);
                this.DeviceNameTextBox.Text = this.fdInfo.GetCurConDevInfo().RegDevName;
                // The combo must hold at least one item before SelectedIndex is set to 0;
                // setFontFormListComboBox makes sure of that.
                setFontFormListComboBox();
                // Index 0 is the first item that setFontFormListComboBox adds, and the list view
                // that follows is built for that mode.
                this.FontFormListComboBox.SelectedIndex = 0;
                this.FontFormListComboBox.Enabled = true;
                this.AddFontFormButton.Enabled = true;
                this.DeleteFontFormButton.Enabled = true;
                this.RefreshFontFormListButton.Enabled = true;
                this.FontFormListView.Enabled = true;
                InitializeFontFormListView();
                UpdateEnableFontList();
            }
            else
            {
                // With no device the combo is filled and selected and then cleared, so it ends
                // empty and disabled, and the list view falls back to the header with no device.
                SetMainFormTitle();
                this.DeviceNameTextBox.Text = "";
                setFontFormListComboBox();
                this.FontFormListComboBox.SelectedIndex = 0;
                this.FontFormListComboBox.Enabled = false;
                this.FontFormListComboBox.Items.Clear();
                this.AddFontFormButton.Enabled = false;
                this.DeleteFontFormButton.Enabled = false;
                this.RefreshFontFormListButton.Enabled = false;
                this.FontFormListView.Enabled = false;
                InitializeFontFormListView();
                UpdateEnableFontList();
            }
        }

        /// <summary>
        /// comboデータセット
        /// </summary>
        private void setFontFormListComboBox()
        {
            // The combo is filled only while it is empty, so repeated calls never add duplicates.
            if (this.FontFormListComboBox.Items.Count == 0)
            {
                // The order of the items here sets the SelectedIndex that
                // InitializeFontFormListView and IsEnableFdDevFontInfo cast to SelectFontMode, so
                // reordering them changes what each index filters.
                FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode5"));
                FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode1"));
                FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode2"));
                FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode3"));
                FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode4"));
                // The sixth item, OOXML, is added only for devices with the OOXML flag; otherwise
                // the combo holds five items.
                if (fdDevInfo.OoxmlFlags)
                {
                    FontFormListComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_MNSelectMode6"));
                }
            }
        }
        #endregion

        #region デバイスアクセス処理
        /// <summary>
        /// デバイス情報を取得を行います。
        /// </summary>
        private bool GetDeviceData()
        {
            //デバイス情報変更通知用に保持
            FdDevInfo backupInfo = this.fdDevInfo.CopyTo();

            //デバイス情報取得処理
            this.fdDevInfo.Attribute = fdDevInfo.Attribute | 2u;
            // The device is added to DevInfoList before login, and the attribute updates below go
            // through DevInfoList[0], which assumes this device sits first in the list.
            this.fdInfo.DevInfoList.Add(this.fdDevInfo);
            // Modeless progress form with mode 8u; Update paints it at once, because the login
            // below blocks the UI thread.
            OpenAPISDKIFForm sdkForm = new OpenAPISDKIFForm(this.fdInfo, 8u);
            sdkForm.Show();
            sdkForm.Update();
            
            //Device情報取得中のロックをかける
            this.StartDeviceLock();
            // The edit lock is requested and the access start is reported before login; the lock
            // is released only when the form closes or DoQuit runs.
            this.StartDeviceAccess();
            //ログインを行います
            bool setting = false;
            // When login fails the SDK is disconnected, the progress form is closed and the
            // attribute is reset to 0; no access-end event is sent on this path.
            if (! this.DevLogin(this.fdInfo.cls_lSDKv2, 
                               this.fdDevInfo,
                               false, 
                               ref setting))
            {
                FdSDKIF.SDKDisConnect(this.fdInfo.cls_lSDKv2);

                //OpenAPISDKIFFormを閉じる
                sdkForm.Close();

                //Device情報取得に失敗
                this.fdDevInfo.Attribute = 0;
                return false;
            }

            ((FdDevInfo)fdInfo.DevInfoList[0]).Attribute =
                ((FdDevInfo)fdInfo.DevInfoList[0]).Attribute | 1024u;
            
            //OpenAPISDKIFFormを閉じる
            sdkForm.Close();

            // From here on GetLastErrorMessage returns the connected-device message.
            isConnected = true;

            //Logoutは別のスレッドで行うため、OpenAPISDKIFFormを表示させる
            DialogResult dlgRet = DialogResult.None;
			// A running SDK thread counts as cancel, just as on the refresh path; otherwise the
			// modal form runs in mode 4u.
			if ((OpenAPISDKIFForm.IsThreadAlive() == true)) {
			    dlgRet = DialogResult.Cancel;
			} else {
			    OpenAPISDKIFForm sdkForm2 = new OpenAPISDKIFForm(this.fdInfo, 4u);
			    dlgRet = sdkForm2.ShowDialog();
			    sdkForm2.Dispose();
			}
			
			//macro属性取得前にその事をチェック
			if (fdDevInfo.HddLessFlags)
			{
			    // This check and the security check run before the cancel check, and both log out
			    // through cls_lSDKv2 whatever the product mode.
			    FdSDKIF.DevLogout(this.fdInfo.cls_lSDKv2);
                FdSDKIF.SDKDisConnect(this.fdInfo.cls_lSDKv2);

			    //特殊メッセージ対応
                MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSInfoHddLess_AddDelete"),
			                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
			                        MessageBoxButtons.OK,
			                        MessageBoxIcon.Information);
			    return false;
			}

            //指定ユーザー認証の場合の確認事項
		    if (fdDevInfo.SecurityMode) {
		        // With the security mode on, the user has to confirm going on; No logs out,
		        // disconnects and fails Execute.
		        DialogResult security = System.Windows.Forms.MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_SecurityOnAtDeviceConnect"),
		                                     FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
		                                     MessageBoxButtons.YesNo,
		                                     MessageBoxIcon.Information);
		        if (security == DialogResult.No) {
                    FdSDKIF.DevLogout(this.fdInfo.cls_lSDKv2);
                    FdSDKIF.SDKDisConnect(this.fdInfo.cls_lSDKv2);

		            return false;
		        }
		    }

			//キャンセルボタンが押下された場合
			if (dlgRet == DialogResult.Cancel)
			{
			    // On cancel both logout and disconnect go through the SDK object that matches the
			    // product mode, and the attribute is cleared.
			    if (fdDevInfo.IsProductModeMirage3rd())
			    {
			        FdSDKIF.M3DevLogout(this.fdInfo.m3_ISDKv2);
			        FdSDKIF.M3SDKDisConnect(this.fdInfo.m3_ISDKv2);
			    }
			    else
			    {
			        FdSDKIF.DevLogout(this.fdInfo.cls_lSDKv2);
                    FdSDKIF.SDKDisConnect(this.fdInfo.cls_lSDKv2);
			    }

                //Device情報取得に失敗
                fdDevInfo.Attribute = 0;
                return false;
			}
            
            // On success only a logout is sent, with no disconnect; the disconnect happens later,
            // when the user confirms closing the form.
            if (fdDevInfo.IsProductModeMirage3rd())
            {
                FdSDKIF.M3DevLogout(this.fdInfo.m3_ISDKv2);
            }
            else
            {
                FdSDKIF.DevLogout(this.fdInfo.cls_lSDKv2);
            }

            //情報変更通知（UI終了時に通知する）
            this.DeviceInfoChanged(backupInfo);

            //デバイスアクセス終了
            this.EndDeviceAccess(0, "", "");

            //リストを再取得した時と処理を合わせる
            //Device情報取得済みフラグを立てる
            ((FdDevInfo)fdInfo.DevInfoList[0]).Attribute =
                ((FdDevInfo)fdInfo.DevInfoList[0]).Attribute | 128u;

            // At this point the change notice and the access end with status 0 have been raised.
            return true;
        }

        /// <summary>
        /// 情報変更通知処理
        /// </summary>
        private void DeviceInfoChanged(FdDevInfo backupInfo)
        {
            // Collects the names of the keys that were written, so the event tells the host which
            // values changed.
            StringCollection infoChangedKey = new StringCollection();
            bool infoChanged = false;
            if (this.fdDevInfo.SaveAdminPwd)
            {
                this.m_DevInfoBean.SetValue("IsAdminPasswordSaved", this.fdDevInfo.SaveAdminPwd);
                infoChangedKey.Add("IsAdminPasswordSaved");
                this.m_DevInfoBean.SetValue("AdministratorPassword", this.fdDevInfo.AdminPassword);
                infoChangedKey.Add("AdministratorPassword");
                infoChanged = true;
            }

            // The nested "OpenAPI" bean is fetched whether or not it is needed; when
            // SaveOpenApiPwd is true it must exist.
            DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean openApiBean = this.m_DevInfoBean.GetValueAsBean("OpenAPI");
            if (this.fdDevInfo.SaveOpenApiPwd)
            {
                openApiBean.SetValue("IsOpenApiPasswordSaved", this.fdDevInfo.SaveOpenApiPwd);
                infoChangedKey.Add("IsOpenApiPasswordSaved");
                openApiBean.SetValue("OpenApiLoginName", this.fdDevInfo.OpenApiLoginName);
                infoChangedKey.Add("OpenApiLoginName");
                openApiBean.SetValue("OpenApiPassword", this.fdDevInfo.OpenApiPassword);
                infoChangedKey.Add("OpenApiPassword");
                infoChanged = true;
            }

            // The event is raised only when at least one save flag was set; if neither was,
            // nothing is sent and the backup copy is not read.
            if (infoChanged)
            {
                DeviceInfoChangedEventArgs e = new DeviceInfoChangedEventArgs(this.m_DevInfoBean, infoChangedKey);
                this.OnDeviceInfoChanged(this, e);
            }
        }

        /// <summary>
        /// メインフォームのタイトル文字列を作成する
        /// </summary>
        private void SetMainFormTitle()
        {
            // Sets the title only when a current device exists, building the model text from the
            // tokens of ModelName that are not in the fixed word list.
            FdDevInfo devInfo = this.fdInfo.GetCurConDevInfo();
            if (devInfo != null)
            {
                // The comparison is exact and runs on the lowercase token, so a token in any
                // letter case that matches a listed word is dropped.
                string[] words = {"syvoza", "jalnevo", "bizhub", "generic"};

                //機種名をスペース区切りで分割
                string[] splitStr = devInfo.ModelName.Split(" ".ToCharArray());
                //抽出した文字列を保存する
                string outputStr = null;

                //文字列を調査・抽出
                foreach (string strTemp in splitStr)
                {
                    //小文字に変換
                    string str = strTemp.ToLower();
                    // shift marks a token found in the word list. For example, "Generic 40C-1"
                    // gives "generic", which is dropped, and "40c-1", which is not listed and so
                    // is kept in its original case as "40C-1".
                    bool shift = false;
                    
                    //配列内にデータが存在するかどうかを判断
                    foreach(string tmp in words)
                    {
                        if(tmp == str)
                        {
                            shift = true;
                            break;
                        }
                    }
                    //データが存在しなかった時
                    if(shift == false)
                    {
                        //先頭文字か？
                        if (outputStr == null)
                        {
                            //保存用に記録する
                            //元の文字列を保持するため、変換前の文字列を使用する
                            outputStr = strTemp;
                        }
                        else
                        {
                            //保存用に記録する
                            outputStr = outputStr + " " + strTemp;
                        }
                    }
                }

                // If every token was dropped, outputStr is still null and the model part of the
                // title comes out empty.
                this.Text = string.Format("{0} - ({1} : {2})",
                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                    outputStr,
                    devInfo.IpAddress);
            }
        }
        #endregion

        /// <summary>
        /// フォント・フォームリストビューを更新を行います。
        /// </summary>
        private void InitializeFontFormListView()
        {
            // ヘッダ文字列を設定
            this.FontFormListView.Clear();
            // Clear removes the columns and the rows, so both are rebuilt from scratch on every
            // call.
            if (fdInfo.GetCurConDevInfo() == null)
            {
                // デバイスに接続されていない場合
                string[] headerStrArr = FdResource.GetHeaderStringArrayOfFontListView(false);
                // The loop runs over the width array but also indexes the header array, so the
                // header array must be at least as long.
                int[] widthArr = FdResource.GetHeaderIntArrayOfFontListView(false);
                for (int i = 0; i < widthArr.Length; ++i)
                {
                    this.FontFormListView.Columns.Add(new ColumnHeader());
                    this.FontFormListView.Columns[i].Text = headerStrArr[i];
                    this.FontFormListView.Columns[i].Width = widthArr[i];
                }
            }
            else
            {
                // デバイスに接続されている場合
                SelectFontMode mode = (SelectFontMode)FontFormListComboBox.SelectedIndex;
                // PCL columns appear for PCLFont and for All. For example, All on a device whose
                // IsProductModeMirage3rd is true gives isMg3rd true and isMg4th false, which adds
                // four columns; PSFont sets both flags false and shows only the base columns.
                bool isPcl = (mode == SelectFontMode.PCLFont || mode == SelectFontMode.All);
                bool isMg3rd = this.fdInfo.GetCurConDevInfo().IsProductModeMirage3rd() && isPcl;
                // The two flags never both hold: isMg4th is the PCL case on devices that aren't
                // Mirage3rd.
                bool isMg4th = !isMg3rd && isPcl;

                string[] headerStrArr = FdResource.GetHeaderStringArrayOfFontListView(isMg4th, isMg3rd);
                int[] widthArr = FdResource.GetHeaderIntArrayOfFontListView(isMg4th, isMg3rd);

                // Here the header array sets the count, so the width array must be at least as
                // long.
                for (int i = 0; i < headerStrArr.Length; ++i)
                {
                    FontFormListView.Columns.Add(new ColumnHeader());
                    this.FontFormListView.Columns[i].Text = headerStrArr[i];
                    this.FontFormListView.Columns[i].Width = widthArr[i];
                }

                // Rows come from the shared fdInfo list, filtered by the combo's mode; the columns
                // follow the same mode.
                foreach (FdDevFontInfo devFontInfo in this.fdInfo.DevFontInfoList)
                {
                    if (IsEnableFdDevFontInfo(devFontInfo))
                    {
                        ListViewItem item = new ListViewItem();
                        // The row's main text is the PDL type, and the subitems are added in the
                        // same order as the header columns.
                        item = FontFormListView.Items.Add(FdResource.GetPDLTypeToString(devFontInfo.PdlType));

                        //ExecFlagsにてリストのフォントの色を変更する
                        if (devFontInfo.ExecFlags == FdExecFlags.Added ||
                            devFontInfo.ExecFlags == FdExecFlags.Deleted)
                        {
                           // Entries marked Added or Deleted are greyed out, but they are still
                           // listed.
                           item.ForeColor = Color.LightGray;
                        }

                        item.SubItems.Add(FdResource.GetFileTypeToString(devFontInfo.FileType));
                        item.SubItems.Add(FdResource.GetSourceToString(devFontInfo.Source));
                        item.SubItems.Add(devFontInfo.Name);
                        //「それ以外」の場合はスペース挿入とする
                        //IDを文字列で格納する
                        if (((devFontInfo.PdlType == FdPdlType.PCL5) &&
                            (devFontInfo.FileType == FdFileType.Font) &&
                            (devFontInfo.Source == FdSource.Internal)) ||
                            (devFontInfo.PdlType == FdPdlType.PS) ||
                            (devFontInfo.PdlType == FdPdlType.OOXML))
                        {
                            // Internal PCL5 fonts, PS and OOXML rows show a blank ID, while every
                            // other row shows the number; the export always writes the number.
                            item.SubItems.Add(FdResource.GetListViewSpaceChar());
                        }
                        else
                        {
                            item.SubItems.Add(devFontInfo.Id.ToString());
                        }
                        

                        // The font number column is filled only in the isMg4th layout, matching
                        // its header.
                        if (isMg4th)
                        {
                            item.SubItems.Add(devFontInfo.FontNumber);
                        }

                        // In the isMg3rd layout every row gets four more cells: real pitch,
                        // height, orientation and weight only for PCL5 fonts not marked Added, and
                        // blanks for any other row, so each row has the same number of columns.
                        if (isMg3rd)
                        {
                            // PCLフォントの場合のみ、表示
                            if (devFontInfo.PdlType == FdPdlType.PCL5 &&
                                devFontInfo.FileType == FdFileType.Font &&
                                devFontInfo.ExecFlags != FdExecFlags.Added)
                            {
                                item.SubItems.Add(FdResource.GetPitchToString(
                                    devFontInfo.Pitch, devFontInfo.Scalable));
                                item.SubItems.Add(FdResource.GetHeightToString(
                                    devFontInfo.Height, devFontInfo.Scalable));
                                item.SubItems.Add(FdResource.GetOrientationToString(
                                    devFontInfo.Orientation));
                                item.SubItems.Add(FdResource.GetWeightToString(
                                    devFontInfo.Weight));
                            }
                            else
                            {
                                item.SubItems.Add(FdResource.GetListViewSpaceChar());
                                item.SubItems.Add(FdResource.GetListViewSpaceChar());
                                item.SubItems.Add(FdResource.GetListViewSpaceChar());
                                item.SubItems.Add(FdResource.GetListViewSpaceChar());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// フォント・フォームリストビュー内のアイテムの数によるボタン活性化を行います。
        /// </summary>
        private void UpdateEnableFontList()
        {
            // Delete is enabled only when at least one row is listed, so it follows the current
            // filter rather than the whole list.
            if (0 < this.FontFormListView.Items.Count)
            {
                //有効化
                this.DeleteFontFormButton.Enabled = true;
            }
            else
            {
                //無効化
                this.DeleteFontFormButton.Enabled = false;
            }
        }

        /// <summary>
        /// FontListComboBoxで選択されている項目で、IsEnableFdDevFontInfoの妥当性を判断を行います。
        /// </summary>
        private bool IsEnableFdDevFontInfo(FdDevFontInfo devFontInfo)
        {
            bool ret = false;
            // The mode comes from the combo index; -1, when nothing is selected, or any index
            // without a case leaves the result false, so no row is shown.
            SelectFontMode mode = (SelectFontMode)FontFormListComboBox.SelectedIndex;
            switch (mode)
            {
                case SelectFontMode.PCLFont:
                    if (devFontInfo.PdlType == FdPdlType.PCL5
                        && devFontInfo.FileType == FdFileType.Font)
                    {
                        ret = true;
                    }
                    break;
                case SelectFontMode.PCLForm:
                    if (devFontInfo.PdlType == FdPdlType.PCL5
                        && devFontInfo.FileType == FdFileType.Macro)
                    {
                        ret = true;
                    }
                    break;
                case SelectFontMode.PSFont:
                    if (devFontInfo.PdlType == FdPdlType.PS
                        && devFontInfo.FileType == FdFileType.Font)
                    {
                        ret = true;
                    }
                    break;
                case SelectFontMode.PSForm:
                    if (devFontInfo.PdlType == FdPdlType.PS
                        && devFontInfo.FileType == FdFileType.Macro)
                    {
                        ret = true;
                    }
                    break;
                case SelectFontMode.OOXMLFont:
                    if (devFontInfo.PdlType == FdPdlType.OOXML
                        && devFontInfo.FileType == FdFileType.Font)
                    {
                        ret = true;
                    }
                    break;
                // All passes every entry, whatever its PDL or file type.
                case SelectFontMode.All:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// FontFormList表でクリックされたカラムを保持します。
        /// </summary>
        private static int FontListClickColumn = -1;

        /// <summary>
        /// デバイスリスト表でクリックされたカラムを保持します。
        /// </summary>
        private static int DeviceListClickColumn = -1;

        /// <summary>
        /// FontFormList表、カラム(3列目)をソートするクラスを定義します。
        /// </summary>
        private class FontFormListViewItemComparer : IComparer
        {
            /// <summary>
            /// Column index fixed at construction; the parameterless constructor sorts on column 0.
            /// </summary>
            private int col;

            public FontFormListViewItemComparer()
            {
                col = 0;
            }

            public FontFormListViewItemComparer(int column)
            {
                col = column;
            }

            // ソート順判断文字を比較し、ItemIndexを返します
            public int Compare(object x, object y)
            {
                try
                {
                    // If either row has fewer subitems than col, the rows count as equal; this can
                    // happen when the column set changed after the comparer was made.
                    if (col < ((ListViewItem)x).SubItems.Count
                        && col < ((ListViewItem)y).SubItems.Count)
                    {
                        // Reads the static click column: -1 gives a reversed comparison, any other
                        // value the normal one.
                        if (FontListClickColumn == -1)
                        {
                            // The compare is culture aware and works on the display text, so
                            // numbers sort as text: "10" comes before "9" in ascending order.
                            return -string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        }
                        else
                        {
                            return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception exp)
                {
                    System.Diagnostics.Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, exp.ToString());
                    // A failed cast or compare is traced and counts as equal, so Sort goes on.
                    return 0;
                }
            }
        }

        #region 終了処理
        /// <summary>
        /// 閉じるボタンの処理
        /// </summary>
        /// <param name="e">イベント</param>
        private void FormCloseProcess(FormClosingEventArgs e)
        {
            // The default button is No, so pressing Enter cancels the close.
            try
            {
                // 続行　＝＞　本当に終了する
                if (MessageBox.Show(this,
                        FdResource.GetString("TeldaDor_String_MNWarningMsg1"),
                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // キャンセル
                    e.Cancel = true;
                }
                else
                {
                    // 本当に終了
                    e.Cancel = false;
                    // Yes disconnects through the SDK object that matches the product mode; a
                    // missing current device throws here, and the catch below leaves e.Cancel
                    // false, so the form still closes.
                    if (this.fdInfo.GetCurConDevInfo().IsProductModeMirage3rd()) {
                        FdSDKIF.M3SDKDisConnect(this.fdInfo.m3_ISDKv2);
                    } else {
                        FdSDKIF.SDKDisConnect(this.fdInfo.cls_lSDKv2);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region デバイス操作ロックメソッド
        /// <summary>
        /// デバイス情報をロックを行います。
        /// </summary>
        private void StartDeviceLock()
        {
            // Lock request: device key, the three IDs and false; ReleaseDeviceLock sends the same
            // values with true.
            EditLockEventArgs lockInfo = new EditLockEventArgs(this.m_DevInfoBean.GetValueAsString("Key"), this.m_PluginID, this.m_ExtensionID, this.m_ActionID, false);
            this.OnDeviceInfoEditLock(this, lockInfo);
        }

        /// <summary>
        /// デバイス情報をアンロックを行います。
        /// </summary>
        private void ReleaseDeviceLock()
        {
            EditLockEventArgs lockInfo = new EditLockEventArgs(this.m_DevInfoBean.GetValueAsString("Key"), this.m_PluginID, this.m_ExtensionID, this.m_ActionID, true);
            this.OnDeviceInfoEditLock(this, lockInfo);
        }
        #endregion

        #region デバイスアクセス通知メソッド
        /// <summary>
        /// デバイスアクセス開始を通知を行います。
        /// </summary>
        public void StartDeviceAccess()
        {
            // Local time is stamped into the shared access bean before the start event with IsEnd
            // false.
            this.m_AccessInfo.SetValue("StartDatetime", System.DateTime.Now);
            //デバイスアクセス開始通知
            DeviceAccessEventArgs eAcc = new DeviceAccessEventArgs(this.m_AccessInfo);
            eAcc.IsEnd = false;
            this.OnAccess(this, eAcc);
        }

        /// <summary>
        /// デバイスアクセス終了を通知を行います。
        /// </summary>
        public void EndDeviceAccess(int status, string msg1, string msg2)
        {
            // End time, status and both descriptions are written into the same bean that holds the
            // start time, so the end event carries both times.
            m_AccessInfo.SetValue("EndDatetime", System.DateTime.Now);
            m_AccessInfo.SetValue("Status", status);
            m_AccessInfo.SetValue("Description1", msg1);
            m_AccessInfo.SetValue("Description2", msg2);
            DeviceAccessEventArgs eAcc = new DeviceAccessEventArgs(this.m_AccessInfo);
            eAcc.IsEnd = true;
            this.OnAccess(this, eAcc);
        }

        /// <summary>
        /// デバイス終了を通知を行います。
        /// </summary>
        private void EndFntDL()
        {
            //処理開始/終了通知（Endのみ）
            DeviceAccessEventArgs eAcc = new DeviceAccessEventArgs(this.m_AccessInfo);
            // The exit event reuses the access bean with whatever values the last access left in
            // it, marked as ended.
            eAcc.IsEnd = true;
            this.OnExit(this, eAcc);
        }
        #endregion

        /// <summary>
        /// 対象デバイス情報を受け取り保持するBeanを取得設定する
        /// </summary>
        public DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean TargetDeviceInfoBean
        {
            // Must be set before Init, before the form's Load and before any lock or close call,
            // since each of them reads its "Key".
            get { return this.m_DevInfoBean; }
            set { this.m_DevInfoBean = value; }
        }

        /// <summary>
        /// Fontリストを書き込むメソッド
        /// </summary>
        /// <param name="fileName">書き込みファイル名</param>
        /// <param name="mode">モード</param>
        private bool SaveAsList(string fileName, SelectSaveMode mode)
        {
            // Returns true only after the file has been fully written; any exception, such as the
            // delete, the create or a missing current device, is traced and returns false.
            try
            {
                bool ret = false;
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceInfo, string.Format("[MainForm.SaveAsList] fileName : {0}, mode : {1}", fileName, mode));
                switch (mode)
                {
                    case SelectSaveMode.PCLFont:
                    case SelectSaveMode.PCLForm:
                    case SelectSaveMode.PSFont:
                    case SelectSaveMode.PSForm:
                    case SelectSaveMode.OOXMLFont:
                        // The old file is deleted and a new one created with a 1024-byte buffer;
                        // the using block closes the file even when writing throws.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (FileStream fs = File.Create(fileName, 1024))
                        {
                            // Only PCLFont gets the extra PCL columns here, because SelectSaveMode
                            // has no All case.
                            bool isPcl = (mode == SelectSaveMode.PCLFont);
                            bool isMg3rd = this.fdInfo.GetCurConDevInfo().IsProductModeMirage3rd() && isPcl;
                            bool isMg4th = !isMg3rd && isPcl;
                            string[] headerStrArr = FdResource.GetHeaderStringArrayOfFontListView(isMg4th, isMg3rd);
                            // The header fields are joined by the delimiter, and the last one ends
                            // with CRLF instead.
                            for (int i = 0; i < headerStrArr.Length; ++i)
                            {
                                if (i != headerStrArr.Length - 1)
                                {
                                    FdWriteString(fs, headerStrArr[i] + FdResource.GetCSVDelimiterChar());
                                }
                                else
                                {
                                    FdWriteString(fs, headerStrArr[i] + FdResource.GetCRAndLFString());
                                }
                            }
                            // The loop variable shadows the field, so inside the loop fdInfo is
                            // the row; the list was read from this.fdInfo before the loop began.
                            foreach (FdDevFontInfo fdInfo in this.fdInfo.DevFontInfoList)
                            {
                                if (IsEnableFdDevFontInfo(fdInfo, mode))
                                {
                                    FdWriteString(fs, FdResource.GetPDLTypeToString(fdInfo.PdlType)
                                                       + FdResource.GetCSVDelimiterChar());
                                    FdWriteString(fs, FdResource.GetFileTypeToString(fdInfo.FileType)
                                                       + FdResource.GetCSVDelimiterChar());
                                    FdWriteString(fs, FdResource.GetSourceToString(fdInfo.Source)
                                                       + FdResource.GetCSVDelimiterChar());
                                    FdWriteString(fs, fdInfo.Name
                                                       + FdResource.GetCSVDelimiterChar());

                                    // Every data field, including the last one, is followed by the
                                    // delimiter, so data lines end with a delimiter before CRLF,
                                    // while the header does not.
                                    FdWriteString(fs, fdInfo.Id.ToString() + FdResource.GetCSVDelimiterChar());

                                    if (isMg4th)
                                    {
                                        FdWriteString(fs, fdInfo.FontNumber
                                                       + FdResource.GetCSVDelimiterChar());
                                    }

                                    // The extra columns are written for every PCL5 font, including
                                    // ones marked Added, and as four blank fields for all other
                                    // rows.
                                    if (isMg3rd)
                                    {
                                        // PCLフォントの場合のみ、表示
                                        if (fdInfo.PdlType == FdPdlType.PCL5
                                            && fdInfo.FileType == FdFileType.Font)
                                        {
                                            FdWriteString(fs, FdResource.GetPitchToString(fdInfo.Pitch, fdInfo.Scalable)
                                                               + FdResource.GetCSVDelimiterChar());
                                            FdWriteString(fs, FdResource.GetHeightToString(fdInfo.Height, fdInfo.Scalable)
                                                               + FdResource.GetCSVDelimiterChar());
                                            FdWriteString(fs, FdResource.GetOrientationToString(fdInfo.Orientation)
                                                               + FdResource.GetCSVDelimiterChar());
                                            FdWriteString(fs, FdResource.GetWeightToString(fdInfo.Weight)
                                                               + FdResource.GetCSVDelimiterChar());
                                        }
                                        else
                                        {
                                            FdWriteString(fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar());
                                            FdWriteString(fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar());
                                            FdWriteString(fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar());
                                            FdWriteString(fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar());
                                        }
                                    }

                                    //改行コード追加
                            FdWriteString(fs, FdResource.GetCRAndLFString());
                                }
                            }
                            ret = true;
                        }
                        break;
                    // Log export lists every entry in DevLogInfoList without any filter; a time
                    // that can't be converted becomes an empty first field.
                    case SelectSaveMode.Log:
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (FileStream fs = File.Create(fileName, 1024))
                        {
                            string[] headerStrArr = FdResource.GetHeaderStringArrayOfLogListView();
                            for (int i = 0; i < headerStrArr.Length; ++i)
                            {
                                if (i != headerStrArr.Length - 1)
                                {
                                    FdWriteString(fs, headerStrArr[i] + FdResource.GetCSVDelimiterChar());
                                }
                                else
                                {
                                    FdWriteString(fs, headerStrArr[i] + FdResource.GetCRAndLFString());
                                }
                            }
                            foreach (FdDevLogInfo devLogInfo in this.fdInfo.DevLogInfoList)
                            {
                                FdWriteString(fs, GetTimeInfoToString(devLogInfo.TimeInfo)
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, FdResource.GetResultToString(devLogInfo.Result)
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, FdResource.GetOperationTypeToString(devLogInfo.OprtType)
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, FdResource.GetPDLTypeToString(devLogInfo.PdlType)
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, FdResource.GetFileTypeToString(devLogInfo.FileType)
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, devLogInfo.Id.ToString()
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, devLogInfo.Name
                                                   + FdResource.GetCSVDelimiterChar());

                                // Id is written again here, so each log line holds the ID twice,
                                // in the sixth and eighth fields.
                                FdWriteString(fs, devLogInfo.Id.ToString() + FdResource.GetCSVDelimiterChar());

                                FdWriteString(fs, FdResource.GetSourceToString(devLogInfo.Source)
                                                   + FdResource.GetCSVDelimiterChar());
                                FdWriteString(fs, FdResource.GetResultDetailToString(devLogInfo.Result)
                                                   + FdResource.GetCRAndLFString());
                            }
                            ret = true;
                        }
                        break;
                    // Any other mode writes no file and returns false.
                    default:
                        System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceWarning, "[MainForm.SaveAsList] Mode is invalid, mode : " + mode);
                        ret = false;
                        break;
                }
                return ret;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceError, exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// unicode文字列のデータをshiftJis文字列に変換し、指定ファイルへ書きみます。
        /// </summary>
        /// <returns></returns>
        public static void FdWriteString(FileStream fs, string unicodeString)
        {
            // 文字列コードの変換
            try
            {
                // 変換する文字コードを指定
                System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
                // Text is turned into UTF-16 bytes and then into the ANSI code page of the current
                // UI culture, so the output bytes depend on that culture, and characters the code
                // page lacks are replaced by its fallback.
                System.Text.Encoding unicodeEnc = System.Text.Encoding.Unicode;

                //String型からbyte型に変換
                byte[] bytBefore = unicodeEnc.GetBytes(unicodeString);

                //byte型からbyte型に変換
                byte[] bytAfter = System.Text.Encoding.Convert(unicodeEnc, sjisEnc, bytBefore);

                // 指定ファイルへ書きみます
                fs.Write(bytAfter, 0, bytAfter.Length);
            }
            catch (Exception exp)
            {
                // A failed conversion or write is traced and swallowed, so the caller isn't told
                // and goes on writing the rest of the file.
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceError, exp.ToString());
            }
        }

        /// <summary>
        /// FontListComboBoxで選択されている項目で、IsEnableFdDevFontInfoの妥当性を判断を行います。
        /// </summary>
        private bool IsEnableFdDevFontInfo(FdDevFontInfo devFontInfo, SelectSaveMode mode)
        {
            // Filter used by the export, with the same rules as the combo version but without All;
            // Log and any other mode return false.
            try
            {
                bool ret = false;
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceInfo, string.Format("[MainForm.IsEnableFdDevFontInfo] mode : {0}, PdlType : {1}, FileType : {2}", mode, devFontInfo.PdlType, devFontInfo.FileType));
                switch (mode)
                {
                    case SelectSaveMode.PCLFont:
                        if (devFontInfo.PdlType == FdPdlType.PCL5
                            && devFontInfo.FileType == FdFileType.Font)
                        {
                            ret = true;
                        }
                        break;
                    case SelectSaveMode.PCLForm:
                        if (devFontInfo.PdlType == FdPdlType.PCL5
                            && devFontInfo.FileType == FdFileType.Macro)
                        {
                            ret = true;
                        }
                        break;
                    case SelectSaveMode.PSFont:
                        if (devFontInfo.PdlType == FdPdlType.PS
                            && devFontInfo.FileType == FdFileType.Font)
                        {
                            ret = true;
                        }
                        break;
                    case SelectSaveMode.PSForm:
                        if (devFontInfo.PdlType == FdPdlType.PS
                            && devFontInfo.FileType == FdFileType.Macro)
                        {
                            ret = true;
                        }
                        break;
                    case SelectSaveMode.OOXMLFont:
                        if (devFontInfo.PdlType == FdPdlType.OOXML
                            && devFontInfo.FileType == FdFileType.Font)
                        {
                            ret = true;
                        }
                        break;
                }
                // Each entry is traced twice when the info trace is on, once with its inputs and
                // once with the result.
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceInfo, "[MainForm.IsEnableFdDevFontInfo] result : " + ret);
                return ret;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceError, exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// FdTimeInfo情報をLogListView表示文字列に変換します。
        /// </summary>
        /// <returns></returns>
        public static string GetTimeInfoToString(FdTimeInfo timeInfo)
        {
            try
            {
                // The en-US culture supplies only the calendar; "{0:g}" is formatted with the
                // current culture, since no format provider is passed.
                CultureInfo en_US = new CultureInfo("en-US", false);
                Calendar c = en_US.Calendar;
                // Seconds and milliseconds are forced to 0; a field out of range, such as month
                // 13, throws and returns null.
                return string.Format("{0:g}", new DateTime((int)timeInfo.Year, (int)timeInfo.Month, (int)timeInfo.Day, (int)timeInfo.Hour, (int)timeInfo.Minute, 0, 0, c));
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLineIf(TeldaDor.PluginGui.BaseForm.TrcSwitch.TraceError, exp.ToString());
                // A null return joined to the delimiter leaves an empty CSV field.
                return null;
            }
        }

        #region プラグイン終了時のdelegate
        /// <summary>
        /// プラグイン終了時のdelegate
        /// </summary>
        /// <param name="key"></param>
        public delegate void ClosePluginDelegate(string key);

        /// <summary>
        /// プラグイン終了時のイベント定義
        /// </summary>
        public event ClosePluginDelegate OnClosePluginEvent;

        /// <summary>
        /// プラグイン終了時のイベント
        /// </summary>
        /// <param name="key"></param>
        private void OnClosePlugin(string key)
        {
            // Invoked without a null check, so the host must subscribe before the form closes or
            // DoQuit runs.
            OnClosePluginEvent(key);
        }
        #endregion

        private void lklHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Always opens topic Page3, whatever part of the form has focus.
            FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page3);
        }

        /// <summary>
        /// フォーム内のリソース情報を設定する
        /// </summary>
        private void myFormResourceSetting()
        {
            //ツールチップの設定
            toolTip1.AutoPopDelay = 5000;
            // The times are in milliseconds: a tip stays 5 s, shows after 1 s and reappears after
            // 0.5 s when the pointer moves to another control; ShowAlways shows tips even when the
            // form isn't active.
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            //Form
            this.Text = FdResource.GetString(this.GetType().ToString());
            // Keys are the full type name plus the control name, for example
            // "TeldaDor.PluginGui.AddDeleteMainForm.MenuItemSave", so a subclass or a renamed
            // control looks up other keys.
            this.MenuItemSave.Text = FdResource.GetString(this.GetType().ToString() + "." + this.MenuItemSave.Name.ToString());
            this.MenuItemSavePCLFontList.Text = FdResource.GetString(this.GetType().ToString() + "." + this.MenuItemSavePCLFontList.Name.ToString());
            this.MenuItemSavePCLFormList.Text = FdResource.GetString(this.GetType().ToString() + "." + this.MenuItemSavePCLFormList.Name.ToString());
            this.MenuItemSavePSFontList.Text = FdResource.GetString(this.GetType().ToString() + "." + this.MenuItemSavePSFontList.Name.ToString());
            this.MenuItemSavePSFormList.Text = FdResource.GetString(this.GetType().ToString() + "." + this.MenuItemSavePSFormList.Name.ToString());
            // The OOXML menu text comes from FdTxtResource under a fixed key instead of the
            // type-name pattern used above.
            this.MenuItemSaveOOXMLFontList.Text = FdTxtResource.GetString("TeldaDor_String_MenuItemSaveOOXMLFormList");

            //フォーム内のコントロールのリソースを読み込みます
            FdResource.ResourceSetting(this.Controls, this.toolTip1, this.GetType().ToString());
        }
    }
}
