/*
 * Edits one device search range in a modal dialog. The constructor fills the text boxes from the
 * range passed in, or from a fresh FdDevSrchInfo when none is passed. The OK handler checks the
 * fields in a fixed order, shows the first failure and leaves the dialog open. Only when every
 * check passes does it build fdDevSrchInfo from the text and close with OK. Cancel closes through
 * the button's DialogResult without building anything, so callers should read fdDevSrchInfo only
 * after an OK result.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// One search range: IP address, subnet mask, SNMP v1 community, SNMP v3 user and context,
	/// and SNMP port.
	/// </summary>
	public class DetectSettingForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared with MainForm, so its level decides whether this form's trace lines are written.
		/// </summary>
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

		private System.Windows.Forms.Label IPAddressLabel;
		private System.Windows.Forms.TextBox IPAddressTextBox;
		private System.Windows.Forms.Label SubnetMaskLabel;
		private System.Windows.Forms.TextBox SubnetMaskTextBox;
		private System.Windows.Forms.Label Snmpv1ComNameLabel;
		private System.Windows.Forms.TextBox Snmpv1ComNameTextBox;
		private System.Windows.Forms.Label Snmpv3UserNameLabel;
		private System.Windows.Forms.TextBox Snmpv3UserNameTextBox;
		private System.Windows.Forms.Label Snmpv3ContextNameLabel;
		private System.Windows.Forms.TextBox Snmpv3ContextNameTextBox;
		private System.Windows.Forms.Label SnmpPortNumLabel;
		private System.Windows.Forms.TextBox SnmpPortNumTextBox;
		private System.Windows.Forms.Button DetectSettingOKButton;
		private System.Windows.Forms.Button DetectSettingCancelButton;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The search ranges already set, for the duplicate check.
		/// </summary>
		private ArrayList arDevSrchInfoList;
		/// <summary>
		/// The range being edited, or null for a new one.
		/// </summary>
		private FdDevSrchInfo editDevSrchInfo;

		/// <summary>
		/// The range as entered, set when OK passes the checks.
		/// </summary>
		public FdDevSrchInfo fdDevSrchInfo;

		/// <summary>
		/// A new range starts from the defaults of FdDevSrchInfo: this PC's address and subnet
		/// mask, "public" and port 161.
		/// </summary>
		public DetectSettingForm(ArrayList ar, FdDevSrchInfo f)
		{
			// Must run first, because it creates the text boxes that the lines below fill.
			InitializeComponent();

			try
			{
				arDevSrchInfoList = ar;
				editDevSrchInfo = f;
				// With null, editDevSrchInfo also stays null, so the duplicate check skips no list
				// entry.
				FdDevSrchInfo di = (f != null) ? f : new FdDevSrchInfo();

				IPAddressTextBox.Text = di.IPAddress;
				SubnetMaskTextBox.Text = di.SubnetMask;
				Snmpv1ComNameTextBox.Text = di.Snmpv1ComName;
				Snmpv3UserNameTextBox.Text = di.Snmpv3UserName;
				Snmpv3ContextNameTextBox.Text = di.Snmpv3ContextName;
				SnmpPortNumTextBox.Text = di.SnmpPortNum.ToString();
			}
			catch
			{
				// Any exception while filling the boxes is only traced, and the dialog still opens
				// with whatever was set before it.
				Trace.WriteLineIf(trcSwitch.TraceError, "[DetectSettingForm.DetectSettingForm] Exception");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectSettingForm));
			this.IPAddressLabel = new System.Windows.Forms.Label();
			this.IPAddressTextBox = new System.Windows.Forms.TextBox();
			this.SubnetMaskLabel = new System.Windows.Forms.Label();
			this.SubnetMaskTextBox = new System.Windows.Forms.TextBox();
			this.Snmpv1ComNameLabel = new System.Windows.Forms.Label();
			this.Snmpv1ComNameTextBox = new System.Windows.Forms.TextBox();
			this.Snmpv3UserNameLabel = new System.Windows.Forms.Label();
			this.Snmpv3UserNameTextBox = new System.Windows.Forms.TextBox();
			this.Snmpv3ContextNameLabel = new System.Windows.Forms.Label();
			this.Snmpv3ContextNameTextBox = new System.Windows.Forms.TextBox();
			this.SnmpPortNumLabel = new System.Windows.Forms.Label();
			this.SnmpPortNumTextBox = new System.Windows.Forms.TextBox();
			this.DetectSettingOKButton = new System.Windows.Forms.Button();
			this.DetectSettingCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// IPAddressLabel
			// 
			resources.ApplyResources(this.IPAddressLabel, "IPAddressLabel");
			this.IPAddressLabel.Name = "IPAddressLabel";
			// 
			// IPAddressTextBox
			// 
			resources.ApplyResources(this.IPAddressTextBox, "IPAddressTextBox");
			this.IPAddressTextBox.Name = "IPAddressTextBox";
			// 
			// SubnetMaskLabel
			// 
			resources.ApplyResources(this.SubnetMaskLabel, "SubnetMaskLabel");
			this.SubnetMaskLabel.Name = "SubnetMaskLabel";
			// 
			// SubnetMaskTextBox
			// 
			resources.ApplyResources(this.SubnetMaskTextBox, "SubnetMaskTextBox");
			this.SubnetMaskTextBox.Name = "SubnetMaskTextBox";
			// 
			// Snmpv1ComNameLabel
			// 
			resources.ApplyResources(this.Snmpv1ComNameLabel, "Snmpv1ComNameLabel");
			this.Snmpv1ComNameLabel.Name = "Snmpv1ComNameLabel";
			// 
			// Snmpv1ComNameTextBox
			// 
			resources.ApplyResources(this.Snmpv1ComNameTextBox, "Snmpv1ComNameTextBox");
			this.Snmpv1ComNameTextBox.Name = "Snmpv1ComNameTextBox";
			// 
			// Snmpv3UserNameLabel
			// 
			resources.ApplyResources(this.Snmpv3UserNameLabel, "Snmpv3UserNameLabel");
			this.Snmpv3UserNameLabel.Name = "Snmpv3UserNameLabel";
			// 
			// Snmpv3UserNameTextBox
			// 
			resources.ApplyResources(this.Snmpv3UserNameTextBox, "Snmpv3UserNameTextBox");
			this.Snmpv3UserNameTextBox.Name = "Snmpv3UserNameTextBox";
			// 
			// Snmpv3ContextNameLabel
			// 
			resources.ApplyResources(this.Snmpv3ContextNameLabel, "Snmpv3ContextNameLabel");
			this.Snmpv3ContextNameLabel.Name = "Snmpv3ContextNameLabel";
			// 
			// Snmpv3ContextNameTextBox
			// 
			resources.ApplyResources(this.Snmpv3ContextNameTextBox, "Snmpv3ContextNameTextBox");
			this.Snmpv3ContextNameTextBox.Name = "Snmpv3ContextNameTextBox";
			// 
			// SnmpPortNumLabel
			// 
			resources.ApplyResources(this.SnmpPortNumLabel, "SnmpPortNumLabel");
			this.SnmpPortNumLabel.Name = "SnmpPortNumLabel";
			// 
			// SnmpPortNumTextBox
			// 
			resources.ApplyResources(this.SnmpPortNumTextBox, "SnmpPortNumTextBox");
			this.SnmpPortNumTextBox.Name = "SnmpPortNumTextBox";
			// 
			// DetectSettingOKButton
			// 
			resources.ApplyResources(this.DetectSettingOKButton, "DetectSettingOKButton");
			this.DetectSettingOKButton.Name = "DetectSettingOKButton";
			this.DetectSettingOKButton.Click += new System.EventHandler(this.DetectSettingOKButton_Click);
			// 
			// DetectSettingCancelButton
			// 
			this.DetectSettingCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.DetectSettingCancelButton, "DetectSettingCancelButton");
			this.DetectSettingCancelButton.Name = "DetectSettingCancelButton";
			// 
			// DetectSettingForm
			// 
			this.AcceptButton = this.DetectSettingOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.DetectSettingCancelButton;
			this.Controls.Add(this.IPAddressLabel);
			this.Controls.Add(this.IPAddressTextBox);
			this.Controls.Add(this.SubnetMaskLabel);
			this.Controls.Add(this.SubnetMaskTextBox);
			this.Controls.Add(this.Snmpv1ComNameLabel);
			this.Controls.Add(this.Snmpv1ComNameTextBox);
			this.Controls.Add(this.Snmpv3UserNameLabel);
			this.Controls.Add(this.Snmpv3UserNameTextBox);
			this.Controls.Add(this.Snmpv3ContextNameLabel);
			this.Controls.Add(this.Snmpv3ContextNameTextBox);
			this.Controls.Add(this.SnmpPortNumLabel);
			this.Controls.Add(this.SnmpPortNumTextBox);
			this.Controls.Add(this.DetectSettingOKButton);
			this.Controls.Add(this.DetectSettingCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DetectSettingForm";
			this.Load += new System.EventHandler(this.DetectSettingForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void DetectSettingForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
		}

		/// <summary>
		/// A message keeps the dialog open on a bad address or mask, on names outside single-byte
		/// letters, digits and symbols, on a port outside 1 to 65535, or on an address and mask
		/// that another range already has.
		/// </summary>
		private void DetectSettingOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Stays null only when every check passes. The else-if chain keeps just the first
				// failure, so an entry with both a bad address and a bad port reports only
				// DSErrorMsg1.
				string errorKey = null;

				if (!FdArgParser.IsIpAddress(IPAddressTextBox.Text))
				{
					errorKey = "TeldaDor_String_DSErrorMsg1";
				}
				else if (!FdArgParser.IsIpAddress(SubnetMaskTextBox.Text))
				{
					errorKey = "TeldaDor_String_DSErrorMsg2";
				}
				else if (!FdParameterChk.StringCheck(Snmpv1ComNameTextBox.Text, FdParameterChk.constAscii)
					|| !FdParameterChk.StringCheck(Snmpv3UserNameTextBox.Text, FdParameterChk.constAscii)
					|| !FdParameterChk.StringCheck(Snmpv3ContextNameTextBox.Text, FdParameterChk.constAscii))
				{
					errorKey = "TeldaDor_String_RGDErrorMsg5";
				}
				else if (!FdParameterChk.StringCheck(SnmpPortNumTextBox.Text, "[0-9]{1,5}")
					|| !FdParameterChk.IsMinMaxDecimal(SnmpPortNumTextBox.Text, "1", "65535"))
				{
					errorKey = "TeldaDor_String_DSErrorMsg3";
				}
				else
				{
					// The edited range is skipped by reference, so it may keep its own address and
					// mask. The text of the other entries is compared exactly as typed.
					foreach (FdDevSrchInfo di in arDevSrchInfoList)
					{
						if (di != editDevSrchInfo
							&& di.IPAddress == IPAddressTextBox.Text && di.SubnetMask == SubnetMaskTextBox.Text)
						{
							errorKey = "TeldaDor_String_DSErrorMsg4";
							break;
						}
					}
				}

				if (errorKey != null)
				{
					Trace.WriteLineIf(trcSwitch.TraceInfo, "[DetectSettingForm.DetectSettingOKButton_Click] " + errorKey);
					MessageBox.Show(FdResource.GetString(errorKey),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					// Returning without setting DialogResult keeps the modal dialog open for
					// correction.
					return;
				}

				fdDevSrchInfo = new FdDevSrchInfo(
					IPAddressTextBox.Text,
					SubnetMaskTextBox.Text,
					Snmpv1ComNameTextBox.Text,
					Snmpv3UserNameTextBox.Text,
					Snmpv3ContextNameTextBox.Text,
					Convert.ToInt32(SnmpPortNumTextBox.Text));

				// Setting DialogResult closes the modal dialog, and the caller then reads
				// fdDevSrchInfo.
				DialogResult = DialogResult.OK;
			}
			catch
			{
				// An exception here is traced and swallowed. If it comes before DialogResult is
				// set, the dialog stays open.
				Trace.WriteLineIf(trcSwitch.TraceError, "[DetectSettingForm.DetectSettingOKButton_Click] Exception");
			}
		}
	}
}
