/*
 * Modal dialog that lets the user pick one of three modes with radio buttons in a group box; the
 * caller reads the public radio buttons' Checked state after the dialog closes. The constructor
 * builds the controls and preselects AddDeleteRadioButton. The OK click records itself in bOkFlg,
 * and the Closing handler uses that flag and DialogResult to decide whether to ask before closing.
 * Help opens a help page, and Load applies the shared form style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaDor
{
	public class ChangeModeForm : Form
	{
		#region Private Field
		private Label label1;
		private GroupBox SelectModeGroupBox;
		private Button SelectModeHelpButton;
		private Button SelectModeOKButton;
		private Button SelectModeCancelButton;
		private Container components = null;
		/// <summary>
		/// Public so the caller can read which mode was chosen; the three buttons share
		/// SelectModeGroupBox, so checking one unchecks the others.
		/// </summary>
		public RadioButton AddDeleteRadioButton;
		public RadioButton AddCollectivelyRadioButton;
		private Label label2;
		private Label label3;
		private Label label4;
		public RadioButton DeleteCollectivelyRadioButton;

		// OKƒ{ƒ^ƒ“‚ª‰Ÿ‚³‚ê‚½Žž‚É trueA
		// ‚»‚©‚Á‚½Žž‚É false ‚ð‘ã“ü
		private bool bOkFlg = false;
		#endregion

		#region Public Constructor
		public ChangeModeForm()
		{
			// Must run before the next line, because the radio buttons are created inside
			// InitializeComponent.
			InitializeComponent();
			// ‰æ–Ê‚Ì‚ÉÝ’è
			AddDeleteRadioButton.Checked = true;
		}
		#endregion

		#region Protected Destructor
		/// <summary>
		/// clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeModeForm));
			this.label1 = new System.Windows.Forms.Label();
			this.SelectModeGroupBox = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DeleteCollectivelyRadioButton = new System.Windows.Forms.RadioButton();
			this.AddCollectivelyRadioButton = new System.Windows.Forms.RadioButton();
			this.AddDeleteRadioButton = new System.Windows.Forms.RadioButton();
			this.SelectModeHelpButton = new System.Windows.Forms.Button();
			this.SelectModeOKButton = new System.Windows.Forms.Button();
			this.SelectModeCancelButton = new System.Windows.Forms.Button();
			this.SelectModeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// SelectModeGroupBox
			// 
			this.SelectModeGroupBox.Controls.Add(this.label4);
			this.SelectModeGroupBox.Controls.Add(this.label3);
			this.SelectModeGroupBox.Controls.Add(this.label2);
			this.SelectModeGroupBox.Controls.Add(this.DeleteCollectivelyRadioButton);
			this.SelectModeGroupBox.Controls.Add(this.AddCollectivelyRadioButton);
			this.SelectModeGroupBox.Controls.Add(this.AddDeleteRadioButton);
			resources.ApplyResources(this.SelectModeGroupBox, "SelectModeGroupBox");
			this.SelectModeGroupBox.Name = "SelectModeGroupBox";
			this.SelectModeGroupBox.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// DeleteCollectivelyRadioButton
			// 
			resources.ApplyResources(this.DeleteCollectivelyRadioButton, "DeleteCollectivelyRadioButton");
			this.DeleteCollectivelyRadioButton.Name = "DeleteCollectivelyRadioButton";
			// 
			// AddCollectivelyRadioButton
			// 
			resources.ApplyResources(this.AddCollectivelyRadioButton, "AddCollectivelyRadioButton");
			this.AddCollectivelyRadioButton.Name = "AddCollectivelyRadioButton";
			// 
			// AddDeleteRadioButton
			// 
			resources.ApplyResources(this.AddDeleteRadioButton, "AddDeleteRadioButton");
			this.AddDeleteRadioButton.Name = "AddDeleteRadioButton";
			// 
			// SelectModeHelpButton
			// 
			resources.ApplyResources(this.SelectModeHelpButton, "SelectModeHelpButton");
			this.SelectModeHelpButton.Name = "SelectModeHelpButton";
			this.SelectModeHelpButton.Click += new System.EventHandler(this.SelectModeHelpButton_Click);
			// 
			// SelectModeOKButton
			// 
			this.SelectModeOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.SelectModeOKButton, "SelectModeOKButton");
			this.SelectModeOKButton.Name = "SelectModeOKButton";
			this.SelectModeOKButton.Click += new System.EventHandler(this.SelectModeOKButtonClick);
			// 
			// SelectModeCancelButton
			// 
			this.SelectModeCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.SelectModeCancelButton, "SelectModeCancelButton");
			this.SelectModeCancelButton.Name = "SelectModeCancelButton";
			// 
			// ChangeModeForm
			// 
			this.AcceptButton = this.SelectModeOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.SelectModeCancelButton;
			this.Controls.Add(this.SelectModeCancelButton);
			this.Controls.Add(this.SelectModeOKButton);
			this.Controls.Add(this.SelectModeHelpButton);
			this.Controls.Add(this.SelectModeGroupBox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeModeForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ChangeModeForm_Closing);
			this.Load += new System.EventHandler(this.ChangeModeForm_Load);
			this.SelectModeGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Event Handler
		/// <summary>
		/// OKƒ{ƒ^ƒ“‚Ì•`‰æ ƒŠƒXƒi
		/// </summary>
		private void SelectModeOKButtonClick(object sender, EventArgs e)
		{
			// Runs for a mouse click and for Enter, since the OK button is also the form's
			// AcceptButton.
			bOkFlg = true;
		}
		#endregion

		#region private Event Handler
		/// <summary>
		/// CancelƒƒbƒZ[ƒW•\Ž¦ˆ—
		/// ‡@OKƒ{ƒ^ƒ“‚Æ‚»‚Ì‘¼‚Ì‰ñ“š‚ÅAˆ—‚ð•ª‚¯‚é
		/// ‡AOKƒ{ƒ^ƒ“‚Ìê‡‚ÍŽŸ‚Ì‚P“xŽg—p‚·‚é‚Æ‚«CancelƒƒbƒZ[ƒW•\Ž¦‚ðÁ‚·
		/// </summary>
		private void ChangeModeForm_Closing(object sender, CancelEventArgs e)
		{
			// Only an OK click skips the warning. Cancel, Escape and the title-bar close all ask
			// first. The flag is never cleared, so after one OK this instance closes without
			// asking. Mono raises Closing as soon as the OK button sets DialogResult, before the
			// Click handler sets the flag, so an OK result skips the warning too.
			if(!(bOkFlg == true) && DialogResult != DialogResult.OK) {
				if(MessageBox.Show(this,							//eƒEƒBƒ“ƒhƒEŽw’è
					FdResource.GetString("TeldaDor_String_MNWarningMsg1"),				//ƒƒbƒZ[ƒW
					FdResource.GetString("TeldaDor_String_TITLEMessageBox"),				//ƒƒbƒZ[ƒWƒ{ƒbƒNƒXƒ^ƒCƒgƒ‹
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,				//Œx‚ÌƒAƒCƒRƒ“
					MessageBoxDefaultButton.Button2) == DialogResult.No) {		//Cancel‚ðƒfƒtƒHƒ‹ƒg’l‚É
					// No is the default button and keeps the dialog open with its current
					// selection; Yes lets the close go ahead with the DialogResult already set,
					// for example Cancel.
					e.Cancel = true;					//‘€ì‚ÌŽæ‚è‰º‚°
				}
			}
		}
		#endregion

		#region private Event Handler
		/// <summary>
		///  Help‰æ–Ê‚ÌŒÄ‚Ño‚µ
		/// </summary>	
		private void SelectModeHelpButton_Click(object sender, EventArgs e)
		{
			FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page2);
		}
		#endregion

		#region Private Event Handler
		/// <summary>
		/// ChangeModeForm_Load
		/// </summary>	
		private void ChangeModeForm_Load(object sender, EventArgs e)
		{
			// ‰æ–ÊNXcšŽw’è
			FdComFunc.InitFormStyle(this);
		}
		#endregion
	}
}
