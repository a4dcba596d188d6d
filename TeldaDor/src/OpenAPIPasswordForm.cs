/*
 * Shows a fixed-size modal dialog with read-only device details and collects a user name, password
 * and save-password choice. The constructor stores the caller's values and fills the read-only
 * boxes. The Load handler applies tooltips, resource text, the help namespace and the form style.
 * When OK is clicked, the entered text is copied into fields that the caller reads through
 * read-only properties after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// パスワード入力画面
	/// </summary>
	public class OpenAPIPasswordForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns toolTip1, which is created with this container, so Dispose releases it through
		/// components.
		/// </summary>
		private System.ComponentModel.IContainer components;

     	//log出力
     	private static System.Diagnostics.TraceSwitch trcSwitch = MainForm.TrcSwitch;	
	
		#region Data Member

		/// <summary>
		/// OpenAPIPasswordFormクラス変数
		/// </summary>

		private string userName;
		private string	password;
		/// <summary>
		/// The constructor always overwrites this default. No control in this form edits it, so
		/// PortNumber returns the caller's value unchanged.
		/// </summary>
		private int portNumber = 50001;	//port番号
		/// <summary>
		/// Stays false unless OK is clicked, so a cancelled dialog always reports false.
		/// </summary>
		private bool savePassword;

        private System.Windows.Forms.TextBox DevsysNameText;
        private System.Windows.Forms.Label DevsysNameLabel;
        private System.Windows.Forms.TextBox DevIPText;
        private System.Windows.Forms.Label DevIPLabel;
        private System.Windows.Forms.TextBox ModelNameText;
        private System.Windows.Forms.Label ModelNameLabel;
        private System.Windows.Forms.TextBox RegDevNameText;
        private System.Windows.Forms.Label RegDevNameLabel;
		private System.Windows.Forms.TextBox UserNameTextBox;
		private System.Windows.Forms.TextBox PasswordTextBox;
		private System.Windows.Forms.CheckBox SavePasswordCheckBox;
		private System.Windows.Forms.Button OpenAPIPasswordCancelButton;
		private System.Windows.Forms.Button OpenAPIPasswordOKButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lklHelp;
    	private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="userName">ユーザ名</param>
		/// <param name="password">パスワード</param>
		public OpenAPIPasswordForm( string userName, string password, int portNumber, bool bSave, string regDevName, string modelName, string ipAddress, string sysName, bool check)
		{
			//
			// Windows Form デザイナ サポートに必要
			//
			InitializeComponent();

			// An exception here is only traced, so the dialog still opens with whatever was set
			// before the failure.
			try
			{
				//初期値(=入力前状態)
				this.userName = userName;
				// These values are not shown in the text boxes. Only the OK handler replaces them,
				// so after Cancel the properties return what the caller passed in.
				this.password = password;
				this.portNumber = portNumber;
					
				//保存オプション押下フラグ
				SavePasswordCheckBox.Checked = false;
		
				//[OpenAPIPasswordFormのpublicメソッドから>呼び出された場合]Openから呼び出された場合
				SavePasswordCheckBox.Visible = bSave;

				// 端末CNSパスワード保存可/否判定(iModeのパスワード保存機能制御可否)、true/falseを受け取る
				SavePasswordCheckBox.Enabled = check;

                // These boxes are read-only and skipped by Tab, so they only display the device
                // details.
                RegDevNameText.Text = regDevName;
                ModelNameText.Text = modelName;
                DevIPText.Text = ipAddress;
                DevsysNameText.Text = sysName;
				
				// This is written under TraceError, so it appears whenever error-level tracing is
				// enabled.
				System.Diagnostics.Trace.WriteLineIf( trcSwitch.TraceError, "[OpenAPIPasswordForm.OpenAPIPasswordForm] Save Visible : " + bSave);
                
			}
			catch
			{
                System.Diagnostics.Trace.WriteLineIf( trcSwitch.TraceError, "[OpenAPIPasswordForm.OpenAPIPasswordForm] Exception");
			}
			
		}

		#endregion

		#region Method

		/// <summary>
		/// リソースのクリーンアップ処理
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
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
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenAPIPasswordForm));
            this.DevsysNameText = new System.Windows.Forms.TextBox();
            this.DevsysNameLabel = new System.Windows.Forms.Label();
            this.DevIPText = new System.Windows.Forms.TextBox();
            this.DevIPLabel = new System.Windows.Forms.Label();
            this.ModelNameText = new System.Windows.Forms.TextBox();
            this.ModelNameLabel = new System.Windows.Forms.Label();
            this.RegDevNameText = new System.Windows.Forms.TextBox();
            this.RegDevNameLabel = new System.Windows.Forms.Label();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.SavePasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.OpenAPIPasswordCancelButton = new System.Windows.Forms.Button();
            this.OpenAPIPasswordOKButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            // UserNameTextBox
            // 
            resources.ApplyResources(this.UserNameTextBox, "UserNameTextBox");
            this.UserNameTextBox.Name = "UserNameTextBox";
            // 
            // PasswordTextBox
            // 
            resources.ApplyResources(this.PasswordTextBox, "PasswordTextBox");
            this.PasswordTextBox.Name = "PasswordTextBox";
            // 
            // SavePasswordCheckBox
            // 
            resources.ApplyResources(this.SavePasswordCheckBox, "SavePasswordCheckBox");
            this.SavePasswordCheckBox.Name = "SavePasswordCheckBox";
            // 
            // OpenAPIPasswordCancelButton
            // 
            this.OpenAPIPasswordCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.OpenAPIPasswordCancelButton, "OpenAPIPasswordCancelButton");
            this.OpenAPIPasswordCancelButton.Name = "OpenAPIPasswordCancelButton";
            this.OpenAPIPasswordCancelButton.Click += new System.EventHandler(this.OpenAPIPasswordCancelButtonClick);
            // 
            // OpenAPIPasswordOKButton
            // 
            this.OpenAPIPasswordOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OpenAPIPasswordOKButton, "OpenAPIPasswordOKButton");
            this.OpenAPIPasswordOKButton.Name = "OpenAPIPasswordOKButton";
            this.OpenAPIPasswordOKButton.Click += new System.EventHandler(this.OpenAPIPasswordOKButtonClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lklHelp
            // 
            resources.ApplyResources(this.lklHelp, "lklHelp");
            this.lklHelp.Name = "lklHelp";
            this.lklHelp.TabStop = true;
            this.lklHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelp_LinkClicked);
            // 
            // OpenAPIPasswordForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lklHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DevsysNameText);
            this.Controls.Add(this.DevIPText);
            this.Controls.Add(this.ModelNameText);
            this.Controls.Add(this.RegDevNameText);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.DevsysNameLabel);
            this.Controls.Add(this.DevIPLabel);
            this.Controls.Add(this.ModelNameLabel);
            this.Controls.Add(this.RegDevNameLabel);
            this.Controls.Add(this.SavePasswordCheckBox);
            this.Controls.Add(this.OpenAPIPasswordCancelButton);
            this.Controls.Add(this.OpenAPIPasswordOKButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenAPIPasswordForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.OpenAPIPasswordForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// OpenAPIPasswordFormOKButtonClick
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenAPIPasswordOKButtonClick(object sender, System.EventArgs e)
		{
			// The OK button's DialogResult closes the dialog after this handler returns, so the
			// fields are set by the time ShowDialog returns OK.
			try
			{
				//Userが入力したUserName,Passwordを受け渡す
				userName = UserNameTextBox.Text;
				password = PasswordTextBox.Text;
				savePassword = SavePasswordCheckBox.Checked;
				// The password is replaced by a fixed mask in the log, so its text never reaches
				// the trace output.
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[OpenAPIPasswordForm.OpenAPIPasswordOKButtonClick] Login Name : {0}, Password : {1}, Port Num : {2}, bSaveFlag : {3}",userName,"********",portNumber,savePassword));
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[OpenAPIPasswordForm.OpenAPIPasswordOKButtonClick] Exception");
			}
		}

		/// <summary>
		/// OpenAPIPasswordFormCancelButtonClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenAPIPasswordCancelButtonClick(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// OpenAPIPasswordFormPortNumberTextBoxKeyPress
		/// 入力可／否
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PortNumberTextBoxKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//ポート番号に数字(0～9）とBackspaceのみ入力を許可する。
			try
			{
				// For example, '7' passes through unchanged, while 'a' sets Handled and the key is
				// discarded; char 8 is Backspace.
				if((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 )
				{
					e.Handled = true;
				}
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf( trcSwitch.TraceError,"[OpenAPIPasswordForm.PortNumberTextBoxKeyPress] Exception");
			}
		}

		/// <summary>
		/// OpenAPIPasswordForm.Load_handle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenAPIPasswordForm_Load(object sender, System.EventArgs e)
		{
			//リソースの設定
			myFormResourceSetting();

			// The help file location has to be set before F1 help or the help link can use
			// helpProvider1.
			helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

			FdComFunc.InitFormStyle(this);
		}
		#endregion

		#region Property'

		/// <summary>
		/// UserName
		/// </summary>
		/// <remarks>ユーザー名を取得する</remarks>
		public string UserName
		{
			get
			{
				// Holds the constructor value until OK copies UserNameTextBox.Text into the field.
				return userName;
			}
		}

		/// <summary>
		/// Password
		/// </summary>
		/// <remarks>パスワードを取得する</remarks>
		public string Password
		{
			get
			{
				// Holds the constructor value until OK copies PasswordTextBox.Text into the field.
				return password;
			}
		}

		/// <summary>
		/// PortNumber
		/// </summary>
		/// <remarks>ポート番号を取得する</remarks>
		public int PortNumber
		{
			get{ return portNumber; }
		}
		#endregion

		/// <summary>
		/// パスワード保存のオプションボタンが選択されているかどうか
		/// </summary>
		public bool SavePassword
		{
			get
			{
				return savePassword;
			}
		}

		/// <summary>
		/// Opens the help topic for this dialog when the link is clicked.
		/// </summary>
		private void lklHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// ヘルプを開く
			FdHelp.ShowHelp( this, FdHelp.ShowTopic.Page20_OapPass );
		}
	
		#region リソースのメソッド
        /// <summary>
        /// リソースの設定
        /// </summary>        
        private void myFormResourceSetting()
        {
            //ToolTipの設定
            toolTip1.AutoPopDelay = 5000;
            // Delays are in milliseconds: a tip appears after 1 second, stays 5 seconds, and
            // moving to another control shows its tip after 0.5 seconds.
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            // Tips show even when the form is not the active window.
            toolTip1.ShowAlways = true;


            //Textの設定
            this.Text = FdResource.GetString(this.GetType().ToString());

            //Textの設定
            FdResource.ResourceSetting(this.Controls, toolTip1, this.GetType().ToString());

        }
		#endregion

	}
}
