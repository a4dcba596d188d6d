using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// Registers one device, or edits a registered one: registered name, IP address or DNS name,
	/// administrator password and OpenAPI login, with their save flags.
	/// </summary>
	public class RegDeviceSettingForm2 : System.Windows.Forms.Form
	{
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

		private System.Windows.Forms.Label RegDevNameLabel;
		private System.Windows.Forms.TextBox RegDevNameTextBox;
		private System.Windows.Forms.Label AddressLabel;
		private System.Windows.Forms.TextBox AddressTextBox;
		private System.Windows.Forms.Label AdminPasswordLabel;
		private System.Windows.Forms.TextBox AdminPasswordTextBox;
		private System.Windows.Forms.CheckBox SaveAdminPwdCheckBox;
		private System.Windows.Forms.Label OpenApiLoginNameLabel;
		private System.Windows.Forms.TextBox OpenApiLoginNameTextBox;
		private System.Windows.Forms.Label OpenApiPasswordLabel;
		private System.Windows.Forms.TextBox OpenApiPasswordTextBox;
		private System.Windows.Forms.CheckBox SaveOpenApiPwdCheckBox;
		private System.Windows.Forms.Button RegDevSettingOKButton;
		private System.Windows.Forms.Button RegDevSettingCancelButton;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The registered devices, for the duplicate address check.
		/// </summary>
		private ArrayList arDevInfoList;

		/// <summary>
		/// The device edited: the one passed in, or a new one when null was passed. Its fields are
		/// written only when OK passes the checks, so Cancel leaves it as it was. Attribute is
		/// left to the callers.
		/// </summary>
		public FdDevInfo fdDevInfo;

		/// <summary>
		/// d: the device to edit, or null to register a new one. ar: the registered devices.
		/// bAddressEdit: false keeps the address as passed (a device named on the command line).
		/// </summary>
		public RegDeviceSettingForm2(FdDevInfo d, FdInfo f, ArrayList ar, bool bAddressEdit)
		{
			InitializeComponent();

			try
			{
				fdDevInfo = (d != null) ? d : new FdDevInfo();
				arDevInfoList = ar;

				RegDevNameTextBox.Text = fdDevInfo.RegDevName;
				AddressTextBox.Text = FdArgParser.IsIpAddress(fdDevInfo.IpAddress) ? fdDevInfo.IpAddress : fdDevInfo.DnsName;
				AddressTextBox.ReadOnly = !bAddressEdit;
				AdminPasswordTextBox.Text = fdDevInfo.AdminPassword;
				SaveAdminPwdCheckBox.Checked = fdDevInfo.SaveAdminPwd;
				OpenApiLoginNameTextBox.Text = fdDevInfo.OpenApiLoginName;
				OpenApiPasswordTextBox.Text = fdDevInfo.OpenApiPassword;
				SaveOpenApiPwdCheckBox.Checked = fdDevInfo.SaveOpenApiPwd;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceSettingForm2.RegDeviceSettingForm2] Exception");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegDeviceSettingForm2));
			this.RegDevNameLabel = new System.Windows.Forms.Label();
			this.RegDevNameTextBox = new System.Windows.Forms.TextBox();
			this.AddressLabel = new System.Windows.Forms.Label();
			this.AddressTextBox = new System.Windows.Forms.TextBox();
			this.AdminPasswordLabel = new System.Windows.Forms.Label();
			this.AdminPasswordTextBox = new System.Windows.Forms.TextBox();
			this.SaveAdminPwdCheckBox = new System.Windows.Forms.CheckBox();
			this.OpenApiLoginNameLabel = new System.Windows.Forms.Label();
			this.OpenApiLoginNameTextBox = new System.Windows.Forms.TextBox();
			this.OpenApiPasswordLabel = new System.Windows.Forms.Label();
			this.OpenApiPasswordTextBox = new System.Windows.Forms.TextBox();
			this.SaveOpenApiPwdCheckBox = new System.Windows.Forms.CheckBox();
			this.RegDevSettingOKButton = new System.Windows.Forms.Button();
			this.RegDevSettingCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// RegDevNameLabel
			// 
			resources.ApplyResources(this.RegDevNameLabel, "RegDevNameLabel");
			this.RegDevNameLabel.Name = "RegDevNameLabel";
			// 
			// RegDevNameTextBox
			// 
			resources.ApplyResources(this.RegDevNameTextBox, "RegDevNameTextBox");
			this.RegDevNameTextBox.Name = "RegDevNameTextBox";
			// 
			// AddressLabel
			// 
			resources.ApplyResources(this.AddressLabel, "AddressLabel");
			this.AddressLabel.Name = "AddressLabel";
			// 
			// AddressTextBox
			// 
			resources.ApplyResources(this.AddressTextBox, "AddressTextBox");
			this.AddressTextBox.Name = "AddressTextBox";
			// 
			// AdminPasswordLabel
			// 
			resources.ApplyResources(this.AdminPasswordLabel, "AdminPasswordLabel");
			this.AdminPasswordLabel.Name = "AdminPasswordLabel";
			// 
			// AdminPasswordTextBox
			// 
			resources.ApplyResources(this.AdminPasswordTextBox, "AdminPasswordTextBox");
			this.AdminPasswordTextBox.Name = "AdminPasswordTextBox";
			this.AdminPasswordTextBox.PasswordChar = '*';
			// 
			// SaveAdminPwdCheckBox
			// 
			resources.ApplyResources(this.SaveAdminPwdCheckBox, "SaveAdminPwdCheckBox");
			this.SaveAdminPwdCheckBox.Name = "SaveAdminPwdCheckBox";
			// 
			// OpenApiLoginNameLabel
			// 
			resources.ApplyResources(this.OpenApiLoginNameLabel, "OpenApiLoginNameLabel");
			this.OpenApiLoginNameLabel.Name = "OpenApiLoginNameLabel";
			// 
			// OpenApiLoginNameTextBox
			// 
			resources.ApplyResources(this.OpenApiLoginNameTextBox, "OpenApiLoginNameTextBox");
			this.OpenApiLoginNameTextBox.Name = "OpenApiLoginNameTextBox";
			// 
			// OpenApiPasswordLabel
			// 
			resources.ApplyResources(this.OpenApiPasswordLabel, "OpenApiPasswordLabel");
			this.OpenApiPasswordLabel.Name = "OpenApiPasswordLabel";
			// 
			// OpenApiPasswordTextBox
			// 
			resources.ApplyResources(this.OpenApiPasswordTextBox, "OpenApiPasswordTextBox");
			this.OpenApiPasswordTextBox.Name = "OpenApiPasswordTextBox";
			this.OpenApiPasswordTextBox.PasswordChar = '*';
			// 
			// SaveOpenApiPwdCheckBox
			// 
			resources.ApplyResources(this.SaveOpenApiPwdCheckBox, "SaveOpenApiPwdCheckBox");
			this.SaveOpenApiPwdCheckBox.Name = "SaveOpenApiPwdCheckBox";
			// 
			// RegDevSettingOKButton
			// 
			resources.ApplyResources(this.RegDevSettingOKButton, "RegDevSettingOKButton");
			this.RegDevSettingOKButton.Name = "RegDevSettingOKButton";
			this.RegDevSettingOKButton.Click += new System.EventHandler(this.RegDevSettingOKButton_Click);
			// 
			// RegDevSettingCancelButton
			// 
			this.RegDevSettingCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.RegDevSettingCancelButton, "RegDevSettingCancelButton");
			this.RegDevSettingCancelButton.Name = "RegDevSettingCancelButton";
			// 
			// RegDeviceSettingForm2
			// 
			this.AcceptButton = this.RegDevSettingOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.RegDevSettingCancelButton;
			this.Controls.Add(this.RegDevNameLabel);
			this.Controls.Add(this.RegDevNameTextBox);
			this.Controls.Add(this.AddressLabel);
			this.Controls.Add(this.AddressTextBox);
			this.Controls.Add(this.AdminPasswordLabel);
			this.Controls.Add(this.AdminPasswordTextBox);
			this.Controls.Add(this.SaveAdminPwdCheckBox);
			this.Controls.Add(this.OpenApiLoginNameLabel);
			this.Controls.Add(this.OpenApiLoginNameTextBox);
			this.Controls.Add(this.OpenApiPasswordLabel);
			this.Controls.Add(this.OpenApiPasswordTextBox);
			this.Controls.Add(this.SaveOpenApiPwdCheckBox);
			this.Controls.Add(this.RegDevSettingOKButton);
			this.Controls.Add(this.RegDevSettingCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegDeviceSettingForm2";
			this.Load += new System.EventHandler(this.RegDeviceSettingForm2_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void RegDeviceSettingForm2_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
		}

		/// <summary>
		/// An address that is not an IP address is taken as a DNS name, as the command line and
		/// the stored data take it. A message keeps the dialog open on a bad or registered address
		/// or on a password or login name outside single-byte letters, digits and symbols.
		/// </summary>
		private void RegDevSettingOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				string address = AddressTextBox.Text.Trim();
				bool bIpAddress = FdArgParser.IsIpAddress(address);

				if (address == "" || (!bIpAddress && !FdParameterChk.StringCheck(address, FdParameterChk.constAsciiWithDomainMark)))
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg1"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					AddressTextBox.Focus();
					return;
				}

				// The device being edited is in the list itself and is left out of the check.
				FdDevInfo newAddress = new FdDevInfo();
				newAddress.IpAddress = bIpAddress ? address : null;
				newAddress.DnsName = bIpAddress ? null : address;
				ArrayList others = new ArrayList(arDevInfoList);
				others.Remove(fdDevInfo);
				if (newAddress.IsAddressInList(others))
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg3"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					AddressTextBox.Focus();
					return;
				}

				if (!FdParameterChk.StringCheck(AdminPasswordTextBox.Text, FdParameterChk.constAscii)
					|| !FdParameterChk.StringCheck(OpenApiLoginNameTextBox.Text, FdParameterChk.constAscii)
					|| !FdParameterChk.StringCheck(OpenApiPasswordTextBox.Text, FdParameterChk.constAscii))
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg5"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}

				// A new address may be another model, so the model is found again on connect.
				if (newAddress.IpAddress != fdDevInfo.IpAddress || newAddress.DnsName != fdDevInfo.DnsName)
				{
					fdDevInfo.ModelId = FdDevInfo.ProductMode.Unknown;
				}
				fdDevInfo.RegDevName = RegDevNameTextBox.Text;
				fdDevInfo.IpAddress = newAddress.IpAddress;
				fdDevInfo.DnsName = newAddress.DnsName;
				fdDevInfo.AdminPassword = AdminPasswordTextBox.Text;
				fdDevInfo.SaveAdminPwd = SaveAdminPwdCheckBox.Checked;
				fdDevInfo.OpenApiLoginName = OpenApiLoginNameTextBox.Text;
				fdDevInfo.OpenApiPassword = OpenApiPasswordTextBox.Text;
				fdDevInfo.SaveOpenApiPwd = SaveOpenApiPwdCheckBox.Checked;
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format(
					"[RegDeviceSettingForm2.RegDevSettingOKButton_Click] RegDevName : {0}, IpAddress : {1}, DnsName : {2}",
					fdDevInfo.RegDevName, fdDevInfo.IpAddress, fdDevInfo.DnsName));

				DialogResult = DialogResult.OK;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceSettingForm2.RegDevSettingOKButton_Click] Exception");
			}
		}
	}
}
