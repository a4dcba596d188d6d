/*
 * Lets the user build a list of font and form files and send it to the current device. The rows
 * show the entries of the shared fdInfo.DevFontInfoList that are flagged as Adding.
 * FontSettingForm adds or edits one entry, and FdFontFormDataIO imports and exports the list. The
 * send button checks each shown entry, then passes the list to a confirmation dialog and then to
 * the device dialog. Each row's Tag holds its entry's index in that list, so every handler that
 * changes the list rebuilds the rows with InitializeAddFontForm and then calls
 * UpdateEnableControl; the number of rows is capped at maxList.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using ZenraRel;
using TeldaDor.PluginGui;

namespace TeldaDor
{
	/// <summary>
	/// AddFontForm のフォームのクラスです。
	/// </summary>
	public class AddFontForm : AddDeleteConfirmBase
	{
		//----------------------------------------------------------------------------------
		#region Constant Variable(Private)
        private static readonly int			maxList								= 256;
		/// <summary>
		/// Sort state for the list columns. -1 means comparisons run descending; any other value is
		/// the column last sorted ascending. Because it is static, every instance of this form and
		/// ListViewItemComparer share it, and it keeps its value after the dialog closes.
		/// </summary>
		private static int					ClickColumn							= -1;
		/// <summary>
		/// Reuses the switch MainForm exposes, so this form's error, warning and info traces follow
		/// the same level as the main window.
		/// </summary>
		private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
		#endregion

		//----------------------------------------------------------------------------------
		#region Instance Variable(Private)
		private System.Windows.Forms.GroupBox		AddFontFormGroupBox;
		private System.Windows.Forms.Button			AddFontFormListButton;
		private System.Windows.Forms.ListView		AddFontFormListView;
		private System.Windows.Forms.Label			AddFontFormCommentLabel;
		private System.Windows.Forms.Button			AddFontFormCancelButton;
		private System.Windows.Forms.Button			AddFontFormButton;
		private System.Windows.Forms.Button			DeleteFontFormListButton;
		private System.Windows.Forms.Button			EditFontFormListButton;
		/// <summary>
		/// Holds the tooltip created in InitializeComponent, which is released through Dispose.
		/// </summary>
		private System.ComponentModel.IContainer	components;
		/// <summary>
		/// Static, so every AddFontForm instance shares it. Each constructor call replaces it, and
		/// all handlers here read and change the list of the FdInfo passed most recently.
		/// </summary>
		private static FdInfo			fdInfo;
		private System.Windows.Forms.Button ImportListButton;
		private System.Windows.Forms.Button ExportListButton;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.LinkLabel AddFontFormLinkLabel;
		private System.Windows.Forms.HelpProvider helpProvider1;
		#endregion

		//----------------------------------------------------------------------------------
		#region Constractor and Destractor
		/// <summary>
		/// <para>コンストラクタ</para>
		/// <para>フォームのプロパティのセットアップを行います。</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>フォームのプロパティのセットアップを行います。</para>
		/// <para>フォームの表示項目等の処理も行います。</para>
		/// </summary>
		public AddFontForm(FdInfo f)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Exceptions while building rows or button states are only traced, so the form still
			// opens with whatever was built before the failure.
			try
			{
				// Must be stored before InitializeAddFontForm, which reads the list through this
				// static field.
				fdInfo = f;
				InitializeAddFontForm();
				// Must follow InitializeAddFontForm, because the button states depend on how many
				// rows were just built.
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontForm] Exception");
			}
		}

		/// <summary>
		/// <para>リソースに後始末します。(デストラクタ)</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// <para>設計サポートに必要なメソッドです。</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>（設計サポートに必要なメソッドです。）</para>
		/// <para>このメソッドの内容をコード エディタで変更しないでください。</para>
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFontForm));
			this.AddFontFormCancelButton = new System.Windows.Forms.Button();
			this.AddFontFormButton = new System.Windows.Forms.Button();
			this.AddFontFormGroupBox = new System.Windows.Forms.GroupBox();
			this.ExportListButton = new System.Windows.Forms.Button();
			this.ImportListButton = new System.Windows.Forms.Button();
			this.DeleteFontFormListButton = new System.Windows.Forms.Button();
			this.EditFontFormListButton = new System.Windows.Forms.Button();
			this.AddFontFormListButton = new System.Windows.Forms.Button();
			this.AddFontFormListView = new System.Windows.Forms.ListView();
			this.AddFontFormCommentLabel = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.AddFontFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.AddFontFormGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// AddFontFormCancelButton
			// 
			this.AddFontFormCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.AddFontFormCancelButton, "AddFontFormCancelButton");
			this.AddFontFormCancelButton.Name = "AddFontFormCancelButton";
			this.AddFontFormCancelButton.Click += new System.EventHandler(this.AddFontFormCancelButtonClick);
			// 
			// AddFontFormButton
			// 
			resources.ApplyResources(this.AddFontFormButton, "AddFontFormButton");
			this.AddFontFormButton.Name = "AddFontFormButton";
			this.AddFontFormButton.Click += new System.EventHandler(this.AddFontFormButtonClick);
			// 
			// AddFontFormGroupBox
			// 
			resources.ApplyResources(this.AddFontFormGroupBox, "AddFontFormGroupBox");
			this.AddFontFormGroupBox.Controls.Add(this.ExportListButton);
			this.AddFontFormGroupBox.Controls.Add(this.ImportListButton);
			this.AddFontFormGroupBox.Controls.Add(this.DeleteFontFormListButton);
			this.AddFontFormGroupBox.Controls.Add(this.EditFontFormListButton);
			this.AddFontFormGroupBox.Controls.Add(this.AddFontFormListButton);
			this.AddFontFormGroupBox.Controls.Add(this.AddFontFormListView);
			this.AddFontFormGroupBox.Name = "AddFontFormGroupBox";
			this.AddFontFormGroupBox.TabStop = false;
			// 
			// ExportListButton
			// 
			resources.ApplyResources(this.ExportListButton, "ExportListButton");
			this.ExportListButton.Name = "ExportListButton";
			this.ExportListButton.Click += new System.EventHandler(this.ExportListButtonClick);
			// 
			// ImportListButton
			// 
			resources.ApplyResources(this.ImportListButton, "ImportListButton");
			this.ImportListButton.Name = "ImportListButton";
			this.ImportListButton.Click += new System.EventHandler(this.ImportListButtonClick);
			// 
			// DeleteFontFormListButton
			// 
			resources.ApplyResources(this.DeleteFontFormListButton, "DeleteFontFormListButton");
			this.DeleteFontFormListButton.Name = "DeleteFontFormListButton";
			this.DeleteFontFormListButton.Click += new System.EventHandler(this.DeleteFontFormListButtonClick);
			// 
			// EditFontFormListButton
			// 
			resources.ApplyResources(this.EditFontFormListButton, "EditFontFormListButton");
			this.EditFontFormListButton.Name = "EditFontFormListButton";
			this.EditFontFormListButton.Click += new System.EventHandler(this.EditFontFormListButtonClick);
			// 
			// AddFontFormListButton
			// 
			resources.ApplyResources(this.AddFontFormListButton, "AddFontFormListButton");
			this.AddFontFormListButton.Name = "AddFontFormListButton";
			this.AddFontFormListButton.Click += new System.EventHandler(this.AddFontFormListButtonClick);
			// 
			// AddFontFormListView
			// 
			resources.ApplyResources(this.AddFontFormListView, "AddFontFormListView");
			this.AddFontFormListView.FullRowSelect = true;
			this.AddFontFormListView.GridLines = true;
			this.AddFontFormListView.HideSelection = false;
			this.AddFontFormListView.MultiSelect = false;
			this.AddFontFormListView.Name = "AddFontFormListView";
			this.AddFontFormListView.UseCompatibleStateImageBehavior = false;
			this.AddFontFormListView.View = System.Windows.Forms.View.Details;
			this.AddFontFormListView.SelectedIndexChanged += new System.EventHandler(this.AddFontFormListViewSelectIndexChanged);
			this.AddFontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AddFontFormListViewColumnClick);
			// 
			// AddFontFormCommentLabel
			// 
			resources.ApplyResources(this.AddFontFormCommentLabel, "AddFontFormCommentLabel");
			this.AddFontFormCommentLabel.Name = "AddFontFormCommentLabel";
			// 
			// AddFontFormLinkLabel
			// 
			resources.ApplyResources(this.AddFontFormLinkLabel, "AddFontFormLinkLabel");
			this.AddFontFormLinkLabel.Name = "AddFontFormLinkLabel";
			this.AddFontFormLinkLabel.TabStop = true;
			this.AddFontFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddFontFormLinkLabel_LinkClicked);
			// 
			// AddFontForm
			// 
			this.AcceptButton = this.AddFontFormButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.AddFontFormCancelButton;
			this.Controls.Add(this.AddFontFormLinkLabel);
			this.Controls.Add(this.AddFontFormCancelButton);
			this.Controls.Add(this.AddFontFormButton);
			this.Controls.Add(this.AddFontFormGroupBox);
			this.Controls.Add(this.AddFontFormCommentLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpNavigator(this, (System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddFontForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.AddFontForm_Load);
			this.AddFontFormGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//----------------------------------------------------------------------------------
		#region Instance Method(Private)
		/// <summary>
		/// <para>登録フォントフォームの初期化デリゲート呼び出し</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>登録フォントフォームの初期化デリゲートを呼び出します。</para>
		/// </summary>
		private void InitializeAddFontForm()
		{
			// The whole view is rebuilt from the list each time, so it cannot drift from
			// fdInfo.DevFontInfoList after an add, edit, delete or import.
			try
			{
				// Clear removes the columns as well as the rows, which is why all five columns are
				// added again on every rebuild.
				AddFontFormListView.Clear();
				
				// GetAddErrorFontInfo reuses these same five header keys as field labels in its
				// messages, so the list and the messages use matching names.
				string[]	viewHederString = {FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01"),
											  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02"),
											  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03"),
											  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04"),
											  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05")};
                //																											 20055
				//	PDL                // Type               // File name   // ID       // Destination
				int[]	viewWidth	= {60,														60,			120,		60,			60};	

				// The count 5 must match the length of both arrays above, or the indexing throws
				// and the rebuild stops part way.
				for (int lop = 0; lop < 5; lop++)
				{
					AddFontFormListView.Columns.Add(new ColumnHeader());
					AddFontFormListView.Columns[lop].Text  = viewHederString[lop];
					AddFontFormListView.Columns[lop].Width = viewWidth[lop];
				}

				// Every entry is scanned, but only entries flagged Adding get a row, so Tags can
				// skip numbers. For example, if entries 0 and 2 are Adding and entry 1 is not, the
				// two rows carry Tags 0 and 2.
				for (int lop = 0; lop < fdInfo.DevFontInfoList.Count; lop++)
				{
					FdDevFontInfo	devFontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList[lop];
					if (devFontInfo.ExecFlags == FdExecFlags.Adding)
					{
						ListViewItem	item	 = new ListViewItem();
												 
						                     // PDL type
								 item		 = AddFontFormListView.Items.Add(FdResource.GetPDLTypeToString(devFontInfo.PdlType));
						                     // File Form type
						        item.SubItems.Add(FdResource.GetFileTypeToString(devFontInfo.FileType));
						                     // File name
						        item.SubItems.Add(System.IO.Path.GetFileName(devFontInfo.Name));
						                     // ID
						        if (devFontInfo.PdlType == FdPdlType.PS
                                 || devFontInfo.PdlType == FdPdlType.OOXML)	// 20055
						        {
									// PS and OOXML entries show no ID; the cell gets FdResource's
									// list view space character instead.
									item.SubItems.Add(FdResource.GetListViewSpaceChar());
						        }
						        else
						        {
									// A negative ID is shown by its magnitude: an Id of -12 shows
									// as 12, the same as an Id of 12.
									int	viewId = (devFontInfo.Id < 0) ? (-devFontInfo.Id) : (devFontInfo.Id);
									item.SubItems.Add(viewId.ToString());
						        }
						                     // Destination
						        item.SubItems.Add(FdResource.GetSourceToString(devFontInfo.Source));
						                     // Index
						        item.Tag	 = lop;

								// Any cell whose text came back empty is shown as "-", so every
								// column of a row has visible content.
								for (int lop2 = 0; lop2 < item.SubItems.Count;  lop2++)
								{
									if (item.SubItems[lop2].Text == "")
									{
										item.SubItems[lop2].Text = "-" ;
									}
								}
					}
				}
			}
			catch
			{
				// The try covers the whole rebuild, so an exception part way leaves only the
				// columns and rows built up to that point.
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.InitializeAddFontForm] Exception");
			}
		}

		/// <summary>
		/// <para>編集等のボタンの制御</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>編集等のボタンの制御を行います。</para>
		/// </summary>
		private void UpdateEnableControl()
		{
			try
			{
				// Edit and Delete need exactly one selected row. MultiSelect is off, so in
				// practice this means any selection at all.
				System.Windows.Forms.ListView.SelectedListViewItemCollection  viewItems = this.AddFontFormListView.SelectedItems;
				if (viewItems.Count == 1)
				{
					this.EditFontFormListButton.Enabled	  = true;
					this.DeleteFontFormListButton.Enabled = true;
				}
				else
				{
					this.EditFontFormListButton.Enabled	  = false;
					this.DeleteFontFormListButton.Enabled = false;
				}

				// The send button needs at least one row, so an empty list cannot be sent.
				ListView.ListViewItemCollection	items = this.AddFontFormListView.Items;
				if (items.Count == 0)
				{
					this.AddFontFormButton.Enabled	  = false;
				}
				else
				{
					this.AddFontFormButton.Enabled	  = true;
				}

				// Adding and importing stop at the cap: 255 rows keep both buttons enabled, and
				// 256 rows disable them.
				if (items.Count >= maxList)
				{
					this.AddFontFormListButton.Enabled	  = false;
					//20055
					this.ImportListButton.Enabled		  = false;
				}
				else
				{
					this.AddFontFormListButton.Enabled	  = true;
					//20055
					this.ImportListButton.Enabled		  = true;
				}
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.UpdateEnableControl] Exception");
			}
		}

		/// <summary>
		/// <para>フォントをリストに登録する処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>フォントをリストに登録する処理を行います。</para>
		/// </summary>
		private void AddFontFormListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				bool		result = false;
				// Passing null as the first argument opens FontSettingForm for a new entry rather
				// than an existing one.
				FontSettingForm	fsForm = new FontSettingForm(null, fdInfo.GetCurConDevInfo(), fdInfo);
				result = (fsForm.ShowDialog() == DialogResult.OK) ? true : false;

				if (result)
				{
					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[AddFontForm.AddFontFormListButtonClick] Add to list.(PDL : {0}, Type : {1}, File : {2}, ID : {3}, Dest : {4}"
						, fsForm.fdDevFontInfo.PdlType, fsForm.fdDevFontInfo.FileType, fsForm.fdDevFontInfo.Name, fsForm.fdDevFontInfo.Id, fsForm.fdDevFontInfo.Source));
					// The entry is appended, so its index (and its row's Tag after the rebuild)
					// equals the list count before the append. Only an OK result reaches this
					// line.
					fdInfo.DevFontInfoList.Add(fsForm.fdDevFontInfo);
					InitializeAddFontForm();
					UpdateEnableControl();

					// Repeats the cap check UpdateEnableControl has just applied, adding a trace
					// when the list is full.
					if (AddFontFormListView.Items.Count >= maxList)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[AddFontForm.AddFontFormListButtonClick] Max. registed font...");
						this.AddFontFormListButton.Enabled = false;
					}
				}
				// Runs for both OK and cancelled dialogs; an exception thrown earlier skips it.
				fsForm.Dispose();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormListButtonClick] Exception");
			}
		}

		/// <summary>
		/// <para>フォントをリストに再登録する処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>フォントをリストに再登録する処理を行います。</para>
		/// </summary>
		private void EditFontFormListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				bool		result = false;

				System.Windows.Forms.ListView.SelectedListViewItemCollection  viewItems = this.AddFontFormListView.SelectedItems;
				if (viewItems.Count == 1)
				{
					// The Tag gives the entry's index in fdInfo.DevFontInfoList whatever order the
					// rows are currently sorted in.
					int index = (int)viewItems[0].Tag;
					Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[AddFontForm.EditFontFormListButtonClick] Eidt to list. Original (PDL : {0}, Type : {1}, File : {2}, ID : {3}, Dest : {4}"
						, ((FdDevFontInfo)fdInfo.DevFontInfoList[index]).PdlType, ((FdDevFontInfo)fdInfo.DevFontInfoList[index]).FileType, ((FdDevFontInfo)fdInfo.DevFontInfoList[index]).Name
						, ((FdDevFontInfo)fdInfo.DevFontInfoList[index]).Id, ((FdDevFontInfo)fdInfo.DevFontInfoList[index]).Source));

					// The stored entry itself is passed in, and nothing here writes
					// fsForm.fdDevFontInfo back to the list. The rebuilt row therefore shows
					// whatever the stored entry holds after the dialog.
					FontSettingForm	fsForm = new FontSettingForm((FdDevFontInfo)fdInfo.DevFontInfoList[index], fdInfo.GetCurConDevInfo(), fdInfo);
					result = (fsForm.ShowDialog() == DialogResult.OK) ? true : false;

					if (result)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[AddFontForm.EditFontFormListButtonClick] Eidt to list.(PDL : {0}, Type : {1}, File : {2}, ID : {3}, Dest : {4}"
							, fsForm.fdDevFontInfo.PdlType, fsForm.fdDevFontInfo.FileType, fsForm.fdDevFontInfo.Name, fsForm.fdDevFontInfo.Id, fsForm.fdDevFontInfo.Source));
						// Rows are rebuilt only on OK, so a cancelled edit leaves the view as it
						// was.
						InitializeAddFontForm();
						UpdateEnableControl();
					}
					fsForm.Dispose();
				}
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.EditFontFormListButtonClick] Exception");
			}
		}

		/// <summary>
		/// <para>指定フォントをリストから削除する処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>指定フォントをリストから削除する処理を行います。</para>
		/// </summary>
		private void DeleteFontFormListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.ListView.SelectedListViewItemCollection  viewItems = this.AddFontFormListView.SelectedItems;
				if (viewItems.Count == 1)
				{
					int index = (int)viewItems[0].Tag;

					// An index outside the list is only traced as a warning; the rows are rebuilt
					// either way.
					if (index < fdInfo.DevFontInfoList.Count)
					{
						fdInfo.DevFontInfoList.RemoveAt(index);
					}
					else
					{
						Trace.WriteLineIf(trcSwitch.TraceWarning, "[AddFontForm.DeleteFontFormListButtonClick] Index is not range. index : " + index);
					}
					// The rebuild is required after RemoveAt, because every later entry shifts
					// down one place and the old Tags would point at the wrong entries. For
					// example, deleting index 1 of three entries moves entry 2 to index 1.
					InitializeAddFontForm();
					UpdateEnableControl();

					// Re-enables Add once the row count is below maxList, which
					// UpdateEnableControl has already done.
					if (AddFontFormListView.Items.Count < maxList)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[AddFontForm.DeleteFontFormListButtonClick] Not Max. registed font...");
						this.AddFontFormListButton.Enabled	= true;
					}
				}
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.DeleteFontFormListButtonClick] Exception");
			}
		}

		/// <summary>
		/// <para>フォント情報からエラーメッセージの情報部分を取得する処理</para>
		/// <para>--------</para>
		/// <para>引数　：FdDevFontInfo f	フォント情報</para>
		/// <para>戻り値：				エラーメッセージの情報部分</para>
		/// <para>--------</para>
		/// <para>フォント情報からエラーメッセージの情報部分を取得する処理を行います。</para>
		/// </summary>
		private string GetAddErrorFontInfo(FdDevFontInfo f)
		{
			// Builds the detail block appended to the send check messages. Two leading newlines
			// separate it from the message text, and five "label : value" lines follow, labelled
			// with the list headers. Anything unknown is shown as "-".
			string commentResult	= "\n\n";

			commentResult += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01") + " : ";
			if (f.PdlType == FdPdlType.PCL5)
			{
				commentResult += FdResource.GetString("TeldaDor_String_MNPCL");
			}
			else
			if (f.PdlType == FdPdlType.PS)
			{
				commentResult += FdResource.GetString("TeldaDor_String_MNPostScript");
			}
            else            // 20055
            if (f.PdlType == FdPdlType.OOXML)
            {
                // The OOXML name comes from FdTxtResource, while the other PDL names come from
                // FdResource.
                commentResult += FdTxtResource.GetString("TeldaDor_String_MNOOXML");
            }
			else
			{
				commentResult += "-";
			}
			commentResult += "\n";
			commentResult += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02") + " : ";
			if (f.FileType == FdFileType.Font)
			{
				commentResult += FdResource.GetString("TeldaDor_String_MNFont");
			}
			else
			if (f.FileType == FdFileType.Macro)
			{
				// Macro files are labelled with the form string.
				commentResult += FdResource.GetString("TeldaDor_String_MNForm");
			}
			else
			{
				commentResult += "-";
			}
			commentResult += "\n";
			commentResult += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03") + " : ";
			if (f.Name == null || f.Name == "")
			{
				commentResult += "-";
			}
			else
			{
				commentResult += f.Name;
			}
			commentResult += "\n";
			commentResult += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04") + " : ";
			// The list view shows an ID for every PDL except PS and OOXML, but this text shows one
			// only for PCL5. For example, a PCL5 entry with Id -7 gives 7 after the ID label.
			if (f.PdlType == FdPdlType.PCL5)
			{
				commentResult += Convert.ToString(Math.Abs(f.Id));
			}
			else
			{
				commentResult += "-";
			}
			commentResult += "\n";
			commentResult += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05") + " : ";
			// Only HDD and RAM have names; every other destination shows "-".
			if (f.Source == FdSource.Hdd)
			{
				commentResult += FdResource.GetString("TeldaDor_String_MNHDD");
			}
			else
			if (f.Source == FdSource.Ram)
			{
				commentResult += FdResource.GetString("TeldaDor_String_MNRAM");
			}
			else
			{
				commentResult += "-";
			}
			commentResult += "\n";

			return commentResult;
		}

		/// <summary>
		/// <para>登録したフォント、フォームの全情報をデバイスへ送信する処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>登録したフォント、フォームの全情報をデバイスへ送信する処理デリゲートを呼び出します。</para>
		/// </summary>
		private void AddFontFormButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.ListView.ListViewItemCollection	items			= AddFontFormListView.Items;
				int index;

				// Rows are checked in their displayed order, which may be sorted. The first
				// failing entry stops the whole send with its message and a return, leaving the
				// dialog open and nothing sent.
				foreach (ListViewItem item in items)
				{	
					index = (int)item.Tag;
					FdDevFontInfo devFontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList[index];
					if (devFontInfo.ExecFlags == FdExecFlags.Adding)
					{
						// The check runs at send time, so a file removed after its entry was made
						// is caught here.
						if (!File.Exists(devFontInfo.Name))
						{
							MessageBox.Show(FdResource.GetString("TeldaDor_String_FSErrorMsg2") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}

						Fnt2Data	clsFnt2Data = new Fnt2Data();
						// FdComFunc maps the PDL and file type to the expected eFileFormat, and
						// Fnt2Data.IsFileFormat decides whether the named file matches it. On a
						// mismatch, the message chosen depends on the expected format.
						eFileFormat	fileFormat	= FdComFunc.GetFileFormat(devFontInfo.PdlType, devFontInfo.FileType);
						if (!clsFnt2Data.IsFileFormat(devFontInfo.Name, fileFormat))
						{
							switch (fileFormat)
							{
								case eFileFormat.PCL5Font :
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg5") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								case eFileFormat.PCL5Form :
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg6") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								case eFileFormat.PSType1Font :
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg7") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								case eFileFormat.PSForm :
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg8") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								case eFileFormat.OOXMLFont :         // 20055
									MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSWarningMsg9") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								// Formats without their own message come here. The text is
								// prefixed with the PDL header when the PDL is unknown, otherwise
								// with the file type header when that is unknown, otherwise with
								// nothing.
								default :
									string strPDPT	= "";
									if (devFontInfo.PdlType == FdPdlType.Unknown) 
									{
										strPDPT	= FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01");
									}
									else
									if (devFontInfo.FileType == FdFileType.Unknown) 
									{
										strPDPT	= FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02");
									}
									MessageBox.Show(strPDPT + FdResource.GetString("TeldaDor_String_FSErrorMsg5") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK, MessageBoxIcon.Error);
									Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat : " + fileFormat);
									break;
							}
							return;
						}

						//----------------------------------------------------------------
						if (devFontInfo.PdlType == FdPdlType.PCL5) 
						{
							// A PCL5 ID is used by its magnitude, as in the list view. Magnitudes
							// above 32767 stop the send; for example, -40000 is rejected.
							int fontId = Math.Abs(devFontInfo.Id);
							if (fontId < 0
								|| fontId > 32767)
							{
								MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg100") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}

							// When fdInfo.ExistFontID reports this ID for the file type, the user
							// chooses: OK continues checking, Cancel stops the send.
							if (fdInfo.ExistFontID(fontId, devFontInfo.FileType))
							{
								DialogResult dr = MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg1") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
								if (dr == DialogResult.Cancel)
								{
									return;
								}
							}
							// When ExistLstFontID reports the ID (called with false), the send
							// stops with an error and no option to continue.
							if (fdInfo.ExistLstFontID(fontId, devFontInfo.FileType, false))
							{
								MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg2") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						// Applies to every Adding entry, not only to PCL5.
						if (devFontInfo.Source == FdSource.Unknown) 
						{
							MessageBox.Show(FdResource.GetString("TeldaDor_String_FSErrorMsg3") + GetAddErrorFontInfo(devFontInfo), FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}

				bool result = false;
				// The confirmation receives the full list, including entries not flagged Adding,
				// which the loop above did not check.
				ConfirmAddFontForm	confirmAddFontForm = new ConfirmAddFontForm(fdInfo.DevFontInfoList);
				result		= (confirmAddFontForm.ShowDialog() == DialogResult.OK) ? true : false;

				if (result)
				{
					DialogResult resultondevice = DialogResult.None;
					Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormButtonClick] Add fonts/forms to device...");
				
					// When OpenAPISDKIFForm reports a running thread, no device access is started
					// and the result is forced to Cancel. The cancel branch below then shows the
					// same message a second time.
					if (OpenAPISDKIFForm.IsThreadAlive())
					{
						Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormButtonClick] Running the other thread.");
						System.Windows.Forms.MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg19") + "\n\n" 
							+ FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") + " : " + fdInfo.GetCurConDevInfo().RegDevName
							, FdResource.GetString("TeldaDor_String_TITLEMessageBox")
							, System.Windows.Forms.MessageBoxButtons.OK
							, System.Windows.Forms.MessageBoxIcon.Exclamation);
						resultondevice = DialogResult.Cancel;
					}
					else
					{
						// The device dialog runs modally between StartDeviceAccess and the
						// EndDeviceAccess call in whichever branch follows.
						StartDeviceAccess();

						OpenAPISDKIFForm	openApiSdkIfForm	= new OpenAPISDKIFForm(fdInfo, 1u);
						resultondevice	= openApiSdkIfForm.ShowDialog();
						openApiSdkIfForm.Dispose();
					}

					// Only Cancel counts as failure; any other result from the device dialog takes
					// the success path. EndDeviceAccess receives 2 here and 0 on success.
					if (resultondevice == DialogResult.Cancel)
					{
						MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg19") + "\n\n" 
							+ FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") + " : " + fdInfo.GetCurConDevInfo().RegDevName
							, FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						EndDeviceAccess(2,"","");
						Trace.WriteLineIf(trcSwitch.TraceWarning, "[AddFontForm.AddFontFormButtonClick] Cancel to add font/form.");
					}
					else
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[AddFontForm.AddFontFormButtonClick] Success to add font/form.");
                        // 20055
                        foreach (ListViewItem item in items)
                        {
                            index = (int)item.Tag;
                            FdDevFontInfo devFontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList[index];

                            if (devFontInfo.PdlType == FdPdlType.OOXML)
                            {
                                MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSInformationMsg10"), FdResource.GetString("TeldaDor_String_TITLEMessageBox")
                                        , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            }
                        }
						// Only a successful send clears the pending entries and closes the dialog
						// by setting DialogResult to OK. A failed or cancelled send keeps the list
						// for another try.
						fdInfo.ClearDwonloadingFont();
						// 20075
						EndDeviceAccess(0,"","");
                        this.DialogResult = DialogResult.OK;
					}
				}
				// Disposed whether or not the user confirmed; the checking returns above happen
				// before it is created.
				confirmAddFontForm.Dispose();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormButtonClick] Exception");
			}
		}

		/// <summary>
		/// <para>キャンセルボタンクリック時のスレッドの終了の処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>キャンセルボタンクリック時のスレッドの終了の処理を行います。</para>
		/// </summary>
		private void AddFontFormCancelButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				// The designer gives this button a Cancel DialogResult and makes it the form's
				// CancelButton. Clicking it or pressing Esc clears the pending entries and then
				// closes the dialog; closing from the title bar does not run this handler.
				fdInfo.ClearDwonloadingFont();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormCancelButtonClick] Exception");
			}
		}

		/// <summary>
		/// <para>編集等のボタンの制御</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>編集等のボタンの制御を行います。</para>
		/// </summary>
		private void AddFontFormListViewSelectIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A selection change only affects Edit and Delete, but the whole button update is
				// rerun.
				UpdateEnableControl();
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormListViewSelectIndexChanged] Exception");
			}
		}

		#endregion

		#region Event Method
		/// <summary>
		/// ファイルテーブル内のカラム押下のワークの用意と並び替えの呼び出し
		/// </summary>
		private void AddFontFormListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				// Clicking column 2 first sets ClickColumn to 2 (ascending). A second click on
				// column 2 resets it to -1 (descending), and a third sets it to 2 again. Clicking
				// a different column always starts ascending.
				ClickColumn = (ClickColumn == e.Column) ? (-1) : (e.Column);
				Trace.WriteLineIf(trcSwitch.TraceInfo, "[AddFontForm.AddFontFormListViewColumnClick] e.Column : " + e.Column);
				// A new comparer holding the column index is made on each click. Sort reorders
				// only the rows; Tags and the list itself are unchanged.
				this.AddFontFormListView.ListViewItemSorter = new ListViewItemComparer(e.Column);				
				this.AddFontFormListView.Sort();		
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[AddFontForm.AddFontFormListViewColumnClick] Exception");
			}
		}

		/// <summary>
		/// テーブル内の項目の並び替えを行うクラス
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
			/// <summary>
			/// Cells are compared as text with culture-aware String.Compare, so numeric IDs sort as
			/// text: ascending, "100" comes before "20".
			/// </summary>
			public int Compare(object x, object y)
			{
				try
				{
					// If either row lacks the column, or an exception occurs, the rows count as
					// equal and 0 is returned.
					if (col < ((ListViewItem)x).SubItems.Count
						&& col < ((ListViewItem)y).SubItems.Count)
					{
						// ClickColumn is read at compare time, so its value from the last column
						// click decides the direction.
						if (ClickColumn == -1)
						{
							return -(String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
						}
						else
						{
							return (String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
						}
					}
				}
				catch
				{
					Trace.WriteLineIf(trcSwitch.TraceError, "[[AddFontForm.ListViewItemComparer.Compare] Exception");
				}
				return 0;
			}
		}
		/// <summary>
		/// <para>インポートを行う処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>インポートを行う処理</para>
		/// </summary>
		private void ImportListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				OpenFileDialog openFileDialog1 = new OpenFileDialog();

				openFileDialog1.Title  = FdResource.GetString("TeldaDor_String_FFListImportTitle200");
				openFileDialog1.Filter = FdResource.GetString("TeldaDor_String_FFListFilter200");

				if (openFileDialog1.ShowDialog() == DialogResult.OK) 
				{
					ArrayList arDevFontInfoList = new ArrayList();
					FdFontFormDataIO	fontFormDataIO = new FdFontFormDataIO();

					// Import must return exactly 1. Any other value shows the error and stops
					// before anything is added.
					if (fontFormDataIO.Import(openFileDialog1.FileName, false, ref arDevFontInfoList)
						!= 1)
					{
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[AddFontForm.ImportListButtonClick] Import");
						
						MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox")
							, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}

                    // The filtering and limit rules below depend on the current device's
                    // SecurityMode and OoxmlFlags.
                    FdDevInfo devInfo = fdInfo.GetCurConDevInfo();

                    // PDLTypeの検査 (セキュリティユーザーモード時)
                    // PSのみ含まれていること。ただし、情報無しの場合は何もしない。
                    int cntNonPS = 0;
                    int cntOOXML = 0;
                    int cntPS = 0;
                    // In security mode only PS entries can be imported. If no entry is PS, the
                    // import is refused; if some are, the user is asked Yes or No. For example, 10
                    // entries with 7 PS ask the question, and on Yes cntNonPS becomes 3.
                    if (devInfo.SecurityMode)
                    {
                        foreach (FdDevFontInfo fdFFInfo in arDevFontInfoList)
                        {
                            if (fdFFInfo.PdlType == FdPdlType.PS)
                            {
                                ++cntPS;
                            }
                        }

                        // 含まれていない場合
                        if (arDevFontInfoList.Count != cntPS)
                        {
                            // ひとつもPSが含まれていない場合
                            if (cntPS == 0)
                            {
                                MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_SecurityOnSingleDevAddImportNone")
                                    , FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.OK
                                    , System.Windows.Forms.MessageBoxIcon.Exclamation);
                                return;
                            }

                            // 含まれる場合
                            DialogResult dResult = MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_SecurityOnSingleDevAddImportPSOnly")
                                , FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.YesNo
                                , System.Windows.Forms.MessageBoxIcon.Exclamation);

                            // 「いいえ」の場合の処理
                            if (dResult == DialogResult.No)
                            {
                                return;
                            }
                        }

                        cntNonPS = arDevFontInfoList.Count - cntPS;
                    }
                    else if (!devInfo.OoxmlFlags)
                    {
                        // PDLTypeがOOXMLの数
                        foreach (FdDevFontInfo fdFFInfo in arDevFontInfoList)
                        {
                            // OOXML entries are counted only when security mode and OoxmlFlags are
                            // both off. With OoxmlFlags on, cntOOXML stays 0.
                            if (fdFFInfo.PdlType == FdPdlType.OOXML)
                            {
                                ++cntOOXML;
                            }
                        }
                    }

                    // OOXMLフォント追加可否
                    if (!devInfo.SecurityMode)
                    {
                        // Answering No cancels the whole import. Answering Yes still skips the
                        // OOXML entries in the loop below.
                        if (!devInfo.OoxmlFlags)
                        {
                            if (cntOOXML != 0)
                            {
                                DialogResult result = MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSInfoAddFontInOoxml")
                                    , FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.YesNo
                                    , System.Windows.Forms.MessageBoxIcon.Exclamation);
                                if (result == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                    }

					//一リスト制限
                    // 数検査
                    if (devInfo.SecurityMode)
                    {
                        // Exceeding the cap only triggers a warning; the import continues and the
                        // loop stops at the cap. For example, 250 rows plus 10 entries, 2 of them
                        // OOXML with OoxmlFlags off, gives 258 ≥ 256, so the user is warned and 6
                        // entries are added. A total of exactly 256 also warns, though everything
                        // fits.
                        if (AddFontFormListView.Items.Count + arDevFontInfoList.Count - cntNonPS >= maxList)
                        {
                            MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportMaxItemMsg")
                                , FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                        if (AddFontFormListView.Items.Count + arDevFontInfoList.Count - cntOOXML >= maxList)
                        {
                            MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportMaxItemMsg")
                                , FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
					
					// Counts only the entries actually added, so skipped entries use none of the
					// remaining room.
					int cnt = 0;

					foreach (FdDevFontInfo devFontInfo in arDevFontInfoList)
					{
						//一リスト制限
						if (AddFontFormListView.Items.Count + cnt >= maxList)
						{
								break;
						}

                        // フォントのPDLTypeの検査(セキュリティユーザーモード時)
                        if (devInfo.SecurityMode)
                        {
                            if (devFontInfo.PdlType == FdPdlType.PS)
                            {
                                fdInfo.DevFontInfoList.Add(devFontInfo);
                                ++cnt;
                            }
                        }
                        else
                        {
                            if (devInfo.OoxmlFlags)
                            {
                                // With OoxmlFlags on, only OOXML entries with a RAM destination
                                // are skipped. OOXML entries for other destinations and all other
                                // PDLs are added, and the cap warning above did not subtract the
                                // skipped ones.
                                if (devFontInfo.PdlType  != FdPdlType.OOXML  // フラグON
                                 || devFontInfo.Source   != FdSource.Ram)
                                {
							        fdInfo.DevFontInfoList.Add(devFontInfo);
							        ++cnt;
                                }
                            }
                            else
                            {	// フォントOOXML不可
                                if (devFontInfo.PdlType != FdPdlType.OOXML)
                                {
							        fdInfo.DevFontInfoList.Add(devFontInfo);
							        ++cnt;
                                }
                            }
                        }
					}

					// Shown whenever the loop finishes, even if every entry was skipped.
					MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportErrorMsg2"), FdResource.GetString("TeldaDor_String_TITLEMessageBox")
						, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                    InitializeAddFontForm();
                    
                }
                // Runs whether or not a file was chosen in the dialog.
                UpdateEnableControl();
                openFileDialog1.Dispose();
			}
			catch(Exception ex)
			{
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
			}

		}
		/// <summary>
		/// <para>エクスポートを行う処理</para>
		/// <para>--------</para>
		/// <para>引数　：無し</para>
		/// <para>戻り値：無し</para>
		/// <para>--------</para>
		/// <para>エクスポートを行う処理</para>
		/// </summary>
		private void ExportListButtonClick(object sender, System.EventArgs e)
		{
			try
			{
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();

				saveFileDialog1.Title	= FdResource.GetString("TeldaDor_String_FFListExmportTitle200");
				saveFileDialog1.Filter	= FdResource.GetString("TeldaDor_String_FFListFilter200");
				// The dialog's own overwrite prompt is off, so the code below asks instead, using
				// the export title.
				saveFileDialog1.OverwritePrompt = false;

				if (saveFileDialog1.ShowDialog() == DialogResult.OK) 
				{
					/* ファイル上書き確認*/
					if(File.Exists(saveFileDialog1.FileName))
					{
						if (MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg")
							, FdResource.GetString("TeldaDor_String_FFListExmportTitle200")
							, System.Windows.Forms.MessageBoxButtons.YesNo
							, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.No)
						{
							return ;
						}
					}
					FdFontFormDataIO	fontFormDataIO	= new FdFontFormDataIO();
					// Writes the whole fdInfo.DevFontInfoList, including entries not flagged
					// Adding and so not shown as rows. Export must return 1 to count as success.
					if (fontFormDataIO.Export(saveFileDialog1.FileName, fdInfo.DevFontInfoList)
						!= 1)
					{
						MessageBox.Show(FdResource.GetString("TeldaDor_String_ExportErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox")
							, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						Trace.WriteLineIf(trcSwitch.TraceInfo, "[AddFontForm.ExportListButtonClick] Export");
						return;
					}
					MessageBox.Show(FdResource.GetString("TeldaDor_String_ExportErrorMsg2"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.None);
				}
				UpdateEnableControl();
				saveFileDialog1.Dispose();
			}
			catch(Exception ex)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
			}

		}

		/// <summary>
		/// AddFontFormのばロードイベント
		/// </summary>
		private void AddFontForm_Load(object sender, System.EventArgs e)
		{
			// The help file location is set at load time, not in the designer.
			this.helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

			// 移植当初から存在していたフォームについては、フォント０８で推奨するスタイルを適用する
			FdComFunc.InitFormStyle(this);

			// Runs after InitFormStyle, so the resource texts and tooltips are applied last.
			myFormResourceSetting();
		}

		private void AddFontFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link opens the Page8 help topic for this form.
			FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page8);
		}
		#endregion
		/// <summary>
		/// リソース値の代入関数<br/>
		/// 以下の場所にある
		/// System.Windows.Forms.ToolTip
		/// System.Windows.Forms.Control.ControlCollectionのIEnumerator型コントロールリストから
		/// Text,ToolTipの値を入れる。<br/>
		/// ○フォームのプロパティ<br/>
		/// ○フォーム直下のコントロール<br/>
		/// ○フォーム直下のデータセットのメンバ<br/>
		/// ※ないものは飛ばす
		/// </summary>
		private void myFormResourceSetting()
		{
			//ツールチップのプロパティを設定
				toolTip1.AutoPopDelay = 5000;
				// Delays are in milliseconds: a tip appears after 1000, stays 5000 and reappears
				// after 500. ShowAlways shows tips even when the form is not active.
				toolTip1.InitialDelay = 1000;
				toolTip1.ReshowDelay = 500;
				toolTip1.ShowAlways = true;
			//フォームのキャプションを設定
				this.Text = FdResource.GetString(this.GetType().ToString());
			//フォーム直下のコントロールにリソース値を代入
				FdResource.ResourceSetting(this.Controls, toolTip1, this.GetType( ).ToString());
		}

    }
}
