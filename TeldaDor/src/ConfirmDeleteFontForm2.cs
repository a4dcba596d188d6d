/*
 * Shows a fixed-size dialog listing the fonts and registered devices marked for deletion, so the
 * user can confirm with OK or back out with Cancel. The constructor builds the controls, resets
 * the shared sort state, then fills two lists. The font list takes entries whose exec flags
 * include Deleting, and the device list takes entries whose Attribute has the 256 bit set.
 * Clicking a column header in either list sorts it by that column, alternating ascending and
 * descending through a static field read by the matching comparer. On load, tooltip timing, title
 * text and control resources are applied before the common form style.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using FontDataLib;

namespace TeldaDor
{
	/// <summary>
	/// The dialog's outcome comes from the buttons' DialogResult values (OK or Cancel), which a
	/// caller can read after ShowDialog returns.
	/// </summary>
	public class ConfirmDeleteFontForm2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// フォントアイテムの対象
		/// </summary>
		private static int DevClickColumn = -1;
		/// <summary>
		/// デバイスアイテムの対象
		/// </summary>
		private static int ClickColumn = -1;
		
		private System.Windows.Forms.Button ConfirmDeleteFontOKButton;
		private System.Windows.Forms.Button ConfirmDeleteFontCancelButton;
		private System.Windows.Forms.ListView ConfirmDeleteFontListView;
		private System.Windows.Forms.Label ConfirmDeleteFontLabel;
        /// <summary>
        /// Container that owns the tooltip, so disposing it in Dispose also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デバッグ用トレーススイッチ設定
        /// </summary>
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// 削除対象のフォント及びデバイスを一覧表示するウィンドウフォームの構築処理を行う
        /// 処理内容：トレース設定、Windowsフォームのイベントサポートのロード、
        ///           フォント情報、デバイス情報（削除対象にチェックあるもの）の読込・ウィンドウフォームへの一覧表示
        /// </summary>
        /// <param name="fdInfo">フォント、デバイスの情報を保持しているオブジェクト</param>
        public ConfirmDeleteFontForm2(FdInfo fdInfo)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            try
            {
                // Both sort-state fields are static and so shared by every instance, which is why
                // they are reset here. Without this, a new dialog could start from the last one's
                // state: if ClickColumn were left at 2, the first click on column 2 would sort
                // descending.
                ClickColumn = -1;
                DevClickColumn = -1;
                // Must run after InitializeComponent, because it adds columns and rows to list
                // views created there.
                InitializeConfirmDeleteFontForm(fdInfo);
            }
            catch
            {
                // A failure while filling is only traced, so the dialog still opens, possibly with
                // partly filled lists.
                Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmDeleteFontForm.ConfirmDeleteFontForm] Exception");
            }
        }
		private void InitializeConfirmDeleteFontForm(FdInfo fdInfo)
		{
			try
			{
                // Five headers, one for each sub-item added per font row below; the widths at the
                // same index in the next array belong to them.
                string[] ConfirmDeleteFontLVText = new string[5];
				ConfirmDeleteFontLVText[0] = FdResource.GetString("TeldaDor_String_MNFontLVHeader01");
				ConfirmDeleteFontLVText[1] = FdResource.GetString("TeldaDor_String_MNFontLVHeader02");
				ConfirmDeleteFontLVText[2] = FdResource.GetString("TeldaDor_String_MNFontLVHeader03");
				ConfirmDeleteFontLVText[3] = FdResource.GetString("TeldaDor_String_MNFontLVHeader05");
				ConfirmDeleteFontLVText[4] = FdResource.GetString("TeldaDor_String_MNFontLVHeader06");
                
				// Widths in pixels, matched by index to the headers; the fourth, 220, holds the
				// file name column.
				int[] ConfirmDeleteFontLVWidth = new int[5] {65, 65, 65, 220, 65};

                for (int i = 0; i < ConfirmDeleteFontLVText.Length; i++)
                {
                    // Text and width are set through Columns[i], which assumes the list had no
                    // columns before this loop.
                    ConfirmDeleteFontListView.Columns.Add(new ColumnHeader());
                    ConfirmDeleteFontListView.Columns[i].Text = ConfirmDeleteFontLVText[i];
                    ConfirmDeleteFontListView.Columns[i].Width = ConfirmDeleteFontLVWidth[i];
                }
                
				// Only entries with the Deleting exec flag become rows, each carrying five values
				// in header order.
				foreach (FdDevFontInfo devFont in fdInfo.DevFontInfoList3)
				{
					// 削除フラグが立っているかどうか
					if ((devFont.ExecFlags & FdExecFlags.Deleting) != 0)
					{
						// フォントの情報を取得
						ListViewItem lvi = new ListViewItem();
						lvi = ConfirmDeleteFontListView.Items.Add(FdResource.GetPDLTypeToString(devFont.PdlType));
						lvi.SubItems.Add(FdResource.GetFileTypeToString(devFont.FileType));
						lvi.SubItems.Add(FdResource.GetSourceToString(devFont.Source));
						// Only the file-name part of Name is shown, so a path ending in
						// fonts\a.ttf displays as a.ttf.
						lvi.SubItems.Add(Path.GetFileName(devFont.Name));
						// PS and OOXML entries get a placeholder character instead of an ID in the
						// fifth column.
						if(devFont.PdlType == FdPdlType.PS || devFont.PdlType == FdPdlType.OOXML)
						{
							lvi.SubItems.Add(FdResource.GetListViewSpaceChar());
						}
						else
						{
							// Negative IDs are shown by magnitude, so an Id of -12 displays as 12.
							int id = devFont.Id < 0 ? -devFont.Id : devFont.Id;
							lvi.SubItems.Add(id.ToString());
						}
					}
				}

                // リストビュー作成
                string[] strDeleteDevLVSel = new string[2];

                strDeleteDevLVSel[0] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1");
                strDeleteDevLVSel[1] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3");

                // Clear removes both items and columns, so the two headers below become columns 0
                // and 1.
                listView1.Clear();

                // Pixel widths for the device-name and address columns.
                int[] intDeleteDevLVSel = new int[2] { 220,100};

                for (int i = 0; i < 2; i++)
                {
                    listView1.Columns.Add(new ColumnHeader());
                    listView1.Columns[i].Text = strDeleteDevLVSel[i];
                    listView1.Columns[i].Width = intDeleteDevLVSel[i];
                }
                
                // Indexed loop so each row's Tag can keep i, its position in DevInfoList. That
                // link survives sorting, which only reorders rows. Rows are added only when the
                // 256 bit of Attribute is set.
                for (int i = 0; i < fdInfo.DevInfoList.Count; i++)
                {
                    // The cast assumes every DevInfoList element is an FdDevInfo; any other type
                    // throws and ends filling through the catch below.
                    FdDevInfo devTemp = (FdDevInfo)fdInfo.DevInfoList[i];

                    // 削除フラグが立っているかどうか
                    if ((devTemp.Attribute & 256u) != 0u)
                    {
                        ListViewItem lvi = new ListViewItem();
                        // The first column is the registered device name. The second is the DNS
                        // name, falling back to the IP address only when DnsName is null, so an
                        // empty DnsName still shows as empty.
                        lvi = listView1.Items.Add(devTemp.RegDevName);
                        if(null != devTemp.DnsName)
                        {
                            lvi.SubItems.Add(devTemp.DnsName);                   	
                        }
                        else
                        {
                            lvi.SubItems.Add(devTemp.IpAddress);                   
                        }
	
                        // デバイス情報をListViewに保持
                        lvi.Tag = i;
                    }
                }
			}
			catch
			{
				// Errors are traced and swallowed; the constructor's own catch never sees them.
				Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmDeleteFontForm.InitializeConfirmDeleteFontForm] Exception");
			}
		}

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components such as the tooltip are disposed only on an explicit Dispose, not
            // from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        // ************************************************************************
        /// <summary>フォーム初期化</summary>
        /// <remark>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </remark>
        // ************************************************************************
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDeleteFontForm2));
            this.ConfirmDeleteFontCancelButton = new System.Windows.Forms.Button();
            this.ConfirmDeleteFontOKButton = new System.Windows.Forms.Button();
            this.ConfirmDeleteFontListView = new System.Windows.Forms.ListView();
            this.ConfirmDeleteFontLabel = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ConfirmDeleteFontCancelButton
            // 
            resources.ApplyResources(this.ConfirmDeleteFontCancelButton, "ConfirmDeleteFontCancelButton");
            this.ConfirmDeleteFontCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ConfirmDeleteFontCancelButton.Name = "ConfirmDeleteFontCancelButton";
            this.toolTip1.SetToolTip(this.ConfirmDeleteFontCancelButton, resources.GetString("TeldaDor_String_ConfirmDeleteFontCancelButton.ToolTip"));
            // 
            // ConfirmDeleteFontOKButton
            // 
            resources.ApplyResources(this.ConfirmDeleteFontOKButton, "ConfirmDeleteFontOKButton");
            this.ConfirmDeleteFontOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ConfirmDeleteFontOKButton.Name = "ConfirmDeleteFontOKButton";
            this.toolTip1.SetToolTip(this.ConfirmDeleteFontOKButton, resources.GetString("TeldaDor_String_ConfirmDeleteFontOKButton.ToolTip"));
            this.ConfirmDeleteFontOKButton.Click += new System.EventHandler(this.ConfirmDeleteFontOKButton_Click);
            // 
            // ConfirmDeleteFontListView
            // 
            this.ConfirmDeleteFontListView.FullRowSelect = true;
            this.ConfirmDeleteFontListView.GridLines = true;
            resources.ApplyResources(this.ConfirmDeleteFontListView, "ConfirmDeleteFontListView");
            this.ConfirmDeleteFontListView.Name = "ConfirmDeleteFontListView";
            this.ConfirmDeleteFontListView.UseCompatibleStateImageBehavior = false;
            this.ConfirmDeleteFontListView.View = System.Windows.Forms.View.Details;
            this.ConfirmDeleteFontListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ConfirmDeleteFontListViewColumnClick);
            // 
            // ConfirmDeleteFontLabel
            // 
            resources.ApplyResources(this.ConfirmDeleteFontLabel, "ConfirmDeleteFontLabel");
            this.ConfirmDeleteFontLabel.Name = "ConfirmDeleteFontLabel";
            // 
            // listView1
            // 
            this.listView1.GridLines = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ConfirmDeleteFontForm2
            // 
            this.AcceptButton = this.ConfirmDeleteFontOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ConfirmDeleteFontCancelButton;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.ConfirmDeleteFontCancelButton);
            this.Controls.Add(this.ConfirmDeleteFontOKButton);
            this.Controls.Add(this.ConfirmDeleteFontListView);
            this.Controls.Add(this.ConfirmDeleteFontLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDeleteFontForm2";
            this.Load += new System.EventHandler(this.ConfirmDeleteFontForm2_Load);
            this.ResumeLayout(false);

        }

        // ************************************************************************
        /// <summary>
        /// フォント情報のListView列タイトルクリック</summary>
        /// <remarks></remarks>
        // ************************************************************************
        private void ConfirmDeleteFontListViewColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Toggles the direction: the first click on a column stores it and sorts
                // ascending. A second click on the same column resets to -1 and sorts descending,
                // and a third sorts ascending again.
                if(ClickColumn == e.Column) 
                {
                    ClickColumn = -1;
                }
                else
                {
                    ClickColumn = e.Column;
                }
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[ConfirmDeleteFontForm.ConfirmDeleteFontListViewColumnClick] e.Column : " + e.Column);
                // A new comparer is built on each click; it reads ClickColumn while comparing, so
                // the value set above decides the direction.
                ConfirmDeleteFontListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
                ConfirmDeleteFontListView.Sort();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmDeleteFontForm.ConfirmDeleteFontListViewColumnClick] Exception");
            }
        }

        // ************************************************************************
        /// <summary>
        /// フォント情報のListViewのソート用クラス
        /// </summary>
        /// <remarks></remarks>
        // ************************************************************************
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Index of the sub-item whose text is compared.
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
            public int Compare(object x, object y)
            {
                try
                {
                    // Items without a sub-item at col compare as equal, leaving their relative
                    // order to the sort.
                    if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
                    {
                        // When ClickColumn is -1, the culture-sensitive text comparison is negated
                        // to give descending order. Values compare as text, so in ascending order
                        // an ID of 10 comes before 9.
                        if (ClickColumn == -1)
                            return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        else
                            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[[ConfirmDeleteFontForm.ListViewItemComparer.Compare] Exception");
                    // Any exception, such as an argument that is not a ListViewItem, makes the
                    // pair compare as equal.
                    return 0;
                }
            }
        }

        private void ConfirmDeleteFontOKButton_Click(object sender, System.EventArgs e)
        {
        }
		
		//********************************************************************
		/// <summary>
		/// 登録デバイスのListView列タイトルクリック
		/// </summary>
		/// <remarks></remarks>
		//********************************************************************
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
	            // Same toggle as the font list, kept separately in DevClickColumn so each list
	            // tracks its own direction.
	            if(DevClickColumn == e.Column) 
	            {
	                DevClickColumn = -1;
	            }
	            else
	            {
	                DevClickColumn = e.Column;
	            }
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[ConfirmDeleteFontForm.listView1] e.Column : " + e.Column);
				// DevListViewItemComparer reads DevClickColumn while comparing, so the update
				// above must come first.
				listView1.ListViewItemSorter = new DevListViewItemComparer(e.Column);
				listView1.Sort();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmDeleteFontForm.listView1] Exception");
			}
		}
		
		//********************************************************************
		/// <summary>
		/// デバイス情報のListViewのソート用クラス
		/// </summary>
		/// <remarks></remarks>
		//********************************************************************
		private class DevListViewItemComparer : IComparer
		{
			private int col;
			
			public DevListViewItemComparer()
			{
				col = 0;
			}
			
			public DevListViewItemComparer(int column)
			{
				col = column;
			}
			
			public int Compare(object x, object y)
			{
				try
				{
					// Same rules as the font comparer: a missing sub-item means equal, and -1
					// means descending.
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
			            if (DevClickColumn == -1)
			                return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			            else
			                return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
				}
				catch
				{
					Trace.WriteLineIf(trcSwitch.TraceError, "[[ConfirmDeleteFontForm.DevListViewItemComparer.Compare] Exception");
					// Returns 0 so one failed comparison does not abort the sort.
					return 0;
				}
			}
		}
		
        // ************************************************************************
        /// <summary>フォント削除確認フォームロード</summary>
        /// <param name="sender">システム予約</param>
        /// <param name="e">システム予約</param>
        /// <returns></returns>
        /// <remarks></remarks>
        // ************************************************************************
        private void ConfirmDeleteFontForm2_Load(object sender, System.EventArgs e)
        {
            // Runs at load, after the constructor has already filled both lists.
            myFormResourceSetting();
            FdComFunc.InitFormStyle(this);
        }
        
        private void myFormResourceSetting()
        {
            // ツールチップの追加
            toolTip1.AutoPopDelay = 5000;
            // Delays are in milliseconds: a tip appears after 1 second, stays 5 seconds, and
            // reappears after half a second when the pointer moves to another control.
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            // Tips show even while the dialog is not the active window.
            toolTip1.ShowAlways = true;
            // The title is looked up using the full type name as the key, and the same key is
            // passed below to set control and tooltip resources.
            this.Text = FdResource.GetString(this.GetType().ToString());
            FdResource.ResourceSetting(this.Controls,toolTip1,this.GetType().ToString());
        }
	}
}
