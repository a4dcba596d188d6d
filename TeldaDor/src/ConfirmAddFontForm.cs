/*
 * Modal confirmation dialog that lists the fonts in a caller-supplied list whose ExecFlags is
 * Adding, one row per font with five columns: PDL type, file type, file name, font ID and source.
 * The constructor builds the controls and fills the list view; an exception there is only traced,
 * and the rows added so far stay. Clicking a column header sorts by that column through the nested
 * comparer, which reads the static ClickColumn to choose the direction. Load sets tooltip timing
 * and takes the title and control texts from FdResource.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

namespace TeldaDor
{
	public class ConfirmAddFontForm : Form
	{
		#region Private Field
		private Button ConfirmAddFontCancelButton;
		private Button ConfirmAddFontOKButton;
		private ListView ConfirmAddFontListView;
		private Label ConfirmAddFontCommentLabel;
		/// <summary>
		/// Shared by every instance and by the nested comparer: -1 means the next sort is
		/// descending, and any other value is the column last sorted ascending. The constructor
		/// resets it so a new dialog does not inherit the previous one's state.
		/// </summary>
		private static int ClickColumn = -1;

		private System.ComponentModel.IContainer components;
		private Label ConfirmAddFontCommentLabel2;
		private ToolTip toolTip1;
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
		#endregion

		#region Public Constructor
		public ConfirmAddFontForm(ArrayList devFontInfoList)
		{
			InitializeComponent();
			try{
				ClickColumn = -1;
				InitializeConfirmAddFontForm(devFontInfoList);
			}catch{
				Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmAddFontForm.ConfirmAddFontForm] Exception");
			}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmAddFontForm));
			this.ConfirmAddFontCancelButton = new System.Windows.Forms.Button();
			this.ConfirmAddFontOKButton = new System.Windows.Forms.Button();
			this.ConfirmAddFontListView = new System.Windows.Forms.ListView();
			this.ConfirmAddFontCommentLabel = new System.Windows.Forms.Label();
			this.ConfirmAddFontCommentLabel2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// ConfirmAddFontCancelButton
			// 
			this.ConfirmAddFontCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.ConfirmAddFontCancelButton, "ConfirmAddFontCancelButton");
			this.ConfirmAddFontCancelButton.Name = "ConfirmAddFontCancelButton";
			this.toolTip1.SetToolTip(this.ConfirmAddFontCancelButton, resources.GetString("TeldaDor_String_ConfirmAddFontCancelButton.ToolTip"));
			this.ConfirmAddFontCancelButton.Click += new System.EventHandler(this.ConfirmAddFontCancelButton_Click);
			// 
			// ConfirmAddFontOKButton
			// 
			this.ConfirmAddFontOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.ConfirmAddFontOKButton, "ConfirmAddFontOKButton");
			this.ConfirmAddFontOKButton.Name = "ConfirmAddFontOKButton";
			this.toolTip1.SetToolTip(this.ConfirmAddFontOKButton, resources.GetString("TeldaDor_String_ConfirmAddFontOKButton.ToolTip"));
			this.ConfirmAddFontOKButton.Click += new System.EventHandler(this.ConfirmAddFontOKButton_Click);
			// 
			// ConfirmAddFontListView
			// 
			this.ConfirmAddFontListView.FullRowSelect = true;
			this.ConfirmAddFontListView.GridLines = true;
			resources.ApplyResources(this.ConfirmAddFontListView, "ConfirmAddFontListView");
			this.ConfirmAddFontListView.Name = "ConfirmAddFontListView";
			this.ConfirmAddFontListView.UseCompatibleStateImageBehavior = false;
			this.ConfirmAddFontListView.View = System.Windows.Forms.View.Details;
			this.ConfirmAddFontListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ConfirmAddFontListViewColumClick);
			// 
			// ConfirmAddFontCommentLabel
			// 
			resources.ApplyResources(this.ConfirmAddFontCommentLabel, "ConfirmAddFontCommentLabel");
			this.ConfirmAddFontCommentLabel.Name = "ConfirmAddFontCommentLabel";
			// 
			// ConfirmAddFontCommentLabel2
			// 
			resources.ApplyResources(this.ConfirmAddFontCommentLabel2, "ConfirmAddFontCommentLabel2");
			this.ConfirmAddFontCommentLabel2.Name = "ConfirmAddFontCommentLabel2";
			// 
			// ConfirmAddFontForm
			// 
			this.AcceptButton = this.ConfirmAddFontOKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ConfirmAddFontCancelButton;
			this.Controls.Add(this.ConfirmAddFontCommentLabel2);
			this.Controls.Add(this.ConfirmAddFontCancelButton);
			this.Controls.Add(this.ConfirmAddFontOKButton);
			this.Controls.Add(this.ConfirmAddFontListView);
			this.Controls.Add(this.ConfirmAddFontCommentLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmAddFontForm";
			this.Load += new System.EventHandler(this.ConfirmAddFontForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Handler
		private void InitializeConfirmAddFontForm(ArrayList devFontInfoList)
		{
			try{
				string[] colArray = {
					FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01"),				//ƒtƒ@ƒCƒ‹ŽíŽ
					FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02"),				//“WŠJŽè’i
					FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03"),				//ƒtƒHƒ“ƒg–¼
					FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04"),				//ƒtƒHƒ“ƒgID
					FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05"),				//“WŠJŽæ“¾‹æ•ª
				};

				// Pixel widths matched by index to colArray; the loop reads both arrays for
				// indices 0 to 4, so each must keep five entries.
				int[] colWidth = {
					 60,
					 60,
					120,
					 60,
					 60
				};
				
				int i;

				for(i = 0; i < 5; i++){
					ConfirmAddFontListView.Columns.Add(new ColumnHeader());
					ConfirmAddFontListView.Columns[i].Text = colArray[i];
					ConfirmAddFontListView.Columns[i].Width = colWidth[i];
				}

				ListViewItem item;
				int iLogicaFontId;
				foreach(FdDevFontInfo devFontInfo in devFontInfoList){
					//’Ç‰ÁI—¹ƒtƒHƒ“ƒgˆê——‚ÌŒ`¬
					if(devFontInfo.ExecFlags == FdExecFlags.Adding){
						item = new ListViewItem();
						item = ConfirmAddFontListView.Items.Add(FdResource.GetPDLTypeToString(devFontInfo.PdlType));
						item.SubItems.Add(FdResource.GetFileTypeToString(devFontInfo.FileType));
						item.SubItems.Add(Path.GetFileName(devFontInfo.Name));
						// PS and OOXML rows get a blank placeholder in the ID column, so the
						// source still lands in the fifth column.
						if((devFontInfo.PdlType == FdPdlType.PS) || (devFontInfo.PdlType == FdPdlType.OOXML)) {
							item.SubItems.Add(FdResource.GetListViewSpaceChar());			//˜_—I‰»‚ÍS/—×/—×‘Ì/“à‘ÌŽž‚ª”ÔŒÂ+4096‚ÉÝ’è‚³‚ê‚Ä‚¢‚é‚Ì‚Å–{—ˆ‚ÌŒ÷”‚ð‹AŒ³‚ª•K—v‚Å‚à‚È‚¢‚Æ‚«‚Í‹ó”’
						}else{
							// Negative IDs are shown as their absolute value: -12 becomes 12, and
							// 7 stays 7.
							iLogicaFontId = (devFontInfo.Id < 0) ? -devFontInfo.Id : devFontInfo.Id;
							item.SubItems.Add(iLogicaFontId.ToString());
						}
						item.SubItems.Add(FdResource.GetSourceToString(devFontInfo.Source));
					}
				}
			}catch{
				Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmAddFontForm.InitializeConfirmAddFontForm] Exception");
			}

		}
		#endregion

		#region private Event Handler
		/// <summary>
		/// ƒŠƒXƒgƒr[ƒRƒ‰ƒ€ƒNƒŠƒbƒNƒCƒxƒ“ƒg
		/// </summary>
		private void ConfirmAddFontListViewColumClick(object sender, ColumnClickEventArgs e)
		{
			try{
				// Toggles the direction: clicking column 2 from -1 stores 2 and sorts ascending;
				// clicking 2 again stores -1 and sorts descending; clicking column 3 next stores 3
				// and sorts ascending.
				ClickColumn = (ClickColumn == e.Column) ? -1 : e.Column;
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[ConfirmAddFontForm.ConfirmAddFontListViewColumClick] e.Column : " + e.Column);
				ConfirmAddFontListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
				ConfirmAddFontListView.Sort();
			}catch{
				Trace.WriteLineIf(trcSwitch.TraceError, "[ConfirmAddFontForm.ConfirmAddFontListViewColumClick] Exception");
			}
		}
		#endregion

		#region Private Event Handler
		private void ConfirmAddFontCancelButton_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region Private Event Handler
		private void ConfirmAddFontOKButton_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region Private Event Handler
		/// <summary>
		/// ‰æ–Ê‚Ì‰Šú‰»ˆ—‚ðs‚¢‚Ü‚·B
		/// </summary>
		private void ConfirmAddFontForm_Load(object sender, EventArgs e)
		{
			myFormResourceSetting();
			FdComFunc.InitFormStyle(this);
		}
		#endregion

		#region private Function
		/// <summary>
		/// ƒŠƒ\[ƒX‚©‚ç•\Ž¦•¶Žš—ñ‚Ìà’è
		/// </summary>
		private void myFormResourceSetting()
		{
			// ToolTip‚Ìaseİ’è
			toolTip1.AutoPopDelay = 5000;
			// Delays are in milliseconds: a tooltip appears after one second and stays five
			// seconds, and moving to another control shows its tip after half a second.
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip1.ShowAlways = true;

            // The title and control texts are looked up by the full type name,
            // TeldaDor.ConfirmAddFontForm.
            Text = FdResource.GetString(GetType().ToString());
            FdResource.ResourceSetting(Controls, toolTip1, GetType().ToString());
		}
		#endregion

		#region private class
		/// <summary>
		/// ‰ºãˆ—‚ðs‚¤
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
			private int col;
			public ListViewItemComparer()
			{
				col = 0;
			}
			public ListViewItemComparer(int column)
			{
				col = column;
			}
			public int Compare(object x, object y)
			{
				try{
					// If either row has fewer cells than the sorted column, the pair counts as
					// equal rather than throwing.
					if((col < ((ListViewItem)x).SubItems.Count) && (col < ((ListViewItem)y).SubItems.Count)){
						// After a second click on the same header ClickColumn is -1, so the
						// culture-sensitive comparison is negated to give descending order.
						if(ClickColumn == -1) {
							return -String.Compare(((ListViewItem)x).SubItems[col].Text,((ListViewItem)y).SubItems[col].Text);
						}else{
							return String.Compare(((ListViewItem)x).SubItems[col].Text,((ListViewItem)y).SubItems[col].Text);
						}
					}else{
						return 0;
					}
				}catch{
					Trace.WriteLineIf(trcSwitch.TraceError, "[[ConfirmAddFontForm.ListViewItemComparer.Compare] Exception");
					// A failed cast or lookup makes the pair equal, so one bad row does not abort
					// the whole sort.
					return 0;
				}
			}
		}
		#endregion
	}

}
