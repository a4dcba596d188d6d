/*
 * Shows a fixed-size Yes/No dialog with a warning label and read-only boxes for registration name,
 * model, address, name, issuer name and period, so the user can confirm whether to proceed. Yes
 * returns DialogResult.OK and is the Enter key, while No returns DialogResult.Cancel and is
 * Escape. A HelpProvider takes its navigator and ShowHelp flag from the resource file. Load only
 * applies the title, control texts and tooltips from FdResource, keyed by the full type name. The
 * boxes are internal and are never filled here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenApi;
using OpenApi.Component;
using OpenApi.Message;

namespace TeldaDor.SSLGUI
{
	public class FSSLWarning : System.Windows.Forms.Form
	{


		//Form ÇÇ¿£µðÇÒ Dispose¸¦ ±¸ÇöÇÏ¿© ±¸¼º ¸ñ·ÏÀ» Clean UpÇÕ´Ï´Ù.
		protected override void Dispose(bool disposing)
		{
			// The container owns ToolTip1, so it is released only on explicit disposal.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//form designer¿¡ ÇÊ¿äÇÕ´Ï´Ù.
		#region Windows Form Designer generated code
		public System.Windows.Forms.HelpProvider HelpProvider1;
		internal System.Windows.Forms.TextBox txtRegistName_No;
		internal System.Windows.Forms.Label lblRegistName;
		internal System.Windows.Forms.TextBox txtModelName_No;
		internal System.Windows.Forms.Label lblModel;
		internal System.Windows.Forms.TextBox txtAddress_No;
		internal System.Windows.Forms.Label lblDeviceAddr;
		internal System.Windows.Forms.Label lblWarning;
		internal System.Windows.Forms.TextBox txtPeriod;
		internal System.Windows.Forms.ToolTip ToolTip1;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TextBox txtIssuerName;
		internal System.Windows.Forms.TextBox txtName;
		internal System.Windows.Forms.Label lblPeriod;
		internal System.Windows.Forms.Label lblIssuerName;
		internal System.Windows.Forms.Button btnNo;
		internal System.Windows.Forms.Button btnYes;
		internal System.Windows.Forms.Label lblName;
		public FSSLWarning()
		{
			//InitializeComponent() ÇÁ·Î½ÃÁ®´Â Windows.Forms ÁöÁ¤ÇÊ¿äÇÑ º¯¼ö¸¦ ÃÊ±âÈ­ÇÕ´Ï´Ù.
			InitializeComponent();
			
		}
		
		//¾· ¸Þ¼­µå´Â µðÀÚÀÎ·Ò»çÅ©·Î ¹öÇÕ´Ï´Ù.
		//¼öÁ¤ÇÏ·Á¸é ¿¡µðÅÍÀç¿¡ ÀÇÇØ¼ ¼öÁ¤ÇÏ´Â°Ô »ó·®ÀÎÁö Å½»öÇÏ¼¼¿ä..
		// ÀÌ ¸Þ¼­µå´Â ¿¡µðÅÍ·Î ¸¸µé¾îÀý½À´Ï´Ù.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSSLWarning));
			this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
			this.txtRegistName_No = new System.Windows.Forms.TextBox();
			this.lblRegistName = new System.Windows.Forms.Label();
			this.txtModelName_No = new System.Windows.Forms.TextBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.txtAddress_No = new System.Windows.Forms.TextBox();
			this.lblDeviceAddr = new System.Windows.Forms.Label();
			this.lblWarning = new System.Windows.Forms.Label();
			this.txtPeriod = new System.Windows.Forms.TextBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnNo = new System.Windows.Forms.Button();
			this.btnYes = new System.Windows.Forms.Button();
			this.txtIssuerName = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblPeriod = new System.Windows.Forms.Label();
			this.lblIssuerName = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// HelpProvider1
			// 
			resources.ApplyResources(this.HelpProvider1, "HelpProvider1");
			// 
			// txtRegistName_No
			// 
			resources.ApplyResources(this.txtRegistName_No, "txtRegistName_No");
			this.txtRegistName_No.Name = "txtRegistName_No";
			this.txtRegistName_No.ReadOnly = true;
			this.txtRegistName_No.TabStop = false;
			// 
			// lblRegistName
			// 
			resources.ApplyResources(this.lblRegistName, "lblRegistName");
			this.lblRegistName.Name = "lblRegistName";
			// 
			// txtModelName_No
			// 
			resources.ApplyResources(this.txtModelName_No, "txtModelName_No");
			this.txtModelName_No.Name = "txtModelName_No";
			this.txtModelName_No.ReadOnly = true;
			this.txtModelName_No.TabStop = false;
			// 
			// lblModel
			// 
			resources.ApplyResources(this.lblModel, "lblModel");
			this.lblModel.Name = "lblModel";
			// 
			// txtAddress_No
			// 
			resources.ApplyResources(this.txtAddress_No, "txtAddress_No");
			this.txtAddress_No.Name = "txtAddress_No";
			this.txtAddress_No.ReadOnly = true;
			this.txtAddress_No.TabStop = false;
			// 
			// lblDeviceAddr
			// 
			resources.ApplyResources(this.lblDeviceAddr, "lblDeviceAddr");
			this.lblDeviceAddr.Name = "lblDeviceAddr";
			// 
			// lblWarning
			// 
			resources.ApplyResources(this.lblWarning, "lblWarning");
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Tag = "03071";
			// 
			// txtPeriod
			// 
			resources.ApplyResources(this.txtPeriod, "txtPeriod");
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.ReadOnly = true;
			// 
			// btnNo
			// 
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnNo, "btnNo");
			this.btnNo.Name = "btnNo";
			this.btnNo.Tag = "40667";
			this.ToolTip1.SetToolTip(this.btnNo, resources.GetString("TeldaDor_String_btnNo.ToolTip"));
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnYes, "btnYes");
			this.btnYes.Name = "btnYes";
			this.btnYes.Tag = "40666";
			this.ToolTip1.SetToolTip(this.btnYes, resources.GetString("TeldaDor_String_btnYes.ToolTip"));
			// 
			// txtIssuerName
			// 
			resources.ApplyResources(this.txtIssuerName, "txtIssuerName");
			this.txtIssuerName.Name = "txtIssuerName";
			this.txtIssuerName.ReadOnly = true;
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			// 
			// lblPeriod
			// 
			resources.ApplyResources(this.lblPeriod, "lblPeriod");
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Tag = "03074";
			// 
			// lblIssuerName
			// 
			resources.ApplyResources(this.lblIssuerName, "lblIssuerName");
			this.lblIssuerName.Name = "lblIssuerName";
			this.lblIssuerName.Tag = "03073";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			this.lblName.Tag = "03072";
			// 
			// FSSLWarning
			// 
			this.AcceptButton = this.btnYes;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnNo;
			this.Controls.Add(this.txtRegistName_No);
			this.Controls.Add(this.lblRegistName);
			this.Controls.Add(this.txtModelName_No);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.txtAddress_No);
			this.Controls.Add(this.lblDeviceAddr);
			this.Controls.Add(this.lblWarning);
			this.Controls.Add(this.txtPeriod);
			this.Controls.Add(this.txtIssuerName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblPeriod);
			this.Controls.Add(this.lblIssuerName);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FSSLWarning";
			this.HelpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FSSLWarning_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		//Ãâ·Â ¸Þ½ÃÁö ¾øÀ½
		private void FSSLWarning_Load(System.Object sender, System.EventArgs e)
		{
			//­Ç¿ìÃø Ãâ·ÂÅ°·Î ¿äÃ»À» ¿äÀÎÃ³¸®..
			myFormResourceSetting();
		}

		//form,control ¿¡ ÇÊ¿äÇÕ´Ï´Ù.
		private void myFormResourceSetting()
		{
			// The tooltip shows after 1000 ms, stays 5000 ms and reshows after 500 ms, even while
			// the dialog is inactive.
			this.ToolTip1.AutoPopDelay = 5000;
			this.ToolTip1.InitialDelay = 1000;
			this.ToolTip1.ReshowDelay = 500;
			this.ToolTip1.ShowAlways = true;
			
			//Form Ã¢ÀÇ ¿øÇÏ´Â Å×ÀÌºí¸í¿¡ ÇØ´çÇÏ´Â ÀÚ¿ø¿¡¼­ °ª¾ò¾î¿À±â
			this.Text = FdResource.GetString(this.GetType().ToString());

			//¹öÆ°,¶óº§,ÅÂÀÌÆ² µîÀ¸·ÎºÎÅÍ ÀÚ¿øÀ» ºÒ·¯¿È
			FdResource.ResourceSetting(this.Controls, this.ToolTip1, this.GetType().ToString());
		}

	}
}
