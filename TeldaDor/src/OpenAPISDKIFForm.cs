/*
 * Runs one font or device job against a printer on a background thread while a modal dialog shows
 * its progress: downloading or deleting fonts, searching for devices, or reading device, font or
 * log information. A constructor takes a uFlag constant, InitializeUI lays out the labels and
 * progress bar for that job, and ThreadStart starts the matching worker method. Each worker talks
 * to the device through FdSDKIF and the SDK handles held in the shared FdInfo, advances the bar
 * through PerformStep, and polls the static bCancelFlag that FormClosing sets. When it finishes,
 * the worker writes its results back into FdInfo lists and sets DialogResult, which closes the
 * dialog. The FdInfo, the worker thread and the cancel flag live in static fields, so they are
 * shared by every instance, and IsThreadAlive can be called without a form.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZenraRel;
using TeldaDor.Common;
using TeldaDor.PluginGui;
using System.IO;
using System.Text;

namespace TeldaDor
{
    /// <summary>
    /// A fixed-size dialog with a comment label, a device label, a progress bar and a Cancel
    /// button. Its result is read from DialogResult once it closes: OK after a fully successful
    /// job, and Cancel after a failure, a cancel request or an exception. After a failed send,
    /// IsErrorJobToDeivce and ErrorDetailsJobToDevice tell which font and device failed.
    /// </summary>
    public class OpenAPISDKIFForm : Form
    {
        // --- constants ---
        public const uint SDK_DOWNLOAD_FONT = 1;
        public const uint SDK_DELETE_FONT = 2;
        public const uint SDK_GET_SEARCHDEV = 3;
        public const uint SDK_GET_DEVINFO = 4;
        public const uint SDK_GET_FONTINFO = 5;
        public const uint SDK_GET_LOGINFO = 6;
        public const uint SDK_INITIALIZE = 7;
        public const uint SDK_CONNECT = 8;
        public const uint SDK_GET_DEVINFO2 = 9;
        public const uint SDK_DOWNLOAD_FONT2 = 10;

        // --- controls ---
        private System.Windows.Forms.Label SDKIFCommentLabel;
        /// <summary>
        /// The button's DialogResult is Cancel and it is the form's CancelButton, so pressing it or
        /// Esc closes the dialog with Cancel. FormClosing turns that into bCancelFlag = true. The
        /// INITIALIZE and CONNECT layouts disable it.
        /// </summary>
        private System.Windows.Forms.Button SDKIFCancelButton;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every layout that shows the bar starts it at Value 1, equal to Minimum, with Step 1, so
        /// Maximum − 1 PerformStep calls fill it. ProgressBar.PerformStep stops at Maximum, so
        /// extra steps leave the bar full.
        /// </summary>
        private System.Windows.Forms.ProgressBar SDFIFProgressBar;
        private System.Windows.Forms.ImageList ProcessImageList;
        /// <summary>
        /// Shows the device as its name followed by its address in parentheses. UseMnemonic is
        /// turned off so an ampersand in a device name is drawn as text instead of marking an
        /// access key.
        /// </summary>
        private System.Windows.Forms.Label SDKIFConnectLabel;

        // --- variable ---
        private static FdInfo fdInfo;
        /// <summary>
        /// Holds the most recently started worker; a new start overwrites it and IsThreadAlive sets
        /// it to null once that thread has ended. Because it is static, one running worker is
        /// tracked across all instances.
        /// </summary>
        public static Thread thrdOpenAPISDK = null;
        /// <summary>
        /// Raised by one for each worker ThreadStart starts and lowered by IsThreadAlive when it
        /// finds the tracked thread ended, never below zero. Within this class it is only written
        /// to the trace.
        /// </summary>
        public static int nThreadCount = 0;
        /// <summary>
        /// Cancel request shared between the UI and the worker. Each constructor resets it to false
        /// before starting its worker, FormClosing sets it when the dialog closes without OK, and
        /// workers read it between steps. A request therefore takes effect only at the worker's
        /// next check, never in the middle of an SDK call.
        /// </summary>
        public static bool bCancelFlag = false;
        public static bool DoSearch = false;
        /// <summary>
        /// Becomes true when SendJob fails in DownloadFontThread2 or DeleteFontThread. Both reset
        /// it when they start, so a failure from an earlier run on this form is not reported again.
        /// </summary>
        private bool isErrorJob = false;

        // --- Delegate ---
        public delegate void ErrorJobToDeviceDelegete(object sender, ErrorJobToDeviceEventArgs e);
        private delegate void FormCloseDelegete();
        /// <summary>
        /// Used by PerformStep to call itself again on the UI thread through Invoke.
        /// </summary>
        private delegate void PerformstepDelegete();

        // --- event handler ---
        private bool m_isBulkProcess = false;
        /// <summary>
        /// Invoked directly on the worker thread, not marshalled to the UI thread, so a handler
        /// runs while the worker waits and before DialogResult is set to Cancel for the second
        /// time.
        /// </summary>
        public event ErrorJobToDeviceDelegete ErrorJobEvent;
        /// <summary>
        /// Holds the font name, device address and registered device name of the font whose SendJob
        /// failed. A new object replaces it on each failure; otherwise it keeps whatever the setter
        /// or an earlier failure left.
        /// </summary>
        FdErrorDetailsJobToDevice errorDetails;

        // --- Retry用変数 ---
        private static readonly int RetryTimes = 5;
        private static readonly int RetryInterval = 1000;
        /// <summary>
        /// Taken from MainForm, so its level decides which of the Info and Error traces in this
        /// class are written.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="fi">FdInfoクラスのインスタンス</param>
        /// <param name="uFlag">処理種別フラグ</param>
        public OpenAPISDKIFForm(FdInfo fi, uint uFlag)
        {
            // Runs first and outside the try because InitializeUI writes to the controls this
            // creates.
            InitializeComponent();
            try
            {
                // Stored in the static field before any worker starts, since every worker reads
                // fdInfo and not this argument. A later instance replaces it for all instances.
                fdInfo = fi;
                // Sets the title and control texts from resources; only this constructor does so.
                myFormResourceSetting();
                InitializeUI(fi, uFlag);
                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.OpenAPISDKIFForm] uFlag = {0}, nThreadCount = {1}, bCancelFlag = {2}, DoSearch = {3}", uFlag, nThreadCount, bCancelFlag, DoSearch));

                // Reset before ThreadStart so a cancel left from an earlier dialog does not stop
                // the new worker at its first check.
                bCancelFlag = false;
                DoSearch = false;
                // Started last, after layout and flags are set. The worker may finish and set
                // DialogResult before the dialog is shown, a case OpenAPISDKIFForm_Load handles.
                ThreadStart(uFlag);
            }
            catch
            {
                // Any exception during setup or thread start is only traced. The form is still
                // constructed and returned, possibly with no worker running.
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.OpenAPISDKIFForm] Exception");
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="fi">FdDevInfoクラスのインスタンス</param>
        /// <param name="uFlag">処理種別フラグ</param>
        public OpenAPISDKIFForm(FdDevInfo fi, uint uFlag)
        {
            // Follows the same sequence as the FdInfo constructor, but fdInfo is not assigned and
            // resource texts are not applied. Any worker started from here therefore uses the
            // FdInfo stored by an earlier instance. Of the flags InitializeUI(FdDevInfo) lays out,
            // only SDK_GET_LOGINFO starts a worker in ThreadStart.
            InitializeComponent();
            try
            {
                // Fills the labels from the FdDevInfo passed in, while the worker reads the
                // current device of the static fdInfo.
                InitializeUI(fi, uFlag);
                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.OpenAPISDKIFForm] uFlag = {0}, nThreadCount = {1}, bCancelFlag = {2}, DoSearch = {3}", uFlag, nThreadCount, bCancelFlag, DoSearch));

                bCancelFlag = false;
                DoSearch = false;
                ThreadStart(uFlag);
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.OpenAPISDKIFForm] Exception");
            }
        }

        /// <summary>
        /// 処理種別に応じた通信スレッドを生成・起動する
        /// </summary>
        /// <param name="uFlag">処理種別フラグ</param>
        private void ThreadStart(uint uFlag)
        {
            // SDK_INITIALIZE and SDK_CONNECT have a layout in InitializeUI but start no worker
            // here. Unknown flags start nothing either.
            switch (uFlag)
            {
                // Every case creates the thread, raises nThreadCount and only then calls Start, so
                // the count is already raised when the worker begins. thrdOpenAPISDK is
                // overwritten without checking whether an earlier worker is still running.
                case SDK_DOWNLOAD_FONT:
                    thrdOpenAPISDK = new Thread(new ThreadStart(DownloadFontThread));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;
                case SDK_DOWNLOAD_FONT2:
                    thrdOpenAPISDK = new Thread(new ThreadStart(DownloadFontThread2));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;

                case SDK_GET_SEARCHDEV:
                    thrdOpenAPISDK = new Thread(new ThreadStart(SeachDeviceThread));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;
                case SDK_DELETE_FONT:
                    thrdOpenAPISDK = new Thread(new ThreadStart(DeleteFontThread));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;
                case SDK_GET_DEVINFO:
                    thrdOpenAPISDK = new Thread(new ThreadStart(GetDeviceInfoThread));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;
                case SDK_GET_DEVINFO2:
                    thrdOpenAPISDK = new Thread(new ThreadStart(GetDeviceInfoThread2));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;
                case SDK_GET_FONTINFO:
                    thrdOpenAPISDK = new Thread(new ThreadStart(GetFontInfoThread));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;
                case SDK_GET_LOGINFO:
                    thrdOpenAPISDK = new Thread(new ThreadStart(GetLogInfoThread));
                    nThreadCount++;
                    thrdOpenAPISDK.Start();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the ImageList created in
        /// InitializeComponent, before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: sizes, positions and default texts come from the form's resources
        /// through ApplyResources, and the Load and FormClosing handlers are connected at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenAPISDKIFForm));
            this.SDKIFCommentLabel = new System.Windows.Forms.Label();
            this.SDKIFCancelButton = new System.Windows.Forms.Button();
            this.SDFIFProgressBar = new System.Windows.Forms.ProgressBar();
            this.ProcessImageList = new System.Windows.Forms.ImageList(this.components);
            this.SDKIFConnectLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SDKIFCommentLabel
            // 
            resources.ApplyResources(this.SDKIFCommentLabel, "SDKIFCommentLabel");
            this.SDKIFCommentLabel.Name = "SDKIFCommentLabel";
            // 
            // SDKIFCancelButton
            // 
            this.SDKIFCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.SDKIFCancelButton, "SDKIFCancelButton");
            this.SDKIFCancelButton.Name = "SDKIFCancelButton";
            // 
            // SDFIFProgressBar
            // 
            resources.ApplyResources(this.SDFIFProgressBar, "SDFIFProgressBar");
            this.SDFIFProgressBar.Name = "SDFIFProgressBar";
            // 
            // ProcessImageList
            // 
            this.ProcessImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ProcessImageList.ImageStream")));
            this.ProcessImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ProcessImageList.Images.SetKeyName(0, "");
            this.ProcessImageList.Images.SetKeyName(1, "");
            this.ProcessImageList.Images.SetKeyName(2, "");
            this.ProcessImageList.Images.SetKeyName(3, "");
            this.ProcessImageList.Images.SetKeyName(4, "");
            this.ProcessImageList.Images.SetKeyName(5, "");
            this.ProcessImageList.Images.SetKeyName(6, "");
            this.ProcessImageList.Images.SetKeyName(7, "");
            // 
            // SDKIFConnectLabel
            // 
            resources.ApplyResources(this.SDKIFConnectLabel, "SDKIFConnectLabel");
            this.SDKIFConnectLabel.Name = "SDKIFConnectLabel";
            this.SDKIFConnectLabel.UseMnemonic = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SDKIFCancelButton;
            this.Controls.Add(this.SDKIFConnectLabel);
            this.Controls.Add(this.SDFIFProgressBar);
            this.Controls.Add(this.SDKIFCancelButton);
            this.Controls.Add(this.SDKIFCommentLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenAPISDKIFForm";
            this.Load += new System.EventHandler(this.OpenAPISDKIFForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpenAPISDKIFForm_FormClosing);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ダウンロードが失敗したかどうを取得する
        /// </summary>
        public bool IsErrorJobToDeivce
        {
            // Returns isErrorJob as left by the last DownloadFontThread2 or DeleteFontThread run
            // on this form; the other workers never change it.
            get
            {
                return isErrorJob;
            }
        }

        /// <summary>
        /// ダウンロードが失敗した場合のエラー情報を取得する
        /// </summary>
        public FdErrorDetailsJobToDevice ErrorDetailsJobToDevice
        {
            // Returns the details of the failed send, or whatever the setter or an earlier failure
            // left there.
            get
            {
                return errorDetails;
            }
            // Lets a caller replace or clear the details; a later failure in a worker replaces
            // them again with a new object.
            set
            {
                errorDetails = value;
            }
        }

        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        private void InitializeUI(FdInfo fi, uint uFlag)
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.InitializeUI] uFlag : " + uFlag);

                // Each case sets the device label, the comment text from resources and the bar.
                // The download and delete cases size the bar from the number of fonts to process,
                // and the info cases size it from the fixed number of PerformStep calls their
                // worker makes.
                switch (uFlag)
                {
                    case SDK_DOWNLOAD_FONT:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel1");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        // One more than the count, because the bar starts at 1. For example, a
                        // count of 3 gives Maximum 4, and three PerformStep calls move it 1→2→3→4.
                        SDFIFProgressBar.Maximum = (fi.CountDwonloadingFont() + 1);
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        break;
                    case SDK_DOWNLOAD_FONT2:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel1");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        // Same sizing as SDK_DOWNLOAD_FONT, although DownloadFontThread2 walks
                        // DevFontInfoList2 and may also skip fonts in security mode.
                        SDFIFProgressBar.Maximum = (fi.CountDwonloadingFont() + 1);
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        break;
                    case SDK_DELETE_FONT:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel2");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        // Sized from the deleting count. In DeleteCollectively mode,
                        // getFontListFromDevice also steps this same bar four or five times before
                        // any deletion step.
                        SDFIFProgressBar.Maximum = (fi.CountDeletingFont() + 1);
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        break;
                    case SDK_GET_SEARCHDEV:
                        // A search has no single device, so the device label is blank and no bar
                        // is shown.
                        SDKIFConnectLabel.Text = "";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel3");
                        SDFIFProgressBar.Visible = false;
                        break;
                    case SDK_GET_DEVINFO:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel4");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        // GetDeviceInfoThread steps five times without OOXML (1→6) and seven times
                        // with it, where the bar stops at 7; on a Mirage3 device it steps five
                        // times.
                        SDFIFProgressBar.Maximum = 7;
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        break;
                    case SDK_GET_DEVINFO2:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel4");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        // GetDeviceInfoThread2 steps once, so the bar goes 1→2.
                        SDFIFProgressBar.Maximum = 2;
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        // With no close box, the dialog can end only through the worker's result
                        // or the Cancel button.
                        this.ControlBox = false;
                        this.StartPosition = FormStartPosition.CenterScreen;                        
                        break;

                    case SDK_GET_FONTINFO:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel5");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        // GetFontInfoThread steps four times without OOXML (1→5); the two extra
                        // OOXML steps leave it full at 5.
                        SDFIFProgressBar.Maximum = 5;
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        break;
                    case SDK_GET_LOGINFO:
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel6");
                        // GetLogInfoThread never calls PerformStep, so the bar is hidden.
                        SDFIFProgressBar.Visible = false;
                        break;
                    case SDK_INITIALIZE:
                        SDKIFConnectLabel.Text = "";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel7");
                        SDFIFProgressBar.Visible = false;
                        // ThreadStart starts no worker for this flag, and cancelling is disabled
                        // here.
                        SDKIFCancelButton.Enabled = false;
                        this.ControlBox = false;
                        this.StartPosition = FormStartPosition.CenterScreen;
                        break;
                    case SDK_CONNECT:
                        // Lays out a bar of five but, like SDK_INITIALIZE, starts no worker in
                        // ThreadStart.
                        SDKIFConnectLabel.Text = fi.GetCurConDevInfo().RegDevName + " (" + fi.GetCurConDevInfo().IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel4");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        SDFIFProgressBar.Maximum = 5;
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        SDKIFCancelButton.Enabled = false;
                        this.ControlBox = false;
                        this.StartPosition = FormStartPosition.CenterScreen;
                        break;

                    default:
                        break;
                }
                // Traces the final bar settings; for the search and log layouts these are the
                // designer defaults, with Visible false.
                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.InitializeUI] visible : {0}, min : {1}, max : {2}, value : {3}, step : {4}", SDFIFProgressBar.Visible, SDFIFProgressBar.Minimum, SDFIFProgressBar.Maximum, SDFIFProgressBar.Value, SDFIFProgressBar.Step));
            }
            catch
            {
                // An exception stops the remaining assignments of the case and is only traced, so
                // the layout may be half applied.
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.InitializeUI] Exception");
            }
        }

        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        private void InitializeUI(FdDevInfo fi, uint uFlag)
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.InitializeUI] uFlag : " + uFlag);

                // Handles three flags and labels the device with its model name, using one
                // resource text for all three; any other flag keeps the designer defaults.
                switch (uFlag)
                {
                    case SDK_GET_LOGINFO:
                        SDKIFConnectLabel.Text = fi.ModelName + " (" + fi.IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel8");
                        SDFIFProgressBar.Visible = false;
                        break;
                    case SDK_INITIALIZE:
                        SDKIFConnectLabel.Text = "";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel8");
                        SDFIFProgressBar.Visible = false;
                        SDKIFCancelButton.Enabled = false;
                        this.ControlBox = false;
                        this.StartPosition = FormStartPosition.CenterScreen;
                        break;
                    case SDK_CONNECT:
                        SDKIFConnectLabel.Text = fi.ModelName + " (" + fi.IpAddress + ")";
                        SDKIFCommentLabel.Text = FdResource.GetString("TeldaDor_String_OAPILabel8");
                        SDFIFProgressBar.Visible = true;
                        SDFIFProgressBar.Minimum = 1;
                        SDFIFProgressBar.Maximum = 5;
                        SDFIFProgressBar.Value = 1;
                        SDFIFProgressBar.Step = 1;
                        SDKIFCancelButton.Enabled = false;
                        this.ControlBox = false;
                        this.StartPosition = FormStartPosition.CenterScreen;
                        break;

                    default:
                        break;
                }
                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.InitializeUI] visible : {0}, min : {1}, max : {2}, value : {3}, step : {4}", SDFIFProgressBar.Visible, SDFIFProgressBar.Minimum, SDFIFProgressBar.Maximum, SDFIFProgressBar.Value, SDFIFProgressBar.Step));
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.InitializeUI] Exception");
            }
        }

        /// <summary>
        /// OpenAPIの通信スレッドが実行中であるかどうかを調べる
        /// </summary>
        /// <returns>true ： 通信スレッド実行中、false ： 通信スレッド停止中</returns>
        public static bool IsThreadAlive()
        {
            try
            {
                // The result starts false and is set true by the first check that finds the worker
                // alive; nothing sets it back to false.
                bool _bRetBool = false;
                int nRetryCount = RetryTimes;

                // With no tracked thread, or one that has ended, the first pass returns false at
                // once. Once a pass finds the thread alive, every remaining pass sleeps, so the
                // call returns true after RetryTimes × RetryInterval = 5 × 1000 ms.
                do
                {
                    if (thrdOpenAPISDK != null)
                    {
                        if (thrdOpenAPISDK.IsAlive == true)
                        {
                            _bRetBool = true;
                        }
                        else
                        {
                            // An ended thread is dropped and counted off, so the next call finds
                            // thrdOpenAPISDK null and returns false without waiting.
                            thrdOpenAPISDK = null;
                            if (nThreadCount > 0)
                            {
                                nThreadCount--;
                            }
                        }
                    }
                    if (_bRetBool == false)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.IsThreadAlive] The runnig thread does not exist");
                        break;
                    }
                    else
                    {
                        Trace.WriteLineIf(trcSwitch.TraceError, string.Format("[OpenAPISDKIFForm.IsThreadAlive] The runnig thread exist : Retry = {0}", nRetryCount));
                        nRetryCount--;
                        System.Threading.Thread.Sleep(RetryInterval);
                    }
                } while (nRetryCount > 0);

                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.IsThreadAlive] Result : " + _bRetBool);

                return (_bRetBool);
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.IsThreadAlive] Exception");
                // Any exception, such as one from Thread.Sleep or the trace, makes the method
                // report that no thread is running.
                return (false);
            }
        }

        /// <summary>
        /// フォントダウンロードのスレッド関数です。
        /// </summary>
        public void DownloadFontThread()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DownloadFontThread] Start DownloadFontThread...");

                // Set when any font was added as a PCL form, so the BinData is saved once after
                // the loop instead of once per font.
                bool _isPCLFormDwondloaded = false;
                // Stays true unless SendJob fails; a cancel leaves it true and is judged
                // separately through bCancelFlag.
                bool _bRet1 = true;
                // One interface object is used for every font in the loop.
                FdSDKIF _sdkIF = new FdSDKIF();

                // ダウンロードするフォント情報があるだけループする
                foreach (FdDevFontInfo _fontInfo in fdInfo.DevFontInfoList)
                {
                    // Read again for each font, but the result is used only for the OOXML filter
                    // below.
                    FdDevInfo _devInfo = fdInfo.GetCurConDevInfo();
                    // Devices without OOXML support skip OOXML fonts before the cancel check, so
                    // skipped fonts neither send a job nor advance the bar.
                    if (_devInfo.OoxmlFlags == false)
                    {
                        // OOXMLをサポートしていないデバイスの場合は、
                        // OOXMLフォントを対象外にする
                        if (_fontInfo.PdlType == FdPdlType.OOXML)
                        {
                            // 除外フォント情報
                            continue;
                        }
                    }

                    // キャンセルボタンが押されているか調べる
                    if (bCancelFlag)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DownloadFontThread] Cancel to Download Font...");
                        break;
                    }

                    // ダウンロード状態か調べる
                    if ((_fontInfo.ExecFlags & FdExecFlags.Adding) != 0)
                    {
                        // The font's Name is passed as the source for ExchangeToDownloadData,
                        // which turns it into the download job written to the temp file.
                        string _source = _fontInfo.Name;
                        // Path.GetTempFileName creates an empty, uniquely named file and returns
                        // its path; ExchangeToDownloadData then writes the job data into it.
                        string _destFile = Path.GetTempFileName();
                        Fnt2Data _fnt2 = new Fnt2Data();
                        eFileFormat _format = FdComFunc.GetFileFormat(_fontInfo.PdlType, _fontInfo.FileType);
                        // The destination code is 0 when the font targets the HDD and 1 for any
                        // other source.
                        int _dest = ((_fontInfo.Source == FdSource.Hdd) ? 0 : 1);
                        // The controller code is 1 when the device's controller for this font's
                        // PDL is Peerless and 0 otherwise.
                        int _ctrlId = (fdInfo.GetCurConDevInfo().GetPdlCtrlType(_fontInfo.PdlType) == FdCtrlType.Peerless) ? 1 : 0;
                        // Negative ids are made positive before building the job; for example, an
                        // Id of −12 becomes 12 and 12 stays 12.
                        long _fontid = ((_fontInfo.Id < 0) ? (-_fontInfo.Id) : _fontInfo.Id);

                        // ダウンロードデータのTEMPファイル作成
                        Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DownloadFontThread] Exchange to downloaded data. (source : {0}, destfile : {1}, format : {2}, dest : {3}, ctrlID : {4}, ID : {5})", _source, _destFile, _format, _dest, _ctrlId, _fontid));
                        _fnt2.ExchangeToDownloadData(_source, _destFile, _format, _dest, _ctrlId, _fontid);
                        // Only the address and raw port of the current device are used to send the
                        // job.
                        FdDevInfo _dInfo = fdInfo.GetCurConDevInfo();
                        // With a null address no job is sent and only an error is traced, but the
                        // font is still recorded in BinData and still advances the bar.
                        if (_dInfo.IpAddress != null)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DownloadFontThread] Send Job. (ipAddress : {0}, file : {1})", _dInfo.IpAddress, _destFile));
                            // OpenAPIでダウンロード実施
                            if (!_sdkIF.SendJob(fdInfo.cls_lSDKv2, _dInfo.IpAddress, _destFile, _dInfo.RawPortNumber))
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DownloadFontThread]　Fail SendJob : " + _fontInfo.Name);
                                // A failed send stops the loop, so later fonts are never tried.
                                // Fonts already sent and recorded stay recorded, and the method
                                // ends with Cancel.
                                _bRet1 = false;
                                break;
                            }
                        }
                        else
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DownloadFontThread] IpAddress is NULL");
                        }

                        // フォントデータをBinデータに格納する
                        if (fdInfo.BinData.AddPclFormBinDataArrayList(_fontInfo, fdInfo.GetCurConDevInfo()))
                        {
                            // AddPclFormBinDataArrayList returned true, meaning this font was
                            // added to the BinData list as a PCL form.
                            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DownloadFontThread] {0} is PCL form", _fontInfo.Name));

                            _isPCLFormDwondloaded = true;
                        }

                        // With the NoSendJob debug flag set, a copy holding only the file type,
                        // PDL type, source and id is handed to DbgLogIO together with the name and
                        // address.
                        if ((MainForm.DbgFlags & (long)DbgFlagDefs.NoSendJob) != 0)
                        {
                            FdDevFontInfo _dbgFontInfo = new FdDevFontInfo();
                            _dbgFontInfo.FileType = _fontInfo.FileType;
                            _dbgFontInfo.PdlType = _fontInfo.PdlType;
                            _dbgFontInfo.Source = _fontInfo.Source;
                            _dbgFontInfo.Id = _fontInfo.Id;
                            DbgLogIO.OutDbgLog(_dbgFontInfo, _fontInfo.Name, _dInfo.IpAddress);
                        }

                        // プログレスバーを１ステップ進める
                        PerformStep();
                    }
                }

                // Runs after the loop ends by completion, cancel or failed send, so PCL forms
                // recorded before the break are written to both the bin file and the registry key.
                if (_isPCLFormDwondloaded)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DownloadFontThread] Save PCL form information to Bin data");

                    fdInfo.BinData.SetFdDataToBinFile();
                    fdInfo.BinData.SetFdDataToBinRegistryKey();
                }

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.DownloadFontThread] End DownloadFontThread, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));
                // OK only when every send succeeded and no cancel was requested; a cancel after
                // the last font still yields Cancel.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                // FormClose does nothing itself; the dialog is closed by the DialogResult set just
                // above.
                FormClose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DownloadFontThread] Exception");
                // An exception anywhere in the loop ends the job as Cancel without saving the PCL
                // form data collected so far.
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }

        }

        /// <summary>
        /// フォントダウンロードのスレッド関数２です。
        /// </summary>
        public void DownloadFontThread2()
        {
            try
            {
                // Follows the same flow as DownloadFontThread over DevFontInfoList2, with two
                // differences: security mode excludes fonts, and send failures are reported
                // through errorDetails and ErrorJobEvent.
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DownloadFontThread2] Start DownloadFontThread...");

                bool _isPCLFormDwondloaded = false;
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();

                // Cleared at the start so IsErrorJobToDeivce reflects only this run.
                isErrorJob = false;

                // ダウンロードするフォント情報があるだけループする
                foreach (FdDevFontInfo _fontInfo in fdInfo.DevFontInfoList2)
                {
                    FdDevInfo _devInfo = fdInfo.GetCurConDevInfo();
                    // In security mode only PS fonts are processed. Every other PDL type is
                    // skipped before the OOXML and cancel checks and does not advance the bar.
                    if (_devInfo.SecurityMode && (_fontInfo.PdlType != FdPdlType.PS))
                    {
                        // 暗号化PDFモード、且つPSフォント以外の場合は対象外にする
                        // 除外フォント情報
                        continue;
                    }

                    if (_devInfo.OoxmlFlags == false)
                    {
                        // OOXMLをサポートしていないデバイスの場合は、
                        // OOXMLフォントを対象外にする
                        if (_fontInfo.PdlType == FdPdlType.OOXML)
                        {
                            // 除外フォント情報
                            continue;
                        }
                    }

                    // キャンセルボタンが押されているか調べる
                    if (bCancelFlag)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DownloadFontThread2] Cancel to Download Font...");
                        break;
                    }

                    // ダウンロード状態か調べる
                    if ((_fontInfo.ExecFlags & FdExecFlags.Adding) != 0)
                    {
                        string _source = _fontInfo.Name;
                        string _destFile = Path.GetTempFileName();
                        Fnt2Data _fnt2 = new Fnt2Data();
                        eFileFormat _format = FdComFunc.GetFileFormat(_fontInfo.PdlType, _fontInfo.FileType);
                        int _dest = ((_fontInfo.Source == FdSource.Hdd) ? 0 : 1);
                        int _ctrlId = (fdInfo.GetCurConDevInfo().GetPdlCtrlType(_fontInfo.PdlType) == FdCtrlType.Peerless) ? 1 : 0;
                        long _fontid = ((_fontInfo.Id < 0) ? (-_fontInfo.Id) : _fontInfo.Id);

                        // ダウンロードデータのTEMPファイル作成
                        Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DownloadFontThread2] Exchange to downloaded data. (source : {0}, destfile : {1}, format : {2}, dest : {3}, ctrlID : {4}, ID : {5})", _source, _destFile, _format, _dest, _ctrlId, _fontid));
                        _fnt2.ExchangeToDownloadData(_source, _destFile, _format, _dest, _ctrlId, _fontid);
                        FdDevInfo _dInfo = fdInfo.GetCurConDevInfo();
                        if (_dInfo.IpAddress != null)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DownloadFontThread2] Send Job. (ipAddress : {0}, file : {1})", _dInfo.IpAddress, _destFile));
                            // OpenAPIでダウンロード実施
                            if (!_sdkIF.SendJob(fdInfo.cls_lSDKv2, _dInfo.IpAddress, _destFile, _dInfo.RawPortNumber))
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DownloadFontThread]　Fail SendJob : " + _fontInfo.Name);

                                _bRet1 = false;
                                // Marks the failure for IsErrorJobToDeivce and fills errorDetails
                                // below before the break, so the event raised after the loop can
                                // carry them.
                                isErrorJob = true;

                                // A new object per failure. Only one is ever made per run, because
                                // the loop ends right after it.
                                errorDetails = new FdErrorDetailsJobToDevice();
                                errorDetails.FontFileName = _fontInfo.Name;
                                errorDetails.DeviceAddress = fdInfo.GetCurConDevInfo().IpAddress;
                                errorDetails.DeviceRegistName = fdInfo.GetCurConDevInfo().RegDevName;
                                break;
                            }
                        }
                        else
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DownloadFontThread2] IpAddress is NULL");
                        }

                        // フォントデータをBinデータに格納する
                        if (fdInfo.BinData.AddPclFormBinDataArrayList(_fontInfo, fdInfo.GetCurConDevInfo()))
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DownloadFontThread] {0} is PCL form", _fontInfo.Name));

                            _isPCLFormDwondloaded = true;
                        }

                        if ((MainForm.DbgFlags & (long)DbgFlagDefs.NoSendJob) != 0)
                        {
                            FdDevFontInfo _dbgFontInfo = new FdDevFontInfo();
                            _dbgFontInfo.FileType = _fontInfo.FileType;
                            _dbgFontInfo.PdlType = _fontInfo.PdlType;
                            _dbgFontInfo.Source = _fontInfo.Source;
                            _dbgFontInfo.Id = _fontInfo.Id;
                            DbgLogIO.OutDbgLog(_dbgFontInfo, _fontInfo.Name, _dInfo.IpAddress);
                        }

                        // プログレスバーを１ステップ進める
                        PerformStep();
                    }
                }

                // Saves the PCL forms recorded before any break, just as DownloadFontThread does.
                if (_isPCLFormDwondloaded)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DownloadFontThread2] Save PCL form information to Bin data");

                    fdInfo.BinData.SetFdDataToBinFile();
                    fdInfo.BinData.SetFdDataToBinRegistryKey();
                }

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.DownloadFontThread2] End DownloadFontThread, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));
                // OK needs every send to have succeeded and no cancel request.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;

                    // A failed send always raises ErrorJobEvent here, whether or not a cancel was
                    // also requested, with the details of the one failed font.
                    if (_bRet1 == false)
                    {
                        ErrorJobToDeviceEventArgs eventArgs = new ErrorJobToDeviceEventArgs();
                        eventArgs.Detail = errorDetails;
                        eventArgs.IsExistError = isErrorJob;

                        // The handler runs synchronously on this worker thread before FormClose,
                        // while DialogResult is already Cancel.
                        this.ErrorJobEvent.Invoke(this, eventArgs);
                    }

                    if (bCancelFlag == true) // ダウンロード中止操作があった場合は、ダウンロード作業の成功でも失敗でもなく中止にする
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                FormClose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DownloadFontThread2] Exception");
                // An exception ends the job as Cancel without raising ErrorJobEvent, even if
                // isErrorJob was already set.
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }
        }

        /// <summary>
        /// フォント削除のスレッド関数です。
        /// </summary>
        public void DeleteFontThread()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DeleteFontThread] Start DeleteFontThread...");

                // Stays true unless SendJob fails; a cancel is judged separately through
                // bCancelFlag.
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();
                // Cleared at the start so IsErrorJobToDeivce reflects only this run.
                isErrorJob = false;

                // 削除するフォント情報を格納する、リストを作る
                ArrayList lstDeleteFont = new ArrayList();
                // The list to walk depends on the startup mode. In any other mode the empty
                // ArrayList created above is kept, the loop does nothing and the result is OK. For
                // the first two modes the FdInfo list itself is walked.
                if (BaseForm.startupMode == StartupMode.AddDelete)
                {
                    // 通常モードは、DevFontInfoListを対象にする
                    lstDeleteFont = fdInfo.DevFontInfoList;
                }
                else if (BaseForm.startupMode == StartupMode.AddCollectively)
                {
                    // 保留ジョブ追加モードは、DevFontInfoList2を対象にする
                    lstDeleteFont = fdInfo.DevFontInfoList2;
                }
                else if (BaseForm.startupMode == StartupMode.DeleteCollectively)
                {
                    // 保留ジョブ削除モードは、デバイスから取得したリストのうち選択されているものを対象にする
                    lstDeleteFont = getDeleteFontListForBukDelete();
                }

                // 削除するフォント情報があるだけループする
                foreach (FdDevFontInfo _fontInfo in lstDeleteFont)
                {
                    // キャンセルボタンが押されているか調べる
                    if (bCancelFlag)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.DeleteFontThread] Cancel to Delete Font...");
                        break;
                    }

                    // 削除状態か調べる
                    if ((_fontInfo.ExecFlags & FdExecFlags.Deleting) != 0)
                    {
                        // GetTempFileName creates an empty file; CreateDeleteData fills it with
                        // the delete job built from the same codes the download workers use.
                        string _destFile = Path.GetTempFileName();
                        Fnt2Data _fnt2 = new Fnt2Data();
                        eFileFormat _format = FdComFunc.GetFileFormat(_fontInfo.PdlType, _fontInfo.FileType);
                        // The destination code is 0 for the HDD and 1 for any other source.
                        int _dest = ((_fontInfo.Source == FdSource.Hdd) ? 0 : 1);
                        int _ctrlId = (fdInfo.GetCurConDevInfo().GetPdlCtrlType(_fontInfo.PdlType) == FdCtrlType.Peerless) ? 1 : 0;
                        // A negative id is sent as its absolute value, for example −7 as 7.
                        long _fontid = ((_fontInfo.Id < 0) ? (-_fontInfo.Id) : _fontInfo.Id);

                        Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DeleteFontThread] Create deleted. (destfile : {0}, format : {1}, dest : {2}, ctrlID : {3}, ID : {4}, size : {5}, name : {6})", _destFile, _format, _dest, _ctrlId, _fontid, (long)_fontInfo.Size, _fontInfo.Name));
                        // The delete job also carries the font's size, cast to long, and its name.
                        _fnt2.CreateDeleteData(_destFile, _format, _dest, _ctrlId, _fontid, (long)_fontInfo.Size, _fontInfo.Name);
                        FdDevInfo _dInfo = fdInfo.GetCurConDevInfo();
                        // With a null address no job is sent, but the font still advances the bar
                        // and is passed to the debug log below.
                        if (_dInfo.IpAddress != null)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPISDKIFForm.DeleteFontThread] Send Job. (ipAddress : {0}, file : {1})", _dInfo.IpAddress, _destFile));
                            // OpenAPIで削除ジョブを送信
                            if (!_sdkIF.SendJob(fdInfo.cls_lSDKv2, _dInfo.IpAddress, _destFile, _dInfo.RawPortNumber))
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DeleteFontThread]　Fail SendJob : " + _destFile);

                                // A failed send stops the loop after recording the failure for
                                // IsErrorJobToDeivce and filling errorDetails.
                                _bRet1 = false;
                                isErrorJob = true;

                                errorDetails = new FdErrorDetailsJobToDevice();
                                errorDetails.FontFileName = _fontInfo.Name;
                                errorDetails.DeviceAddress = fdInfo.GetCurConDevInfo().IpAddress;
                                errorDetails.DeviceRegistName = fdInfo.GetCurConDevInfo().RegDevName;

                                break;
                            }
                        }
                        else
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DeleteFontThread] IpAddress is NULL");
                        }

                        // With the NoSendJob debug flag set, the font and device address are
                        // passed to DbgLogIO.RemoveDbgLog.
                        if ((MainForm.DbgFlags & (long)DbgFlagDefs.NoSendJob) != 0)
                        {
                            DbgLogIO.RemoveDbgLog(_fontInfo, _dInfo.IpAddress);
                        }

                        // プログレスバーを１ステップ進める
                        PerformStep();
                    }
                }

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.DeleteFontThread] End DeleteFontThread, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));
                // OK needs every send to have succeeded and no cancel request.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;

                    // Unlike DownloadFontThread2, the event is raised only for bulk processing, so
                    // outside bulk mode a failure shows only as Cancel and IsErrorJobToDeivce.
                    if ((_bRet1 == false) && IsBulkProcess == true)
                    {
                        ErrorJobToDeviceEventArgs eventArgs = new ErrorJobToDeviceEventArgs();
                        eventArgs.Detail = errorDetails;
                        eventArgs.IsExistError = isErrorJob;

                        this.ErrorJobEvent.Invoke(this, eventArgs);
                    }

                    if (bCancelFlag == true) // 中止操作があった場合は、削除作業の成功でも失敗でもなく中止にする
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                FormClose();

            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.DeleteFontThread] Exception");
                // An exception, including one from building the bulk delete list, ends the job as
                // Cancel without raising the event.
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }

        }

        /// <summary>
        /// デバイスの探索を行なうスレッド関数です。
        /// </summary>
        public void SeachDeviceThread()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.SeachDeviceThread] Start SeachDeviceThread...");

                // Reset to true for each search condition, so after the loop it reflects only the
                // last condition and is used only in the final trace.
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();
                // Filled by SearchDev through ref for each condition.
                ArrayList _devInfoLst = new ArrayList();
                // Collects copies of the devices found, without duplicates, across all conditions.
                ArrayList _srchDevInfoLst = new ArrayList();

                // 探索条件ごとにデバイスの探索をかける
                foreach (FdDevSrchInfo _devSrchInfo in fdInfo.DevSrchInfoList)
                {
                    _bRet1 = true;

                    // A failed search is traced and its condition contributes nothing; the
                    // remaining conditions are still searched.
                    if (_sdkIF.SearchDev(fdInfo.cls_lSDKv2, _devSrchInfo, ref _devInfoLst) == false)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.SeachDeviceThread] Fail to search.");
                        _bRet1 = false;
                    }
                    if (_bRet1)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.SeachDeviceThread] Success to search.");

                        // 探索ができたら、探索したものを重複を除いて格納する
                        foreach (FdDevInfo _devInfo1 in _devInfoLst)
                        {
                            // A device is kept unless an earlier kept device matches it.
                            bool _bSrchOk = true;
                            for (int _count = 0; _count < _srchDevInfoLst.Count; _count++)
                            {
                                FdDevInfo _searchedDevInfo = (FdDevInfo)_srchDevInfoLst[_count];

                                // Two devices match when both have the same non-empty DNS name or
                                // the same non-empty IP address. For example, one found by DNS
                                // name and one found by address with that same address match
                                // through the address, so only the first one found is kept.
                                if (((_searchedDevInfo.DnsName != null) && (_searchedDevInfo.DnsName != "")
                                        && (_searchedDevInfo.DnsName == _devInfo1.DnsName))
                                    || ((_searchedDevInfo.IpAddress != null) && (_searchedDevInfo.IpAddress != "")
                                        && (_searchedDevInfo.IpAddress == _devInfo1.IpAddress)))
                                {
                                    // アドレス重複時は格納しない。
                                    _bSrchOk = false;
                                    break;
                                }
                            }
                            if (_bSrchOk)
                            {
                                // Stores a copy made with CopyTo, so later changes to SearchDev's
                                // list do not reach the results.
                                _srchDevInfoLst.Add(_devInfo1.CopyTo());
                            }
                        }
                    }
                }

                // Replaces the previous search results only here, after every condition has been
                // searched; an exception before this point leaves them unchanged.
                fdInfo.SrchDevInfoList.Clear();
                foreach (FdDevInfo _devInfo in _srchDevInfoLst)
                {
                    fdInfo.SrchDevInfoList.Add(_devInfo.CopyTo());
                }

                // OK whenever no exception occurs, even if every SearchDev call failed; in that
                // case SrchDevInfoList is simply left empty. This worker does not check
                // bCancelFlag.
                this.DialogResult = DialogResult.OK;
                FormClose();

                // Traced after FormClose, while the dialog may already be closing.
                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.SeachDeviceThread] End SeachDeviceThread, Result = {0}", _bRet1));
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.SeachDeviceThread] Exception");
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }
        }

        /// <summary>
        /// デバイスから情報を取得するスレッド関数です。
        /// </summary>
        public void GetDeviceInfoThread()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Start GetDeviceInfoThread...");

                // Becomes false when any SDK call fails; a cancel instead leaves it true and stops
                // through bCancelFlag.
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();

                // The live device entry is left untouched until the end; all reads go into the
                // copy below.
                FdDevInfo _curDevInfo = fdInfo.GetCurConDevInfo();
                // Working copy that GetDevInfo fills through ref and that supplies OptFlags and
                // OoxmlFlags for the later fetches. It is copied back with SetTo only after full
                // success.
                FdDevInfo _retDevInfo = _curDevInfo.CopyTo();
                // Each GetDevFontInfo call adds its fonts to this one list, so on success it holds
                // every type fetched, in fetch order.
                ArrayList _getFontInfo = new ArrayList();

                // A do-while(false) block, so any break jumps to the shared result handling after
                // it.
                do
                {
                    // Mirage3 devices go through the m3 SDK handle and fetch no OOXML fonts; all
                    // other devices go through the cls handle.
                    if (_curDevInfo.IsProductModeMirage3rd())
                    {
                        // Mirage3
                        if (_sdkIF.M3GetDevInfo(fdInfo.m3_ISDKv2, ref _retDevInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get device info.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PCLFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PCLForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PSFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PSForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                    }
                    else
                    {
                        if (_sdkIF.GetDevInfo(fdInfo.cls_lSDKv2, ref _retDevInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get device info.");
                            // Even on failure, an HDD-less result found by GetDevInfo is marked on
                            // the live device entry, the one change this method makes to it
                            // without success.
                            if (_retDevInfo.HddLessFlags)
                            {
                                _curDevInfo.HddLessFlags = true;
                            }
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PCLFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PCLForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PSFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PSForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        // The OOXML fetch, along with its extra step before it and after it,
                        // happens only when the refreshed device info reports OOXML support.
                        if (_retDevInfo.OoxmlFlags)
                        {
                            PerformStep();
                            if (bCancelFlag)
                            {
                                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                                break;
                            }
                            if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.OOXMLFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get OOXML font.");
                                _bRet1 = false;
                                break;
                            }
                            PerformStep();
                        }
                    }

                    // Reached only when the block finished without a break, because both failures
                    // and cancel requests break out and skip this call.
                    if ((MainForm.DbgFlags & (long)DbgFlagDefs.NoSendJob) != 0)
                    {
                        DbgLogIO.InDbgLog(_getFontInfo, _retDevInfo.IpAddress);
                    }
                } while (false);

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.GetDeviceInfoThread] End GetDeviceInfoThread, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));

                // Results are applied only after full success with no cancel request; otherwise
                // the device entry and the font lists keep their previous contents.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    // Copies the refreshed device info into the live entry that GetCurConDevInfo
                    // returns.
                    _curDevInfo.SetTo(_retDevInfo);
                    // Clears only the list for the current startup mode, the same list the loop
                    // below fills; in any other mode no list changes.
                    if (BaseForm.startupMode == StartupMode.AddDelete)
                    {
                        //通常起動
                        fdInfo.DevFontInfoList.Clear();
                    }
                    else if (BaseForm.startupMode == StartupMode.AddCollectively)
                    {
                        //保留ジョブ追加
                        fdInfo.DevFontInfoList2.Clear();
                    }
                    else if (BaseForm.startupMode == StartupMode.DeleteCollectively)
                    {
                        //保留ジョブ削除
                        fdInfo.DevFontInfoList3.Clear();
                    }
                    for (int i = 0; i < _getFontInfo.Count; i++)
                    {
                        FdDevFontInfo _fontInfo = (FdDevFontInfo)_getFontInfo[i];
                        // PCL5 macros from the device are renamed with the form name kept in
                        // BinData, the data the download workers record through
                        // AddPclFormBinDataArrayList.
                        if (_fontInfo.PdlType == FdPdlType.PCL5 && _fontInfo.FileType == FdFileType.Macro)
                        {
                            _fontInfo.Name = fdInfo.BinData.GetPCLFormName(_fontInfo, fdInfo.GetCurConDevInfo());
                        }

                        //選択中のメニューによって、追加先リストを変更する(暗号化PDFモード対応)
                        if (BaseForm.startupMode == StartupMode.AddDelete)
                        {
                            //通常起動
                            fdInfo.DevFontInfoList.Add(_fontInfo);
                        }
                        else if (BaseForm.startupMode == StartupMode.AddCollectively)
                        {
                            //保留ジョブ追加
                            fdInfo.DevFontInfoList2.Add(_fontInfo);
                        }
                        else if (BaseForm.startupMode == StartupMode.DeleteCollectively)
                        {
                            //保留ジョブ削除
                            fdInfo.DevFontInfoList3.Add(_fontInfo);
                        }
                    }

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                FormClose();
            }
            catch (Exception)
            {
                // An exception leaves the live device entry and the lists as they were unless
                // SetTo or the list updates had already started.
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Exception");
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }
        }

        /// <summary>
        /// デバイスから情報を取得するスレッド関数です。
        /// </summary>
        public void GetDeviceInfoThread2()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread2] Start GetDeviceInfoThread...");

                // Becomes false only when GetDevInfo fails; a cancel leaves it true and stops
                // through bCancelFlag.
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();

                FdDevInfo _curDevInfo = fdInfo.GetCurConDevInfo();
                // Works on a copy, as GetDeviceInfoThread does, so the live entry changes only on
                // success.
                FdDevInfo _retDevInfo = _curDevInfo.CopyTo();
                // No font is fetched here, so this list stays empty and the debug log receives an
                // empty list.
                ArrayList _getFontInfo = new ArrayList();

                // Refreshes only the device info, with one PerformStep, and leaves every font list
                // alone.
                do
                {
                    if (_curDevInfo.IsProductModeMirage3rd())
                    {
                        // Mirage3
                        if (_sdkIF.M3GetDevInfo(fdInfo.m3_ISDKv2, ref _retDevInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread2] Fail to get device info.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread2] Cancel to get device info...");
                            break;
                        }
                    }
                    else
                    {
                        if (_sdkIF.GetDevInfo(fdInfo.cls_lSDKv2, ref _retDevInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread2] Fail to get device info.");
                            // On failure an HDD-less result is still marked on the live device
                            // entry.
                            if (_retDevInfo.HddLessFlags)
                            {
                                _curDevInfo.HddLessFlags = true;
                            }
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread2] Cancel to get device info...");
                            break;
                        }
                    }

                    if ((MainForm.DbgFlags & (long)DbgFlagDefs.NoSendJob) != 0)
                    {
                        DbgLogIO.InDbgLog(_getFontInfo, _retDevInfo.IpAddress);
                    }
                } while (false);

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.GetDeviceInfoThread2] End GetDeviceInfoThread2, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));

                // Applies the refreshed info only after success with no cancel request.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    _curDevInfo.SetTo(_retDevInfo);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                FormClose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread2] Exception");
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }
        }
        
        /// <summary>
        /// デバイスからフォント情報を取得するスレッド関数です。
        /// </summary>
        public void GetFontInfoThread()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetFontInfoThread] Start GetFontInfoThread...");

                // Becomes false when any font fetch fails; a cancel leaves it true and stops
                // through bCancelFlag.
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();

                // Device info is not refreshed: OptFlags and OoxmlFlags come from the entry as
                // last stored.
                FdDevInfo _curDevInfo = fdInfo.GetCurConDevInfo();
                // Each fetch adds its fonts to this one list.
                ArrayList _getFontInfo = new ArrayList();

                do
                {
                    // Mirage3 devices fetch four font types with four steps, and no OOXML fonts.
                    if (_curDevInfo.IsProductModeMirage3rd())
                    {
                        // Mirage3
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PCLFont, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PCLForm, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PSFont, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                            break;
                        }
                        if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PSForm, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                    }
                    else
                    {
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PCLFont, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetFontInfoThread] Fail to get PCL font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetFontInfoThread] Cancel to get font info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PCLForm, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetFontInfoThread] Fail to get PCL form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetFontInfoThread] Cancel to get font info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PSFont, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetFontInfoThread] Fail to get PS font.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        if (bCancelFlag)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetFontInfoThread] Cancel to get font info...");
                            break;
                        }
                        if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PSForm, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                        {
                            Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetFontInfoThread] Fail to get PS form.");
                            _bRet1 = false;
                            break;
                        }
                        PerformStep();
                        // The OOXML fetch and its two extra steps happen only when the stored
                        // device info reports OOXML support.
                        if (_curDevInfo.OoxmlFlags)
                        {
                            PerformStep();
                            if (bCancelFlag)
                            {
                                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetFontInfoThread] Cancel to get font info...");
                                break;
                            }
                            if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.OOXMLFont, _curDevInfo.OptFlags, ref _getFontInfo) == false)
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetFontInfoThread] Fail to get OOXML font.");
                                _bRet1 = false;
                                break;
                            }
                            PerformStep();
                        }
                    }

                    // Reached only without a break, since failures and cancel requests break out
                    // first.
                    if ((MainForm.DbgFlags & (long)DbgFlagDefs.NoSendJob) != 0)
                    {
                        DbgLogIO.InDbgLog(_getFontInfo, _curDevInfo.IpAddress);
                    }
                } while (false);

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.GetFontInfoThread] End GetFontInfoThread, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));

                // On success with no cancel request, the list for the current startup mode is
                // replaced with the fetched fonts; otherwise every list is kept as it was.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    if (BaseForm.startupMode == StartupMode.AddDelete)
                    {
                        //通常起動
                        fdInfo.DevFontInfoList.Clear();
                    }
                    else if (BaseForm.startupMode == StartupMode.AddCollectively)
                    {
                        //保留ジョブ追加
                        fdInfo.DevFontInfoList2.Clear();
                    }
                    else if (BaseForm.startupMode == StartupMode.DeleteCollectively)
                    {
                        //保留ジョブ削除
                        fdInfo.DevFontInfoList3.Clear();
                    }
                    for (int i = 0; i < _getFontInfo.Count; i++)
                    {
                        FdDevFontInfo _fontInfo = (FdDevFontInfo)_getFontInfo[i];
                        // PCL5 macros get their form name from BinData before being added.
                        if (_fontInfo.PdlType == FdPdlType.PCL5 && _fontInfo.FileType == FdFileType.Macro)
                        {
                            _fontInfo.Name = fdInfo.BinData.GetPCLFormName(_fontInfo, fdInfo.GetCurConDevInfo());
                        }
                        //選択中のメニューによって、追加先リストを変更する(暗号化PDFモード対応)
                        if (BaseForm.startupMode == StartupMode.AddDelete)
                        {
                            //通常起動
                            fdInfo.DevFontInfoList.Add(_fontInfo);
                        }
                        else if(BaseForm.startupMode == StartupMode.AddCollectively)
                        {
                            //保留ジョブ追加
                            fdInfo.DevFontInfoList2.Add(_fontInfo);
                        }
                        else if(BaseForm.startupMode == StartupMode.DeleteCollectively)
                        {
                            //保留ジョブ削除
                            fdInfo.DevFontInfoList3.Add(_fontInfo);
                        }
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                FormClose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetFontInfoThread] Exception");
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }
        }

        /// <summary>
        /// デバイスからログ情報を取得するスレッド関数です。
        /// </summary>
        public void GetLogInfoThread()
        {
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetLogInfoThread] Start GetLogInfoThread...");

                // Becomes false when the log fetch fails.
                bool _bRet1 = true;
                FdSDKIF _sdkIF = new FdSDKIF();

                FdDevInfo _curDevInfo = fdInfo.GetCurConDevInfo();
                // Filled by the log call through ref.
                ArrayList _getLogInfo = new ArrayList();

                // There is no progress and no cancel check during the single log call, so a cancel
                // request is only seen in the result check afterwards.
                if (_curDevInfo.IsProductModeMirage3rd())
                {
                    // Mirage3
                    if (_sdkIF.M3GetDevLogInfo(fdInfo.m3_ISDKv2, ref _getLogInfo) == false)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to log.");
                        _bRet1 = false;
                    }

                }
                else 
                {
                    if (_sdkIF.GetDevLogInfo(fdInfo.cls_lSDKv2, ref _getLogInfo) == false)
                    {
                        Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetLogInfoThread] Fail to log.");
                        _bRet1 = false;
                    }
                }

                Trace.WriteLineIf(trcSwitch.TraceInfo, String.Format("[OpenAPISDKIFForm.GetLogInfoThread] End GetLogInfoThread, Result = {0}, CancelFlag = {1}", _bRet1, bCancelFlag));

                // On success with no cancel request, the fetched log entries replace
                // DevLogInfoList; otherwise it keeps its previous entries.
                if ((_bRet1 == true) && (bCancelFlag == false))
                {
                    fdInfo.DevLogInfoList.Clear();
                    foreach (FdDevLogInfo _devLogInfo in _getLogInfo)
                    {
                        fdInfo.DevLogInfoList.Add(_devLogInfo);
                    }

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                FormClose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetLogInfoThread] Exception");
                this.DialogResult = DialogResult.Cancel;
                FormClose();
            }
        }

        /// <summary>
        /// Applies the shared form style when the dialog loads, then handles a result the worker
        /// set before the dialog was shown.
        /// </summary>
        private void OpenAPISDKIFForm_Load(object sender, EventArgs e)
        {
            FdComFunc.InitFormStyle(this);
            // A worker that ended before the dialog was shown set DialogResult on a form that was
            // not modal yet, which closes nothing under Mono; set again now, it closes the dialog.
            if (this.DialogResult != DialogResult.None)
            {
                this.DialogResult = this.DialogResult;
            }
        }

        private void OpenAPISDKIFForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by the Cancel button, Esc or the close box, not by a worker's OK: the worker
            // stops at its next check of bCancelFlag and ends the run as cancelled.
            if (this.DialogResult != DialogResult.OK)
            {
                bCancelFlag = true;
            }
        }

        // ========================================
        // === Property
        // ========================================
        public bool IsBulkProcess
        {
            // Set by the caller before the delete worker finishes. DeleteFontThread reads it to
            // decide whether a failed send raises ErrorJobEvent.
            get
            {
                return m_isBulkProcess;
            }
            set
            {
                m_isBulkProcess = value;
            }
        }

        /// <summary>
        /// 一括削除の際に削除対象となるフォントリストを作る関数
        /// </summary>
        /// <returns></returns>
        private ArrayList getDeleteFontListForBukDelete()
        {
            // Holds the device's own font objects, not the entries selected in DevFontInfoList3.
            ArrayList lstReturn = new ArrayList();
            List<FdDevFontInfo> devListFromDevice = new List<FdDevFontInfo>();
            // Connects, logs in and reads the device's current fonts. The list is empty if a fetch
            // failed or a cancel was requested.
            devListFromDevice = getFontListFromDevice();

            for (int i = 0; i < fdInfo.DevFontInfoList3.Count; i++)
            {
                FdDevFontInfo _fontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList3[i];

                // Only entries selected for deletion are matched.
                if ((_fontInfo.ExecFlags & FdExecFlags.Deleting) == FdExecFlags.Deleting)
                {
                    for (int j = 0; j < devListFromDevice.Count; j++)
                    {
                        // A device font matches a selection when both Name and Source are equal.
                        // Every matching device font is added, so two device fonts with the same
                        // name and source are both deleted, and a selection listed twice adds its
                        // match twice.
                        if (_fontInfo.Name == devListFromDevice[j].Name)
                        {
                            if (_fontInfo.Source == devListFromDevice[j].Source)
                            {
                                // In security mode only selections whose PdlType is PS are kept,
                                // the same rule DownloadFontThread2 applies when adding fonts.
                                if (!fdInfo.GetCurConDevInfo().SecurityMode || (_fontInfo.PdlType == FdPdlType.PS))
                                {
                                    // 暗号化PDFモードでなければ、または、PS フォントならば、追加
                                    lstReturn.Add(devListFromDevice[j]);
                                }
                            }
                        }
                    }
                }
            }

            // The device's objects carry no selection flags, so Deleting is set on each one to
            // make DeleteFontThread's flag check select them.
            foreach (FdDevFontInfo _fontInfo in lstReturn)
            {
                _fontInfo.ExecFlags |= FdExecFlags.Deleting;
            }
            return lstReturn;         
        }
        
        /// <summary>
        /// 一括削除の際に、デバイスからフォントリストを取得する
        /// </summary>
        /// <returns></returns>
        private List<FdDevFontInfo> getFontListFromDevice()
        {

            // Stays empty unless every fetch succeeds and no cancel is requested.
            List<FdDevFontInfo> lstReturn = new List<FdDevFontInfo>();
            // Becomes false when any fetch fails; later fetches still run, but the method then
            // returns an empty list.
            bool _bRet1 = true;
            FdSDKIF _sdkIF = new FdSDKIF();

            FdDevInfo _curDevInfo = fdInfo.GetCurConDevInfo();
            // The copy supplies OptFlags for the fetches; it is never written back.
            FdDevInfo _retDevInfo = _curDevInfo.CopyTo();
            ArrayList _getFontInfo = new ArrayList();

            // Opens its own connection and login on the worker thread for the current device and
            // closes them at the end of each branch.
            if (_curDevInfo.IsProductModeMirage3rd())
            {
                // Mirage3
                FdSDKIF.M3SDKConnect(fdInfo.m3_ISDKv2, _curDevInfo.IpAddress, _curDevInfo.OpenApiPortNum,
                                    _curDevInfo.OpenApiLoginName, _curDevInfo.OpenApiPassword);

                FdSDKIF.M3DevLogin(fdInfo.m3_ISDKv2, _curDevInfo.AdminPassword, true);

                if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PCLFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL font.");
                    _bRet1 = false;
                }
                PerformStep();

                // A cancel request is only traced here; the remaining fetches still run, and the
                // check after the branches returns an empty list.
                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PCLForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL form.");
                    _bRet1 = false;
                }
                PerformStep();

                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PSFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS font.");
                    _bRet1 = false;
                }
                PerformStep();
                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                if (_sdkIF.M3GetDevFontInfo(fdInfo.m3_ISDKv2, eFdGetFontType.PSForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS form.");
                    _bRet1 = false;
                }
                PerformStep();

                // Logs out and disconnects after the four Mirage3 fetches, whether or not they
                // succeeded.
                FdSDKIF.M3DevLogout(fdInfo.m3_ISDKv2);
                FdSDKIF.M3SDKDisConnect(fdInfo.m3_ISDKv2);
            }
            else 
            {
                // Connects by IP address when one is set, otherwise by DNS name, otherwise with
                // null.
                string connectString = null;
                if (_curDevInfo.IpAddress != null)
                {
                    connectString = _curDevInfo.IpAddress;
                }
                else if (_curDevInfo.DnsName != null)
                {
                    connectString = _curDevInfo.DnsName;
                }

                // ここから読み込み動作
                FdSDKIF.SDKConnect(fdInfo.cls_lSDKv2, _curDevInfo, connectString,
                                    _curDevInfo.OpenApiLoginName, _curDevInfo.OpenApiPassword);

                FdSDKIF.DevLogin(fdInfo.cls_lSDKv2, _curDevInfo.AdminPassword, true);

                if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PCLFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL font.");
                    _bRet1 = false;
                }
                // Each of the five fetches in this branch steps the dialog's bar, on top of the
                // deletion steps DeleteFontThread makes later.
                PerformStep();

                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PCLForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PCL form.");
                    _bRet1 = false;
                }
                PerformStep();

                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PSFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS font.");
                    _bRet1 = false;
                }
                PerformStep();
                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.PSForm, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get PS form.");
                    _bRet1 = false;
                }
                PerformStep();
                if (bCancelFlag)
                {
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[OpenAPISDKIFForm.GetDeviceInfoThread] Cancel to get device info...");
                }
                // OOXML fonts are fetched here whatever OoxmlFlags says, unlike
                // GetDeviceInfoThread and GetFontInfoThread.
                if (_sdkIF.GetDevFontInfo(fdInfo.cls_lSDKv2, eFdGetFontType.OOXMLFont, _retDevInfo.OptFlags, ref _getFontInfo) == false)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPISDKIFForm.GetDeviceInfoThread] Fail to get OOXML font.");
                    _bRet1 = false;
                }
                PerformStep();

                // Logs out and disconnects after the five fetches, whether or not they succeeded.
                FdSDKIF.DevLogout(fdInfo.cls_lSDKv2);
                FdSDKIF.SDKDisConnect(fdInfo.cls_lSDKv2);
            }

            // The list is filled only after every fetch succeeded with no cancel request.
            if ((_bRet1 == true) && (bCancelFlag == false))
            {
                for (int i = 0; i < _getFontInfo.Count; i++)
                {
                    FdDevFontInfo _fontInfo = (FdDevFontInfo)_getFontInfo[i];
                    // PCL5 macros are renamed with the BinData form name, so names compare the
                    // same way as in the lists GetDeviceInfoThread and GetFontInfoThread build,
                    // which getDeleteFontListForBukDelete matches against.
                    if (_fontInfo.PdlType == FdPdlType.PCL5 && _fontInfo.FileType == FdFileType.Macro)
                    {
                        _fontInfo.Name = fdInfo.BinData.GetPCLFormName(_fontInfo, fdInfo.GetCurConDevInfo());
                    }
                    lstReturn.Add(_fontInfo);
                }
            }

            return lstReturn;
        }

        // ========================================
        //
        // === Private Method
        //
        // ========================================

        /// <summary>
        /// フォームのリソース対応です。
        /// </summary>
        private void myFormResourceSetting()
        {
            // Uses the type's full name, including the namespace, as the resource key for both the
            // title and the control texts.
            this.Text = FdResource.GetString(this.GetType().ToString());

            FdResource.ResourceSetting(this.Controls, this.GetType().ToString());
        }

        /// <summary>
        /// プログレスバーを進めます。
        /// </summary>
        private void PerformStep()
        {
            try
            {
                // Workers call this on their own thread, so it invokes itself on the UI thread.
                // Invoke waits until the step has run.
                if (this.InvokeRequired)   // Invokeが必要か（UIを操作しているスレッド以外で呼ばれたら、Invokeが必要です）
                {
                    this.Invoke(new PerformstepDelegete(this.PerformStep));
                    return;
                }

                // Runs on the UI thread; it adds Step (1) to the value and stops at Maximum.
                SDFIFProgressBar.PerformStep();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// フレームワークにフォームを閉じさせます。
        /// </summary>
        private void FormClose()
        {
        }
    }
}
