/*
 * A modal dialog that edits a working copy of an FdDefaultInfo: the admin password, whether that
 * password is saved, and a default on/off flag that enables or disables the settings panel. The
 * constructor copies the passed object and fills the controls from the copy. The detail button
 * opens RegDeviceSettingForm4 on that copy and takes back three OpenAPI fields when it is
 * confirmed. OK validates the password, writes the controls into the copy and closes with
 * DialogResult.OK, after which callers read pFdDefaultInfo. Exceptions in the handlers are traced
 * through the shared switch, not rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace TeldaDor
{
	public class DefaultDevPswdForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Taken from MainForm, so this form's error tracing follows the application-wide trace
        /// level.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtAdminPassword;
		private System.Windows.Forms.CheckBox chkSaveAdminPassword;
		private System.Windows.Forms.Button DefaultDetailSettingButton;
		private System.Windows.Forms.Panel DefaultSettingPanel;
		private System.Windows.Forms.CheckBox DefaultOnOffCheck;
		private System.Windows.Forms.Button DefaultPasswordHelpButton;
		private System.Windows.Forms.Button DefaultPasswordOKButton;
		private System.Windows.Forms.Button DefaultPasswordCancelButton;

		/// <summary>
		/// The working copy made in the constructor; every handler reads and writes it.
		/// </summary>
		private FdDefaultInfo fdDefaultInfo;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DefaultDevPswdForm(FdDefaultInfo f)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			try
			{
				fdDefaultInfo = new FdDefaultInfo(f);

				txtAdminPassword.Text = fdDefaultInfo.AdminPassword;
				chkSaveAdminPassword.Checked = fdDefaultInfo.SaveAdminPwd;
				DefaultOnOffCheck.Checked = fdDefaultInfo.DefaultOnOff;

				// Checking the box from false fires CheckedChanged, but leaving it unchecked fires
				// nothing, so the panel state is set here explicitly in both cases.
				if (DefaultOnOffCheck.Checked)
				{
					DefaultSettingPanel.Enabled = true;
				}
				else
				{
					DefaultSettingPanel.Enabled = false;
				}
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[DefaultDevPswdForm.DefaultDevPswdForm] Exception");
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
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultDevPswdForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.DefaultSettingPanel = new System.Windows.Forms.Panel();
			this.DefaultDetailSettingButton = new System.Windows.Forms.Button();
			this.chkSaveAdminPassword = new System.Windows.Forms.CheckBox();
			this.txtAdminPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.DefaultOnOffCheck = new System.Windows.Forms.CheckBox();
			this.DefaultPasswordHelpButton = new System.Windows.Forms.Button();
			this.DefaultPasswordOKButton = new System.Windows.Forms.Button();
			this.DefaultPasswordCancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.DefaultSettingPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.DefaultSettingPanel);
			this.groupBox1.Controls.Add(this.DefaultOnOffCheck);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// DefaultSettingPanel
			// 
			this.DefaultSettingPanel.Controls.Add(this.DefaultDetailSettingButton);
			this.DefaultSettingPanel.Controls.Add(this.chkSaveAdminPassword);
			this.DefaultSettingPanel.Controls.Add(this.txtAdminPassword);
			this.DefaultSettingPanel.Controls.Add(this.label1);
			resources.ApplyResources(this.DefaultSettingPanel, "DefaultSettingPanel");
			this.DefaultSettingPanel.Name = "DefaultSettingPanel";
			// 
			// DefaultDetailSettingButton
			// 
			resources.ApplyResources(this.DefaultDetailSettingButton, "DefaultDetailSettingButton");
			this.DefaultDetailSettingButton.Name = "DefaultDetailSettingButton";
			this.DefaultDetailSettingButton.Click += new System.EventHandler(this.DefaultDetailSettingButton_Click);
			// 
			// chkSaveAdminPassword
			// 
			resources.ApplyResources(this.chkSaveAdminPassword, "chkSaveAdminPassword");
			this.chkSaveAdminPassword.Name = "chkSaveAdminPassword";
			// 
			// txtAdminPassword
			// 
			resources.ApplyResources(this.txtAdminPassword, "txtAdminPassword");
			this.txtAdminPassword.Name = "txtAdminPassword";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// DefaultOnOffCheck
			// 
			resources.ApplyResources(this.DefaultOnOffCheck, "DefaultOnOffCheck");
			this.DefaultOnOffCheck.Name = "DefaultOnOffCheck";
			this.DefaultOnOffCheck.CheckedChanged += new System.EventHandler(this.DefaultOnOffCheckCheckedChanged);
			// 
			// DefaultPasswordHelpButton
			// 
			resources.ApplyResources(this.DefaultPasswordHelpButton, "DefaultPasswordHelpButton");
			this.DefaultPasswordHelpButton.Name = "DefaultPasswordHelpButton";
			this.DefaultPasswordHelpButton.Click += new System.EventHandler(this.DefaultPasswordHelpButton_Click);
			// 
			// DefaultPasswordOKButton
			// 
			resources.ApplyResources(this.DefaultPasswordOKButton, "DefaultPasswordOKButton");
			this.DefaultPasswordOKButton.Name = "DefaultPasswordOKButton";
			this.DefaultPasswordOKButton.Click += new System.EventHandler(this.DefaultPasswordOKButton_Click);
			// 
			// DefaultPasswordCancelButton
			// 
			this.DefaultPasswordCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.DefaultPasswordCancelButton, "DefaultPasswordCancelButton");
			this.DefaultPasswordCancelButton.Name = "DefaultPasswordCancelButton";
			// 
			// DefaultDevPswdForm
			// 
			this.AcceptButton = this.DefaultPasswordOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.DefaultPasswordCancelButton;
			this.Controls.Add(this.DefaultPasswordCancelButton);
			this.Controls.Add(this.DefaultPasswordOKButton);
			this.Controls.Add(this.DefaultPasswordHelpButton);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DefaultDevPswdForm";
			this.Load += new System.EventHandler(this.DefaultDevPswdForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.DefaultSettingPanel.ResumeLayout(false);
			this.DefaultSettingPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void DefaultOnOffCheckCheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (DefaultOnOffCheck.Checked)
				{
					DefaultSettingPanel.Enabled = true;
				}
				else
				{
					// Turning the flag off while either password is set to be saved asks first. OK
					// clears both save options, and Cancel re-checks the box.
					if (chkSaveAdminPassword.Checked ||
						fdDefaultInfo.SaveOpenApiPwd)
					{
						if( DialogResult.OK == MessageBox.Show(FdResource.GetString("TeldaDor_String_DefaultDevPswdMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) )
						{
							chkSaveAdminPassword.Checked = false;
							fdDefaultInfo.SaveOpenApiPwd = false;
						}
						else
						{
							// Re-checking raises this handler again and takes the enabled branch,
							// so the panel stays usable.
							DefaultOnOffCheck.Checked = true;
						}
					}
					
					// This checks the box again because the Cancel path above may have re-checked
					// it. The panel is disabled only when the uncheck stands.
					if (!DefaultOnOffCheck.Checked)
					{
						DefaultSettingPanel.Enabled = false;
					}
				}
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[DefaultDevPswdForm.DefaultOnOffCheckCheckedChanged] Exception");
			}
		}

        public FdDefaultInfo pFdDefaultInfo
        {
            get { return fdDefaultInfo; }
            set { fdDefaultInfo = value; }
        }

		private void DefaultDetailSettingButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool bRet = false;

				//OpenAPIログイン設定メニューへ
				RegDeviceSettingForm4 frm = new RegDeviceSettingForm4(fdDefaultInfo);
				// Values are copied back only on OK, so cancelling the child dialog leaves the
				// OpenAPI fields unchanged here.
				bRet = (frm.ShowDialog() == DialogResult.OK);
				if (bRet)
				{
					fdDefaultInfo.OpenApiLoginName = frm.pFdDefaultInfo.OpenApiLoginName;
					fdDefaultInfo.OpenApiPassword = frm.pFdDefaultInfo.OpenApiPassword;
					fdDefaultInfo.SaveOpenApiPwd = frm.pFdDefaultInfo.SaveOpenApiPwd;
				}
				frm.Dispose();
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[DefaultDevPswdForm.DefaultDetailSettingButton_Click] Exception");
			}
		}

		private void DefaultPasswordOKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 半角英数字記号以外入力時エラー
                if (!FdParameterChk.StringCheck(txtAdminPassword.Text, @"[0-9a-zA-Z !""#$%&'()*+,\-./:;<=>?@\[\\\]^_`{|}~]*"))
				{
					// On rejected input nothing is written back and DialogResult stays unset, so
					// the dialog remains open for correction.
					MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg5"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop) ;
					return;
				}

				fdDefaultInfo.AdminPassword = txtAdminPassword.Text;
				fdDefaultInfo.SaveAdminPwd = chkSaveAdminPassword.Checked;
				fdDefaultInfo.DefaultOnOff = DefaultOnOffCheck.Checked;

				// Setting DialogResult closes the modal dialog and makes ShowDialog return OK. The
				// Cancel button returns Cancel through its designer setting without touching the
				// copy.
				DialogResult = DialogResult.OK;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[DefaultDevPswdForm.DefaultPasswordOKButton_Click] Exception");
			}
		}

		private void DefaultPasswordHelpButton_Click(object sender, System.EventArgs e)
		{
            try
            {
                FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page13);

            }
            catch (Exception ex)
            {
                // This logs the full exception text, unlike the fixed tag messages in the other
                // handlers.
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
            }
		}

		private void DefaultDevPswdForm_Load(object sender, System.EventArgs e)
		{
			// フォームに基本設定を行います。
			FdComFunc.InitFormStyle(this);
		}
	}
}
