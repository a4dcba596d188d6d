/*
 * Modal dialog that lists per-device failures from a supplied collection, one row per entry
 * showing the registration name, the address and the font file's name without its folder.
 * ErrorCollection, and IsAddOperate if needed, must be set before the form is shown. Load fills
 * the list and, when IsAddOperate is false, replaces the explanation label with the bulk-error
 * text. OK closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TeldaDor
{
    public class ErrorJobListForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.ListView lstErrorDetails;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ColumnHeader clmDevName;
        private System.Windows.Forms.ColumnHeader clmAddress;
        private System.Windows.Forms.ColumnHeader clmFileName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Defaults to false, so unless it is set true the label shows the bulk-error text.
        /// </summary>
        private bool isAddOperate;
        /// <summary>
        /// Must be set before Load: setListView reads its Count, so a null collection throws there.
        /// </summary>
        private FdErrorDetailsJobCollection errDetailList;

        /// <summary>
        /// ErrorJobListFormクラスのインスタンスを初期化します。
        /// </summary>
        public ErrorJobListForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorJobListForm));
            this.lblExplanation = new System.Windows.Forms.Label();
            this.lstErrorDetails = new System.Windows.Forms.ListView();
            this.clmDevName = new System.Windows.Forms.ColumnHeader();
            this.clmAddress = new System.Windows.Forms.ColumnHeader();
            this.clmFileName = new System.Windows.Forms.ColumnHeader();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblExplanation
            // 
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.Name = "lblExplanation";
            // 
            // lstErrorDetails
            // 
            this.lstErrorDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmDevName,
            this.clmAddress,
            this.clmFileName});
            this.lstErrorDetails.GridLines = true;
            resources.ApplyResources(this.lstErrorDetails, "lstErrorDetails");
            this.lstErrorDetails.Name = "lstErrorDetails";
            this.lstErrorDetails.UseCompatibleStateImageBehavior = false;
            this.lstErrorDetails.View = System.Windows.Forms.View.Details;
            // 
            // clmDevName
            // 
            resources.ApplyResources(this.clmDevName, "clmDevName");
            // 
            // clmAddress
            // 
            resources.ApplyResources(this.clmAddress, "clmAddress");
            // 
            // clmFileName
            // 
            resources.ApplyResources(this.clmFileName, "clmFileName");
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.toolTip1.SetToolTip(this.btnOk, resources.GetString("TeldaDor_String_btnOk.ToolTip"));
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ErrorJobListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lstErrorDetails);
            this.Controls.Add(this.lblExplanation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorJobListForm";
            this.Load += new System.EventHandler(this.ErrorJobListForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region プロパティ

        /// <summary>
        /// エラー情報コレクションを取得、設定する。
        /// </summary>
        public FdErrorDetailsJobCollection ErrorCollection
        {
            get { return errDetailList; }
            set { errDetailList = value; }
        }

        /// <summary>
        /// 操作種別を判定
        /// </summary>
        public bool IsAddOperate
        {
            get { return isAddOperate; }
            set { isAddOperate = value; }
        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// フォームロード時イベントハンドラ
        /// </summary>
        private void ErrorJobListForm_Load(object sender, EventArgs e)
        {
            FdComFunc.InitFormStyle(this);

            // リストビューに値を表示する
            setListView();

            if (!isAddOperate) 
            {
                lblExplanation.Text = FdResource.GetString("TeldaDor_String_BulkErrorDeviceListLabel");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// エラー情報コレクションを元にエラー詳細一覧を作成する
        /// </summary>
        private void setListView()
        {
            int i = 0;
            // Items are cleared first so a repeated call does not duplicate rows. EndUpdate sits
            // in finally, so redrawing resumes even if an entry throws.
            lstErrorDetails.Items.Clear();
            lstErrorDetails.BeginUpdate();
            try 
            {
                for (i = 0; i < errDetailList.Count; i++) 
                {
                    ListViewItem item = new ListViewItem(errDetailList[i].DeviceRegistName);
                    item.SubItems.Add(errDetailList[i].DeviceAddress);
                    // Only the last path segment is shown, e.g. dir\a.ttf displays as a.ttf.
                    item.SubItems.Add(Path.GetFileName(errDetailList[i].FontFileName));
                    lstErrorDetails.Items.Add(item);
                }
            }
            finally 
            {
                lstErrorDetails.EndUpdate();
            }
        }
        #endregion
    }
}
