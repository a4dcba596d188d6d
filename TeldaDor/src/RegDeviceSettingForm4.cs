/*
 * Edits the default OpenAPI login on a copy of the defaults passed in. OK checks the login name
 * and password, writes the three values into the copy and closes with OK; a failed check shows a
 * message and leaves the dialog open. This form never writes to the caller's object, which keeps
 * its values unless the caller takes pFdDefaultInfo after an OK result.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// The default OpenAPI login (login name, password and save flag), opened by the Detail
	/// button of DefaultDevPswdForm.
	/// </summary>
	public class RegDeviceSettingForm4 : System.Windows.Forms.Form
	{
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

		private System.Windows.Forms.Label OpenApiLoginNameLabel;
		private System.Windows.Forms.TextBox OpenApiLoginNameTextBox;
		private System.Windows.Forms.Label OpenApiPasswordLabel;
		private System.Windows.Forms.TextBox OpenApiPasswordTextBox;
		private System.Windows.Forms.CheckBox SaveOpenApiPwdCheckBox;
		private System.Windows.Forms.Button RegDevSettingOKButton;
		private System.Windows.Forms.Button RegDevSettingCancelButton;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The working copy; only the OK handler writes to it, and only after the checks pass.
		/// </summary>
		private FdDefaultInfo fdDefaultInfo;

		public RegDeviceSettingForm4(FdDefaultInfo f)
		{
			InitializeComponent();

			// If the copy cannot be built, the exception is only traced and fdDefaultInfo stays
			// null.
			try
			{
				// Edits go to a copy of f; the caller reads the result through pFdDefaultInfo.
				fdDefaultInfo = new FdDefaultInfo(f);

				OpenApiLoginNameTextBox.Text = fdDefaultInfo.OpenApiLoginName;
				OpenApiPasswordTextBox.Text = fdDefaultInfo.OpenApiPassword;
				SaveOpenApiPwdCheckBox.Checked = fdDefaultInfo.SaveOpenApiPwd;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceSettingForm4.RegDeviceSettingForm4] Exception");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegDeviceSettingForm4));
			this.OpenApiLoginNameLabel = new System.Windows.Forms.Label();
			this.OpenApiLoginNameTextBox = new System.Windows.Forms.TextBox();
			this.OpenApiPasswordLabel = new System.Windows.Forms.Label();
			this.OpenApiPasswordTextBox = new System.Windows.Forms.TextBox();
			this.SaveOpenApiPwdCheckBox = new System.Windows.Forms.CheckBox();
			this.RegDevSettingOKButton = new System.Windows.Forms.Button();
			this.RegDevSettingCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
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
			// RegDeviceSettingForm4
			// 
			this.AcceptButton = this.RegDevSettingOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.RegDevSettingCancelButton;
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
			this.Name = "RegDeviceSettingForm4";
			this.Load += new System.EventHandler(this.RegDeviceSettingForm4_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Returns the working copy. After Cancel it still holds the values it was built with,
		/// since only OK writes to it.
		/// </summary>
		public FdDefaultInfo pFdDefaultInfo
		{
			get { return fdDefaultInfo; }
		}

		private void RegDeviceSettingForm4_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
		}

		/// <summary>
		/// The same check as the default administrator password: a name or password outside
		/// single-byte letters, digits and symbols keeps the dialog open.
		/// </summary>
		private void RegDevSettingOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Either field failing gives the same message, and nothing is written to the copy.
				if (!FdParameterChk.StringCheck(OpenApiLoginNameTextBox.Text, FdParameterChk.constAscii)
					|| !FdParameterChk.StringCheck(OpenApiPasswordTextBox.Text, FdParameterChk.constAscii))
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg5"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}

				fdDefaultInfo.OpenApiLoginName = OpenApiLoginNameTextBox.Text;
				fdDefaultInfo.OpenApiPassword = OpenApiPasswordTextBox.Text;
				fdDefaultInfo.SaveOpenApiPwd = SaveOpenApiPwdCheckBox.Checked;

				// Closes the modal dialog with OK, and the caller then reads pFdDefaultInfo.
				DialogResult = DialogResult.OK;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[RegDeviceSettingForm4.RegDevSettingOKButton_Click] Exception");
			}
		}
	}
}
