/*
 * Shows a dialog for editing a list of registered devices, kept in an ArrayList of FdDevInfo
 * entries that the caller passes in along with an FdInfo. Add, edit, search, import and delete
 * each run a child dialog or a confirmation, change the ArrayList, then call
 * InitializeAddDeviceList to rebuild the ListView and UpdateEnableControl to reset which buttons
 * are enabled. Each ListView row's Tag holds its entry's index in the ArrayList, so handlers map
 * the selected rows back to entries through that index. The import button builds a lookup key from
 * the MAC address of the IP-enabled network adapter with the lowest WMI Index, and fetches a
 * device table with it. On OK, every entry is left with the SELECT attribute bit set.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Management;
using DRADEVIO.bt.Library.Device;

namespace TeldaDor
{
	/// <summary>
	/// RegDeviceForm の概要の説明です。
	/// </summary>
	public class RegDeviceForm : System.Windows.Forms.Form
	{
        [DllImport("ws2_32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern UInt32 inet_addr(string cp);
        /// <summary>
        /// Win32 ARP lookup: fills pMacAddr with the hardware address for DestIP and sets
        /// PhyAddrLen to its length in bytes.
        /// </summary>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(UInt32 DestIP, UInt32 SrcIP, [Out] byte[] pMacAddr, ref int PhyAddrLen);
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Sort state shared by every instance of the form because it is static: -1 means the next
        /// sort is descending, and any other value is the column last sorted ascending.
        /// </summary>
        private static int ClickColumn = -1;
		private FdInfo fdInfo;
		private FdDevInfo fdDevInfo;
		private System.Windows.Forms.Button PsdaImportBtn;
		private System.Windows.Forms.Label RegListLabel;
		private System.Windows.Forms.Button RegDeviceHelpButton;
		private System.Windows.Forms.Button RegDeviceOKButton;
		private System.Windows.Forms.Button RegDeviceCancelButton;
		private System.Windows.Forms.Button AddRegDevListFromSearchButton;
		private System.Windows.Forms.Button AddRegDevListButton;
		private System.Windows.Forms.Button EditRegDevListButton;
		private System.Windows.Forms.Button DelRegDevListButton;
		private System.Windows.Forms.ListView RegDeviceListView;
		/// <summary>
		/// The caller's device list; the form changes it in place, and the search and import
		/// handlers replace the reference with the list that SetList returns.
		/// </summary>
		private System.Collections.ArrayList arDevInfoList;
		private HashtableCollection hLst;
		/// <summary>
		/// Set by the constructor only when the registry key exists and holds an InstallPath value;
		/// UpdateEnableControl reads it to decide whether import stays available.
		/// </summary>
		private bool bPsdaInstalled;

		/// <summary>
		/// Compares two ListView rows by the text of one column, choosing the direction from the
		/// static ClickColumn.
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
					// A row with fewer subitems than the column index counts as equal, so the sort
					// never indexes past the end of a row.
					if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						// Negating the comparison reverses the order, so ClickColumn == -1 gives a
						// descending sort.
						if (ClickColumn == -1)
						{
							return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						}
						else
						{
							return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						}
					}
					else
					{
						return 0;
					}
				}
				catch (Exception e)
				{
					// Any failure while comparing is logged and treated as equal, so Sort does not
					// abort.
					Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
					return 0;
				}
			}
		}

		/// <summary>
		/// Cap on entries: Add is disabled once the list reaches this count, and OK is disabled
		/// only when the list holds more.
		/// </summary>
		private static readonly int maxList = 100;
		private static System.Diagnostics.TraceSwitch trcSwitch = TeldaDor.MainForm.TrcSwitch;

		public FdInfo pFdInfo
		{
			get { return fdInfo; }
		}
		public FdDevInfo pFdDevInfo
		{
			get { return fdDevInfo; }
		}
        /// <summary>
        /// Pairs an adapter's WMI Index with its MAC address text.
        /// </summary>
        class CNicInfo
        {
            public int Index;
            public string MacAddress;

            public CNicInfo(int index, string macAddress)
            {
                Index = index;
                MacAddress = macAddress;
            }
        }

		/// <summary>
		/// フォームのデフォルトコンストラクタです。
		/// </summary>
		public RegDeviceForm(FdInfo f, ArrayList ar)
		{
			try
			{

				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();
				RegistryKey rk;
				// Read only: only the value names are read, and a writable open fails for a
				// user who is not an administrator.
				rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\SYVOZA JALNEVO\\PSDAV2", false);
				// A missing key leaves bPsdaInstalled false, which keeps the import button
				// disabled.
				if (rk != null)
				{
					string[] str = rk.GetValueNames();
					foreach (string s in str)
					{
						if (s == "InstallPath")
						{
							bPsdaInstalled = true;
							break;
						}
					}
				}

				// With a null FdInfo, neither field is set, so arDevInfoList stays null.
				if (f != null)
				{
					fdInfo = f;
					arDevInfoList = ar;
				}
			}
			catch {
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceForm.RegDeviceForm] Exception");
			}
		}

        /// <summary>
        /// Adds a leading "0" when the text parses as a hex byte from 0 to 15, e.g. "A" becomes
        /// "0A"; text that is not a valid hex byte makes Convert.ToByte throw.
        /// </summary>
        private string ZeroAdd(string str)
        {
            if (0 <= Convert.ToByte(str, 16) && Convert.ToByte(str, 16) <= 15)
            {
                str = "0" + str;
            }
            return str;
        }

        /// <summary>
        /// Uppercases only the hex letters a–f, e.g. "1a2b" becomes "1A2B"; any other letter is
        /// left as it is.
        /// </summary>
        private string SmallCharToBigChar(string str)
        {
            str = str.Replace("a", "A");
            str = str.Replace("b", "B");
            str = str.Replace("c", "C");
            str = str.Replace("d", "D");
            str = str.Replace("e", "E");
            str = str.Replace("f", "F");
            return str;
        }

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegDeviceForm));
            this.PsdaImportBtn = new System.Windows.Forms.Button();
            this.RegListLabel = new System.Windows.Forms.Label();
            this.RegDeviceHelpButton = new System.Windows.Forms.Button();
            this.RegDeviceOKButton = new System.Windows.Forms.Button();
            this.RegDeviceCancelButton = new System.Windows.Forms.Button();
            this.AddRegDevListFromSearchButton = new System.Windows.Forms.Button();
            this.AddRegDevListButton = new System.Windows.Forms.Button();
            this.EditRegDevListButton = new System.Windows.Forms.Button();
            this.DelRegDevListButton = new System.Windows.Forms.Button();
            this.RegDeviceListView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // PsdaImportBtn
            // 
            resources.ApplyResources(this.PsdaImportBtn, "PsdaImportBtn");
            this.PsdaImportBtn.Name = "PsdaImportBtn";
            this.PsdaImportBtn.Click += new System.EventHandler(this.PsdaImportBtn_Click);
            // 
            // RegListLabel
            // 
            resources.ApplyResources(this.RegListLabel, "RegListLabel");
            this.RegListLabel.Name = "RegListLabel";
            // 
            // RegDeviceHelpButton
            // 
            resources.ApplyResources(this.RegDeviceHelpButton, "RegDeviceHelpButton");
            this.RegDeviceHelpButton.Name = "RegDeviceHelpButton";
            this.RegDeviceHelpButton.Click += new System.EventHandler(this.RegDeviceHelpButton_Click);
            // 
            // RegDeviceOKButton
            // 
            this.RegDeviceOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.RegDeviceOKButton, "RegDeviceOKButton");
            this.RegDeviceOKButton.Name = "RegDeviceOKButton";
            this.RegDeviceOKButton.Click += new System.EventHandler(this.RegDeviceOKButton_Click);
            // 
            // RegDeviceCancelButton
            // 
            this.RegDeviceCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.RegDeviceCancelButton, "RegDeviceCancelButton");
            this.RegDeviceCancelButton.Name = "RegDeviceCancelButton";
            // 
            // AddRegDevListFromSearchButton
            // 
            resources.ApplyResources(this.AddRegDevListFromSearchButton, "AddRegDevListFromSearchButton");
            this.AddRegDevListFromSearchButton.Name = "AddRegDevListFromSearchButton";
            this.AddRegDevListFromSearchButton.Click += new System.EventHandler(this.AddRegDevListFromSearchButtonClick);
            // 
            // AddRegDevListButton
            // 
            resources.ApplyResources(this.AddRegDevListButton, "AddRegDevListButton");
            this.AddRegDevListButton.Name = "AddRegDevListButton";
            this.AddRegDevListButton.Click += new System.EventHandler(this.AddRegDevListButtonClick);
            // 
            // EditRegDevListButton
            // 
            resources.ApplyResources(this.EditRegDevListButton, "EditRegDevListButton");
            this.EditRegDevListButton.Name = "EditRegDevListButton";
            this.EditRegDevListButton.Click += new System.EventHandler(this.EditRegDevListButtonClick);
            // 
            // DelRegDevListButton
            // 
            resources.ApplyResources(this.DelRegDevListButton, "DelRegDevListButton");
            this.DelRegDevListButton.Name = "DelRegDevListButton";
            this.DelRegDevListButton.Click += new System.EventHandler(this.DelRegDevListButton_Click);
            // 
            // RegDeviceListView
            // 
            this.RegDeviceListView.FullRowSelect = true;
            this.RegDeviceListView.GridLines = true;
            this.RegDeviceListView.HideSelection = false;
            resources.ApplyResources(this.RegDeviceListView, "RegDeviceListView");
            this.RegDeviceListView.Name = "RegDeviceListView";
            this.RegDeviceListView.UseCompatibleStateImageBehavior = false;
            this.RegDeviceListView.View = System.Windows.Forms.View.Details;
            this.RegDeviceListView.SelectedIndexChanged += new System.EventHandler(this.RegDeviceListView_SelectedIndexChanged);
            this.RegDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.RegDeviceListView_ColumnClick);
            // 
            // RegDeviceForm
            // 
            this.AcceptButton = this.RegDeviceOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.RegDeviceCancelButton;
            this.Controls.Add(this.PsdaImportBtn);
            this.Controls.Add(this.RegListLabel);
            this.Controls.Add(this.RegDeviceHelpButton);
            this.Controls.Add(this.RegDeviceOKButton);
            this.Controls.Add(this.RegDeviceCancelButton);
            this.Controls.Add(this.AddRegDevListFromSearchButton);
            this.Controls.Add(this.AddRegDevListButton);
            this.Controls.Add(this.EditRegDevListButton);
            this.Controls.Add(this.DelRegDevListButton);
            this.Controls.Add(this.RegDeviceListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegDeviceForm";
            this.Load += new System.EventHandler(this.RegDeviceForm_Load);
            this.ResumeLayout(false);
        }
		#endregion

		private void InitializeAddDeviceList()
		{
			try
			{
				// ListView.Clear removes the columns as well as the items, so the four headers are
				// added again on each rebuild.
				RegDeviceListView.Clear();
				string [] strColumnHeader = new string[]{
															FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1"),
															FdResource.GetString("TeldaDor_String_CDRegDevLVHeader2"),
															FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3"),
                                                            FdResource.GetString("TeldaDor_String_CDRegDevLVHeader4"),
					};
				int [] intSize = new int[]{80,80,100,250};

				for (int i=0; i<4; i++)
				{
					RegDeviceListView.Columns.Add(new ColumnHeader());
					RegDeviceListView.Columns[i].Text = strColumnHeader[i];
					RegDeviceListView.Columns[i].Width = intSize[i];
				}
				// Rows are added in list order and each Tag is set to i, so any change to the list
				// must be followed by this rebuild or the Tags would point at the wrong entries.
				for (int i=0; i<arDevInfoList.Count; i++)
				{
					FdDevInfo fd = (FdDevInfo)arDevInfoList[i];
					ListViewItem item = new ListViewItem();
					item = RegDeviceListView.Items.Add(fd.RegDevName);
					item.SubItems.Add(fd.SysName);
					// The third column shows the DNS name when IpAddress is not in address form,
					// and the address otherwise.
					if (FdArgParser.IsIpAddress(fd.IpAddress) == false)
					{
						item.SubItems.Add(fd.DnsName);
					}
					else
					{
						item.SubItems.Add(fd.IpAddress);
					}
                    item.SubItems.Add(fd.ModelName);
					item.Tag = i;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
			}
		}

		private void UpdateEnableControl()
		{
			try
			{
				// This only disables the button; nothing here re-enables it.
				if ((bPsdaInstalled == false) ||(MainForm.bInRoleUser == false))
				{
					PsdaImportBtn.Enabled = false;
				}

				ListView.SelectedListViewItemCollection items = RegDeviceListView.SelectedItems;
				// Edit needs exactly one selected row, while delete accepts one or more.
				if (items.Count == 1) 
				{
					EditRegDevListButton.Enabled = true;
				}
				else 
				{
					EditRegDevListButton.Enabled = false;
				}

				if(1 <= items.Count)
				{
					DelRegDevListButton.Enabled = true;
				}
				else
				{
					DelRegDevListButton.Enabled = false;
				}

				// Example: at 99 entries Add stays enabled; at 100 it is disabled but OK stays
				// enabled; at 101, which search or import can reach, OK is disabled too.
				if(arDevInfoList.Count < maxList)
				{
					AddRegDevListButton.Enabled = true;
				}
				else
				{
					AddRegDevListButton.Enabled = false;
				}

                if (maxList < arDevInfoList.Count)
                {
                    RegDeviceOKButton.Enabled = false;
                }
                else
                {
                    RegDeviceOKButton.Enabled = true;
                }
			}
			catch (Exception e)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
			}
		}

		/// <summary>
		/// 追加ボタンのイベント
		/// ・追加フォームを設定し、リストに追加する
		/// </summary>
		private void AddRegDevListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				// Resets the field that pFdDevInfo exposes; the new entry itself comes from the
				// dialog's own fdDevInfo.
				fdDevInfo = new FdDevInfo();
				bool bRet = false;
				RegDeviceSettingForm2 addDevForm = new RegDeviceSettingForm2(null, fdInfo, arDevInfoList, true);
				bRet = (addDevForm.ShowDialog() == DialogResult.OK);
				if (bRet)
				{
					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format(
						"[RegDeviceForm.AddRegListButtonClick] Add to list. (RegDevName : {0}, IpAddress : {1}, DnsName : {2})",
						addDevForm.fdDevInfo.RegDevName,
						addDevForm.fdDevInfo.IpAddress,
						addDevForm.fdDevInfo.DnsName));
					// A copy is stored, so the list entry does not share an object with the
					// dialog.
					arDevInfoList.Add(addDevForm.fdDevInfo.CopyTo());
					InitializeAddDeviceList();
				}
				addDevForm.Dispose();
				UpdateEnableControl();

			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceForm.AddRegDevListButtonClick] Exception");
			}
		}
		/// <summary>
		/// 編集ボタンのイベント
		/// ・選択項目の編集フォームを表示し、リストに追加する
		/// </summary>
		private void EditRegDevListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				bool bRet = false;

				ListView.SelectedListViewItemCollection items = RegDeviceListView.SelectedItems;
				if (items.Count == 1) 
				{
					// Tag is the index given by the last rebuild, and it still holds after the
					// rows are re-sorted.
					int key = (int)items[0].Tag;
					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format(
						"[RegDeviceForm.EditRegDevListButtonClick] Add to list. (RegDevName : {0}, IpAddress : {1}, DnsName : {2})",
						((FdDevInfo)arDevInfoList[key]).RegDevName,
						((FdDevInfo)arDevInfoList[key]).IpAddress,
						((FdDevInfo)arDevInfoList[key]).DnsName));
					RegDeviceSettingForm2 editRegForm = new RegDeviceSettingForm2((FdDevInfo)arDevInfoList[key], fdInfo, arDevInfoList, true);
					editRegForm.Text = FdResource.GetString("TeldaDor_String_RegDevcieSetting2Title2");
					bRet = (editRegForm.ShowDialog() == DialogResult.OK);
					if (bRet)
					{
						// Replaces the entry at the same index with a copy, so the Tags of all
						// other rows stay valid.
						arDevInfoList[key] = editRegForm.fdDevInfo.CopyTo();
						InitializeAddDeviceList();
					}
					editRegForm.Dispose();
				}

				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceForm.EditRegDevListButtonClick] Exception");
			}
		}
		/// <summary>
		/// 自動設定ボタンのイベント
		/// ・デバイス検索フォームを表示し、リストを取得しリストに追加する
		/// </summary>
		private void AddRegDevListFromSearchButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				// Only when the user answers Yes and no OpenAPI worker thread is running is the
				// all-device fetch dialog shown first; the search dialog below opens whatever the
				// answer is.
				if (MessageBox.Show(FdResource.GetString("TeldaDor_String_SearchMsg"),
					FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					if (OpenAPISDKIFForm.IsThreadAlive())
					{
						MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg18"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
                        OpenAPISDKIFForm openAPISDKIFForm = new OpenAPISDKIFForm(fdInfo, (uint)OAPIFLAG.FNT_OP_GET_DEVINFO_ALLDEVICE);
						openAPISDKIFForm.ShowDialog();
						openAPISDKIFForm.Dispose();
					}
				}

				bool bRet = false;
				SearchDeviceForm searchDeviceForm = new SearchDeviceForm(fdInfo, arDevInfoList);
				bRet = (searchDeviceForm.ShowDialog() == DialogResult.OK);
				if (bRet) 
				{
					foreach (FdDevInfo fd in searchDeviceForm.fdAddLst)
					{
						// Each found device is merged through SetList, and the list it returns
						// replaces the field.
						arDevInfoList = fd.SetList(arDevInfoList);
					}
					InitializeAddDeviceList();
				}

				searchDeviceForm.Dispose();
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceForm.AddRegDevListFromSearchButtonClick] Exception");
			}
		}
		/// <summary>
		/// フォームのロード時の処理
		/// </summary>
		private void RegDeviceForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
			InitializeAddDeviceList();
			UpdateEnableControl();
		}
		/// <summary>
		/// リストビューのセレクトが変更した時の処理
		/// </summary>
		private void RegDeviceListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormListViewSelectIndexChanged] Exception");
			}
		}
		/// <summary>
		/// 削除ボタンのイベント
		/// ・選択項目を削除する
		/// </summary>
		private void DelRegDevListButton_Click(object sender, System.EventArgs e)
		{
			// First pass: if any selected entry has the LOCAL bit set, an error is shown and
			// nothing is deleted.
			ListView.SelectedListViewItemCollection items = RegDeviceListView.SelectedItems;
			for (int i=0; i<items.Count; i++)
			{
				int key = (int)items[i].Tag;
				if (key < arDevInfoList.Count)
				{
					FdDevInfo fd = (FdDevInfo)arDevInfoList[key];
					if ((fd.Attribute & (uint)AppAttribute.LOCAL) != 0)
					{
						MessageBox.Show(FdResource.GetString("TeldaDor_String_DeleteDevMsg2"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					Trace.WriteLineIf(trcSwitch.TraceWarning,
						"[RegDeviceForm.DelRegDevListButtonClick] Index is not range. index : " + key);
				}
			}
			// Second pass: the user confirms once, on the first deletable entry; answering No
			// returns before any entry has been marked.
			bool bRet = false;
			for (int i=0; i<items.Count; i++)
			{
				int key = (int)items[i].Tag;
				FdDevInfo fd = (FdDevInfo)arDevInfoList[key];
				if ((fd.Attribute & (uint)AppAttribute.LOCAL) == 0)
				{
					if (bRet == false)
					{
						if (MessageBox.Show(FdResource.GetString("TeldaDor_String_DeleteMsg2"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes )
							bRet = true;
						else
							return;
					}
					// This overwrites the whole attribute value with DELETE, not just one bit.
					fd.Attribute = (uint)AppAttribute.DELETE;
				}
			}
			int idx = 0;
			// The index advances only when nothing is removed, because RemoveAt shifts the next
			// entry into the current slot.
			while (idx < arDevInfoList.Count)
			{
				if ((((FdDevInfo)arDevInfoList[idx]).Attribute & (uint)AppAttribute.DELETE) != 0)
					arDevInfoList.RemoveAt(idx);
				else
					idx++;
			}
			InitializeAddDeviceList();
			UpdateEnableControl();
		}
		/// <summary>
		/// リストの一部分がクリックされた際に謳うイベント
		/// クリックした項目のソートを行う
		/// </summary>
		private void RegDeviceListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				//昇順・降順を切り替えるかチェック
				if(ClickColumn == e.Column)
				{
					ClickColumn = -1;
				}
				else
				{
					ClickColumn = e.Column;
				}
				Trace.WriteLineIf(trcSwitch.TraceInfo,
					"[RegDeviceForm.RegDeviceListView_ColumnClick] e.Column : " + e.Column);
				// A new comparer is built for each click because the column is fixed when the
				// comparer is created.
				RegDeviceListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
				RegDeviceListView.Sort();
			}
			catch (Exception except)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, except.ToString());
			}
		}

		private void RegDeviceHelpButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page7);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, except.ToString());
			}
        }

        private string GetMacAddressOnlyIPEnabled()
        {
            SortedList sortList = new SortedList();
            try
            {
                // The WMI query skips adapters with no MAC; those that are not IP-enabled are
                // filtered in the loop.
                ManagementObjectSearcher mos =
                    new ManagementObjectSearcher(
                    "SELECT * FROM Win32_NetworkAdapterConfiguration " +
                    "WHERE MACAddress is not null");

                ManagementObjectCollection moc = mos.Get();
                foreach (ManagementObject mo in moc)
                {
                    int index = Convert.ToInt32(mo.GetPropertyValue("Index"));
                    string macAddress = Convert.ToString(mo.GetPropertyValue("MacAddress"));
                    bool ipEnabled = Convert.ToBoolean(mo.GetPropertyValue("IPEnabled"));

                    if (ipEnabled && macAddress != null && macAddress != "")
                    {
                        CNicInfo nicInfo = new CNicInfo(index, macAddress);
                        // SortedList orders by adapter Index, so GetByIndex(0) returns the MAC of
                        // the lowest Index; a repeated Index makes Add throw, which returns "".
                        sortList.Add(index, macAddress);
                    }
                }
                if (sortList.Count > 0)
                {
                    return (string)sortList.GetByIndex(0);
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

		private void PsdaImportBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
                string macadr = GetMacAddressOnlyIPEnabled();
				string[] strMac ;

				// WMI reports MACs as colon-separated pairs, so a valid address splits into 6; ""
				// splits into 1 and skips the device table lookup.
				strMac = macadr.Split(':');
				if (strMac.Length == 6)
				{
					string[] strTmp = new string [6];
					string strDev;

					// リトルエンディアンに変更
					strTmp[0] = strMac[1];
					strTmp[0] += strMac[0];
					strTmp[0] += strMac[3];
					strTmp[0] += strMac[2];
					strTmp[0] += strMac[5];
					strTmp[0] += strMac[4];
					strTmp[0] += strTmp[0];
					strDev = SmallCharToBigChar(strTmp[0]);
					DeviceListExporter dlist = new DeviceListExporter();
					hLst = dlist.GetList(strDev);
				}

				bool bRet = false;
				// The dialog still opens when no key could be built, receiving whatever hLst
				// already holds, which is null until a lookup has run.
				DevFromPsda devForm = new DevFromPsda(fdInfo, arDevInfoList, hLst);
				bRet = (devForm.ShowDialog() == DialogResult.OK);
				if (bRet) 
				{
					foreach (FdDevInfo fd in devForm.fdAddLst)
					{
						arDevInfoList = fd.SetList(arDevInfoList);
					}
					InitializeAddDeviceList();
				}

				devForm.Dispose();
				UpdateEnableControl();

			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceForm.PsdaImportBtn_Click] Exception");
			}
		}

		private void RegDeviceOKButton_Click(object sender, System.EventArgs e)
		{
			// Clearing and then setting the bit leaves SELECT set on every entry and all other
			// bits unchanged.
			for (int i=0; i<arDevInfoList.Count; i++)
			{
				((FdDevInfo)arDevInfoList[i]).Attribute = ((FdDevInfo)arDevInfoList[i]).Attribute & (uint)~AppAttribute.SELECT;
				((FdDevInfo)arDevInfoList[i]).Attribute = ((FdDevInfo)arDevInfoList[i]).Attribute | (uint)AppAttribute.SELECT;
			}

		}
	}
}
