using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Text;
using System.Drawing;

namespace TeldaDor
{
	/// <summary>
	/// Device Info °Ë»ö ÇÔ¼ö
	/// </summary>
	public class GetDeviceInfoForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView DeviceListView;
		private System.Windows.Forms.Button GetDeviceInfoCancelButton;
		private System.Windows.Forms.Button GetDeviceInfoOKButton;

		//trace á 
		private static System.Diagnostics.TraceSwitch trcSwitch = MainForm.TrcSwitch;

		//º¯¼ö Á¤ÀÇ
		// FDFormMain ¿¡¼­ ³Ñ°ÜÁÖ¸é ¹Þ´Â Á¤º¸.
		private FdInfo fdInfo;

		private System.Windows.Forms.ToolTip toolTip1;
		//..

		//Å¬¸¯ÇÑ ÄÃ·³...
		private static int ClickColumn = -1;
		//..

		private System.Windows.Forms.LinkLabel GetDeviceInfoHelpLinkLabel; //2008-02-18 help ÆÄÀÏ 
		private System.Windows.Forms.HelpProvider helpProvider1;		 //2008-02-18 help ÆÄÀÏ


		/// <summary>
		/// ¼±ÅÃµÈ ÀÎµ¦½º
		/// </summary>
		private int index;
		/// <summary>
		/// ¼±ÅÃµÈ ÀÎµ¦½º
		/// </summary>
		public int Index
		{
			// Holds 0 until OK is clicked with an item selected.
			get
			{
				return this.index;
			}
		}


		/// <summary>
		/// »ý¼ºÀÚ
		/// </summary>
		public GetDeviceInfoForm(FdInfo f)
		{
			InitializeComponent();

			try
			{
				// ClickColumn is static and shared by every instance, so it is reset here to make
				// the first click on any column sort ascending.
				fdInfo=f;

				//2006-01-27 ¼­ºê ¿É¼Ç º¯°æ,  clickcolumn ¼³Á¤
				ClickColumn=-1;

				//í ¼­ºê ±â´ÉÀ¸·Î ¼öÁ¤µÊ¿¡ µû¶ó ÃÊ±âÈ­ ¸Þ¼­µå
				InitializeGetDeviceInfoForm();
			}
			catch
			{
				// Errors while loading are only traced, so the dialog may open with a partial
				// list.
				Trace.WriteLineIf(trcSwitch.TraceError, "[GetDeviceInfoForm.GetDeviceInfoForm] Exception");
			}
		}

