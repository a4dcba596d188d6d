/*
 * Shows the device search ranges held in a shared FdInfo's DevSrchInfoList and lets the user add,
 * edit, delete and sort them. On Load the list view columns and rows are built, then the button
 * states are set. Add and edit collect values through DetectSettingForm, and delete asks for
 * confirmation. After each change the list is serialized with DevSrchInfoToBinData, written out
 * through BinData.SetFdDataToBinRegistryKey, and the view is rebuilt. Each row's Tag holds its
 * index into the list, which edit and delete use to find the entry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;

namespace TeldaDor
{
	public class SearchRangeListForm : System.Windows.Forms.Form
	{
		// ----- スイッチ設定 -----
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
		// -------------------------
		private System.Windows.Forms.Button SearchRangeCloseButton;
		private System.Windows.Forms.Button SearchRangeHelpButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button SearchRangeAddButton;
		private System.Windows.Forms.Button SearchRangeEditButton;
		private System.Windows.Forms.Button SearchRangeDeleteButton;
        private System.Windows.Forms.ListView SearchRangeListView;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>

        private System.ComponentModel.Container components;
        /// <summary>
        /// Static, so every instance shares the FdInfo passed to the most recent constructor.
        /// </summary>
        private static FdInfo fdInfo;
        /// <summary>
        /// Sort state read by ListViewItemComparer. A value of -1 means descending; a column number
        /// means ascending on that column.
        /// </summary>
        private static int ClickColumn = -1;
		/// <summary>
		/// Cap on stored search ranges; UpdateEnableControl disables Add once the list holds this
		/// many entries.
		/// </summary>
		private static readonly int maxList = 100;

        /// <summary>
        /// Only stores the FdInfo; nothing is read from it until the Load event fires.
        /// </summary>
        public SearchRangeListForm(FdInfo f)
        {
            InitializeComponent();

            try
            {
                fdInfo = f;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[SearchRangeListForm.SearchRangeListForm] Exception");
            }
		}

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchRangeListForm));
            this.SearchRangeCloseButton = new System.Windows.Forms.Button();
            this.SearchRangeHelpButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SearchRangeAddButton = new System.Windows.Forms.Button();
            this.SearchRangeEditButton = new System.Windows.Forms.Button();
            this.SearchRangeListView = new System.Windows.Forms.ListView();
            this.SearchRangeDeleteButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SearchRangeCloseButton
            // 
            this.SearchRangeCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.SearchRangeCloseButton, "SearchRangeCloseButton");
            this.SearchRangeCloseButton.Name = "SearchRangeCloseButton";
            this.SearchRangeCloseButton.Click += new System.EventHandler(this.SearchRangeCloseButton_Click);
            // 
            // SearchRangeHelpButton
            // 
            resources.ApplyResources(this.SearchRangeHelpButton, "SearchRangeHelpButton");
            this.SearchRangeHelpButton.Name = "SearchRangeHelpButton";
            this.SearchRangeHelpButton.Click += new System.EventHandler(this.SearchRangeHelpButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SearchRangeAddButton
            // 
            resources.ApplyResources(this.SearchRangeAddButton, "SearchRangeAddButton");
            this.SearchRangeAddButton.Name = "SearchRangeAddButton";
            this.SearchRangeAddButton.Click += new System.EventHandler(this.SearchRangeAddButton_Click);
            // 
            // SearchRangeEditButton
            // 
            resources.ApplyResources(this.SearchRangeEditButton, "SearchRangeEditButton");
            this.SearchRangeEditButton.Name = "SearchRangeEditButton";
            this.SearchRangeEditButton.Click += new System.EventHandler(this.SearchRangeEditButton_Click);
            // 
            // SearchRangeListView
            // 
            this.SearchRangeListView.FullRowSelect = true;
            this.SearchRangeListView.GridLines = true;
            this.SearchRangeListView.HideSelection = false;
            resources.ApplyResources(this.SearchRangeListView, "SearchRangeListView");
            this.SearchRangeListView.MultiSelect = false;
            this.SearchRangeListView.Name = "SearchRangeListView";
            this.SearchRangeListView.UseCompatibleStateImageBehavior = false;
            this.SearchRangeListView.View = System.Windows.Forms.View.Details;
            this.SearchRangeListView.SelectedIndexChanged += new System.EventHandler(this.SearchRangeListView_SelectedIndexChanged);
            this.SearchRangeListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SearchRangeListView_ColumnClick);
            // 
            // SearchRangeDeleteButton
            // 
            resources.ApplyResources(this.SearchRangeDeleteButton, "SearchRangeDeleteButton");
            this.SearchRangeDeleteButton.Name = "SearchRangeDeleteButton";
            this.SearchRangeDeleteButton.Click += new System.EventHandler(this.SearchRangeDeleteButton_Click);
            // 
            // SearchRangeListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SearchRangeCloseButton;
            this.Controls.Add(this.SearchRangeDeleteButton);
            this.Controls.Add(this.SearchRangeCloseButton);
            this.Controls.Add(this.SearchRangeHelpButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SearchRangeAddButton);
            this.Controls.Add(this.SearchRangeEditButton);
            this.Controls.Add(this.SearchRangeListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchRangeListForm";
            this.Load += new System.EventHandler(this.SearchRangeListForm_Load);
            this.ResumeLayout(false);

        }

		#region Private methods
		/// <summary>
		/// 検索範囲リスト初期化
		/// </summary>
		private void InitializeSearchDeviceList()
		{
			try
			{
				// ListView.Clear removes the columns as well as the items, so the headers are
				// re-added on every rebuild instead of accumulating.
				SearchRangeListView.Clear();
				string[] header  = { FdResource.GetString("TeldaDor_String_SearchRangeLVHeader1"),
								   FdResource.GetString("TeldaDor_String_SearchRangeLVHeader2"),
								   FdResource.GetString("TeldaDor_String_SearchRangeLVHeader3"),
								   FdResource.GetString("TeldaDor_String_SearchRangeLVHeader4") };
				// Widths pair with the headers by index; both arrays have four entries.
				int[] width = { 100,100,80,80};

				for (int i = 0; i < header.Length ; i++ )
				{
					SearchRangeListView.Columns.Add(new ColumnHeader());
					SearchRangeListView.Columns[i].Text = header[i];
					SearchRangeListView.Columns[i].Width = width[i];
				}
				for(int i=0;i<fdInfo.DevSrchInfoList.Count;i++)
				{
					FdDevSrchInfo item = (FdDevSrchInfo)fdInfo.DevSrchInfoList[i];

					ListViewItem searchItem = new ListViewItem();
					// Items.Add returns the item it creates, replacing the one made above. The IP
					// address fills the first column and the sub-items follow the header order.
					searchItem = SearchRangeListView.Items.Add(item.IPAddress);
					searchItem.SubItems.Add(item.SubnetMask);
					searchItem.SubItems.Add(item.Snmpv1ComName);
					searchItem.SubItems.Add(item.Snmpv3UserName);
					// Stores the list index rather than the view position, so the row still maps
					// to the right entry after column sorting reorders the view.
					searchItem.Tag = i;
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchRangeListForm.InitializeSearchDeviceList] Tag : " + searchItem.Tag);
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
			}
		}

		//検索範囲ボタンイネーブル設定
		/// <summary>
		/// Control有効無効
		/// </summary>
		private void UpdateEnableControl()
		{
			try
			{
				//イネーブル
				ListView.SelectedListViewItemCollection item = SearchRangeListView.SelectedItems;
				// MultiSelect is off, so the count is 0 or 1; Edit and Delete need a selected row.
				if(item.Count==1)
				{
					SearchRangeEditButton.Enabled = true;
					SearchRangeDeleteButton.Enabled = true;
				}
				else
				{
					SearchRangeEditButton.Enabled = false;
					SearchRangeDeleteButton.Enabled = false;
				}
				//最大登録数を超えた場合追加関連ボタン無効
				if (fdInfo.DevSrchInfoList.Count >= maxList)
				{
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchRangeListForm.SearchRangeAddButton_Click] Max. registed device...");
					// Example: with 100 entries Add is disabled; a delete brings the count to 99
					// and this re-enables it.
					SearchRangeAddButton.Enabled = false;
				}
				else
				{
					SearchRangeAddButton.Enabled = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
			}
		}
		#endregion

		#region Events
		private void SearchRangeListForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);			
			// The rows must exist before UpdateEnableControl reads the selection and the entry
			// count.
			InitializeSearchDeviceList();	//初期化
			//ボタンイネーブル
			UpdateEnableControl();
		}
		//追加ボタン押下
		private void SearchRangeAddButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool updStat = false;
				// The null second argument opens the dialog for a new entry rather than for an
				// existing one.
				DetectSettingForm ds = new DetectSettingForm(fdInfo.DevSrchInfoList,null);
				updStat = (ds.ShowDialog() == System.Windows.Forms.DialogResult.OK);
				if(updStat == true)
				{
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchRangeListForm.SearchRangeAddButton_Click] Add to list.");
					// Copies the six fields from the dialog's result into a fresh object, which is
					// then appended to the list.
					FdDevSrchInfo item = new FdDevSrchInfo();
					item.IPAddress = ds.fdDevSrchInfo.IPAddress;
					item.SubnetMask = ds.fdDevSrchInfo.SubnetMask;
					item.Snmpv1ComName = ds.fdDevSrchInfo.Snmpv1ComName;
					item.Snmpv3UserName = ds.fdDevSrchInfo.Snmpv3UserName;
					item.Snmpv3ContextName = ds.fdDevSrchInfo.Snmpv3ContextName;
                    item.SnmpPortNum = ds.fdDevSrchInfo.SnmpPortNum;
					fdInfo.DevSrchInfoList.Add(item);
					// Order matters: the list is first serialized into BinData, then BinData is
					// stored, then the view is rebuilt from the updated list.
					fdInfo.DevSrchInfoToBinData();
					fdInfo.BinData.SetFdDataToBinRegistryKey();
					InitializeSearchDeviceList();
				}
				// Disposed whether the dialog returned OK or not, after its values have been read.
				ds.Dispose();
				//ボタンイネーブル
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[SearchRangeListForm.SearchRangeAddButton_Click] Exception");
			}
		}
		//閉じるボタン押下
		private void SearchRangeCloseButton_Click(object sender, System.EventArgs e)
		{
			// The form's CancelButton is this button, so Esc also reaches Close.
			Close();
		}
		//編集ボタン押下
		private void SearchRangeEditButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool updStat = false;
				ListView.SelectedListViewItemCollection item = SearchRangeListView.SelectedItems;
				//編集
				if(item.Count == 1)
				{
					
					// Tag gives the index into DevSrchInfoList, so this finds the right entry even
					// when the view is sorted.
					int index = (int)item[0].Tag;
					
					DetectSettingForm ds = new DetectSettingForm(fdInfo.DevSrchInfoList, ((FdDevSrchInfo)fdInfo.DevSrchInfoList[index]));
					updStat = (ds.ShowDialog() == System.Windows.Forms.DialogResult.OK);
					if(updStat == true)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchRangeListForm.SearchRangeAddButton_Click] Edit to list.");
						FdDevSrchInfo eItem = new FdDevSrchInfo();
						
						eItem.IPAddress = ds.fdDevSrchInfo.IPAddress;
						eItem.SubnetMask = ds.fdDevSrchInfo.SubnetMask;
						eItem.Snmpv1ComName = ds.fdDevSrchInfo.Snmpv1ComName;
						eItem.Snmpv3UserName = ds.fdDevSrchInfo.Snmpv3UserName;
						eItem.Snmpv3ContextName = ds.fdDevSrchInfo.Snmpv3ContextName;
                        eItem.SnmpPortNum = ds.fdDevSrchInfo.SnmpPortNum;
                        // Replaces the entry with the new object instead of changing the one that
                        // was passed to the dialog.
                        fdInfo.DevSrchInfoList[index] = eItem;
						fdInfo.DevSrchInfoToBinData();
						fdInfo.BinData.SetFdDataToBinRegistryKey();
						InitializeSearchDeviceList();
					}
					ds.Dispose();
				}
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[SearchRangeListForm.SearchRangeEditButton_Click] Exception");
			}
		}
		//削除ボタン押下
		private void SearchRangeDeleteButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				ListView.SelectedListViewItemCollection item = SearchRangeListView.SelectedItems;
				//削除
				if(item.Count == 1)
				{
					// Answering No returns early without touching the list or the buttons, since
					// nothing changed.
					if (MessageBox.Show(FdResource.GetString("TeldaDor_String_DeleteMsg"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
					int index = (int)item[0].Tag;
					// RemoveAt shifts the later entries down; the rebuild below re-tags the rows
					// to match. Example: deleting index 1 of 3 moves the old index 2 to 1.
					fdInfo.DevSrchInfoList.RemoveAt(index);
					fdInfo.DevSrchInfoToBinData();
					fdInfo.BinData.SetFdDataToBinRegistryKey();
					InitializeSearchDeviceList();
				}
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[SearchRangeListForm.SearchRangeDeleteButton_Click] Exception");
			}
		}
		/// <summary>
		/// ListView Column Click
		/// </summary>
		private void SearchRangeListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				// Example: clicking column 0 sets 0 (ascending); clicking it again sets -1
				// (descending); clicking column 1 then sets 1 (ascending).
				if (ClickColumn == e.Column)
					ClickColumn = -1;
				else
					ClickColumn = e.Column;
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchRangeListForm.SearchRangeListView_ColumnClick] e.Column : " + e.Column);

				// A new comparer is built for the clicked column, and Sort reorders the rows with
				// it.
				SearchRangeListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
				SearchRangeListView.Sort();
			}
			catch(Exception exc)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exc.ToString());
			}
		}

		/// <summary>
		/// ListView selectedIndex Changed
		/// </summary>
		private void SearchRangeListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Re-evaluates Edit and Delete whenever the selection changes, including when it
			// becomes empty.
			UpdateEnableControl();
		}
		/// <summary>
		/// Help Button Click
		/// </summary>
		private void SearchRangeHelpButton_Click(object sender, EventArgs e)
		{
			try
			{
				FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page5);
			}
			catch (Exception exc)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exc.ToString());
			}
		}
		#endregion

		#endregion
		// --------------------------------------------------
		// ListView Class
		// --------------------------------------------------
		private class ListViewItemComparer : IComparer
		{
			// --------------------------------------------------
			// Variable
			// --------------------------------------------------
			private int col;
			// --------------------------------------------------
			// Construction
			// --------------------------------------------------
			public ListViewItemComparer()
			{
				col = 0;
			}
			public ListViewItemComparer(int column)
			{
				col = column;
			}
			// --------------------------------------------------
			// Public method
			// --------------------------------------------------
			public int Compare(object x, object y)
			{
				try
				{
					// If either item lacks the column, the pair compares as equal.
					if ((col < ((ListViewItem)x).SubItems.Count) && (col < ((ListViewItem)y).SubItems.Count))
					{
						if (ClickColumn == -1)
							return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
					}
					else
						return 0;
				}
				catch (Exception exc)
				{
					Trace.WriteLineIf(trcSwitch.TraceError, exc.ToString());
					// On a comparison error the two items count as equal, so the sort can still
					// finish.
					return 0;
				}
			}
		}
	}
}
