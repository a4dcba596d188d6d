/*
 * Runs a dialog that adds one list of font and form/macro files to many checked devices at once.
 * Two list views are built from fdInfo: devices from DevInfoList and pending additions from
 * DevFontInfoList2, and each row's Tag holds the index into its source list so handlers can map a
 * row back to its entry even after sorting. The edit, delete, import and export handlers change
 * DevFontInfoList2 and rebuild the view, and nearly every handler ends by recomputing button
 * states through UpdateEnableControlAddCollectivelyModeTab. The add button validates the files,
 * locks and opens each checked device, confirms it, marks targets with attribute bits, runs an SDK
 * dialog per marked device, and releases the device locks in a finally block.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;


namespace TeldaDor.PluginGui
{

	/// <summary>
	/// 一括追加フォーム
	/// </summary>
	public class BulkAddMainForm : BulkProcessBase
	{
		/// <summary>
		/// Column of the last header click on the device list, or -1. It is static, so the nested
		/// comparer can read it at sort time; -1 makes the comparer sort descending and any other
		/// value ascending.
		/// </summary>
		private static int AddCollectivelyDeviceListClickColumn = -1;

		/// <summary>
		/// Same toggle state as the device-list column, but for the font/form list; SetDataTuGui
		/// resets both to -1 each time the form loads.
		/// </summary>
		private static int AddCollectivelyFontListClickColumn = -1;

		// Device Attribute bits of a collective add (FdDevInfo.FDATTR_CONLIST, FDATTR_CON)
		private const uint OPERATION_STATE = FdDevInfo.FDATTR_CONLIST;
		/// <summary>
		/// Bitwise complement of OPERATION_STATE, used with &amp;= to clear only those bits from a
		/// device Attribute and keep every other bit.
		/// </summary>
		private const uint NOT_CONNECT_STATE = ~OPERATION_STATE;
		/// <summary>
		/// Attribute bits set on a device while its addition runs; devices carrying these bits or
		/// the OPERATION_STATE bits are processed after the confirm dialog.
		/// </summary>
		private const uint ADD_STATE = FdDevInfo.FDATTR_CON;
		/// <summary>
		/// Complement of ADD_STATE, used with &amp;= to clear the addition bits once a device has
		/// been handled or the run is cancelled.
		/// </summary>
		private const uint NOT_ADD_STATE = ~ADD_STATE;

		// ConfirmDevice results
		private const int OPERATING_TARGET = 1;
		/// <summary>
		/// ConfirmDevice results other than OPERATING_TARGET and DISCONNECT abort the whole add run
		/// after closing access on every device gathered so far.
		/// </summary>
		private const int DISCONNECT = 0;

		#region GUI

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// フォント／マクロ追加グループボックス
		/// </summary>
		private System.Windows.Forms.GroupBox AddCollectModeGroupBox;

		/// <summary>
		/// 追加ボタン
		/// </summary>
		private System.Windows.Forms.Button AddFontFormCollectButtobutton;

		/// <summary>
		/// 説明文
		/// </summary>
		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.GroupBox groupBox2;

		/// <summary>
		/// 登録リステクスポート
		/// </summary>
		private System.Windows.Forms.Button ExportAddFontFormListButton;

		/// <summary>
		/// 登録リストインポート
		/// </summary>
		private System.Windows.Forms.Button ImportAddFontFormListButton;

		/// <summary>
		/// 登録リスト削除
		/// </summary>
		private System.Windows.Forms.Button DeleteAddFontFormListButton;

		/// <summary>
		/// 登録リスト編集
		/// </summary>
		private System.Windows.Forms.Button EditAddFontFormListButton;

		/// <summary>
		/// 登録リスト追加
		/// </summary>
		private System.Windows.Forms.Button AddFontFormListButton;

		/// <summary>
		/// 追加リスト
		/// </summary>
		private System.Windows.Forms.ListView AddFontFormListView;

		/// <summary>
		/// GroupBox1
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// 全ての装置のチェックを外す
		/// </summary>
		private System.Windows.Forms.Button ClearAllAddDeviceListButton;

		/// <summary>
		/// 全ての装置のチェックを入れる
		/// </summary>
		private System.Windows.Forms.Button SelectAllAddDeviceListButton;

		/// <summary>
		/// 装置リスト
		/// </summary>
		private System.Windows.Forms.ListView AddFontFormRegDeviceListView;

		/// <summary>
		/// ツールチップ
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// ヘルプLinkLabel
		/// </summary>
		private System.Windows.Forms.LinkLabel lklHelp;

		/// <summary>
		/// ヘルプ対応
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;
		#endregion

		/// <summary>
		/// Creates the controls only; the device and font lists are filled later by the Load
		/// handler, once fdInfo holds data.
		/// </summary>
		public BulkAddMainForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			this.InitializeComponent();	
		}

		/// <summary>
		/// 初期設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BulkAddMainForm_Load(object sender, System.EventArgs e)
		{
            // The order matters: resource strings first, then DevInfoList is built from
            // m_DevBeanList, and only then SetDataTuGui fills the list views from that data.
            // Moving SetDataTuGui earlier would give an empty device list.
            myFormResourceSetting();
			// Sets a shared static mode flag, so other forms reading BaseForm.startupMode see the
			// bulk-add mode while this form is in use.
			BaseForm.startupMode = Common.StartupMode.AddCollectively;
			
			// Every later index stored in a device row's Tag refers to this list, so it must not
			// be replaced or reordered while the form is open.
			this.fdInfo.DevInfoList = CreateDeviceInfoList(m_DevBeanList);

			// SDKサーバにフォント/フォームのバイナリデータが存在するかチェックする
			this.GetBinData();

			// SDK setup runs before the help and GUI setup; an exception thrown here would stop
			// the rest of the Load handler.
			this.InitializeSDK();

			//ヘルプ有効化
			this.helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

			// Applies the common form style before the lists are filled, so the data setup that
			// follows is the last step of loading.
			FdComFunc.InitFormStyle(this);
			//FDL画面初期化
			this.SetDataTuGui();
		}

		/// <summary>
		/// すべて選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectAllAddDeviceListButton_Click(object sender, System.EventArgs e)
		{
			// Setting Checked raises ItemCheck once per item, and each call recomputes the button
			// states; the final call below recomputes them again with the finished state.
			for (int i = 0; i < this.AddFontFormRegDeviceListView.Items.Count; i++)
			{
				this.AddFontFormRegDeviceListView.Items[i].Checked = true;
			}

			// Normal is passed because every item has already been changed, so CheckedItems now
			// matches the final state.
			this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
		}

		/// <summary>
		/// すべて選択解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClearAllAddDeviceListButton_Click(object sender, System.EventArgs e)
		{
			// Like select-all, each unchecked item raises ItemCheck; the last of those calls
			// passes Off, and the call after the loop recomputes everything from the final state.
			for (int i = 0; i < this.AddFontFormRegDeviceListView.Items.Count; i++)
			{
				this.AddFontFormRegDeviceListView.Items[i].Checked = false;
			}

			this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
		}

		/// <summary>
		/// フォント／マクロ登録リスト追加
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormListButton_Click(object sender, System.EventArgs e)
		{
			// The dialog is given no existing entry and a copy of the default device info, so it
			// creates a new FdDevFontInfo rather than editing one.
			bool bRet = false;
			FontSettingForm fontSetting = new FontSettingForm(null, new FdDevInfo(this.fdInfo.DefaultInfo), this.fdInfo, 1);
			bRet = (DialogResult.OK == fontSetting.ShowDialog());

			if (bRet)
			{
				FdDevFontInfo fdDevFontInfo = fontSetting.fdDevFontInfo;
				// The new entry is appended to the end of DevFontInfoList2, and the view is
				// rebuilt from that list so each row gets its index as its Tag.
				this.fdInfo.DevFontInfoList2.Add(fdDevFontInfo);
				this.InitializeAddCollectivelyModeAddFontFormListView();

				// Once the view reaches maxList rows the add button is disabled; the refresh call
				// below then sets it again from its own 256-row threshold.
				if (maxList <= AddFontFormListView.Items.Count)
				{
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[MainForm.AddFontFormListButtonClick] Max. registed font...");
					this.AddFontFormListButton.Enabled = false;
				}
			}

			this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);

			// The dialog is disposed whatever the result, after its fdDevFontInfo has been read.
			fontSetting.Dispose();
		}

		/// <summary>
		/// フォント／マクロ登録リスト編集
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditAddFontFormListButton_Click(object sender, System.EventArgs e)
		{
			bool bRet = false;
			// The list allows only single selection, so the count is either 0 or 1 and nothing
			// happens with no selection.
			ListView.SelectedListViewItemCollection items = this.AddFontFormListView.SelectedItems;
			if (1 == items.Count)
			{
				// The Tag is the index into DevFontInfoList2, not the row position, so the correct
				// entry is found even after the view has been sorted or filtered.
				int nIndex = (int)items[0].Tag;
				// The current connected device info is passed here, while the add handler passes a
				// copy of the default info. On OK no entry is replaced in this method; the view is
				// simply rebuilt from DevFontInfoList2.
				FontSettingForm fontSetting = new FontSettingForm((FdDevFontInfo)this.fdInfo.DevFontInfoList2[nIndex], this.fdInfo.GetCurConDevInfo(), this.fdInfo, 1);
				bRet = (DialogResult.OK == fontSetting.ShowDialog());

				if (bRet)
				{
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, String.Format("[MainForm.EditAddFontFormListButtonClick] Eidt to list.(PDL : {0}, Type : {1}, File : {2}, ID : {3}, Dest : {4}", fontSetting.fdDevFontInfo.PdlType, fontSetting.fdDevFontInfo.FileType, fontSetting.fdDevFontInfo.Name, fontSetting.fdDevFontInfo.Id, fontSetting.fdDevFontInfo.Source));
					this.InitializeAddCollectivelyModeAddFontFormListView();
				}

				this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);

				fontSetting.Dispose();
			}
		}


		/// <summary>
		/// フォント／マクロ登録リスト削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeleteAddFontFormListButton_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.AddFontFormListView.SelectedItems;
			if (1 == items.Count)
			{
				// The Tag gives the entry's index in DevFontInfoList2. Removing it shifts every
				// later entry down by one, so the rebuild that follows is needed to give each row
				// its new index.
				int nIndex = (int)items[0].Tag;
				// A stale index only logs a warning; the view is still rebuilt so it again matches
				// the list.
				if (nIndex < this.fdInfo.DevFontInfoList2.Count)
				{
					this.fdInfo.DevFontInfoList2.RemoveAt(nIndex);
				}
				else
				{
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceWarning, "[MainForm.DeleteAddFontFormListButtonClick] Index is not range. index : " + nIndex);
				}

				this.InitializeAddCollectivelyModeAddFontFormListView();
				this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);

				// Deleting frees a slot, so the add button is re-enabled when the row count falls
				// below maxList.
				if (AddFontFormListView.Items.Count < maxList)
				{
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[MainForm.DeleteAddFontFormListButtonClick] Not Max. registed font...");
					this.AddFontFormListButton.Enabled = true;
				}
			}
		}

		/// <summary>
		/// フォント/フォーム登録リストインポート
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportAddFontFormListButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openDialog = new OpenFileDialog();

			openDialog.Title = FdResource.GetString("TeldaDor_String_FFListImportTitle200");
			openDialog.Filter = FdResource.GetString("TeldaDor_String_FFListFilter200");

			if (DialogResult.OK == openDialog.ShowDialog())
			{
				int nRet = 0;
				ArrayList arrayData = new ArrayList();

				FdFontFormDataIO FdFontFormDataIO = new FdFontFormDataIO();
				// Import returns 1 on success. The false argument is passed through as is, and the
				// parsed entries come back in arrayData.
				nRet = FdFontFormDataIO.Import(openDialog.FileName, false, ref arrayData);

				// On any other return value an error is shown and nothing is added. The dialog is
				// then left undisposed, since the return skips the Dispose call at the end.
				if (1 != nRet)
				{
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[MainForm.ImportAddFontFormListButtonClick] Import");
					MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportErrorMsg1"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				// The warning is shown before adding whenever the combined count would reach
				// maxList; the loop below then trims the import.
				if ((AddFontFormListView.Items.Count + arrayData.Count) >= maxList)
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportMaxItemMsg"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

				// The view is only rebuilt after the loop, so its row count stays fixed while
				// adding, and count tracks the added entries. For example, with maxList 10, 8 rows
				// and 5 imported entries, 2 are added and the loop breaks.
				int count = 0;
				foreach (FdDevFontInfo info in arrayData)
				{
					if ((AddFontFormListView.Items.Count + count) >= maxList)
					{
						break;
					}
					// OOXML entries stored in RAM are skipped and do not count toward the limit.
					if (info.PdlType == FdPdlType.OOXML && info.Source == FdSource.Ram)
					{
						continue;
					}

					this.fdInfo.DevFontInfoList2.Add(info);
					count++;
				}

				// This message is shown after any successful import, even when some entries were
				// skipped or trimmed.
				MessageBox.Show(FdResource.GetString("TeldaDor_String_ImportErrorMsg2"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.OK,MessageBoxIcon.None);

				this.InitializeAddCollectivelyModeAddFontFormListView();
			}

			this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
			openDialog.Dispose();
		}
		
		/// <summary>
		/// フォント/フォーム登録リストエクスポート
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExportAddFontFormListButton_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();

			saveDialog.Title = FdResource.GetString("TeldaDor_String_FFListExmportTitle200");
			saveDialog.Filter = FdResource.GetString("TeldaDor_String_FFListFilter200");
			// The built-in overwrite prompt is turned off because the code asks its own Yes/No
			// question below when the file already exists.
			saveDialog.OverwritePrompt = false;

			if (DialogResult.OK == saveDialog.ShowDialog())
			{
				if (File.Exists(saveDialog.FileName))
				{
					// リストがあったら
					if (MessageBox.Show(FdResource.GetString("TeldaDor_String_FileExistsMsg"),FdResource.GetString("TeldaDor_String_FFListExmportTitle200"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No)
					{
						// Choosing No returns before the dispose and refresh calls at the end of
						// the handler.
						return;
					}
				}

				int nRet = 0;

				FdFontFormDataIO FdFontFormDataIO = new FdFontFormDataIO();
				// The whole DevFontInfoList2 is written, including entries not shown because their
				// ExecFlags is not Adding. A return value of 1 means success.
				nRet = FdFontFormDataIO.Export(saveDialog.FileName, this.fdInfo.DevFontInfoList2);

				if (1 != nRet)
				{
					MessageBox.Show(FdResource.GetString("TeldaDor_String_ExportErrorMsg1"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[MainForm.ExportAddFontFormListButtonClick] Export");
					return;
				}

				MessageBox.Show(FdResource.GetString("TeldaDor_String_ExportErrorMsg2"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.OK,MessageBoxIcon.None);
			}

			this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
			saveDialog.Dispose();
		}

		/// <summary>
		/// 追加ボタンクリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormCollectButton_Click(object sender, System.EventArgs e)
		{
			// Holds every checked device in the order it was locked; the finally block unlocks
			// exactly these, and its order matches srcList index by index.
			ArrayList checkedDevInfoList = new ArrayList();
			// The devices whose access is still open. Devices that are skipped or disconnected are
			// taken out, so the MultiEndDeviceAccess calls only close the rest.
			ArrayList collectiveAddDevInfoList = new ArrayList();
			// Copies of each checked device taken before ConfirmDevice, paired later with the
			// current info through DeviceInfoChanged.
			List<FdDevInfo> srcList = new List<FdDevInfo>();

			try
			{
				// First pass checks every entry marked Adding before any device is touched. The
				// first failure shows a message with the entry's details and ends the click with
				// no device locked.
				foreach (FdDevFontInfo info in this.fdInfo.DevFontInfoList2)
				{
					if (info.ExecFlags == FdExecFlags.Adding)
					{
						if (false == File.Exists(info.Name))
						{
							MessageBox.Show(
								FdResource.GetString("TeldaDor_String_FSErrorMsg2") + this.GetAddErrorFontInfo(info),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// The file is checked against the format expected for its PDL and file
						// type; a mismatch gets a format-specific warning, or an error naming the
						// PDL or file type when no specific message exists.
						ZenraRel.Fnt2Data fnt2Data = new ZenraRel.Fnt2Data();
						ZenraRel.eFileFormat eFileFormat = FdComFunc.GetFileFormat(info.PdlType, info.FileType);
						if (false == fnt2Data.IsFileFormat(info.Name, eFileFormat))
						{
							switch (eFileFormat)
							{
								case ZenraRel.eFileFormat.PCL5Font:
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg5") + this.GetAddErrorFontInfo(info),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									break;
								case ZenraRel.eFileFormat.PCL5Form:
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg6") + this.GetAddErrorFontInfo(info),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									break;
								case ZenraRel.eFileFormat.PSType1Font:
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg7") + this.GetAddErrorFontInfo(info),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									break;
								case ZenraRel.eFileFormat.PSForm:
									MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg8") + this.GetAddErrorFontInfo(info),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									break;
                                // The OOXML message comes from FdTxtResource, not FdResource.
                                case ZenraRel.eFileFormat.OOXMLFont:
                                    MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSWarningMsg9") + this.GetAddErrorFontInfo(info),
                                        FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
								// Formats with no dedicated message get a header-based prefix: the
								// PDL header for PCL5, the file-type header for other fonts, and
								// an empty prefix otherwise.
								default:
									string strMsg = "";
									if (info.PdlType == FdPdlType.PCL5)
									{
										strMsg = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01");
									}
									else if (info.FileType == FdFileType.Font)
									{
										strMsg = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02");
									}
									MessageBox.Show(strMsg +
										FdResource.GetString("TeldaDor_String_FSErrorMsg5") + this.GetAddErrorFontInfo(info),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
									Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, "[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat : " + eFileFormat);
									break;
							}
							return;
						}
						// PCL5 entries must have an absolute ID of at most 32767 that is not
						// already used for the same file type in the device list, as checked by
						// ExistLstFontID.
						if (info.PdlType == FdPdlType.PCL5)
						{
							int absId = Math.Abs(info.Id);
							if (absId < 0 || absId > 32767)
							{
								MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg100") + this.GetAddErrorFontInfo(info),
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}

							if (this.fdInfo.ExistLstFontID(absId, info.FileType, false) == true)
							{
								MessageBox.Show(FdResource.GetString("TeldaDor_String_FSWarningMsg2") + this.GetAddErrorFontInfo(info),
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						// An entry whose destination is still Unknown cannot be added, so the
						// whole run stops here.
						if (info.Source == FdSource.Unknown)
						{
							MessageBox.Show(FdResource.GetString("TeldaDor_String_FSErrorMsg3") + this.GetAddErrorFontInfo(info),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}

				// 通信状態の初期化
				foreach (FdDevInfo cdi in this.fdInfo.DevInfoList)
				{
					// Clears the OPERATION_STATE bits on every device so that marks left by an
					// earlier run cannot select devices this time.
					cdi.Attribute &= NOT_CONNECT_STATE;
				}

				// 追加指示を対象操作に再設定する
				foreach (FdDevFontInfo fontInfo in this.fdInfo.DevFontInfoList2)
				{
					// Every entry is marked Adding again, including entries left with another flag
					// by a previous run.
					fontInfo.ExecFlags = FdExecFlags.Adding;
				}
				this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);

				// リストチェック装置リスト取得
				bool bIsExistQuestionDisp = false;

				// Each checked row's Tag is its index in DevInfoList. The device is locked and
				// opened before it is confirmed, and it is added to both lists right away so later
				// cleanup covers it.
				foreach (ListViewItem checkItem in this.AddFontFormRegDeviceListView.CheckedItems)
				{
					int index = Convert.ToInt32(checkItem.Tag);
					FdDevInfo info = (FdDevInfo)this.fdInfo.DevInfoList[index];
					StartDeviceLock(info);

					StartDeviceAccess(info);

					collectiveAddDevInfoList.Add(info);
					checkedDevInfoList.Add(info);
					// The snapshot is taken before ConfirmDevice, which receives info by ref and
					// may replace it; the result is written back to DevInfoList at the same index.
					srcList.Add(info.CopyTo());
					// 選択装置に対して確認処理
					int confRet = ConfirmDevice(ref info);

					// 指示配列の上書き
					this.fdInfo.DevInfoList[index] = info;

					// A device in security mode only accepts PS entries. With no PS entry at all
					// it is skipped after a warning; with a mix, the user chooses Yes to add only
					// the PS entries or No to skip the device.
					if (confRet == OPERATING_TARGET)
					{
						bool bAddTarget = true;
						if (info.SecurityMode == true)
						{
							// セキュリティモードの装置にはPSのみ追加する
							int psCount = 0;
							foreach (FdDevFontInfo psFontInfo in this.fdInfo.DevFontInfoList2)
							{
								if (psFontInfo.PdlType == FdPdlType.PS)
								{
									psCount++;
								}
							}

							// When every entry is PS the counts match, so no prompt is shown and
							// the device stays a target.
							if (this.fdInfo.DevFontInfoList2.Count != psCount)
							{
								if (psCount == 0)
								{
									MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_SecurityOnMultiDevAddNone"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									bAddTarget = false;
								}
								else if (MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_SecurityOnMultiDevAddPSOnly"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
								{
									bAddTarget = false;
								}
							}
						}
						else
						{
							// A non-security device without OOXML support only gets an information
							// message, shown at most once per device; it still stays a target.
							foreach (FdDevFontInfo ooxmlFontInfo in this.fdInfo.DevFontInfoList2)
							{
								if ((ooxmlFontInfo.PdlType == FdPdlType.OOXML) && (info.OoxmlFlags == false))
								{
									MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSErrorOoxmlNoSupport"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Information);
									break;
								}
							}
						}

						// A skipped device loses its OPERATION_STATE bits, has its access closed
						// with code 1 and leaves the collective list, but stays in
						// checkedDevInfoList so the finally block still unlocks it.
						if (bAddTarget == false)
						{
							((FdDevInfo)this.fdInfo.DevInfoList[index]).Attribute &= NOT_CONNECT_STATE;
							EndDeviceAccess(info, 1, "", "");
							collectiveAddDevInfoList.Remove(info);
						}
						else
						{
							((FdDevInfo)this.fdInfo.DevInfoList[index]).Attribute |= OPERATION_STATE;
							((FdDevInfo)this.fdInfo.DevInfoList[index]).Attribute |= 128;
							// The mark bits make the device a target of the add loop after
							// confirmation; bIsExistQuestionDisp records that at least one target
							// exists.
							bIsExistQuestionDisp = true;
						}
					}
					else if (confRet == DISCONNECT)
					{
						((FdDevInfo)this.fdInfo.DevInfoList[index]).Attribute &= NOT_CONNECT_STATE;
						EndDeviceAccess(info, 1, "", "");
						collectiveAddDevInfoList.Remove(info);
					}
					else
					{
						// Any other confirm result closes access on every device still in the
						// collective list, including ones confirmed earlier, and ends the run; the
						// finally block still releases the locks.
						MultiEndDeviceAccess(collectiveAddDevInfoList, 1, "", "");
						return;
					}
				}

				// When no checked device became a target, the remaining access is closed and the
				// confirm dialog is never shown.
				if (bIsExistQuestionDisp == false)
				{
					MultiEndDeviceAccess(collectiveAddDevInfoList, 1, "", "");
					return;
				}

				// srcList and checkedDevInfoList were filled in the same order, so entry i of one
				// pairs with entry i of the other.
				for (int i = 0; i < checkedDevInfoList.Count; i++)
				{
					this.DeviceInfoChanged(srcList[i] as FdDevInfo, (FdDevInfo)checkedDevInfoList[i]);
				}

				bool bConfirmRet = false;

				ConfirmAddFontForm2 confirmFrom = new ConfirmAddFontForm2(this.fdInfo);
				// The confirm dialog reads fdInfo, including the attribute marks set above. Only
				// OK starts the addition.
				bConfirmRet = (DialogResult.OK == confirmFrom.ShowDialog(this));

				if (bConfirmRet == true)
				{
					// Error state is reset before the loop so that only errors from this run
					// decide whether the error list is shown afterwards.
					this.isExistError = false;
					this.errDetailList = new FdErrorDetailsJobCollection();
					// 追加指示の対象操作に対して、以下の処理を施す。
					foreach (FdDevInfo info in this.fdInfo.DevInfoList)
					{
						// ADD_STATE is set on the device while it is processed and cleared again
						// at the end of its pass, so each marked device is handled once.
						if (((info.Attribute & ADD_STATE) != 0) || ((info.Attribute & OPERATION_STATE) != 0))
						{
							info.Attribute |= ADD_STATE;
						
							DialogResult ret = DialogResult.None;

							Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, "[AddFontForm.AddFontFormCollectButtonClick] Add fonts/forms to device...");

							// (1) OpenAPI SDK クラスダイアログの起動制御 の実行
							bool IsExitThread = true;
							// Checks up to three times whether another SDK dialog thread is still
							// running, sleeping one second between checks: tryCount 3 checks and
							// sleeps, 2 checks and sleeps, and 1 checks and breaks, so the wait is
							// about two seconds at most.
							for (int tryCount = 3; tryCount > 0; tryCount--)
							{
								IsExitThread = OpenAPISDKIFForm.IsThreadAlive();
								if (IsExitThread == false || 1 >= tryCount)
								{
									break;
								}
								System.Threading.Thread.Sleep(1000);
							}
							
							// If the other thread is still alive, this device is treated as
							// cancelled without opening the SDK dialog, and the warning names the
							// current connected device.
							if (IsExitThread == true)
							{
								Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, "[AddFontForm.AddFontFormCollectButtonClick] Running the other thread.");
								MessageBox.Show
									(FdResource.GetString("TeldaDor_String_OAPIErrorMsg19") + 
									"\n\n" + FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") + " : " + this.fdInfo.GetCurConDevInfo().RegDevName, 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
								ret = DialogResult.Cancel;
							}
							else
							{
								// A new SDK dialog is made for each device, with its error event
								// subscribed, and it is disposed once the dialog closes.
								OpenAPISDKIFForm OpenAPISDKIF = new OpenAPISDKIFForm(this.fdInfo, 10);
								OpenAPISDKIF.ErrorJobEvent += new OpenAPISDKIFForm.ErrorJobToDeviceDelegete(this.errorJobToDeivceHandler);

								ret = OpenAPISDKIF.ShowDialog();

								OpenAPISDKIF.Dispose();
							}
						
							// (2)  一括追加の異常時の復旧 の実行
							if (ret == DialogResult.Cancel)
							{
								// 装置#j の設定指示が存在しない場合は、この指示[設定]を取り消す
								Trace.WriteLineIf(BaseForm.TrcSwitch.TraceWarning, "[AddFontForm.AddFontFormCollectButtonClick] Cancel to add font/form.");
								// On cancel, ADD_STATE is cleared on every device. Later devices
								// whose OPERATION_STATE bits are still set are still picked up by
								// the outer loop.
								foreach (FdDevInfo modInfo in fdInfo.DevInfoList)
								{
									// 一括追加が指示されている機種
									if ((modInfo.Attribute & ADD_STATE) != 0)
									{
										modInfo.Attribute &= NOT_ADD_STATE;
									}
								}
								// Access is closed with code 2 after a cancel and with code 0
								// after success; this is the only close for each processed device
								// on the confirmed path.
								this.EndDeviceAccess(info,
									2,
									"","");
							}
							else
							{
								// 通信管理及び連携管理の解放処理
								Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[AddFontForm.AddFontFormCollectButtonClick] Success to add font/form.");
								this.EndDeviceAccess(info,
									0,
									"","");
							}
							// 追加指示の対象操作を削除する
							info.Attribute &= NOT_ADD_STATE;

						}
					}

					#region 連続処理した装置の中にエラーがあるとき
					//連続処理した装置の中にエラーがある場合（警告は無視）
					if (isExistError == true)
					{
						//データIO管理リスト
						ErrorJobListForm Form = new ErrorJobListForm();
						// The detail list collected during this run is handed to the error form,
						// which is disposed in a finally block even if showing it throws.
						Form.ErrorCollection = this.errDetailList;
						//連続形式
						Form.IsAddOperate = true;
						//リスト問題で、２セット表示してしまう不具合を解消
						try
						{
							Form.ShowDialog(this);
						}
						finally
						{
							Form.Dispose();
							Form = null;
						}
					}
					#endregion
					else
					{
						// With no errors, the OOXML information message is shown at most once for
						// the whole run: the inner break sets the flag, and the outer loop then
						// stops.
						foreach (ListViewItem item in this.AddFontFormRegDeviceListView.CheckedItems)
						{
							// OOXMLのフォントを追加した場合は、以下のメッセージを表示する
							int index = Convert.ToInt32(item.Tag);
							FdDevInfo info = (FdDevInfo)this.fdInfo.DevInfoList[index];
							bool bNotTrueTypeMsg = false;
							foreach (FdDevFontInfo fontinfo in this.fdInfo.DevFontInfoList2)
							{
								// The message applies only to a device that supports OOXML and is
								// not in security mode, and only when the list holds an OOXML
								// entry.
								if ((fontinfo.PdlType == FdPdlType.OOXML) && (info.OoxmlFlags == true) && (info.SecurityMode == false))
								{
									// OOXMLのため、TrueTypeどうか確認しない
									MessageBox.Show(FdTxtResource.GetString("TeldaDor_String_FSInformationMsg10"),FdResource.GetString("TeldaDor_String_TITLEMessageBox"),MessageBoxButtons.OK,MessageBoxIcon.Information);

									bNotTrueTypeMsg = true;
									break;
								}
							}

							if (bNotTrueTypeMsg == true)
							{
								break;
							}
						}
					}
				}
				else
				{
					// 追加指示の対象操作を削除する
					foreach (FdDevInfo info in this.fdInfo.DevInfoList)
					{
						// When the confirm dialog is not accepted, the addition bits are cleared
						// and all still-open access is closed with code 0, so no device is left
						// marked or open.
						if ((info.Attribute & ADD_STATE) != 0)
						{
							info.Attribute &= NOT_ADD_STATE;
						}
					}

					// 通信管理の解放
					this.MultiEndDeviceAccess(collectiveAddDevInfoList,
						0,
						"","");
				}

				confirmFrom.Dispose();
			}
			catch (Exception ex)
			{
				// Any exception is only traced, not shown, and the finally block still runs.
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
			}
			finally
			{
				// Runs on every exit, including the early returns, unlocking each device locked in
				// the loop; before any device is locked the list is empty and nothing happens.
				foreach (FdDevInfo info in checkedDevInfoList)
				{
					this.EndDeviceLock(info);
				}
			}
		}

		/// <summary>
		/// フォント／マクロ登録リストのヘッダークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
				// Clicking the same column again sets the state to -1 for a descending sort, and a
				// new column stores its index for an ascending sort. For example, clicking column
				// 2 twice gives ascending and then descending order.
				AddCollectivelyFontListClickColumn = AddCollectivelyFontListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[MainForm.AddFontFormListViewColumnClick] e.Column : " + e.Column);
				// A new comparer is made for the clicked column, and Sort applies it right away;
				// the direction comes from the static field at compare time.
				AddFontFormListView.ListViewItemSorter = new AddFontFormListViewItemComparer(e.Column);
				AddFontFormListView.Sort();
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
			}
		}

		/// <summary>
		/// フォント／マクロ登録リストの選択項目変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormListViewSelectedInedexChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
			}
		}

		/// <summary>
		/// 一括追加装置リストのヘッダークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormRegDeviceListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
				// The same toggle as the font list, kept in its own static field so the two lists
				// keep separate sort directions.
				AddCollectivelyDeviceListClickColumn = AddCollectivelyDeviceListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceInfo, "[MainForm.AddFontFormRegDeviceListViewColumnClick] e.Column : " + e.Column);
				AddFontFormRegDeviceListView.ListViewItemSorter = new AddFontFormRegDeviceListViewItemComparer(e.Column);
				AddFontFormRegDeviceListView.Sort();
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
			}
		}

		/// <summary>
		/// 一括追加装置リストの選択項目変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormRegDeviceListViewSelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
			}
		}

		/// <summary>
		/// 装置リストのチェック変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormRegDeviceListView_ItemCheck(object sender,
			System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				// ItemCheck is raised before the item's state changes, so CheckedItems still holds
				// the old set. Unchecking the only checked item gives Off, checking the first item
				// gives On, and every other case gives Normal.
				Common.CheckChange check = Common.CheckChange.Normal;	// ON/OFF切替なしで処理
				if ((e.NewValue == CheckState.Unchecked) && (this.AddFontFormRegDeviceListView.CheckedItems.Count == 1))
				{
					check = Common.CheckChange.Off;
				}
				else if ((e.NewValue == CheckState.Checked) && (this.AddFontFormRegDeviceListView.CheckedItems.Count == 0))
				{
					check = Common.CheckChange.On;
				}
					

				// Off and On tell the refresh the state that CheckedItems does not yet show; see
				// the rules for the add button at the end of that method.
				UpdateEnableControlAddCollectivelyModeTab(check);
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
			}

		}

		/// <summary>
		/// 一括追加装置リストのフォーカス取得
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddFontFormRegDeviceListView_Enter(object sender,
			System.EventArgs e)
		{
			// Focus entry triggers a plain refresh so the buttons match the current selection and
			// checks.
			UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
		}

		/// <summary>
		/// GUIの設定
		/// </summary>
		private void SetDataTuGui()
		{
			// Resets both sort toggles so the first header click on each list sorts ascending.
			AddCollectivelyDeviceListClickColumn = -1;
			AddCollectivelyFontListClickColumn = -1;
			this.Text = FdResource.GetString("TeldaDor_String_TITLEMessageBox");
			this.InitializeAddCollectivelyModeRegDevListView();
			this.InitializeAddCollectivelyModeAddFontFormListView();
			this.UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange.Normal);
		}

		/// <summary>
		/// 装置登録リスト初期化
		/// </summary>
		private void InitializeAddCollectivelyModeRegDevListView()
		{
			// Clear removes the columns as well as the items, so the headers are added again each
			// time.
			this.AddFontFormRegDeviceListView.Clear();

			String[] Label = new String[2];
			Label[0] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1");
			Label[1] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3");

			int[] Width = { 240, 120 };

			for (int i = 0; i < 2; i++)
			{
				this.AddFontFormRegDeviceListView.Columns.Add(new ColumnHeader());
				this.AddFontFormRegDeviceListView.Columns[i].Text = Label[i];
				this.AddFontFormRegDeviceListView.Columns[i].Width = Width[i];
			}

			for (int i = 0; i < this.fdInfo.DevInfoList.Count; i++)
			{
				FdDevInfo DevRegInfo = (FdDevInfo)this.fdInfo.DevInfoList[i];

				ListViewItem item = new ListViewItem();
				item = this.AddFontFormRegDeviceListView.Items.Add(DevRegInfo.RegDevName);

				// The second column shows the DNS name when one is set, and the IP address when it
				// is null.
				if (DevRegInfo.DnsName != null)
				{
					item.SubItems.Add(DevRegInfo.DnsName);
				}
				else
				{
					item.SubItems.Add(DevRegInfo.IpAddress);
				}

				// The index into DevInfoList is stored as the Tag; the add handler reads it back
				// with Convert.ToInt32.
				item.Tag = i;
			}
		}

		/// <summary>
		/// フォント／マクロ登録リスト初期化
		/// </summary>
		private void InitializeAddCollectivelyModeAddFontFormListView()
		{
			// Rebuilt from scratch after every list change, so each row's Tag always matches the
			// current positions in DevFontInfoList2.
			this.AddFontFormListView.Clear();

			String[] label = new String[5];
			label[0] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01");
			label[1] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02");
			label[2] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03");
			label[3] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04");
			label[4] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05");

			int[] width = { 60, 60, 120, 60, 60 };

			for (int i = 0; i < 5; i++)
			{
				this.AddFontFormListView.Columns.Add(new ColumnHeader());
				this.AddFontFormListView.Columns[i].Text = label[i];
				this.AddFontFormListView.Columns[i].Width = width[i];
			}

			for (int i = 0; i < this.fdInfo.DevFontInfoList2.Count; i++)
			{
				FdDevFontInfo info = (FdDevFontInfo)this.fdInfo.DevFontInfoList2[i];
				// Only entries flagged Adding get a row, so row positions and list indexes can
				// differ; the Tag keeps the list index.
				if (info.ExecFlags == FdExecFlags.Adding)
				{
					ListViewItem item = new ListViewItem();
					item = this.AddFontFormListView.Items.Add(FdResource.GetPDLTypeToString(info.PdlType));
					item.SubItems.Add(FdResource.GetFileTypeToString(info.FileType));
					item.SubItems.Add(Path.GetFileName(info.Name));

					// PS and OOXML entries have no ID to show, so the column gets the resource
					// space character; other types show the absolute ID, so -5 is shown as 5.
					if ((info.PdlType == FdPdlType.PS) || (info.PdlType == FdPdlType.OOXML))
					{
						// PSのIDは、カラムのスペースで返却する
						item.SubItems.Add(FdResource.GetListViewSpaceChar());
					}
					else
					{
						int absID = (info.Id < 0) ? -info.Id : info.Id;
						item.SubItems.Add(absID.ToString());
					}

					item.SubItems.Add(FdResource.GetSourceToString(info.Source));

					item.Tag = i;

					// Any empty cell is replaced with "-" so that no column is left blank.
					for (int j = 0; j < item.SubItems.Count; j++)
					{
						if (item.SubItems[j].Text == "")
						{
							item.SubItems[j].Text = "-";
						}
					}
				}
			}
		}

		/// <summary>
		/// 一括追加画面ボタン活性／非活性切り替え処理
		/// </summary>
		/// <param name="eCheckChange">チェック状態(切替指示)</param>
		private void UpdateEnableControlAddCollectivelyModeTab(Common.CheckChange eCheckChange)
		{
			#region フォント／マクロ登録リスト配下
			// Edit and delete are enabled only when exactly one row is selected.
			ListView.SelectedListViewItemCollection selectedRegistedItems = this.AddFontFormListView.SelectedItems;
			if (1 == selectedRegistedItems.Count)
			{
				// 1件が選択されていたら
				EditAddFontFormListButton.Enabled = true;
				DeleteAddFontFormListButton.Enabled = true;
			}
			else
			{
				EditAddFontFormListButton.Enabled = false;
				DeleteAddFontFormListButton.Enabled = false;
			}

			ListView.ListViewItemCollection registedItems = this.AddFontFormListView.Items;
			// Add and import are disabled from 256 rows on; this threshold is fixed here and does
			// not use maxList.
			if (registedItems.Count >= 256)
			{
				AddFontFormListButton.Enabled = false;
                ImportAddFontFormListButton.Enabled = false;
            }
			else
			{
				AddFontFormListButton.Enabled = true;
                ImportAddFontFormListButton.Enabled = true;
            }

            #endregion

            #region 装置／装置グループ登録リスト配下

            // Select-all and clear-all are enabled only when the device list has at least one row.
            if (this.AddFontFormRegDeviceListView.Items.Count > 0)
            {
                this.SelectAllAddDeviceListButton.Enabled = true;
                this.ClearAllAddDeviceListButton.Enabled = true;
            }
            else
            {
                this.SelectAllAddDeviceListButton.Enabled = false;
                this.ClearAllAddDeviceListButton.Enabled = false;
            }

			// isExist becomes true only when at least one device is checked and the font list has
			// at least one row; an empty font list ends the loop with it still false.
			bool isExist = false;
			foreach (ListViewItem item in this.AddFontFormRegDeviceListView.Items)
			{
				if (item.Checked == true)
				{
					if (this.AddFontFormListView.Items.Count <= 0)
						break;

					isExist = true;
					break;
				}
			}
			// Off always disables the add button. On enables it whenever the font list has rows,
			// because the checked device is not yet in CheckedItems.
			if (eCheckChange == Common.CheckChange.Off)
			{
				this.AddFontFormCollectButtobutton.Enabled = false;
				return;
			}
			if(isExist || ((eCheckChange == Common.CheckChange.On) && (this.AddFontFormListView.Items.Count > 0)))
			{
				this.AddFontFormCollectButtobutton.Enabled = true;
			}
			else
			{
				this.AddFontFormCollectButtobutton.Enabled = false;
			}
			#endregion
		}

		/// <summary>
		/// エラー時リスト情報取得
		/// </summary>
		/// <param name="info">フォント情報</param>
		/// <returns>エラー時リスト情報</returns>
		private string GetAddErrorFontInfo(FdDevFontInfo info)
		{
			// Builds a block starting with a blank line, then five "header : value" lines, one
			// each for PDL, file type, name, ID and destination, each ending with a newline;
			// values that are missing or not recognised show "-".
			string retString = "\n\n";

			retString += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01") + " : ";
			if (info.PdlType == FdPdlType.PCL5)
			{
				retString += FdResource.GetString("TeldaDor_String_MNPCL");
			}
			else if (info.PdlType == FdPdlType.PS)
			{
				retString += FdResource.GetString("TeldaDor_String_MNPostScript");
			}
			else if (info.PdlType == FdPdlType.OOXML)
			{
                retString += FdTxtResource.GetString("TeldaDor_String_MNOOXML");
			}
			else
			{
				retString += "-";
			}
			retString += "\n";

			retString += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02") + " : ";
			if (info.FileType == FdFileType.Font)
			{
				retString += FdResource.GetString("TeldaDor_String_MNFont");
			}
			else if (info.FileType == FdFileType.Macro)
			{
				retString += FdResource.GetString("TeldaDor_String_MNForm");
			}
			else
			{
				retString += "-";
			}
			retString += "\n";

			retString += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03") + " : ";
			if (info.Name == null || info.Name == "")
			{
				retString += "-";
			}
			else
			{
				retString += info.Name;
			}
			retString += "\n";

			retString += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04") + " : ";
			// The ID is shown only for PCL5, as an absolute value, so -12 appears as 12; other
			// PDLs show "-".
			if (info.PdlType == FdPdlType.PCL5)
			{
				retString += Convert.ToString(Math.Abs(info.Id));
			}
			else
			{
				retString += "-";
			}
			retString += "\n";
			
			retString += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05") + " : ";
			if (info.Source == FdSource.Hdd)
			{
				retString += FdResource.GetString("TeldaDor_String_MNHDD");
			}
			else if (info.Source == FdSource.Ram)
			{
				retString += FdResource.GetString("TeldaDor_String_MNRAM");
			}
			else
			{
				retString += "-";
			}
			retString += "\n";

			return retString;
		}

		/// <summary>
		/// ヘルプ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lklHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page11);
		}

		/// <summary>
		/// フォームのリソース設定
		/// </summary>
		private void myFormResourceSetting()
		{
			// Tooltip timings are in milliseconds: shown after 1 s, hidden after 5 s, 0.5 s
			// between tips, and shown even when the form is inactive.
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 1000;
			this.toolTip1.ReshowDelay = 500;
			this.toolTip1.ShowAlways = true;

			// The form title and the strings for each control are looked up using the form's full
			// type name as the resource key.
			this.Text = FdResource.GetString((this.GetType()).ToString());

			FdResource.ResourceSetting(this.Controls, this.toolTip1, (this.GetType()).ToString());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing explicitly; the base class is called in
			// both cases.
			if( disposing )
			{
				if( this.components != null )
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkAddMainForm));
            this.components = new System.ComponentModel.Container();
            this.AddCollectModeGroupBox = new System.Windows.Forms.GroupBox();
            this.lklHelp = new System.Windows.Forms.LinkLabel();
            this.AddFontFormCollectButtobutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ExportAddFontFormListButton = new System.Windows.Forms.Button();
            this.ImportAddFontFormListButton = new System.Windows.Forms.Button();
            this.DeleteAddFontFormListButton = new System.Windows.Forms.Button();
            this.EditAddFontFormListButton = new System.Windows.Forms.Button();
            this.AddFontFormListButton = new System.Windows.Forms.Button();
            this.AddFontFormListView = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ClearAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.SelectAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.AddFontFormRegDeviceListView = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.AddCollectModeGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddCollectModeGroupBox
            // 
            this.AddCollectModeGroupBox.Controls.Add(this.lklHelp);
            this.AddCollectModeGroupBox.Controls.Add(this.AddFontFormCollectButtobutton);
            this.AddCollectModeGroupBox.Controls.Add(this.label1);
            this.AddCollectModeGroupBox.Controls.Add(this.groupBox2);
            this.AddCollectModeGroupBox.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.AddCollectModeGroupBox, "AddCollectModeGroupBox");
            this.AddCollectModeGroupBox.Name = "AddCollectModeGroupBox";
            this.AddCollectModeGroupBox.TabStop = false;
            // 
            // lklHelp
            // 
            resources.ApplyResources(this.lklHelp, "lklHelp");
            this.lklHelp.Name = "lklHelp";
            this.lklHelp.TabStop = true;
            this.toolTip1.SetToolTip(this.lklHelp, resources.GetString("TeldaDor_String_lklHelp.ToolTip"));
            this.lklHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelp_LinkClicked);
            // 
            // AddFontFormCollectButtobutton
            // 
            resources.ApplyResources(this.AddFontFormCollectButtobutton, "AddFontFormCollectButtobutton");
            this.AddFontFormCollectButtobutton.Name = "AddFontFormCollectButtobutton";
            this.toolTip1.SetToolTip(this.AddFontFormCollectButtobutton, resources.GetString("TeldaDor_String_AddFontFormCollectButtobutton.ToolTip"));
            this.AddFontFormCollectButtobutton.Click += new System.EventHandler(this.AddFontFormCollectButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.ExportAddFontFormListButton);
            this.groupBox2.Controls.Add(this.ImportAddFontFormListButton);
            this.groupBox2.Controls.Add(this.DeleteAddFontFormListButton);
            this.groupBox2.Controls.Add(this.EditAddFontFormListButton);
            this.groupBox2.Controls.Add(this.AddFontFormListButton);
            this.groupBox2.Controls.Add(this.AddFontFormListView);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ExportAddFontFormListButton
            // 
            resources.ApplyResources(this.ExportAddFontFormListButton, "ExportAddFontFormListButton");
            this.ExportAddFontFormListButton.Name = "ExportAddFontFormListButton";
            this.toolTip1.SetToolTip(this.ExportAddFontFormListButton, resources.GetString("TeldaDor_String_ExportAddFontFormListButton.ToolTip"));
            this.ExportAddFontFormListButton.Click += new System.EventHandler(this.ExportAddFontFormListButton_Click);
            // 
            // ImportAddFontFormListButton
            // 
            resources.ApplyResources(this.ImportAddFontFormListButton, "ImportAddFontFormListButton");
            this.ImportAddFontFormListButton.Name = "ImportAddFontFormListButton";
            this.toolTip1.SetToolTip(this.ImportAddFontFormListButton, resources.GetString("TeldaDor_String_ImportAddFontFormListButton.ToolTip"));
            this.ImportAddFontFormListButton.Click += new System.EventHandler(this.ImportAddFontFormListButton_Click);
            // 
            // DeleteAddFontFormListButton
            // 
            resources.ApplyResources(this.DeleteAddFontFormListButton, "DeleteAddFontFormListButton");
            this.DeleteAddFontFormListButton.Name = "DeleteAddFontFormListButton";
            this.toolTip1.SetToolTip(this.DeleteAddFontFormListButton, resources.GetString("TeldaDor_String_DeleteAddFontFormListButton.ToolTip"));
            this.DeleteAddFontFormListButton.Click += new System.EventHandler(this.DeleteAddFontFormListButton_Click);
            // 
            // EditAddFontFormListButton
            // 
            resources.ApplyResources(this.EditAddFontFormListButton, "EditAddFontFormListButton");
            this.EditAddFontFormListButton.Name = "EditAddFontFormListButton";
            this.toolTip1.SetToolTip(this.EditAddFontFormListButton, resources.GetString("TeldaDor_String_EditAddFontFormListButton.ToolTip"));
            this.EditAddFontFormListButton.Click += new System.EventHandler(this.EditAddFontFormListButton_Click);
            // 
            // AddFontFormListButton
            // 
            resources.ApplyResources(this.AddFontFormListButton, "AddFontFormListButton");
            this.AddFontFormListButton.Name = "AddFontFormListButton";
            this.toolTip1.SetToolTip(this.AddFontFormListButton, resources.GetString("TeldaDor_String_AddFontFormListButton.ToolTip"));
            this.AddFontFormListButton.Click += new System.EventHandler(this.AddFontFormListButton_Click);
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
            this.AddFontFormListView.SelectedIndexChanged += new System.EventHandler(this.AddFontFormListViewSelectedInedexChanged);
            this.AddFontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AddFontFormListViewColumnClick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.ClearAllAddDeviceListButton);
            this.groupBox1.Controls.Add(this.SelectAllAddDeviceListButton);
            this.groupBox1.Controls.Add(this.AddFontFormRegDeviceListView);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ClearAllAddDeviceListButton
            // 
            resources.ApplyResources(this.ClearAllAddDeviceListButton, "ClearAllAddDeviceListButton");
            this.ClearAllAddDeviceListButton.Name = "ClearAllAddDeviceListButton";
            this.toolTip1.SetToolTip(this.ClearAllAddDeviceListButton, resources.GetString("TeldaDor_String_ClearAllAddDeviceListButton.ToolTip"));
            this.ClearAllAddDeviceListButton.Click += new System.EventHandler(this.ClearAllAddDeviceListButton_Click);
            // 
            // SelectAllAddDeviceListButton
            // 
            resources.ApplyResources(this.SelectAllAddDeviceListButton, "SelectAllAddDeviceListButton");
            this.SelectAllAddDeviceListButton.Name = "SelectAllAddDeviceListButton";
            this.toolTip1.SetToolTip(this.SelectAllAddDeviceListButton, resources.GetString("TeldaDor_String_SelectAllAddDeviceListButton.ToolTip"));
            this.SelectAllAddDeviceListButton.Click += new System.EventHandler(this.SelectAllAddDeviceListButton_Click);
            // 
            // AddFontFormRegDeviceListView
            // 
            resources.ApplyResources(this.AddFontFormRegDeviceListView, "AddFontFormRegDeviceListView");
            this.AddFontFormRegDeviceListView.CheckBoxes = true;
            this.AddFontFormRegDeviceListView.FullRowSelect = true;
            this.AddFontFormRegDeviceListView.GridLines = true;
            this.AddFontFormRegDeviceListView.Name = "AddFontFormRegDeviceListView";
            this.AddFontFormRegDeviceListView.UseCompatibleStateImageBehavior = false;
            this.AddFontFormRegDeviceListView.View = System.Windows.Forms.View.Details;
            this.AddFontFormRegDeviceListView.Enter += new System.EventHandler(this.AddFontFormRegDeviceListView_Enter);
            this.AddFontFormRegDeviceListView.SelectedIndexChanged += new System.EventHandler(this.AddFontFormRegDeviceListViewSelectedIndexChanged);
            this.AddFontFormRegDeviceListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.AddFontFormRegDeviceListView_ItemCheck);
            this.AddFontFormRegDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AddFontFormRegDeviceListViewColumnClick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AddCollectModeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("TeldaDor_String_$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkAddMainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.BulkAddMainForm_Load);
            this.AddCollectModeGroupBox.ResumeLayout(false);
            this.AddCollectModeGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// リストビューソートクラス
		/// </summary>
		private class AddFontFormListViewItemComparer : IComparer
		{
			/// <summary>
			/// The column index to compare; the parameterless constructor uses the first column.
			/// </summary>
			private int col;
			public AddFontFormListViewItemComparer()
			{
				col = 0;
			}
			public AddFontFormListViewItemComparer(int column)
			{
				col = column;
			}
			/// <summary>
			/// Compares the text of the chosen column. The result is negated when the shared click
			/// column is -1, giving descending order.
			/// </summary>
			public int Compare(object x, object y)
			{
				try
				{
					// If either item has no cell for this column, the two items are treated as
					// equal.
					if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						// The static field is read on every compare, so a click that changes it
						// takes effect on the next Sort.
						if (AddCollectivelyFontListClickColumn == -1)
						{
							return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						}
						else
						{
							return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						}
					}
					else
					{
						return 0;
					}
				}
				catch (Exception ex)
				{
					// Any exception while comparing is traced and treated as equal, so the sort
					// itself does not fail.
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
					return 0;
				}
			}
		}

		/// <summary>
		/// Same comparer as the font/form list, but it reads the device list's click column to
		/// choose ascending or descending order.
		/// </summary>
		private class AddFontFormRegDeviceListViewItemComparer : IComparer
		{
			private int col;
			public AddFontFormRegDeviceListViewItemComparer()
			{
				col = 0;
			}
			public AddFontFormRegDeviceListViewItemComparer(int column)
			{
				col = column;
			}
			public int Compare(object x, object y)
			{
				try
				{
					// Items missing the column compare as equal, the same as in the font list
					// comparer.
					if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						// -1 in the device list's static field gives descending order; any stored
						// column gives ascending.
						if (AddCollectivelyDeviceListClickColumn == -1)
						{
							return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						}
						else
						{
							return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
						}
					}
					else
					{
						return 0;
					}
				}
				catch (Exception ex)
				{
					// The exception is traced and 0 returned, so a failed compare leaves the two
					// items in no particular order instead of ending the sort.
					Trace.WriteLineIf(BaseForm.TrcSwitch.TraceError, ex.ToString());
					return 0;
				}
			}
		}
	}
}
