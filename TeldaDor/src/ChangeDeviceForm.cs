using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// Picks the registered device for the add/delete mode. OK connects to it, logs in, reads its
	/// information and font/form lists and logs out, as Main does for a device named on the
	/// command line.
	/// </summary>
	public class ChangeDeviceForm : System.Windows.Forms.Form
	{
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

		private System.Windows.Forms.ListView DeviceListView;
		private System.Windows.Forms.Button ChangeDeviceOKButton;
		private System.Windows.Forms.Button ChangeDeviceCancelButton;

		private System.ComponentModel.Container components = null;

		private FdInfo fdInfo;

		public ChangeDeviceForm(FdInfo f)
		{
			InitializeComponent();

			try
			{
				fdInfo = f;
				InitializeDeviceList();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[ChangeDeviceForm.ChangeDeviceForm] Exception");
			}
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeDeviceForm));
			this.DeviceListView = new System.Windows.Forms.ListView();
			this.ChangeDeviceOKButton = new System.Windows.Forms.Button();
			this.ChangeDeviceCancelButton = new System.Windows.Forms.Button();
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
			// 
			// ChangeDeviceOKButton
			// 
			resources.ApplyResources(this.ChangeDeviceOKButton, "ChangeDeviceOKButton");
			this.ChangeDeviceOKButton.Name = "ChangeDeviceOKButton";
			this.ChangeDeviceOKButton.Click += new System.EventHandler(this.ChangeDeviceOKButton_Click);
			// 
			// ChangeDeviceCancelButton
			// 
			this.ChangeDeviceCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.ChangeDeviceCancelButton, "ChangeDeviceCancelButton");
			this.ChangeDeviceCancelButton.Name = "ChangeDeviceCancelButton";
			// 
			// ChangeDeviceForm
			// 
			this.AcceptButton = this.ChangeDeviceOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ChangeDeviceCancelButton;
			this.Controls.Add(this.DeviceListView);
			this.Controls.Add(this.ChangeDeviceOKButton);
			this.Controls.Add(this.ChangeDeviceCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeDeviceForm";
			this.Load += new System.EventHandler(this.ChangeDeviceForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists the registered devices (bit 1 or 8, without the deletion bit 16), as the
		/// collective tabs do. Tag holds the index into DevInfoList.
		/// </summary>
		private void InitializeDeviceList()
		{
			DeviceListView.Clear();
			DeviceListView.Columns.Add(FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1"), 200, HorizontalAlignment.Left);
			DeviceListView.Columns.Add(FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3"), 150, HorizontalAlignment.Left);

			for (int i = 0; i < fdInfo.DevInfoList.Count; i++)
			{
				FdDevInfo di = (FdDevInfo)fdInfo.DevInfoList[i];
				if (((di.Attribute & (FdDevInfo.FDATTR_REG | FdDevInfo.FDATTR_REG_ADD)) != 0)
					&& ((di.Attribute & FdDevInfo.FDATTR_REG_DEL) == 0))
				{
					ListViewItem item = DeviceListView.Items.Add(di.RegDevName);
					item.SubItems.Add((di.DnsName != null) ? di.DnsName : di.IpAddress);
					item.Tag = i;
				}
			}
		}

		private void UpdateEnableControl()
		{
			ChangeDeviceOKButton.Enabled = (DeviceListView.SelectedItems.Count == 1);
		}

		private void ChangeDeviceForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
			UpdateEnableControl();
		}

		private void DeviceListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateEnableControl();
		}

		/// <summary>
		/// The SDK holds one connection, so the device in use is disconnected and dropped first,
		/// with its font list. The chosen device gets bit 2 before DevConnect and DevLogin, whose
		/// password dialogs show the current device. The dialog closes with OK after any attempt,
		/// so the main window shows the outcome: the chosen device with its lists, or no device
		/// when it could not be reached (a message says so).
		/// </summary>
		private void ChangeDeviceOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (DeviceListView.SelectedItems.Count != 1)
				{
					return;
				}
				FdDevInfo devInfo = (FdDevInfo)fdInfo.DevInfoList[(int)DeviceListView.SelectedItems[0].Tag];
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format(
					"[ChangeDeviceForm.ChangeDeviceOKButton_Click] RegDevName : {0}, IpAddress : {1}, DnsName : {2}",
					devInfo.RegDevName, devInfo.IpAddress, devInfo.DnsName));

				FdDevInfo curDevInfo = fdInfo.GetCurConDevInfo();
				if (curDevInfo != null)
				{
					DisConnect(curDevInfo);
					fdInfo.ClearCurConDevInfo();
					fdInfo.DevFontInfoList.Clear();
				}
				devInfo.Attribute |= FdDevInfo.FDATTR_CON;

				bool bAllFlg = false;
				string errorKey = null;
				if (!MainForm.DevConnect(fdInfo.cls_lSDKv2, devInfo, false, ref bAllFlg))
				{
					errorKey = "TeldaDor_String_OAPIErrorMsg15";
				}
				else
				{
					devInfo.Attribute |= MainForm.FDDBG_SDK_SDK_SEARCH_DUMMY;

					if (!MainForm.DevLogin(fdInfo.cls_lSDKv2, devInfo, false, ref bAllFlg))
					{
						DisConnect(devInfo);
						errorKey = "TeldaDor_String_OAPIErrorMsg15";
					}
					else
					{
						devInfo.Attribute |= MainForm.FDDBG_SDK_SDK_CONNECT_DUMMY;

						// A still running SDK thread counts as a cancel.
						DialogResult result = DialogResult.Cancel;
						if (!OpenAPISDKIFForm.IsThreadAlive())
						{
							OpenAPISDKIFForm sdkForm = new OpenAPISDKIFForm(fdInfo, 4u);
							result = sdkForm.ShowDialog();
							sdkForm.Dispose();
						}

						// The session stays open after a success, as in Main.
						if (devInfo.IsProductModeMirage3rd())
						{
							FdSDKIF.M3DevLogout(fdInfo.m3_ISDKv2);
						}
						else
						{
							FdSDKIF.DevLogout(fdInfo.cls_lSDKv2);
						}

						if (result == DialogResult.Cancel)
						{
							DisConnect(devInfo);
							errorKey = "TeldaDor_String_OAPIErrorMsg1";
						}
						else
						{
							// Passwords given on the way in are stored as their save flags say.
							fdInfo.ClearRegDevInfoDEL();
							fdInfo.DevInfoListToBinData();
							fdInfo.BinData.SetFdDataToBinRegistryKey();
							devInfo.Attribute |= FdDevInfo.FDATTR_GETED;
						}
					}
				}

				Trace.WriteLineIf(trcSwitch.TraceInfo, "[ChangeDeviceForm.ChangeDeviceOKButton_Click] Error : " + errorKey);
				DialogResult = DialogResult.OK;
				if (errorKey != null)
				{
					fdInfo.ClearCurConDevInfo();
					MessageBox.Show(FdResource.GetString(errorKey)
						+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
			}
		}

		private void DisConnect(FdDevInfo devInfo)
		{
			if (devInfo.IsProductModeMirage3rd())
			{
				FdSDKIF.M3SDKDisConnect(fdInfo.m3_ISDKv2);
			}
			else
			{
				FdSDKIF.SDKDisConnect(fdInfo.cls_lSDKv2);
			}
		}
	}
}
