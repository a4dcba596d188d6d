namespace TeldaDor.PluginGui
{
	partial class AddDeleteMainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.MenuStrip MainManu;
		
		private System.Windows.Forms.Label DeviceNameLabel;
		private System.Windows.Forms.TextBox DeviceNameTextBox;
		private System.Windows.Forms.Label FontFormListLabel;
		private System.Windows.Forms.ComboBox FontFormListComboBox;
		private System.Windows.Forms.ListView FontFormListView;
		private System.Windows.Forms.Button AddFontFormButton;
		private System.Windows.Forms.Button DeleteFontFormButton;
		private System.Windows.Forms.Button RefreshFontFormListButton;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSavePCLFontList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSavePCLFormList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSavePSFontList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSavePSFormList;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.LinkLabel lklHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveOOXMLFontList;
        
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDeleteMainForm));
            this.MainManu = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSavePCLFontList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSavePCLFormList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSavePSFontList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSavePSFormList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveOOXMLFontList = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.DeviceNameTextBox = new System.Windows.Forms.TextBox();
            this.FontFormListLabel = new System.Windows.Forms.Label();
            this.FontFormListComboBox = new System.Windows.Forms.ComboBox();
            this.FontFormListView = new System.Windows.Forms.ListView();
            this.AddFontFormButton = new System.Windows.Forms.Button();
            this.DeleteFontFormButton = new System.Windows.Forms.Button();
            this.RefreshFontFormListButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lklHelp = new System.Windows.Forms.LinkLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainManu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainManu
            // 
            this.MainManu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile});
            resources.ApplyResources(this.MainManu, "MainManu");
            this.MainManu.Name = "MainManu";
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSave});
            this.MenuItemFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.MenuItemFile.MergeIndex = 0;
            this.MenuItemFile.Name = "MenuItemFile";
            resources.ApplyResources(this.MenuItemFile, "MenuItemFile");
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSavePCLFontList,
            this.MenuItemSavePCLFormList,
            this.MenuItemSavePSFontList,
            this.MenuItemSavePSFormList,
            this.MenuItemSaveOOXMLFontList});
            this.MenuItemSave.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.MenuItemSave.MergeIndex = 0;
            this.MenuItemSave.Name = "MenuItemSave";
            resources.ApplyResources(this.MenuItemSave, "MenuItemSave");
            // 
            // MenuItemSavePCLFontList
            // 
            this.MenuItemSavePCLFontList.Name = "MenuItemSavePCLFontList";
            resources.ApplyResources(this.MenuItemSavePCLFontList, "MenuItemSavePCLFontList");
            this.MenuItemSavePCLFontList.Click += new System.EventHandler(this.MenuItemSavePCLFontList_Click);
            // 
            // MenuItemSavePCLFormList
            // 
            this.MenuItemSavePCLFormList.Name = "MenuItemSavePCLFormList";
            resources.ApplyResources(this.MenuItemSavePCLFormList, "MenuItemSavePCLFormList");
            this.MenuItemSavePCLFormList.Click += new System.EventHandler(this.MenuItemSavePCLFormList_Click);
            // 
            // MenuItemSavePSFontList
            // 
            this.MenuItemSavePSFontList.Name = "MenuItemSavePSFontList";
            resources.ApplyResources(this.MenuItemSavePSFontList, "MenuItemSavePSFontList");
            this.MenuItemSavePSFontList.Click += new System.EventHandler(this.MenuItemSavePSFontList_Click);
            // 
            // MenuItemSavePSFormList
            // 
            this.MenuItemSavePSFormList.Name = "MenuItemSavePSFormList";
            resources.ApplyResources(this.MenuItemSavePSFormList, "MenuItemSavePSFormList");
            this.MenuItemSavePSFormList.Click += new System.EventHandler(this.MenuItemSavePSFormList_Click);
            // 
            // MenuItemSaveOOXMLFontList
            // 
            this.MenuItemSaveOOXMLFontList.Name = "MenuItemSaveOOXMLFontList";
            resources.ApplyResources(this.MenuItemSaveOOXMLFontList, "MenuItemSaveOOXMLFontList");
            this.MenuItemSaveOOXMLFontList.Click += new System.EventHandler(this.MenuItemSaveOOXMLFontList_Click);
            // 
            // DeviceNameLabel
            // 
            resources.ApplyResources(this.DeviceNameLabel, "DeviceNameLabel");
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            // 
            // DeviceNameTextBox
            // 
            resources.ApplyResources(this.DeviceNameTextBox, "DeviceNameTextBox");
            this.DeviceNameTextBox.Name = "DeviceNameTextBox";
            this.DeviceNameTextBox.ReadOnly = true;
            this.DeviceNameTextBox.TabStop = false;
            // 
            // FontFormListLabel
            // 
            this.FontFormListLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FontFormListLabel, "FontFormListLabel");
            this.FontFormListLabel.Name = "FontFormListLabel";
            // 
            // FontFormListComboBox
            // 
            resources.ApplyResources(this.FontFormListComboBox, "FontFormListComboBox");
            this.FontFormListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontFormListComboBox.Name = "FontFormListComboBox";
            this.FontFormListComboBox.SelectionChangeCommitted += new System.EventHandler(this.FontFormListComboBoxSelectionChangeCommitted);
            // 
            // FontFormListView
            // 
            resources.ApplyResources(this.FontFormListView, "FontFormListView");
            this.FontFormListView.FullRowSelect = true;
            this.FontFormListView.GridLines = true;
            this.FontFormListView.HideSelection = false;
            this.FontFormListView.MultiSelect = false;
            this.FontFormListView.Name = "FontFormListView";
            this.FontFormListView.UseCompatibleStateImageBehavior = false;
            this.FontFormListView.View = System.Windows.Forms.View.Details;
            this.FontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.FontFormListViewColumnClick);
            // 
            // AddFontFormButton
            // 
            resources.ApplyResources(this.AddFontFormButton, "AddFontFormButton");
            this.AddFontFormButton.Name = "AddFontFormButton";
            this.AddFontFormButton.Click += new System.EventHandler(this.AddFontFormButton_Click);
            // 
            // DeleteFontFormButton
            // 
            resources.ApplyResources(this.DeleteFontFormButton, "DeleteFontFormButton");
            this.DeleteFontFormButton.Name = "DeleteFontFormButton";
            this.DeleteFontFormButton.Click += new System.EventHandler(this.DeleteFontFormButton_Click);
            // 
            // RefreshFontFormListButton
            // 
            resources.ApplyResources(this.RefreshFontFormListButton, "RefreshFontFormListButton");
            this.RefreshFontFormListButton.Name = "RefreshFontFormListButton";
            this.RefreshFontFormListButton.Click += new System.EventHandler(this.RefreshFontFormListButton_Click);
            // 
            // lklHelp
            // 
            resources.ApplyResources(this.lklHelp, "lklHelp");
            this.lklHelp.Name = "lklHelp";
            this.helpProvider1.SetShowHelp(this.lklHelp, ((bool)(resources.GetObject("lklHelp.ShowHelp"))));
            this.lklHelp.TabStop = true;
            this.lklHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelp_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lklHelp);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // AddDeleteMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.RefreshFontFormListButton);
            this.Controls.Add(this.DeviceNameLabel);
            this.Controls.Add(this.DeviceNameTextBox);
            this.Controls.Add(this.FontFormListLabel);
            this.Controls.Add(this.MainManu);
            this.Controls.Add(this.AddFontFormButton);
            this.Controls.Add(this.FontFormListComboBox);
            this.Controls.Add(this.DeleteFontFormButton);
            this.Controls.Add(this.FontFormListView);
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainManu;
            this.Name = "AddDeleteMainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.AddDeleteMainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddDeleteMainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddDeleteMainForm_FormClosing);
            this.MainManu.ResumeLayout(false);
            this.MainManu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
