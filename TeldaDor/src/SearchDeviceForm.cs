/*
 * Lets the user pick devices from the latest search result in fdInfo.SrchDevInfoList and hands
 * back copies of the checked ones in fdAddLst. On load, and again after each successful search,
 * InitializeSearchDeviceList fills a checked ListView and marks rows whose address already appears
 * in arDevInfoList as registered. The ItemCheck handler keeps addCnt, the number of checked
 * unregistered rows, and warns when a registered device is checked or when arDevInfoList.Count +
 * addCnt would pass maxList. The flags bBtnFlg, bAllFlg, bMaxMsgFlg, bExitMsgFlg and selectdeIndex
 * make a bulk check show each warning once rather than once per row. UpdateEnableControl runs
 * after each change to enable OK and the bulk buttons, and a column click sorts rows, toggling
 * direction through the static ClickColumn.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// Summary description for SearchDeviceForm.
	/// </summary>
	public class SearchDeviceForm : Form
	{
		// コンストラクタ
		public SearchDeviceForm(FdInfo f, ArrayList ar)
		{
			InitializeComponent();

			try
			{
				// Both lists are kept by reference; f goes into a static field, so it is shared by
				// every instance of this form.
				fdInfo = f;
                arDevInfoList = ar;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[SearchDeviceForm.SearchDeviceForm] Exception");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDeviceForm));
			this.SearchDeviceHelpButton = new System.Windows.Forms.Button();
			this.SearchDeviceOKButton = new System.Windows.Forms.Button();
			this.SearchDeviceCancelButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SearchDeviceButton = new System.Windows.Forms.Button();
			this.SearchSettingButton = new System.Windows.Forms.Button();
			this.SearchDeviceListView = new System.Windows.Forms.ListView();
			this.ClearAllSearchButton = new System.Windows.Forms.Button();
			this.SelectAllSearchButton = new System.Windows.Forms.Button();
			this.SelectUnregistAllSearchButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// SearchDeviceHelpButton
			// 
			resources.ApplyResources(this.SearchDeviceHelpButton, "SearchDeviceHelpButton");
			this.SearchDeviceHelpButton.Name = "SearchDeviceHelpButton";
			this.SearchDeviceHelpButton.Click += new System.EventHandler(this.SearchDeviceHelpButton_Click);
			// 
			// SearchDeviceOKButton
			// 
			resources.ApplyResources(this.SearchDeviceOKButton, "SearchDeviceOKButton");
			this.SearchDeviceOKButton.Name = "SearchDeviceOKButton";
			this.SearchDeviceOKButton.Click += new System.EventHandler(this.SearchDeviceOKButton_Click);
			// 
			// SearchDeviceCancelButton
			// 
			this.SearchDeviceCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.SearchDeviceCancelButton, "SearchDeviceCancelButton");
			this.SearchDeviceCancelButton.Name = "SearchDeviceCancelButton";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// SearchDeviceButton
			// 
			resources.ApplyResources(this.SearchDeviceButton, "SearchDeviceButton");
			this.SearchDeviceButton.Name = "SearchDeviceButton";
			this.SearchDeviceButton.Click += new System.EventHandler(this.SearchDeviceButton_Click);
			// 
			// SearchSettingButton
			// 
			resources.ApplyResources(this.SearchSettingButton, "SearchSettingButton");
			this.SearchSettingButton.Name = "SearchSettingButton";
			this.SearchSettingButton.Click += new System.EventHandler(this.SearchSettingButtonClick);
			// 
			// SearchDeviceListView
			// 
			this.SearchDeviceListView.CheckBoxes = true;
			this.SearchDeviceListView.FullRowSelect = true;
			this.SearchDeviceListView.GridLines = true;
			resources.ApplyResources(this.SearchDeviceListView, "SearchDeviceListView");
			this.SearchDeviceListView.Name = "SearchDeviceListView";
			this.SearchDeviceListView.UseCompatibleStateImageBehavior = false;
			this.SearchDeviceListView.View = System.Windows.Forms.View.Details;
			this.SearchDeviceListView.SelectedIndexChanged += new System.EventHandler(this.SearchDeviceListView_SelectedIndexChanged);
			this.SearchDeviceListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.SearchDeviceListView_ItemCheck);
			this.SearchDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SearchDeviceListView_ColumnClick);
			// 
			// ClearAllSearchButton
			// 
			resources.ApplyResources(this.ClearAllSearchButton, "ClearAllSearchButton");
			this.ClearAllSearchButton.Name = "ClearAllSearchButton";
			this.ClearAllSearchButton.Click += new System.EventHandler(this.ClearAllSearchButton_Click);
			// 
			// SelectAllSearchButton
			// 
			resources.ApplyResources(this.SelectAllSearchButton, "SelectAllSearchButton");
			this.SelectAllSearchButton.Name = "SelectAllSearchButton";
			this.SelectAllSearchButton.Click += new System.EventHandler(this.SelectAllSearchButton_Click);
			// 
			// SelectUnregistAllSearchButton
			// 
			resources.ApplyResources(this.SelectUnregistAllSearchButton, "SelectUnregistAllSearchButton");
			this.SelectUnregistAllSearchButton.Name = "SelectUnregistAllSearchButton";
			this.SelectUnregistAllSearchButton.Click += new System.EventHandler(this.SelectUnregistAllSearchButton_Click);
			// 
			// SearchDeviceForm
			// 
			this.AcceptButton = this.SearchDeviceOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.SearchDeviceCancelButton;
			this.Controls.Add(this.SelectUnregistAllSearchButton);
			this.Controls.Add(this.ClearAllSearchButton);
			this.Controls.Add(this.SelectAllSearchButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.SearchDeviceButton);
			this.Controls.Add(this.SearchSettingButton);
			this.Controls.Add(this.SearchDeviceListView);
			this.Controls.Add(this.SearchDeviceCancelButton);
			this.Controls.Add(this.SearchDeviceOKButton);
			this.Controls.Add(this.SearchDeviceHelpButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchDeviceForm";
			this.Load += new System.EventHandler(this.SearchDeviceForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void SearchSettingButtonClick(object sender, System.EventArgs e)
		{
			try
			{
                Boolean bRet = false;
				SearchRangeListForm srlf = new SearchRangeListForm(fdInfo);

                // Only an OK result saves anything: DevSrchInfoToBinData packs the search info
                // into BinData, and SetFdDataToBinRegistryKey then stores it; on cancel nothing is
                // written.
                bRet = (DialogResult.OK == srlf.ShowDialog());

                if(bRet) 
                { 
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchDeviceForm.SearchSettingButtonClick] Save the search setting...");

			        fdInfo.DevSrchInfoToBinData();
			        fdInfo.BinData.SetFdDataToBinRegistryKey();
                }

				srlf.Dispose();
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

		private void InitializeSearchDeviceList()
		{
			try
			{
				// Clear removes the columns as well as the items, so all five columns are rebuilt
				// each time; addCnt restarts at 0 because a rebuilt list has no checked rows.
				SearchDeviceListView.Clear();
				addCnt = 0;

				// Column 0 has no header text and sits over the check boxes; column 4 holds the
				// registered marker.
				string[] lvchField = new string[5];
				lvchField[0] = "";
				lvchField[1] = FdResource.GetString("TeldaDor_String_CDSearchLVHeader1");	// "IP Address";
				lvchField[2] = FdResource.GetString("TeldaDor_String_CDSearchLVHeader2");	// "Model Name";
				lvchField[3] = FdResource.GetString("TeldaDor_String_CDSearchLVHeader3");	// "System Name";
				lvchField[4] = "";
				int[] lvchWidth = new int[5];
				lvchWidth[0] = 20;
				lvchWidth[1] = 100;
				lvchWidth[2] = 130;
				lvchWidth[3] = 130;
				lvchWidth[4] = 52;
				for(int i=0; i<5; i++)
				{
					SearchDeviceListView.Columns.Add(new ColumnHeader());
					SearchDeviceListView.Columns[i].Text = lvchField[i];
					SearchDeviceListView.Columns[i].Width = lvchWidth[i];
				}

                for (int i=0; i<fdInfo.SrchDevInfoList.Count; i++)
				{
					FdDevInfo fddi = (FdDevInfo)fdInfo.SrchDevInfoList[i];
					ListViewItem item = new ListViewItem();
					// The empty text fills column 0 and four subitems follow, so SubItems[4] is
					// the marker the check handlers compare against.
					item = SearchDeviceListView.Items.Add("");
					item.SubItems.Add(fddi.IpAddress);
					item.SubItems.Add(fddi.ModelName);
					item.SubItems.Add(fddi.SysName);
                    item.SubItems.Add("");

                    if (fddi.IsAddressInList(arDevInfoList))
                    {
                        item.SubItems[4].Text = FdResource.GetString("TeldaDor_String_CDSearchLV4");	// "Registered";
                    }

					// Tag keeps the row's index in SrchDevInfoList, so the OK and check handlers
					// still find the right device after a column sort reorders the rows.
					item.Tag = i;
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

		/// <summary>
		/// ItemCheck fires before the check state changes, so CheckedItems.Count misses the pending
		/// change and csChecked supplies it; Indeterminate means nothing is pending. With no rows
		/// checked and csChecked Checked, OK is enabled; with one row checked and csChecked
		/// Unchecked, that last row is about to clear, so OK is disabled.
		/// </summary>
		private void UpdateEnableControl(CheckState csChecked)
		{
			try
			{
				if ((0 < SearchDeviceListView.CheckedItems.Count) || (CheckState.Checked == csChecked))
				{
					if ((SearchDeviceListView.CheckedItems.Count == 1) && (CheckState.Unchecked == csChecked))
					{
						SearchDeviceOKButton.Enabled = false;
					}
					else
					{
						SearchDeviceOKButton.Enabled = true;
					}
				}
				else
				{
					SearchDeviceOKButton.Enabled = false;
				}

				// The bulk buttons depend only on whether the list has any rows.
				if (0 < SearchDeviceListView.Items.Count)
				{
					SelectAllSearchButton.Enabled = true;
					ClearAllSearchButton.Enabled = true;
					SelectUnregistAllSearchButton.Enabled = true;
				}
				else
				{
					SelectAllSearchButton.Enabled = false;
					ClearAllSearchButton.Enabled = false;
					SelectUnregistAllSearchButton.Enabled = false;
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}
    
		private void SearchDeviceForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
            InitializeSearchDeviceList();
			UpdateEnableControl(CheckState.Indeterminate);
		}

		private void SearchDeviceButton_Click(object sender, System.EventArgs e)
		{
			try
			{
                DialogResult bRet = DialogResult.Cancel;

                // A search already running is not started again; this path counts as a cancel, so
                // the list stays as it is.
                if (OpenAPISDKIFForm.IsThreadAlive())
                {
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg18"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bRet = DialogResult.Cancel;
                }
                else
                {
                    OpenAPISDKIFForm obaif = new OpenAPISDKIFForm(fdInfo, 3u);
				    bRet = obaif.ShowDialog();
				    obaif.Dispose();
                }

                // Any dialog result other than Cancel counts as success and rebuilds the list from
                // fdInfo.SrchDevInfoList.
                if ( bRet == DialogResult.Cancel )
                {
                    Trace.WriteLineIf(trcSwitch.TraceWarning, "[ChangeDeviceForm.RefreshDeviceListButtonClick] Cancel to search.");
				}
				else
				{
                    Trace.WriteLineIf(trcSwitch.TraceInfo, "[ChangeDeviceForm.RefreshDeviceListButtonClick] Success to search.");
					
					InitializeSearchDeviceList();
				}

				// Runs on both paths so the buttons match the list whether or not it was rebuilt.
				UpdateEnableControl(CheckState.Indeterminate);
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

		private void SearchDeviceOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Refuses to close while the total passes maxList; 97 registered plus 4 checked
                // gives 101 > 100, so the warning shows and the dialog stays open.
                if( maxList <  arDevInfoList.Count + addCnt)
                {
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_MaxErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                fdAddLst = new ArrayList();
				foreach (ListViewItem fdi in SearchDeviceListView.CheckedItems)
				{
					Int32 index = Convert.ToInt32(fdi.Tag);
					// Each checked row's Tag leads back to its SrchDevInfoList entry, and the
					// CopyTo result is what goes into fdAddLst.
					FdDevInfo fddi = ((FdDevInfo)fdInfo.SrchDevInfoList[index]).CopyTo();
                    fdAddLst.Add(fddi);
				}

				// Setting DialogResult closes the modal dialog with OK; fdAddLst is built only on
				// this path.
				DialogResult = DialogResult.OK;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError,  "[SearchDeviceForm.SearchDeviceOKButtonClick] Exception");
			}
		}

		private void SearchDeviceListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
            // Checking while more than one row is selected starts a batch: bAllFlg is set, both
            // message flags are cleared and selectdeIndex takes the selection size.
            if (1 < SearchDeviceListView.SelectedIndices.Count && CheckState.Checked == e.NewValue && !bAllFlg)
            {
                bAllFlg = true;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;
                selectdeIndex = SearchDeviceListView.SelectedIndices.Count;
            }

            // flg true means the row is a registered device, whose check state never changes
            // addCnt.
            Boolean flg = false;

            // An unregistered row being checked when one more would pass maxList; with 100
            // registered and addCnt 0, 100 < 101 holds. Inside a batch the warning shows only
            // once.
            if (SearchDeviceListView.Items[e.Index].SubItems[4].Text != FdResource.GetString("TeldaDor_String_CDSearchLV4") // "Registered";
                && CheckState.Checked == e.NewValue && maxList <  arDevInfoList.Count + addCnt + 1)
            {
                if (bAllFlg)
                {
                    if (!bMaxMsgFlg)
                    {
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_MaxErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bMaxMsgFlg = true;
                    }
                }
                else
                {
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_MaxErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // e.NewValue is left as it is, so the row still becomes checked and is counted in
                // addCnt; the OK handler then refuses to close.
                flg = false;
            }
            else
            {
                FdDevInfo fddi = (FdDevInfo)fdInfo.SrchDevInfoList[Convert.ToInt32(SearchDeviceListView.Items[e.Index].Tag)];
                // Registered rows leave addCnt alone whether checked or unchecked; checking one
                // warns, only once per batch when bAllFlg is set.
                if (fddi.IsAddressInList(arDevInfoList))
                {
                    flg = true;
                    if (CheckState.Checked == e.NewValue)
                    {
                        if (bAllFlg)
                        {
                            if (!bExitMsgFlg)
                            {
                                MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg3"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bExitMsgFlg = true;
                                flg = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg3"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            flg = true;
                        }
                    }
                }
            }

            // Counts unregistered rows only: one up on check, one down on uncheck.
            if (CheckState.Checked == e.NewValue && !flg)
            {
                addCnt++;
            }
            else if (CheckState.Checked != e.NewValue && !flg)
            {
                addCnt--;
            }

            // Each check in a multi-selection batch uses up one selected row; once selectdeIndex
            // is down to 1, the next check outside a button loop ends the batch. With 3 selected
            // rows it goes 3 to 2 to 1, and the third check clears bAllFlg and both message flags.
            if (1 < selectdeIndex && CheckState.Checked == e.NewValue) 
            { 
                selectdeIndex--; 
            }
            else if (CheckState.Checked == e.NewValue && !bBtnFlg)
            {
                bAllFlg = false;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;
            }

            // Passes the pending state so OK reflects the change before CheckedItems does.
            UpdateEnableControl(e.NewValue);
		}

		/// <summary>
		/// Column of the current ascending sort, or -1 after a repeated click; static, so the
		/// nested comparer can read it.
		/// </summary>
		private static int ClickColumn = -1;

		/// <summary>
		/// Upper bound on registered devices plus devices being added.
		/// </summary>
		private static readonly int maxList = 100;
        
		private void SearchDeviceListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				// Clicking column 2 sets 2 (ascending), clicking it again sets -1 (descending),
				// and a third click sets 2 again.
				ClickColumn = (ClickColumn == e.Column) ? -1 : e.Column;
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[SearchDeviceForm.SearchDeviceListView_ColumnClick] e.Column : " + e.Column);

				this.SearchDeviceListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
				this.SearchDeviceListView.Sort();
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

		private void SearchDeviceHelpButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page7);
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

		private void SelectAllSearchButton_Click(object sender, System.EventArgs e)
		{
			try
			{
                // bBtnFlg keeps ItemCheck from ending the batch after the first check, so each
                // warning appears at most once for the whole loop; all flags are cleared
                // afterwards.
                bBtnFlg = true;
                bAllFlg = true;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;

                for (int i=0; i<SearchDeviceListView.Items.Count; i++)
				{
					SearchDeviceListView.Items[i].Checked = true;
				}

                bBtnFlg = false;

                bAllFlg = false;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;

				UpdateEnableControl(CheckState.Indeterminate);
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

		private void ClearAllSearchButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each uncheck raises ItemCheck, which lowers addCnt for every unregistered row;
				// no batch flags are set because unchecking shows no warning.
				for (int i=0; i<SearchDeviceListView.Items.Count; i++)
				{
					SearchDeviceListView.Items[i].Checked = false;
				}

				UpdateEnableControl(CheckState.Indeterminate);
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}
		}

        private void SelectUnregistAllSearchButton_Click(object sender, EventArgs e)
        {
             try
			{
                // Checks every unregistered row and unchecks registered ones, using the same batch
                // flags as SelectAllSearchButton_Click.
                bBtnFlg = true;
                bAllFlg = true;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;

                for (int i=0; i<SearchDeviceListView.Items.Count; i++)
				{
                    // A row without a fifth subitem has no marker and is treated as unregistered.
                    if (4 < SearchDeviceListView.Items[i].SubItems.Count)
                    {
                        if (!Convert.ToString(SearchDeviceListView.Items[i].SubItems[4].Text).Equals( FdResource.GetString("TeldaDor_String_CDSearchLV4")))  // "Registered";
                        {
                            SearchDeviceListView.Items[i].Checked = true;
                        }
                        else
                        {
                            SearchDeviceListView.Items[i].Checked = false;
                        
                        }
                    }
                    else {
                        SearchDeviceListView.Items[i].Checked = true;
                    }

				}

                bBtnFlg = false;
                bAllFlg = false;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;

				UpdateEnableControl(CheckState.Indeterminate);
			}
			catch (Exception exception)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
			}

        }

        private void SearchDeviceListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tracks the selection size so a check applied across a multi-row selection is handled
            // as a batch; a single or empty selection ends any batch.
            if (1 < SearchDeviceListView.SelectedIndices.Count)
            {
                selectdeIndex = SearchDeviceListView.SelectedIndices.Count;
                bAllFlg = true;
                bMaxMsgFlg = false;
                bExitMsgFlg = false;
                return;
            }
            selectdeIndex = SearchDeviceListView.SelectedIndices.Count;
            bAllFlg = false;
            bMaxMsgFlg = false;
            bExitMsgFlg = false;

        }

		/// <summary>
		/// Compares the text of one column, ascending when ClickColumn holds a column and
		/// descending when it is -1. Rows lacking that column, or a comparison that throws, compare
		/// equal.
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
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
					if ((col < ((ListViewItem)x).SubItems.Count) && (col < ((ListViewItem)y).SubItems.Count))
					{
                        if (ClickColumn == -1)
						{
							return -(string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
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
				catch (Exception exception)
				{
					Trace.WriteLineIf(trcSwitch.TraceError, exception.ToString());
					return 0;
				}
			}
		}

		private Button SearchDeviceHelpButton;
		private Button SearchDeviceOKButton;
		private Button SearchDeviceCancelButton;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Static: set by each constructor and shared by every instance.
		/// </summary>
		private static FdInfo fdInfo;
		private Label label1;
        private Button SearchDeviceButton;
        private Button SearchSettingButton;
        private ListView SearchDeviceListView;
        private Button ClearAllSearchButton;
        private Button SelectAllSearchButton;
        private Button SelectUnregistAllSearchButton;
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
        /// <summary>
        /// Copies of the checked devices, set only when OK succeeds.
        /// </summary>
        public ArrayList fdAddLst;
        /// <summary>
        /// Devices already registered, used for the registered marker and the maxList limit.
        /// </summary>
        private ArrayList arDevInfoList;
        /// <summary>
        /// Number of checked unregistered rows, kept by the ItemCheck handler.
        /// </summary>
        private int addCnt;
        /// <summary>
        /// True while a bulk button loop is checking rows.
        /// </summary>
        private Boolean bBtnFlg;
        /// <summary>
        /// bAllFlg marks a batch of checks; bMaxMsgFlg and bExitMsgFlg record that the limit and
        /// registered warnings were already shown in it.
        /// </summary>
        private Boolean bAllFlg;
        private Boolean bMaxMsgFlg;
        private Boolean bExitMsgFlg;
        /// <summary>
        /// Selected rows still to be checked in a multi-selection batch.
        /// </summary>
        private int selectdeIndex;
	}
}
