/*
 * Modal dialog that shows a device's registration name, model, IP address and system name in
 * read-only boxes and asks for an administrator password and a save-password choice. The
 * constructor fills the read-only boxes and sets whether the save checkbox is shown and usable.
 * Clicking OK, which is also the Accept button, copies the typed password and the checkbox state
 * into private fields. Callers read those fields through AdminPassword and SavePassword after
 * ShowDialog returns. On Load, tooltip timing, the window title and the control texts are taken
 * from resources keyed by the type name.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace TeldaDor
{
	/// <summary>
	/// PasswordSettingForm の概要説明です。
	/// </summary>
	public class PasswordSettingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox DevsysNameText;
		private System.Windows.Forms.Label DevsysNameLabel;
		private System.Windows.Forms.TextBox DevIPText;
		private System.Windows.Forms.Label DevIPLabel;
		private System.Windows.Forms.TextBox ModelNameText;
		private System.Windows.Forms.Label ModelNameLabel;
		private System.Windows.Forms.TextBox RegDevNameText;
		private System.Windows.Forms.Label RegDevNameLabel;

		private System.Windows.Forms.CheckBox	SavePasswordCheckBox;
		private System.Windows.Forms.Button		PasswordSettingCancelButton;
		private System.Windows.Forms.Button		PasswordSettingOKButton;
		private System.Windows.Forms.Label		PasswordSettingCommentLabel;
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

		/// <summary>
		/// Starts as the password passed to the constructor, and only the OK handler replaces it,
		/// so after Cancel or the close box AdminPassword still returns the caller's original
		/// value.
		/// </summary>
		private string			adminPassword		= null;
		/// <summary>
		/// Stays false unless OK is clicked, whatever the checkbox showed.
		/// </summary>
		private bool			savePassword		= false;
		private System.Windows.Forms.Label PasswordLabel;
		private System.Windows.Forms.TextBox PasswordTextBox;
		private System.Windows.Forms.LinkLabel lklHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;

		public PasswordSettingForm(string adminPassword, bool bSave, string devName, string modelName, string ipAddress, string sysName, bool check)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			try
			{
				this.RegDevNameText.Text	= devName;
				this.ModelNameText.Text		= modelName;
				this.DevIPText.Text			= ipAddress;
				this.DevsysNameText.Text	= sysName;
				this.adminPassword			= adminPassword;
				// The checkbox always starts unchecked: bSave decides whether it is shown and
				// check whether it can be toggled, so a hidden box still reports false on OK.
				this.SavePasswordCheckBox.Checked = false;
				this.SavePasswordCheckBox.Visible = bSave;
				this.SavePasswordCheckBox.Enabled = check;
				Trace.WriteLineIf(trcSwitch.TraceError, "[PasswordSettingForm.PasswordSettingForm] Save Visible : "+bSave);
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[PasswordSettingForm.PasswordSettingForm] Exception");
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns toolTip1, which was created with that container, so disposing it
			// also releases the tooltip.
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
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordSettingForm));
			this.DevsysNameText = new System.Windows.Forms.TextBox();
			this.DevsysNameLabel = new System.Windows.Forms.Label();
			this.DevIPText = new System.Windows.Forms.TextBox();
			this.DevIPLabel = new System.Windows.Forms.Label();
			this.ModelNameText = new System.Windows.Forms.TextBox();
			this.ModelNameLabel = new System.Windows.Forms.Label();
			this.RegDevNameText = new System.Windows.Forms.TextBox();
			this.RegDevNameLabel = new System.Windows.Forms.Label();
			this.SavePasswordCheckBox = new System.Windows.Forms.CheckBox();
			this.PasswordSettingCancelButton = new System.Windows.Forms.Button();
			this.PasswordSettingOKButton = new System.Windows.Forms.Button();
			this.PasswordSettingCommentLabel = new System.Windows.Forms.Label();
			this.PasswordLabel = new System.Windows.Forms.Label();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.lklHelp = new System.Windows.Forms.LinkLabel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// DevsysNameText
			// 
			resources.ApplyResources(this.DevsysNameText, "DevsysNameText");
			this.DevsysNameText.Name = "DevsysNameText";
			this.DevsysNameText.ReadOnly = true;
			this.DevsysNameText.TabStop = false;
			// 
			// DevsysNameLabel
			// 
			resources.ApplyResources(this.DevsysNameLabel, "DevsysNameLabel");
			this.DevsysNameLabel.Name = "DevsysNameLabel";
			// 
			// DevIPText
			// 
			resources.ApplyResources(this.DevIPText, "DevIPText");
			this.DevIPText.Name = "DevIPText";
			this.DevIPText.ReadOnly = true;
			this.DevIPText.TabStop = false;
			// 
			// DevIPLabel
			// 
			resources.ApplyResources(this.DevIPLabel, "DevIPLabel");
			this.DevIPLabel.Name = "DevIPLabel";
			// 
			// ModelNameText
			// 
			resources.ApplyResources(this.ModelNameText, "ModelNameText");
			this.ModelNameText.Name = "ModelNameText";
			this.ModelNameText.ReadOnly = true;
			this.ModelNameText.TabStop = false;
			// 
			// ModelNameLabel
			// 
			resources.ApplyResources(this.ModelNameLabel, "ModelNameLabel");
			this.ModelNameLabel.Name = "ModelNameLabel";
			// 
			// RegDevNameText
			// 
			resources.ApplyResources(this.RegDevNameText, "RegDevNameText");
			this.RegDevNameText.Name = "RegDevNameText";
			this.RegDevNameText.ReadOnly = true;
			this.RegDevNameText.TabStop = false;
			// 
			// RegDevNameLabel
			// 
			resources.ApplyResources(this.RegDevNameLabel, "RegDevNameLabel");
			this.RegDevNameLabel.Name = "RegDevNameLabel";
			// 
			// SavePasswordCheckBox
			// 
			resources.ApplyResources(this.SavePasswordCheckBox, "SavePasswordCheckBox");
			this.SavePasswordCheckBox.Name = "SavePasswordCheckBox";
			// 
			// PasswordSettingCancelButton
			// 
			this.PasswordSettingCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.PasswordSettingCancelButton, "PasswordSettingCancelButton");
			this.PasswordSettingCancelButton.Name = "PasswordSettingCancelButton";
			this.PasswordSettingCancelButton.Click += new System.EventHandler(this.PasswordSettingCancelButtonClick);
			// 
			// PasswordSettingOKButton
			// 
			this.PasswordSettingOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.PasswordSettingOKButton, "PasswordSettingOKButton");
			this.PasswordSettingOKButton.Name = "PasswordSettingOKButton";
			this.PasswordSettingOKButton.Click += new System.EventHandler(this.PasswordSettingOKButtonClick);
			// 
			// PasswordSettingCommentLabel
			// 
			resources.ApplyResources(this.PasswordSettingCommentLabel, "PasswordSettingCommentLabel");
			this.PasswordSettingCommentLabel.Name = "PasswordSettingCommentLabel";
			// 
			// PasswordLabel
			// 
			resources.ApplyResources(this.PasswordLabel, "PasswordLabel");
			this.PasswordLabel.Name = "PasswordLabel";
			// 
			// PasswordTextBox
			// 
			resources.ApplyResources(this.PasswordTextBox, "PasswordTextBox");
			this.PasswordTextBox.Name = "PasswordTextBox";
			// 
			// lklHelp
			// 
			resources.ApplyResources(this.lklHelp, "lklHelp");
			this.lklHelp.Name = "lklHelp";
			this.lklHelp.TabStop = true;
			this.lklHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelp_LinkClicked);
			// 
			// PasswordSettingForm
			// 
			this.AcceptButton = this.PasswordSettingOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.PasswordSettingCancelButton;
			this.Controls.Add(this.lklHelp);
			this.Controls.Add(this.DevsysNameText);
			this.Controls.Add(this.DevsysNameLabel);
			this.Controls.Add(this.DevIPText);
			this.Controls.Add(this.DevIPLabel);
			this.Controls.Add(this.ModelNameText);
			this.Controls.Add(this.ModelNameLabel);
			this.Controls.Add(this.RegDevNameText);
			this.Controls.Add(this.RegDevNameLabel);
			this.Controls.Add(this.SavePasswordCheckBox);
			this.Controls.Add(this.PasswordSettingCancelButton);
			this.Controls.Add(this.PasswordSettingOKButton);
			this.Controls.Add(this.PasswordSettingCommentLabel);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.PasswordTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordSettingForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.PasswordSettingForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Shows help topic Page7; any exception from the help call is traced and then swallowed.
		/// </summary>
		private void PasswordSettingHelpButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page7);
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[PasswordSettingForm.PasswordSettingHelpButtonClick] Exception");
			}
		}

		private void PasswordSettingOKButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				// The constructor does not put the password into this box, so OK on an empty box
				// stores an empty string, not the earlier password.
				this.adminPassword	= PasswordTextBox.Text;
				this.savePassword	= SavePasswordCheckBox.Checked;
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[PasswordSettingForm.PasswordSettingOKButtonClick] bSaveFlag : {0}", this.savePassword));
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[PasswordSettingForm.PasswordSettingOKButtonClick] Exception");
			}
		}

		private void PasswordSettingCancelButtonClick(object sender, System.EventArgs e)
		{
		}

		private void PasswordSettingForm_Load(object sender, System.EventArgs e)
		{
			//コントロールのリソース設定を行うメソッドを呼ぶ
			myFormResourceSetting();
			// The help namespace and the form style are set at Load, after the constructor has
			// filled the device fields.
			helpProvider1.HelpNamespace	= FdHelp.GetHelpUrl();
			FdComFunc.InitFormStyle(this);
		}

		/// <summary>
		/// Meant to be read after ShowDialog: it holds the text typed at OK time, or the
		/// constructor's value if OK was never clicked.
		/// </summary>
		public string AdminPassword
		{
			get { return this.adminPassword; }
		}
		public bool SavePassword
		{
			get { return this.savePassword; }
		}

		/// <summary>
		/// Shows the administrator-password help topic when the help link is clicked.
		/// </summary>
		private void lklHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page20_AdminPass);
		}

		private void myFormResourceSetting()
		{
			toolTip1.AutoPopDelay	= 5000;	// ツールチップ表示時間：5秒
			toolTip1.InitialDelay	= 1000;	// ツールチップ表示遅延時間：1秒
			toolTip1.ReshowDelay	= 500;	// ツールチップ表示遅延時間：0.5秒（ツールチップを表示するカーソルの移動と次のツールチップが表示するまでの時間）
			toolTip1.ShowAlways		= true;	// 対話ウインドウがフォーカスを持っていない場合でもツールチップを表示する

			// The full type name, here TeldaDor.PasswordSettingForm, is the resource key for the
			// title and is also passed with the controls and the tooltip to ResourceSetting.
			this.Text = FdResource.GetString(this.GetType().ToString());

			FdResource.ResourceSetting(this.Controls, this.toolTip1, this.GetType().ToString());
		}
	}
}
