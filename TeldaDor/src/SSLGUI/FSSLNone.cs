/*
 * Shows a fixed-size dialog with a warning icon, a message label, four read-only, non-tabbable
 * text boxes with their labels, and OK and Cancel buttons that close it with DialogResult.OK or
 * Cancel. Enter and Escape trigger those buttons through AcceptButton and CancelButton. Layout
 * comes from the form's resource file. On Load, the title and control texts and tooltips are
 * re-read from FdResource under the full type name, and then the icon is set. The text boxes are
 * internal so that other code in the assembly can fill them. This class never sets their text
 * itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Win32;
using OpenApi;
using OpenApi.Component;
using OpenApi.Message;
using PluginAppInterface;



namespace TeldaDor.SSLGUI
{
	/// <summary>
	/// no ssl
	/// </summary>
	public class FSSLNone : System.Windows.Forms.Form
	{

		//Form ÇÇ¿£µðÇÒ Dispose¸¦ ±¸ÇöÇÏ¿© ±¸¼º ¸ñ·ÏÀ» Clean UpÇÕ´Ï´Ù.
		protected override void Dispose(bool disposing)
		{
			// Only the Dispose(true) path releases the container, which owns ImageList1 and
			// ToolTip1; the finalizer path with disposing false leaves them alone.
			if( disposing && components != null )
			{
				
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//form designer¿¡ ÇÊ¿äÇÕ´Ï´Ù.
		#region Windows Form Designer generated code
		internal System.Windows.Forms.Label lblMessage;
		internal System.Windows.Forms.Button btnCancel_Acs;
		internal System.Windows.Forms.Button btnOK_Acs;
		internal System.Windows.Forms.ImageList ImageList1;
		internal System.Windows.Forms.PictureBox PictureBox1;
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal System.Windows.Forms.TextBox txtAddress_No;
		internal System.Windows.Forms.TextBox txtModelName_No;
		internal System.Windows.Forms.TextBox txtGroupName_No;
		internal System.Windows.Forms.TextBox txtRegistName_No;
		internal System.Windows.Forms.Label lblDeviceAddr;
		internal System.Windows.Forms.Label lblModel;
		internal System.Windows.Forms.Label lblGroup;
		internal System.Windows.Forms.Label lblRegistName;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Only builds the controls; the localized title and texts are applied later, when Load
		/// fires on first show.
		/// </summary>
		public FSSLNone()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSSLNone));
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnCancel_Acs = new System.Windows.Forms.Button();
			this.btnOK_Acs = new System.Windows.Forms.Button();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txtAddress_No = new System.Windows.Forms.TextBox();
			this.txtModelName_No = new System.Windows.Forms.TextBox();
			this.txtGroupName_No = new System.Windows.Forms.TextBox();
			this.txtRegistName_No = new System.Windows.Forms.TextBox();
			this.lblDeviceAddr = new System.Windows.Forms.Label();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblGroup = new System.Windows.Forms.Label();
			this.lblRegistName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// btnCancel_Acs
			// 
			resources.ApplyResources(this.btnCancel_Acs, "btnCancel_Acs");
			this.btnCancel_Acs.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel_Acs.Name = "btnCancel_Acs";
			this.btnCancel_Acs.Tag = "02124";
			this.ToolTip1.SetToolTip(this.btnCancel_Acs, resources.GetString("TeldaDor_String_btnCancel_Acs.ToolTip"));
			// 
			// btnOK_Acs
			// 
			resources.ApplyResources(this.btnOK_Acs, "btnOK_Acs");
			this.btnOK_Acs.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK_Acs.Name = "btnOK_Acs";
			this.btnOK_Acs.Tag = "02274";
			this.ToolTip1.SetToolTip(this.btnOK_Acs, resources.GetString("TeldaDor_String_btnOK_Acs.ToolTip"));
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, "warning.ico");
			// 
			// PictureBox1
			// 
			resources.ApplyResources(this.PictureBox1, "PictureBox1");
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.TabStop = false;
			// 
			// txtAddress_No
			// 
			resources.ApplyResources(this.txtAddress_No, "txtAddress_No");
			this.txtAddress_No.Name = "txtAddress_No";
			this.txtAddress_No.ReadOnly = true;
			this.txtAddress_No.TabStop = false;
			// 
			// txtModelName_No
			// 
			resources.ApplyResources(this.txtModelName_No, "txtModelName_No");
			this.txtModelName_No.Name = "txtModelName_No";
			this.txtModelName_No.ReadOnly = true;
			this.txtModelName_No.TabStop = false;
			// 
			// txtGroupName_No
			// 
			resources.ApplyResources(this.txtGroupName_No, "txtGroupName_No");
			this.txtGroupName_No.Name = "txtGroupName_No";
			this.txtGroupName_No.ReadOnly = true;
			this.txtGroupName_No.TabStop = false;
			// 
			// txtRegistName_No
			// 
			resources.ApplyResources(this.txtRegistName_No, "txtRegistName_No");
			this.txtRegistName_No.Name = "txtRegistName_No";
			this.txtRegistName_No.ReadOnly = true;
			this.txtRegistName_No.TabStop = false;
			// 
			// lblDeviceAddr
			// 
			resources.ApplyResources(this.lblDeviceAddr, "lblDeviceAddr");
			this.lblDeviceAddr.Name = "lblDeviceAddr";
			// 
			// lblModel
			// 
			resources.ApplyResources(this.lblModel, "lblModel");
			this.lblModel.Name = "lblModel";
			// 
			// lblGroup
			// 
			resources.ApplyResources(this.lblGroup, "lblGroup");
			this.lblGroup.Name = "lblGroup";
			// 
			// lblRegistName
			// 
			resources.ApplyResources(this.lblRegistName, "lblRegistName");
			this.lblRegistName.Name = "lblRegistName";
			// 
			// FSSLNone
			// 
			this.AcceptButton = this.btnOK_Acs;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel_Acs;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnCancel_Acs);
			this.Controls.Add(this.btnOK_Acs);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.txtAddress_No);
			this.Controls.Add(this.txtModelName_No);
			this.Controls.Add(this.txtGroupName_No);
			this.Controls.Add(this.txtRegistName_No);
			this.Controls.Add(this.lblDeviceAddr);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblGroup);
			this.Controls.Add(this.lblRegistName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FSSLNone";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FSSLNone_Load);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		//Ãâ·Â ¸Þ½ÃÁö ¾øÀ½
		private void FSSLNone_Load(System.Object sender, System.EventArgs e)
		{
			//­Ç¿ìÃø Ãâ·ÂÅ°·Î ¿äÃ»À» ¿äÀÎÃ³¸®..
			myFormResourceSetting();

			// Takes the first image in the list, which is the entry keyed warning.ico in
			// InitializeComponent, and it runs after the resource texts are in place.
			this.PictureBox1.Image = this.ImageList1.Images[0];

		}

		//form,control ¿¡ ÇÊ¿äÇÕ´Ï´Ù.
		private void myFormResourceSetting()
		{
			// Timings are in milliseconds: a tooltip appears after 1000 ms of hovering, stays 5000
			// ms, and takes 500 ms to switch between controls; ShowAlways shows it even when the
			// dialog is not the active window.
			this.ToolTip1.AutoPopDelay = 5000;
			this.ToolTip1.InitialDelay = 1000;
			this.ToolTip1.ReshowDelay = 500;
			this.ToolTip1.ShowAlways = true;
			
			//Form Ã¢ÀÇ ¿øÇÏ´Â Å×ÀÌºí¸í¿¡ ÇØ´çÇÏ´Â ÀÚ¿ø¿¡¼­ °ª¾ò¾î¿À±â
			this.Text = FdResource.GetString(this.GetType().ToString());

			//¹öÆ°,¶óº§,ÅÂÀÌÆ² µîÀ¸·ÎºÎÅÍ ÀÚ¿øÀ» ºÒ·¯¿È
			FdResource.ResourceSetting(this.Controls, this.ToolTip1, this.GetType().ToString());
		}

	}//end class FSSLNone
}
