/*
 * Shows a checklist of the device fonts and forms in the shared FdInfo that may be deleted, and
 * runs the deletion for the rows the user checks. The constructor stores FdInfo before filling the
 * list, because each row's Tag holds that entry's index in DevFontInfoList and the execute handler
 * reads the entries back through it. On execute, the checked entries are flagged Deleting and a
 * confirmation dialog is shown. If confirmed, OpenAPISDKIFForm runs between StartDeviceAccess and
 * EndDeviceAccess, and the Deleting marks are cleared on every normal exit path. Column sorting
 * keeps its state in the static ClickColumn, which the nested comparer reads to choose the sort
 * direction.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using PluginAppInterface;
using ExporterLib;
using TeldaDor.PluginGui;

namespace TeldaDor
{
    /// <summary>
    /// 削除するデバイスフォントのリストを表示し、ユーザに削除デバイスフォントを選択させるフォーラス。.<br></br>
    /// </summary>
    public class DeleteFontForm : TeldaDor.PluginGui.AddDeleteConfirmBase
    {
        private System.Windows.Forms.GroupBox DeleteFontGroupBox;
        private System.Windows.Forms.Button DeleteFontListAllClearButton;
        private System.Windows.Forms.Button DeleteFontListAllSelectButton;
        private System.Windows.Forms.ListView DeleteFontListView;
        private System.Windows.Forms.Button DeleteFontCancelButton;
        private System.Windows.Forms.Button DeleteFontButton;
        private System.Windows.Forms.Label DeleteFontCommentLabel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Static, so every instance shares it, and each new form overwrites it with its own
        /// argument; row Tags index into this object's DevFontInfoList.
        /// </summary>
        private static FdInfo fdInfo;  // 記憶情報.

        /// <summary>
        /// Either -1 or the last column clicked; clicking the same column twice returns it to -1,
        /// which the comparer treats as descending order.
        /// </summary>
        private static int ClickColumn = -1;
        private System.Windows.Forms.LinkLabel DeleteFontlinkLabel;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Also read by the nested comparer, which has no instance of its own.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

        /// <summary>
        /// コンストラクター.
        /// </summary>
        public DeleteFontForm(FdInfo f)
        {
            // Must run before the try block, because InitializeDeleteFontForm adds columns and
            // rows to the ListView created here.
            InitializeComponent();

            // Failures are only traced, so the form still opens even if the list was filled only
            // in part; UpdateEnableControl then disables the execute button because nothing is
            // checked yet.
            try {
                // 記憶を初期化
                fdInfo = f;

                // フォーム初期化
                InitializeDeleteFontForm();

                // 表示更新.
                UpdateEnableControl();
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontForm] Exception");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// 保持している資源をを開放.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the tooltip; base.Dispose releases the
            // controls.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// コンポーネント デザイナでサポートされているメソッド コード.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteFontForm));
            this.DeleteFontGroupBox = new System.Windows.Forms.GroupBox();
            this.DeleteFontListAllClearButton = new System.Windows.Forms.Button();
            this.DeleteFontListAllSelectButton = new System.Windows.Forms.Button();
            this.DeleteFontListView = new System.Windows.Forms.ListView();
            this.DeleteFontCancelButton = new System.Windows.Forms.Button();
            this.DeleteFontButton = new System.Windows.Forms.Button();
            this.DeleteFontCommentLabel = new System.Windows.Forms.Label();
            DeleteFontlinkLabel = new System.Windows.Forms.LinkLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DeleteFontGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeleteFontGroupBox
            // 
            resources.ApplyResources(this.DeleteFontGroupBox, "DeleteFontGroupBox");
            this.DeleteFontGroupBox.Controls.Add(this.DeleteFontListAllClearButton);
            this.DeleteFontGroupBox.Controls.Add(this.DeleteFontListAllSelectButton);
            this.DeleteFontGroupBox.Controls.Add(this.DeleteFontListView);
            this.DeleteFontGroupBox.Name = "DeleteFontGroupBox";
            this.DeleteFontGroupBox.TabStop = false;
            // 
            // DeleteFontListAllClearButton
            // 
            resources.ApplyResources(this.DeleteFontListAllClearButton, "DeleteFontListAllClearButton");
            this.DeleteFontListAllClearButton.Name = "DeleteFontListAllClearButton";
            this.toolTip1.SetToolTip(this.DeleteFontListAllClearButton, resources.GetString("TeldaDor_String_DeleteFontListAllClearButton.ToolTip"));
            this.DeleteFontListAllClearButton.Click += new System.EventHandler(this.DeleteFontListAllClearButtonClick);
            // 
            // DeleteFontListAllSelectButton
            // 
            resources.ApplyResources(this.DeleteFontListAllSelectButton, "DeleteFontListAllSelectButton");
            this.DeleteFontListAllSelectButton.Name = "DeleteFontListAllSelectButton";
            this.toolTip1.SetToolTip(this.DeleteFontListAllSelectButton, resources.GetString("TeldaDor_String_DeleteFontListAllSelectButton.ToolTip"));
            this.DeleteFontListAllSelectButton.Click += new System.EventHandler(this.DeleteFontListAllSelectButtonClick);
            // 
            // DeleteFontListView
            // 
            resources.ApplyResources(this.DeleteFontListView, "DeleteFontListView");
            this.DeleteFontListView.CheckBoxes = true;
            this.DeleteFontListView.FullRowSelect = true;
            this.DeleteFontListView.GridLines = true;
            this.DeleteFontListView.Name = "DeleteFontListView";
            this.DeleteFontListView.UseCompatibleStateImageBehavior = false;
            this.DeleteFontListView.View = System.Windows.Forms.View.Details;
            this.DeleteFontListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DeleteFontListViewItemCheck);
            this.DeleteFontListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeleteFontListViewColumnClick);
            // 
            // DeleteFontCancelButton
            // 
            resources.ApplyResources(this.DeleteFontCancelButton, "DeleteFontCancelButton");
            this.DeleteFontCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DeleteFontCancelButton.Name = "DeleteFontCancelButton";
            this.toolTip1.SetToolTip(this.DeleteFontCancelButton, resources.GetString("TeldaDor_String_DeleteFontCancelButton.ToolTip"));
            this.DeleteFontCancelButton.Click += new System.EventHandler(this.DeleteFontCancelButtonClick);
            // 
            // DeleteFontButton
            // 
            resources.ApplyResources(this.DeleteFontButton, "DeleteFontButton");
            this.DeleteFontButton.Name = "DeleteFontButton";
            this.toolTip1.SetToolTip(this.DeleteFontButton, resources.GetString("TeldaDor_String_DeleteFontButton.ToolTip"));
            this.DeleteFontButton.Click += new System.EventHandler(this.DeleteFontButtonClick);
            // 
            // DeleteFontCommentLabel
            // 
            resources.ApplyResources(this.DeleteFontCommentLabel, "DeleteFontCommentLabel");
            this.DeleteFontCommentLabel.Name = "DeleteFontCommentLabel";
            // 
            // DeleteFontlinkLabel
            // 
            resources.ApplyResources(this.DeleteFontlinkLabel, "DeleteFontlinkLabel");
            this.DeleteFontlinkLabel.Name = "DeleteFontlinkLabel";
            this.DeleteFontlinkLabel.TabStop = true;
            this.toolTip1.SetToolTip(this.DeleteFontlinkLabel, resources.GetString("TeldaDor_String_DeleteFontlinkLabel.ToolTip"));
            this.DeleteFontlinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DeleteFontlinkLabel_LinkClicked);
            // 
            // DeleteFontForm
            // 
            this.AcceptButton = this.DeleteFontButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DeleteFontCancelButton;
            this.Controls.Add(DeleteFontlinkLabel);
            this.Controls.Add(this.DeleteFontGroupBox);
            this.Controls.Add(this.DeleteFontCancelButton);
            this.Controls.Add(this.DeleteFontButton);
            this.Controls.Add(this.DeleteFontCommentLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("TeldaDor_String_$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteFontForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.DeleteFontForm_Load);
            this.DeleteFontGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// フォーム初期化。
        /// </summary>
        /// <returns>void</returns>
        private void InitializeDeleteFontForm()
        {
            try {
                // 削除するデバイスフォントのリストを更新.
                string[] strHeaderArray;
                // The six-entry width table below is indexed by header position, so the header
                // array may have at most six entries; a longer one would throw into the catch
                // before any rows are added.
                strHeaderArray = FdResource.GetHeaderStringArrayOfFontListView(false);
                int[] headerColumnWidthArray = {60,60,60,155,60,60};
                for(int i=0 ; i<strHeaderArray.Length ; i++) {
                    DeleteFontListView.Columns.Add(new ColumnHeader());
                    DeleteFontListView.Columns[i].Text = strHeaderArray[i];
                    DeleteFontListView.Columns[i].Width = headerColumnWidthArray[i];
                }

                // FD情報から削除できるデバイスフォントを抽出し、削除するデバイスフォントのリストに書き込み.
                for(int i=0 ; i<fdInfo.DevFontInfoList.Count ; i++) {
                    // 追加・削除の対象となっているフォントは除外
                    FdDevFontInfo targetFontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList[i];
                    // Entries already queued for adding or deleting are left out, so the same font
                    // cannot be queued twice.
                    if((targetFontInfo.ExecFlags & (FdExecFlags.Adding | FdExecFlags.Deleting)) != 0) {
                        continue;
                    }

                    // 削除除外のフォントは削除不可
                    if((targetFontInfo.ExecFlags & FdExecFlags.Deleted) != 0) {
                        continue;
                    }

                    // 内蔵フォントは削除不可
                    if(((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Source == FdSource.Internal) {
                        continue;
                    }

                    // デバイスのRAM上に所属するPSは削除処理を行わない
                    if((((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Source == FdSource.Ram) &&
                      (((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType == FdPdlType.PS)
                    ) {
                        continue;
                    }

                    // デバイスのRAM上に所属するOOXMLフォームは削除処理を行わない
                    if((((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Source == FdSource.Ram) &&
                      (((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType == FdPdlType.OOXML)
                    ) {
                        continue;
                    }

                    // セキュリティモードON且つ、PS以外の場合、リストに表示しない
                    if((fdInfo.GetCurConDevInfo().SecurityMode == true) &&
                       (((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType != FdPdlType.PS)) {
                        continue;
                    }

                    // The item created here is discarded; Items.Add returns the item that was
                    // actually inserted, and the sub-items are added to that one.
                    ListViewItem LVI = new ListViewItem();
                    LVI = DeleteFontListView.Items.Add(FdResource.GetPDLTypeToString(((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType));
                    LVI.SubItems.Add(FdResource.GetFileTypeToString(((FdDevFontInfo)fdInfo.DevFontInfoList[i]).FileType));
                    LVI.SubItems.Add(FdResource.GetSourceToString(((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Source));
                    LVI.SubItems.Add(((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Name);
                    // && binds tighter than ||, so the ID cell is blank for an internal PCL5 font,
                    // or for any PS or OOXML entry; internal entries were already skipped, so in
                    // practice PS and OOXML rows get the blank, e.g. a PS entry with Id 7 shows a
                    // space while a RAM PCL5 font with Id 7 shows "7".
                    if((((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType == FdPdlType.PCL5) &&
                       (((FdDevFontInfo)fdInfo.DevFontInfoList[i]).FileType == FdFileType.Font) &&
                       (((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Source == FdSource.Internal) ||
                       ((((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType == FdPdlType.PS) ||
                        (((FdDevFontInfo)fdInfo.DevFontInfoList[i]).PdlType == FdPdlType.OOXML))) {
                        LVI.SubItems.Add(FdResource.GetListViewSpaceChar());
                    }else {
                        LVI.SubItems.Add(((FdDevFontInfo)fdInfo.DevFontInfoList[i]).Id.ToString());
                    }
                    // Stores the index in DevFontInfoList rather than the row position, so skipped
                    // entries and later sorting do not break the lookup in DeleteFontButtonClick.
                    LVI.Tag = i;
                }
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.InitializeDeleteFontForm] Exception");
            }
        }

        /// <summary>
        /// 表示更新。
        /// </summary>
        /// <returns>void</returns>
        private void UpdateEnableControl()
        {
            try {
                // Used when no ItemCheck event is involved; the button is enabled only when at
                // least one row is checked.
                DeleteFontButton.Enabled = !(DeleteFontListView.CheckedItems.Count == 0);
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[DeleteFontForm.UpdateEnableControl] Delete button enable : " + DeleteFontButton.Enabled);
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.UpdateEnableControl] Exception");
            }
        }

        /// <summary>
        /// 表示更新。
        /// </summary>
        /// <param name="e">e</param>
        /// <returns>void</returns>
        private void UpdateEnableControl(ItemCheckEventArgs e)
        {
            try {
                // ItemCheck fires before the state changes, so CheckedItems still shows the old
                // set: unchecking the only checked row (count 1) disables the button, unchecking
                // one of two leaves it enabled, and checking any row enables it.
                if(e.CurrentValue == CheckState.Checked) {
                    DeleteFontButton.Enabled = !(DeleteFontListView.CheckedItems.Count == 1);
                }else {
                    DeleteFontButton.Enabled = true;
                }
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[DeleteFontForm.UpdateEnableControl] Delete button enable : " + DeleteFontButton.Enabled);
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.UpdateEnableControl] Exception");
            }
        }

        /// <summary>
        ///  削除するデバイスフォントのリスト:全て選択(ボタン)が押されたときのイベントハンドラ.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteFontListAllSelectButtonClick(object sender, EventArgs e)
        {
            try {
                // Each Checked assignment raises ItemCheck, so the execute button state follows
                // row by row; on an empty list nothing changes.
                for(int i=0 ; i<DeleteFontListView.Items.Count ; i++) {
                    DeleteFontListView.Items[i].Checked = true;
                }
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontListAllSelectButtonClick] Exception");
            }
        }

        /// <summary>
        ///  削除するデバイスフォントのリスト:全て選択解除(ボタン)が押されたときのイベントハンドラ.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteFontListAllClearButtonClick(object sender, EventArgs e)
        {
            try {
                // Unchecking the last checked row sees a count of 1 in the ItemCheck handler,
                // which disables the execute button.
                for(int i=0 ; i<DeleteFontListView.Items.Count ; i++) {
                    DeleteFontListView.Items[i].Checked = false;
                }
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontListAllClearButtonClick] Exception");
            }
        }

        /// <summary>
        /// Opens the help topic for this dialog.
        /// </summary>
        private void DeleteFontlinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page9);
        }

        /// <summary>
        ///  実行(ボタン)が押されたときのイベントハンドラ.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteFontButtonClick(object sender, EventArgs e)
        {
            try {
                bool showConfirmDeleteFontDlg = false;

                // 選択されたフォントを削除対象にする
                ListView.CheckedListViewItemCollection coll = DeleteFontListView.CheckedItems;
                // Replaces each checked entry's flags with Deleting, dropping any other bits; the
                // confirmation dialog receives the whole list, including these marked entries.
                foreach(ListViewItem listItem in coll) {
                    int tag = (int)listItem.Tag;
                    FdDevFontInfo target = (FdDevFontInfo)fdInfo.DevFontInfoList[tag];
                    target.ExecFlags = FdExecFlags.Deleting;
                }

                ConfirmDeleteFontForm dlg = new ConfirmDeleteFontForm(fdInfo.DevFontInfoList);
                // Only OK continues to deletion; any other result goes to the final else branch,
                // which clears the marks and leaves this form open.
                showConfirmDeleteFontDlg = (dlg.ShowDialog()==DialogResult.OK);

                if(showConfirmDeleteFontDlg) {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontButtonClick] Delete fonts/forms from device...");
                    DialogResult ret = DialogResult.None;

                    // OpenAPI処理が走っているかどうか、より慎重にチェック
                    if((OpenAPISDKIFForm.IsThreadAlive())) {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg20")
                                        + "\n\n" + FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") +" : " + fdInfo.GetCurConDevInfo().RegDevName,
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ret = DialogResult.Cancel;
                    }else {
                        // 排他ロック開始
                        StartDeviceAccess();

                        // 削除処理のフォーム表示
                        OpenAPISDKIFForm openAPIForm = new OpenAPISDKIFForm(fdInfo, 2u);
                        // The modal dialog runs the deletion on the device and is disposed as soon
                        // as it returns.
                        ret = openAPIForm.ShowDialog();
                        openAPIForm.Dispose();
                    }

                    // Reached both when the device was busy and when the deletion dialog returned
                    // Cancel; device access is ended with code 3 and the Deleting marks are
                    // cleared, while this form stays open.
                    if(ret == DialogResult.Cancel) {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg20")
                                        + "\n\n" + FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") +" : " + fdInfo.GetCurConDevInfo().RegDevName,
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Trace.WriteLineIf(trcSwitch.TraceWarning, "[DeleteFontForm.DeleteFontButtonClick] Cancel to delete font/form.");
                        EndDeviceAccess(3, "", "");
                        fdInfo.ClearDeletingFont();
                    }else {
                        Trace.WriteLineIf(trcSwitch.TraceInfo, "[DeleteFontForm.DeleteFontButtonClick] Success to delete font/form.");

                        // 削除対象の再取得とOOXMLが含まれているかの判定
                        coll = DeleteFontListView.CheckedItems;
                        // The checked rows are read again through their Tags, and the notice is
                        // shown at most once, at the first OOXML entry, because of the break.
                        foreach(ListViewItem listItem in coll) {
                            int tag = (int)listItem.Tag;
                            FdDevFontInfo target = (FdDevFontInfo)fdInfo.DevFontInfoList[tag];

                            //  「OfficeFormプラグイン」との排他処理を行う
                            if(target.PdlType == FdPdlType.OOXML) {
                                System.Windows.Forms.MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSInformationMsg11"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            }
                        }

                        // Clears the marks before ending device access with code 0; setting
                        // DialogResult to OK then closes this modal form.
                        fdInfo.ClearDeletingFont();
                        EndDeviceAccess(0, "", "");
                        this.DialogResult = DialogResult.OK;
                    }
                }else {
                    // The user declined the confirmation: the marks are cleared so the entries can
                    // be chosen again, and the form stays open.
                    Trace.WriteLineIf(trcSwitch.TraceWarning, "[DeleteFontForm.DeleteFontButtonClick] Cancel to delete font/form.");
                    fdInfo.ClearDeletingFont();
                }
                dlg.Dispose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontButtonClick] Exception");
            }
        }

        /// <summary>
        ///  キャンセル(ボタン)が押されたときのイベントハンドラ.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>void</returns>
        private void DeleteFontCancelButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///  削除するデバイスフォントのリスト:チェックボックスを更新する度に発生するイベントハンドラ.
        /// </summary>
        /// <remarks>
        ///  削除するデバイスフォントのリストのチェックボックスを更新される度にこのメソッドが呼ばれます。<br></br>
        ///  このフォームの『実行』ボタンのEnableの設定を行います。 <br></br>
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>void</returns>
        private void DeleteFontListViewItemCheck(object sender, ItemCheckEventArgs e)
        {
            try {
                // The work is done by the overload that takes the event args, since the checked
                // count has not yet changed at this point.
                UpdateEnableControl(e);
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontListViewItemCheck] Exception");
            }
        }

        /// <summary>
        ///  削除可能デバイスフォントのリストのヘッダーをクリックしたときのイベントハンドラ.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteFontListViewColumnClick(object sender, ColumnClickEventArgs e)
        {
            try {
                // read column number.
                ClickColumn = ((ClickColumn == e.Column) ? -1 : e.Column);
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[DeleteFontForm.DeleteFontListViewColumnClick] e.Column : " + e.Column);

                // A new comparer is created for each click, so the sort key follows the column
                // just clicked while the direction comes from ClickColumn.
                this.DeleteFontListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
                this.DeleteFontListView.Sort();
            }
            catch {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DeleteFontForm.DeleteFontListViewColumnClick] Exception");
            }
        }

        private void DeleteFontForm_Load(object sender, EventArgs e)
        {
            // Applies localized text and tooltip settings first, then the help location and the
            // shared form style.
            myFormResourceSetting();

            helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

            FdComFunc.InitFormStyle(this);
        }

        /// <summary>
        /// ソート用の条件クラス
        /// </summary>
        private class ListViewItemComparer: System.Collections.IComparer
        {
            /// <summary>
            /// Index of the sub-item compared; 0 is the PDL type column.
            /// </summary>
            private int col;

            public ListViewItemComparer()
            {
                col = 0;
            }
            public ListViewItemComparer(int column)
            {
                col = column;
            }
            /// <summary>
            /// ソート用比較関数
            /// </summary>
            /// <param name="x">比較アイテムx</param>
            /// <param name="y">比較アイテムy</param>
            /// <returns>比較結果</returns>
            public int Compare(object x, object y)
            {
                try {
                    // If either row lacks the column, the two rows compare as equal and keep no
                    // defined order.
                    if((col < ((ListViewItem)x).SubItems.Count) && (col < ((ListViewItem)y).SubItems.Count)) {
                        if(DeleteFontForm.ClickColumn == -1) {
                            // Negating the result reverses the order; the comparison is on text,
                            // so IDs sort as strings, e.g. ascending gives "10" before "9".
                            return 0 - String.Compare(((ListViewItem)x).SubItems[col].Text,((ListViewItem)y).SubItems[col].Text);
                        }
                        return String.Compare(((ListViewItem)x).SubItems[col].Text,((ListViewItem)y).SubItems[col].Text);
                    }
                    return 0;
                }
                catch {
                    Trace.WriteLineIf(DeleteFontForm.trcSwitch.TraceError, "[[DeleteFontForm.ListViewItemComparer.Compare] Exception");
                    // Any failure compares as equal, so sorting continues instead of stopping.
                    return 0;
                }
           }
        }

        /// <summary>
        ///  画面のリソース設定をする.
        /// </summary>
        private void myFormResourceSetting()
        {
            // Delays are in milliseconds: the tip shows after 1 s, stays 5 s, and reappears after
            // 0.5 s when the pointer moves to another control.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // The resource key is the full type name, so renaming the class or namespace changes
            // which title string is looked up.
            this.Text = FdResource.GetString(this.GetType().ToString());

            // Uses the same type-name key to apply localized strings and tooltips to the child
            // controls.
            FdResource.ResourceSetting(this.Controls, this.toolTip1, this.GetType().ToString());
        }
    }
}