		//Form ÇÇ¿£µðÇÒ Dispose¸¦ ±¸ÇöÇÏ¿© ±¸¼º ¸ñ·ÏÀ» Clean UpÇÕ´Ï´Ù.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// ÀÌ ¸Þ¼­µå´Â µðÀÚÀÎ·Ò»çÅ©·Î ¹öÇÕ´Ï´Ù.
		/// ¼öÁ¤ÇÏ·Á¸é ¿¡µðÅÍÀç¿¡ ÀÇÇØ¼ ¼öÁ¤ÇÏ´Â°Ô »ó·®ÀÎÁö Å½»öÇÏ¼¼¿ä..
		/// ÀÌ ¸Þ¼­µå´Â ¿¡µðÅÍ·Î ¸¸µé¾îÀý½À´Ï´Ù.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetDeviceInfoForm));
			this.DeviceListView = new System.Windows.Forms.ListView();
			this.GetDeviceInfoCancelButton = new System.Windows.Forms.Button();
			this.GetDeviceInfoOKButton = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.GetDeviceInfoHelpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// DeviceListView
			// 
			resources.ApplyResources(this.DeviceListView, "DeviceListView");
			this.DeviceListView.FullRowSelect = true;
			this.DeviceListView.GridLines = true;
			this.DeviceListView.HideSelection = false;
			this.DeviceListView.MultiSelect = false;
			this.DeviceListView.Name = "DeviceListView";
			this.DeviceListView.UseCompatibleStateImageBehavior = false;
			this.DeviceListView.View = System.Windows.Forms.View.Details;
			this.DeviceListView.SelectedIndexChanged += new System.EventHandler(this.DeviceListView_SelectedIndexChanged);
			this.DeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeviceListViewColumClick);
			// 
			// GetDeviceInfoCancelButton
			// 
			this.GetDeviceInfoCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.GetDeviceInfoCancelButton, "GetDeviceInfoCancelButton");
			this.GetDeviceInfoCancelButton.Name = "GetDeviceInfoCancelButton";
			// 
			// GetDeviceInfoOKButton
			// 
			this.GetDeviceInfoOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.GetDeviceInfoOKButton, "GetDeviceInfoOKButton");
			this.GetDeviceInfoOKButton.Name = "GetDeviceInfoOKButton";
			this.GetDeviceInfoOKButton.Click += new System.EventHandler(this.GetDeviceInfoOKButton_Click);
			// 
			// GetDeviceInfoHelpLinkLabel
			// 
			resources.ApplyResources(this.GetDeviceInfoHelpLinkLabel, "GetDeviceInfoHelpLinkLabel");
			this.GetDeviceInfoHelpLinkLabel.Name = "GetDeviceInfoHelpLinkLabel";
			this.GetDeviceInfoHelpLinkLabel.TabStop = true;
			this.GetDeviceInfoHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GetDeviceInfoHelpLinkLabel_LinkClicked);
			// 
			// GetDeviceInfoForm
			// 
			this.AcceptButton = this.GetDeviceInfoOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.GetDeviceInfoCancelButton;
			this.Controls.Add(this.GetDeviceInfoHelpLinkLabel);
			this.Controls.Add(this.GetDeviceInfoCancelButton);
			this.Controls.Add(this.GetDeviceInfoOKButton);
			this.Controls.Add(this.DeviceListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GetDeviceInfoForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.GetDeviceInfoForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// µî·ÏµÈ µð¹ÙÀÌ½º ÀÌ¸§¿¡ ÀÇÇÑ Á¤¸Ç ClassÀÇ comparer¸¦ Æ÷ÇÔÇÏ´Â °ÍÀÌ Á÷°üÀûÀÌ¶ó.. ±»ÀÌ ÇÊ¿ä¾ø°Ô clasÀÇ ±â´ÉÀ» Compare ÇÔ¼ö¿¡ ³Ö¾úÀ½
		/// </summary>
		class ListViewItemComparer : System.Collections.IComparer
		{
			private int col;	//Á¤·Ä °ª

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
					// Items lacking the clicked sub-item compare as equal; every item built here
					// has two, the name and the DNS name or IP address.
					if(col >= ((ListViewItem)x).SubItems.Count) return 0;
					if(col >= ((ListViewItem)y).SubItems.Count) return 0;

					if((GetDeviceInfoForm.ClickColumn == -1))
						return -(String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
					else
						return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
		
				}
				catch
				{
					System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[[GetDeviceInfoForm.ListViewItemComparer.Compare] Exception");
					return 0;
				}
			}
		}

		/// <summary>
		/// Àå¾Ö¹° Á¤¸®.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeviceListViewColumClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				// Clicking the same column twice in a row toggles to -1 (descending); a third
				// click sets it back, and clicking another column always starts ascending.
				// ClickColumn must be set before sorting, since Compare reads it.
				if(ClickColumn == e.Column)			//¼ø¼­¸¸ ´Ù¸¥ °æ¿ì
					ClickColumn = -1;				//Á¤·Ä¼ø¼­¸¦ ¹Ù²Ü¶§ º¯°æÇÏÁö ¾ÊÀ» ÇØ´ç º¯¼ö
				else
					ClickColumn = e.Column;			//¼±ÅÃµÈ ÄÃ·³
					

				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceInfo, "[GetDeviceInfoForm.DeviceListViewColumClick] e.Column : " + e.Column);

				this.DeviceListView.ListViewItemSorter = new ListViewItemComparer(e.Column);	//Á¤·ÄÀº Comparer¸¦ Â÷¿ë
				this.DeviceListView.Sort();

			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[GetDeviceInfoForm.DeviceListViewColumClick] Exception");				
			}
		}

		/// <summary>
		/// the method called when the value of selected every listview item is changed.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeviceListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[GetDeviceInfoForm.DeviceListView_SelectedIndexChanged] Exception");
			}
		}

		/// <summary>
		/// OK¹öÆ°ÀÇ Enabled¸¦ ¾÷µ¥ÀÌÆ®ÇÏ´Â ÇÔ¼ö.
		/// </summary>
		private void UpdateEnableControl()
		{
			try
			{
				ListView.SelectedListViewItemCollection lst = this.DeviceListView.SelectedItems;

				// MultiSelect is false, so the count is 0 or 1; OK is enabled only with a
				// selection.
				if(lst.Count == 1)
				{
					this.GetDeviceInfoOKButton.Enabled = true;
				}
				else
				{
					this.GetDeviceInfoOKButton.Enabled = false;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
			}
		}

		/// <summary>
		/// Form_Load ÀÌº¥Æ®
		/// </summary>
		private void GetDeviceInfoForm_Load(object sender, System.EventArgs e)
		{
			//­Ç¿ìÃø Ãâ·ÂÅ°·Î ¿äÃ»À» ÀÚ¿ø¿¡¼­ °¡Á®¿Í¼­ Ã³¸®..
			myFormResourceSetting();

			//2008-02-18 add help¸í Á¶ÇÕ °ª
			helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

			//Common Function Á¤ÀÇ
			FdComFunc.InitFormStyle(this);

			// Run once on load so OK starts disabled before anything is selected.
			UpdateEnableControl();
		}

		/// <summary>
		/// formÀÇ control¿¡ ÀÚ¿ø¸Ê¿¡¼­ °¡Á®¿Â °ªÀ» ÀÌ½ÄÇÏ´Â ÇÔ¼ö
		/// </summary>
		private void myFormResourceSetting()
		{
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 1000;
			this.toolTip1.ReshowDelay = 500;
			this.toolTip1.ShowAlways = true;
			
			//CertDevRegList ¹®ÀÚ¿­ ¸®¼Ò½º¿¡¼­ °¡Á®¿È..
			this.Text = FdResource.GetString(this.GetType().ToString());

			//¹öÆ°,¶óº§,ÅÂÀÌÆ² µîÀ¸·ÎºÎÅÍ ÀÚ¿øÀ» ºÒ·¯¿È
			FdResource.ResourceSetting(this.Controls, this.toolTip1, this.GetType().ToString());
		}

		/// <summary>
		/// OK Å¬¸¯Ã³¸®
		/// </summary>
		private void GetDeviceInfoOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Tag holds the item's position in fdInfo.DevInfoList from load time, so the
				// returned Index stays valid after the list is re-sorted.
				this.index=(int)this.DeviceListView.SelectedItems[0].Tag;
			}
			catch(Exception ex)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
			}

		}

		/// <summary>
		/// help button click
		/// </summary>
		private void GetDeviceInfoHelpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page12);		//µð¹ÙÀÌ½º°Ë»ö 
		}
		
		/// <summary>
		/// µð¹ÙÀÌ½º °Ë»öÈ­¸éÀÇ ÃÊ±âÈ­ ÇÔ¼ö
		/// 2005.3.15 Ã¼Å©¹Ú½º »©¾ßÇÔ, °¢ type¿¡ ¸Â´Â Çù·Â°¡¹®±¸ Á¤º¸·Î º¯°æ
		/// </summary>
		private void InitializeGetDeviceInfoForm()
		{
			try
			{
				// Clear also removes columns, so the headers added below get indexes 0 and 1.
				DeviceListView.Clear();

				string[] sTitle = new string[]
				{
					//µî·ÏµÈ µð¹ÙÀÌ½º ¹øÈ£, µð¹ÙÀÌ½º ÀÌ¸§ 
					FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1"),
					FdResource.GetString("TeldaDor_String_GDevLVHeader2")
				};
			
				//µî·ÏµÈ µð¹ÙÀÌ½ºÀÇ °æ¿ì DNS, IP topic Áö¿ø
				int[] arrLvHeaderWidth =new int[]
				{
					220, //µî·ÏµÈ µð¹ÙÀÌ½º¹øÈ£
					100, //µð¹ÙÀÌ½º ÀÌ¸§
				};
				
				// The bound 2 must match the length of sTitle and arrLvHeaderWidth.
				for(int i=0 ; i < 2; i++) 
				{
					this.DeviceListView.Columns.Add(new ColumnHeader());
					this.DeviceListView.Columns[i].Text=sTitle[i];
					this.DeviceListView.Columns[i].Width = arrLvHeaderWidth[i];
				}

				for(int i = 0; i < fdInfo.DevInfoList.Count; i++) 
				{
					FdDevInfo tmpFdDevInfo = (FdDevInfo)fdInfo.DevInfoList[i];
					ListViewItem lvItem=new ListViewItem();
				
					lvItem = DeviceListView.Items.Add(tmpFdDevInfo.RegDevName);
					
					// A null DnsName falls back to the IP address; an empty one is shown as empty.
					if(tmpFdDevInfo.DnsName != null) 
						lvItem.SubItems.Add(tmpFdDevInfo.DnsName);
					else
						lvItem.SubItems.Add(tmpFdDevInfo.IpAddress); 

					lvItem.Tag = i;
				} 
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[GetDeviceInfoForm.InitializeGetDeviceInfoForm] Exception");				
			}
		}
		
	}
}
