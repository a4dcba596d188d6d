/*
 * Modal About box: the constructor sets the product label from a resource string and formats the
 * version label's designer text with the assembly version. The single button is both the accept
 * and the cancel button, with DialogResult.OK, so Enter and Esc close the box. Load applies the
 * shared form style.
 */
using System;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// Help > About: the program's name (the main window's title) and version.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ProductNameLabel;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.Button AboutOKButton;

		private System.ComponentModel.Container components = null;

		public AboutForm()
		{
			InitializeComponent();

			// The version label's text is a format with {0} for this assembly's version.
			ProductNameLabel.Text = FdResource.GetString("TeldaDor_String_TITLEMessageBox");
			VersionLabel.Text = String.Format(VersionLabel.Text, typeof(AboutForm).Assembly.GetName().Version);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.ProductNameLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.AboutOKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ProductNameLabel
			// 
			resources.ApplyResources(this.ProductNameLabel, "ProductNameLabel");
			this.ProductNameLabel.Name = "ProductNameLabel";
			// 
			// VersionLabel
			// 
			resources.ApplyResources(this.VersionLabel, "VersionLabel");
			this.VersionLabel.Name = "VersionLabel";
			// 
			// AboutOKButton
			// 
			this.AboutOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.AboutOKButton, "AboutOKButton");
			this.AboutOKButton.Name = "AboutOKButton";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.AboutOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.AboutOKButton;
			this.Controls.Add(this.ProductNameLabel);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.AboutOKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void AboutForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
		}
	}
}
