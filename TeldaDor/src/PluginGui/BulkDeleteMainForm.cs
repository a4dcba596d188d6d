/*
 * Runs a dialog for deleting registered fonts and forms from several printers at once. On load it
 * builds the device list from the base class's bean list, reads stored font and form data, starts
 * the SDK interface, then fills two checkable list views: one of devices and one of font and form
 * entries. Every select, clear, check, enter and sort handler ends in
 * UpdateEnableControlDelCollectivelyModeTab, which decides whether the delete button is enabled.
 * Each list view item's Tag holds an index into fdInfo.DevInfoList or fdInfo.DevFontInfoList3, so
 * those lists must keep their order while the views are shown. Two static fields hold the sort
 * direction that the nested comparers read.
 */
namespace TeldaDor.PluginGui
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Threading;
	using System.IO;
	using System.Text;

	using TeldaDor.Common;
	using TeldaDorMgr;
	using PluginAppInterface;
	using ErrorDialog;

	/// <summary>
	/// set tab delete font/form collectively mode.
	/// </summary>
	public class BulkDeleteMainForm : BulkProcessBase
	{
		private System.Windows.Forms.GroupBox DeleteCollectModeGroupBox;
		private System.Windows.Forms.Button DeleteFontFormCollectButtobutton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button ClearAllDelFontListButton;
		private System.Windows.Forms.Button SelectAllDelFontListButton;
		private System.Windows.Forms.Button ImportDelFontFormListButton;
		private System.Windows.Forms.Button RetrieveDeviceButton;
		/// <summary>
		/// Checkable font and form list. Each row's Tag is an int index into
		/// fdInfo.DevFontInfoList3, not the row position, because some entries are not shown.
		/// </summary>
		private System.Windows.Forms.ListView DeleteFontFormListView;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button ClearAllDelDeviceListButton;
		private System.Windows.Forms.Button SelectAllDelDeviceListButton;
		/// <summary>
		/// Checkable device list. Each row's Tag is the int index of its entry in
		/// fdInfo.DevInfoList.
		/// </summary>
		private System.Windows.Forms.ListView DeleteFontFormRegDeviceListView;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.LinkLabel lklHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;

		// Sort click column of the device list (-1: descending)
		private static int DeleteCollectivelyDeviceListClickColumn = -1;
		// Sort click column of the font list (-1: descending)
		private static int DeleteCollectivelyFontListClickColumn = -1;

		/// <summary>
		/// Builds only the controls. Device and font data are loaded in the Load handler, so base
		/// class state is read there and not here.
		/// </summary>
		public BulkDeleteMainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Order matters here. Resource strings are applied first, the device list and stored data
		/// are prepared next, and SetDataTuGui comes last because it fills the list views from
		/// fdInfo and sets the final window title.
		/// </summary>
		private void BulkDeleteMainForm_Load(object sender, System.EventArgs e)
		{
			myFormResourceSetting();

			// Sets the shared startup mode on BaseForm before any SDK or data setup runs.
			BaseForm.startupMode = StartupMode.DeleteCollectively;

			// The order of this list defines the indices stored in the device list view's Tags.
			this.fdInfo.DevInfoList = this.CreateDeviceInfoList( this.m_DevBeanList );

			// Font/Form and setting information retrieval from the registry
			this.GetBinData();
			
			// SDK interface initialization
			this.InitializeSDK();

			// HELP file
			this.helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

			FdComFunc.InitFormStyle(this);

			this.SetDataTuGui();
		}

		#region [ delete tab ]
		/// <summary>
		/// SelectAllDelDeviceListButton_Click
		/// Processing when "Select All" button is clicked.
		/// </summary>
		private void SelectAllDelDeviceListButton_Click(object sender, System.EventArgs e)
		{
			// Setting Checked raises ItemCheck for each item, so the ItemCheck handler also runs
			// once per row before the final update call below.
			for( int i=0; i < this.DeleteFontFormRegDeviceListView.Items.Count; i++ )
			{
				this.DeleteFontFormRegDeviceListView.Items[i].Checked = true;
			}

			// Passes On with bCheckFont false, so in the update method every device counts as
			// checked. The delete button then enables when at least one font is checked.
			UpdateEnableControlDelCollectivelyModeTab( CheckChange.On, false, false );
		}

		/// <summary>
		/// ClearAllDelDeviceListButton_Click
		/// Processing when "Clear All" button is clicked.
		/// </summary>
		private void ClearAllDelDeviceListButton_Click(object sender, System.EventArgs e)
		{
			for( int i=0; i < this.DeleteFontFormRegDeviceListView.Items.Count; i++ )
			{
				this.DeleteFontFormRegDeviceListView.Items[i].Checked = false;
			}

			// Off always disables the delete button, whatever the font list holds.
			UpdateEnableControlDelCollectivelyModeTab( CheckChange.Off, false, false );
		}

		/// <summary>
		/// SelectAllDelFontListButton_Click
		/// Processing when "Select All" button is clicked.
		/// </summary>
		private void SelectAllDelFontListButton_Click(object sender, System.EventArgs e)
		{
			for( int i=0; i < this.DeleteFontFormListView.Items.Count; i++ )
			{
				this.DeleteFontFormListView.Items[i].Checked = true;
			}

			// Passes On with bCheckFont true, so every font counts as checked. The delete button
			// enables when at least one device is checked.
			UpdateEnableControlDelCollectivelyModeTab( CheckChange.On, true, false );
		}
		
		/// <summary>
		/// ClearAllDelFontListButton_Click
		/// Processing when "Clear All" button is clicked.
		/// </summary>
		private void ClearAllDelFontListButton_Click(object sender, System.EventArgs e)
		{
			for( int i=0; i < this.DeleteFontFormListView.Items.Count; i++ )
			{
				this.DeleteFontFormListView.Items[i].Checked = false;
			}

			// Off disables the delete button even if devices are still checked.
			UpdateEnableControlDelCollectivelyModeTab( CheckChange.Off, true, false );
		}

		/// <summary>
		/// RetrieveDeviceButton_Click
		/// Processing when "Get Device Info" button is clicked.
		/// </summary>
		private void RetrieveDeviceButton_Click(object sender, System.EventArgs e)
		{
			// Stays -1 until the user picks a device. The finally block uses it to end device
			// access and the lock on the picked entry only when one was chosen. The flow is: pick
			// a device, mark it as target, lock it and start access, find or add its live entry by
			// IP, log in through the SDK, check the access state, and on success reset the stored
			// font data and rebuild the font list.
			int nIndex = -1;

			try
			{
				bool bRet = false;
				FdDevInfo fdDevInfoComp = null;

				// Acquire device information
				GetDeviceInfoForm	pGetDeviceInfoForm = new GetDeviceInfoForm( this.fdInfo );
				// Nothing below runs unless the device picker returns OK; cancelling leaves all
				// state untouched.
				bRet = ( pGetDeviceInfoForm.ShowDialog() == DialogResult.OK );

				if( bRet == true )
				{
					// Delete Device Info
					this.fdInfo.ClearCurConDevInfo();

					// Selected index get
					int nIndexRet = pGetDeviceInfoForm.Index;

					nIndex = nIndexRet;
					// nIndexRet keeps pointing at the picked entry even after fdDevInfoSel is
					// swapped below. That entry receives ConnectNew or Renewed and is the one
					// unlocked in finally.
					FdDevInfo fdDevInfoSel = (FdDevInfo)this.fdInfo.DevInfoList[nIndexRet];

					// Set as target device
					fdDevInfoSel.Attribute |= (uint)FdConstDevAttribute.TargetDev;

					// Save Copy
					fdDevInfoComp = fdDevInfoSel.CopyTo();

					// PJLLock end/Biid end check
					this.StartDeviceLock( fdDevInfoSel );
					// Device access startup notification
					this.StartDeviceAccess( fdDevInfoSel );

					// Looks up the entry for the same IP address. When none exists, or it is
					// flagged Deleted, a new Disconnected and TargetDev entry is built from the
					// picked one and appended, so existing indices and Tags stay valid.
					FdDevInfo fdDevInfoTemp
						= this.fdInfo.GetDevInfoWithIpAddress( fdDevInfoSel.IpAddress, true );
					if( ( fdDevInfoTemp == null )
						|| ( ( fdDevInfoTemp.Attribute & (uint)FdConstDevAttribute.Deleted ) != 0 ) )
					{
						FdDevInfo fdDevInfoInsert = new FdDevInfo();
						fdDevInfoInsert.ModelName = fdDevInfoSel.ModelName;
						// The registered name of the new entry is copied from the model name, not
						// from the picked entry's registered name.
						fdDevInfoInsert.RegDevName = fdDevInfoSel.ModelName;
						fdDevInfoInsert.IpAddress = fdDevInfoSel.IpAddress;
						fdDevInfoInsert.MacAddress = fdDevInfoSel.MacAddress;
						fdDevInfoInsert.Attribute = (uint)(FdConstDevAttribute.Disconnected
							| FdConstDevAttribute.TargetDev );
						fdDevInfoSel.Attribute &= ~((uint)FdConstDevAttribute.TargetDev);
						this.fdInfo.DevInfoList.Add( fdDevInfoInsert );
						fdDevInfoSel = fdDevInfoInsert;
					}
					else
					{
						// Clear first, then set. If the lookup returned the picked entry itself,
						// the second line restores TargetDev, so that entry stays the target.
						fdDevInfoSel.Attribute &= ~((uint)FdConstDevAttribute.TargetDev);
						fdDevInfoTemp.Attribute |= (uint)FdConstDevAttribute.TargetDev;
						fdDevInfoSel = fdDevInfoTemp;
					}

					// Dialog box for SDK interface operation
					OpenAPISDKIFForm sdkIfForm = new OpenAPISDKIFForm(
						this.fdInfo, (uint)FdConstDevAttribute.IsGetDevInfo );
					// Shown modelessly. Update forces it to paint now, because DevLogin runs on
					// this thread before the message loop gets control again.
					sdkIfForm.Show( );
					sdkIfForm.Update();

					bool bMemoryChangeDevice = false;
					if( !DevLogin( this.fdInfo.cls_lSDKv2, fdDevInfoSel, false, ref bMemoryChangeDevice ) )
					{
				
						// On login failure the connection is dropped and an error is shown.
						// Control then falls through to the common cleanup after the if block.
						FdSDKIF.SDKDisConnect( this.fdInfo.cls_lSDKv2 );

						// Close the dialog box of the SDK interface operation
						sdkIfForm.Close();

						MessageBox.Show(
							FdResource.GetString("TeldaDor_String_OAPIErrorMsg15") + "\r\n"
							+ FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error );
					}
					else
					{
						( (FdDevInfo)this.fdInfo.DevInfoList[nIndexRet] ).Attribute
							|= (uint)FdConstDevAttribute.ConnectNew;
						// Close the dialog box of the SDK interface operation
						sdkIfForm.Close();

						
						// device access confirmation acquisition
						DialogResult getstatusResult = DialogResult.None;
						// If an earlier SDK worker thread is still alive, the access-state check
						// is skipped and treated as a cancel.
						if( OpenAPISDKIFForm.IsThreadAlive() )
						{
							getstatusResult = DialogResult.Cancel;
						}
						else
						{
							OpenAPISDKIFForm sdkIfForm2 = new OpenAPISDKIFForm(
								this.fdInfo,
								(uint)FdConstDevAttribute.IsGetDeviceAccessState );
							getstatusResult = sdkIfForm2.ShowDialog();
							sdkIfForm2.Dispose();
						}

						// Tested before the access-state result, so a device flagged HddLessFlags
						// always gets logout, disconnect and an info message, and no font data is
						// reset.
						if( fdDevInfoSel.HddLessFlags )
						{
							FdSDKIF.DevLogout( this.fdInfo.cls_lSDKv2 );
							FdSDKIF.SDKDisConnect( this.fdInfo.cls_lSDKv2 );

							MessageBox.Show( FdTxtResource.GetString("TeldaDor_String_FSInfoHddLess_BulkDeleteImport"),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information );
						}
						else if( getstatusResult == DialogResult.Cancel )
						{
							// device logout
							if( fdDevInfoSel.IsProductModeMirage3rd() )
							{
								FdSDKIF.M3DevLogout( this.fdInfo.m3_ISDKv2 );
								FdSDKIF.M3SDKDisConnect( this.fdInfo.m3_ISDKv2 );
							}
							else
							{
								FdSDKIF.DevLogout( this.fdInfo.cls_lSDKv2 );
								FdSDKIF.SDKDisConnect( this.fdInfo.cls_lSDKv2 );
							}

							MessageBox.Show(
								FdResource.GetString("TeldaDor_String_OAPIErrorMsg1") + "\r\n"
								+ FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error );
						}
						else
						{
							// device logout
							if( fdDevInfoSel.IsProductModeMirage3rd() )
							{
								FdSDKIF.M3DevLogout( this.fdInfo.m3_ISDKv2 );
							}
							else
							{
								FdSDKIF.DevLogout( this.fdInfo.cls_lSDKv2 );
							}
							// Delete Font/Form info
							this.fdInfo.ClearRegDevInfoDEL();

							// Registry resetting
							this.fdInfo.BinData.SetFdDataToBinRegistryKey();

							// Device Info Delete
							this.fdInfo.ClearCurConDevInfo();

							( (FdDevInfo)this.fdInfo.DevInfoList[nIndexRet] ).Attribute
								|= (uint)FdConstDevAttribute.Renewed;

							// Reports the change from the snapshot to the entry actually used,
							// which may be a newly appended one.
							this.DeviceInfoChanged( fdDevInfoComp, fdDevInfoSel );

							// Display font/form info
							this.InitializeDelCollectivelyModeDelFontFormListView();

							this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );
							
							// Returning skips the cleanup below, but the finally block still ends
							// access and the lock.
							return;
						}
					}
					// Device Info Delete
					this.fdInfo.ClearCurConDevInfo();

					this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );
				}
			}
			catch( Exception ex )
			{
				// Exceptions are only traced; the user sees no message, and finally still releases
				// the device.
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
			finally
			{
				// Ends access as Complete and releases the lock on the picked entry, matching the
				// Start calls made on that same object.
				if( nIndex >= 0 )
				{
					FdDevInfo fdDevInfo = (FdDevInfo)this.fdInfo.DevInfoList[nIndex];

					EndDeviceAccess( fdDevInfo,
					                 (int)FdDeviceAccessStatus.Complete,
					                 "",
					                 "" );

					// PJLLock end/Biid end check
					this.EndDeviceLock( fdDevInfo );
				}
			}
		}

		/// <summary>
		/// ImportDelFontFormListButton_Click
		/// Processing when "Import List" button is clicked.
		/// </summary>
		private void ImportDelFontFormListButton_Click(object sender, System.EventArgs e)
		{
			// Loads a font and form list from a file chosen by the user and appends the usable
			// entries to fdInfo.DevFontInfoList3, flagged Import so that the delete handler
			// validates them.
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				
				openFileDialog.Title = FdResource.GetString("TeldaDor_String_FFListImportTitle200");
				openFileDialog.Filter = FdResource.GetString("TeldaDor_String_FFListFilter200");
				
				if( openFileDialog.ShowDialog() == DialogResult.OK )
				{
					ArrayList DevFontInfoList = new ArrayList();

					FdFontFormDataIO pExport = new FdFontFormDataIO();
					
					// A return value of 1 means success; any other value shows an import error and
					// leaves the list unchanged.
					if( pExport.Import( openFileDialog.FileName, 
						true, ref DevFontInfoList ) != 1 )	// Read in Font/Form tdl file
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.ImportDelFontFormListButtonClick] Import" );
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ImportErrorMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error );
						return;
					}

					// nPcl counts every imported entry. nNotPcl counts PCL5 and OOXML font
					// entries, which this mode does not accept. With 5 entries of which 2 are PCL5
					// fonts, the result is 5 and 2, and the user is asked whether to go on. An
					// empty file gives 0 and 0 and gets the not-imported message.
					int nPcl = 0;
					int nNotPcl = 0;
					foreach ( FdDevFontInfo fdFontInfo in DevFontInfoList )
					{
						nPcl ++;
						if ( ( fdFontInfo.PdlType == FdPdlType.PCL5 && fdFontInfo.FileType == FdFileType.Font )
							|| ( fdFontInfo.PdlType == FdPdlType.OOXML && fdFontInfo.FileType == FdFileType.Font ) )
						{
							nNotPcl ++;
						}
					}
					// Every entry is an excluded font, so nothing would be added.
					if ( nPcl == nNotPcl )
					{
						MessageBox.Show( FdTxtResource.GetString("TeldaDor_String_FSInfoNotImport_BulkDeleteImport1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information );

						return;
					}
					// Some entries will be dropped; No cancels the whole import.
					if ( nNotPcl != 0 )
					{
						DialogResult ret;
						ret = MessageBox.Show( FdTxtResource.GetString("TeldaDor_String_FSInfoNotImport_BulkDeleteImport2"),
											   FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
											   MessageBoxButtons.YesNo,
											   MessageBoxIcon.Information );
						if( ret == DialogResult.No )
						{
							return;
						}
					}
					
					foreach ( FdDevFontInfo fdFontInfo in DevFontInfoList )
					{
						// OOXML entries in RAM are also skipped here, without being counted in the
						// totals above.
						if ( !( fdFontInfo.PdlType == FdPdlType.OOXML && fdFontInfo.Source == FdSource.Ram ) )
						{
							if ( !( fdFontInfo.PdlType == FdPdlType.PCL5 && fdFontInfo.FileType == FdFileType.Font ) &&
								 !( fdFontInfo.PdlType == FdPdlType.OOXML && fdFontInfo.FileType == FdFileType.Font ) )
							{
								// Clears both bits and then sets Import, so the entry ends with
								// Deleting off and Import on, whatever flags the file gave it.
								fdFontInfo.ExecFlags &= ~(FdExecFlags.Deleting | FdExecFlags.Import);// bit clear
								fdFontInfo.ExecFlags |= FdExecFlags.Import;						// bit on
	
								// Appended at the end, so existing Tags stay valid. The code does
								// no matching, so an entry equal to one already listed is added
								// again.
								this.fdInfo.DevFontInfoList3.Add( fdFontInfo );
							}
						}
					}

					MessageBox.Show( FdResource.GetString("TeldaDor_String_ImportErrorMsg2"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OK,
						MessageBoxIcon.None );

					//Because it is sorted in the list view, it regenerates from the font/form info
					//Display font/form info
					this.InitializeDelCollectivelyModeDelFontFormListView();
				}

				// Runs whether or not a file was chosen.
				this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );

				openFileDialog.Dispose();
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}

		/// <summary>
		/// DeleteFontFormCollectButtobutton_Click
		/// Processing when "Delete Registered File" button is clicked.
		/// </summary>
		private void DeleteFontFormCollectButtobutton_Click(object sender, System.EventArgs e)
		{
			// FontList2 keeps every checked device that was locked, and the finally block unlocks
			// all of them. FontList keeps only devices still in play. devInfoList holds copies
			// taken before ConfirmDevice, in the same order as FontList2. Flow: validate the
			// checked fonts, lock and confirm each checked device, confirm the deletion, then run
			// the SDK delete dialog for each flagged device.
			ArrayList		FontList2 = new ArrayList();	// all selected devices
			ArrayList		FontList = new ArrayList();	// devices to process
			List<FdDevInfo>	devInfoList = new List<FdDevInfo>();

			try
			{
				// Execution flag all reset
				ArrayList idList = new ArrayList();
				// Clears Deleting on all entries, so after the next loop only the checked entries
				// carry it.
				foreach( FdDevFontInfo fontForm in this.fdInfo.DevFontInfoList3 )
				{
					fontForm.ExecFlags &= ~(FdExecFlags.Deleting);
				}

				// Selected Font/Form acquisition, ID duplication check
				ListView.CheckedListViewItemCollection check_lvi = this.DeleteFontFormListView.CheckedItems;

				foreach ( ListViewItem item in check_lvi )
				{
					int nIndexDevFontInfoListTemp = (int)item.Tag;

					FdDevFontInfo fdFontInfo =
						(FdDevFontInfo)this.fdInfo.DevFontInfoList3[ nIndexDevFontInfoListTemp ];

					// Only entries flagged Import are validated; other checked entries are marked
					// Deleting without checks.
					if( ( fdFontInfo.ExecFlags & FdExecFlags.Import ) != FdExecFlags.None )
					{
						// A PostScript entry needs a name. The else-if order means the first
						// failed check is the one reported, and the method returns before any
						// device is locked.
						if( ( fdFontInfo.PdlType == FdPdlType.PS && fdFontInfo.Name == null )
							|| ( fdFontInfo.PdlType == FdPdlType.PS && fdFontInfo.Name == "" ) )
						{
							MessageBox.Show(
								FdResource.GetString( "TeldaDor_String_MNFontLVHeader05" )
								+ FdResource.GetString( "TeldaDor_String_FSErrorMsg5" )
								+ this.GetDelErrorFontInfo( fdFontInfo ),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning );
							return;
						}
						else if( fdFontInfo.PdlType == FdPdlType.Unknown )
						{
							MessageBox.Show(
								FdResource.GetString( "TeldaDor_String_MNFontLVHeader01" )
								+ FdResource.GetString( "TeldaDor_String_FSErrorMsg5" )
								+ this.GetDelErrorFontInfo( fdFontInfo ),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error );
							Trace.WriteLineIf( TrcSwitch.TraceError, "[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat " );
							return;
						}
						else if( fdFontInfo.FileType == FdFileType.Unknown )
						{
							MessageBox.Show(
								FdResource.GetString( "TeldaDor_String_MNFontLVHeader02" )
								+ FdResource.GetString( "TeldaDor_String_FSErrorMsg5" )
								+ this.GetDelErrorFontInfo( fdFontInfo ),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error );
							Trace.WriteLineIf( TrcSwitch.TraceError, "[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat " );
							return;
						}
						else if( fdFontInfo.PdlType == FdPdlType.PCL5 )
						{
							//PCL5 ID duplication check
							int nId = Math.Abs( fdFontInfo.Id );

							foreach( int target_id in idList )
							{
								if( target_id == nId )
								{
									MessageBox.Show(
										FdResource.GetString("TeldaDor_String_FSWarningMsg100")
										+ this.GetDelErrorFontInfo( fdFontInfo ),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error );
									return;
								}
							}

							// The ID is recorded before the range check, which rejects values
							// above 32767.
							idList.Add( nId );

							// Value check
							//ID range check
							if( nId < 0 || nId > 32767 )
							{
								MessageBox.Show(
									FdResource.GetString("TeldaDor_String_FSWarningMsg100")
									+ this.GetDelErrorFontInfo( fdFontInfo ),
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error );
								return;
							}
						}

						// Applies to every imported entry, whatever its PDL type.
						if( fdFontInfo.Source == FdSource.Unknown )
						{
							MessageBox.Show(
								FdResource.GetString( "TeldaDor_String_MNFontLVHeader03" )
								+ FdResource.GetString( "TeldaDor_String_FSErrorMsg5" )
								+ this.GetDelErrorFontInfo( fdFontInfo ),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error );
							return;
						}
					}

					// Only entries that passed the checks above reach this line. Those flagged on
					// an earlier return are cleared again at the start of the next click.
					fdFontInfo.ExecFlags |= FdExecFlags.Deleting;
				}

				// Device attribute reset
				foreach( FdDevInfo devInfo in this.fdInfo.DevInfoList )
				{
					// Select clear
					devInfo.Attribute &= ~((uint)FdConstDevAttribute.TargetDev);
					// Deleting clear
					devInfo.Attribute &= ~((uint)FdConstDevAttribute.Deleting);
				}
				
				bool	bIsSelected = false;

				// Selected printer acquisition
				foreach ( ListViewItem deviceItem in DeleteFontFormRegDeviceListView.CheckedItems )
				{
					// device information
					int nIndexDevInfoListTemp = System.Convert.ToInt32( deviceItem.Tag );
					FdDevInfo fdDevInfo = (FdDevInfo) this.fdInfo.DevInfoList[ nIndexDevInfoListTemp ];

					StartDeviceLock( fdDevInfo );
					this.StartDeviceAccess( fdDevInfo );

					FontList.Add( fdDevInfo );
					FontList2.Add( fdDevInfo );
					// Copy taken before ConfirmDevice, which takes the entry by ref and may
					// replace it. The result is stored back at the same index.
					devInfoList.Add( fdDevInfo.CopyTo() );
					int nRet = this.ConfirmDevice( ref fdDevInfo );
					this.fdInfo.DevInfoList[ nIndexDevInfoListTemp ] = fdDevInfo;

					// In security mode only PostScript entries are handled. With 4 fonts checked
					// and 1 PostScript, the user is asked whether to go on. With 0 PostScript, a
					// warning is shown and the device is skipped. When all are PostScript, there
					// is no prompt.
					if ( nRet == (int)FdConfirmDevice.Normal )
					{
						if( fdDevInfo.SecurityMode )
						{
							int nCntFtPS = 0;
							foreach ( ListViewItem fontItem in this.DeleteFontFormListView.CheckedItems )
							{
								int nIndexDevFontInfoListTemp = System.Convert.ToInt32( fontItem.Tag );
								FdDevFontInfo fdFontInfo =
									(FdDevFontInfo) this.fdInfo.DevFontInfoList3[ nIndexDevFontInfoListTemp ];
								if( fdFontInfo.PdlType.Equals( FdPdlType.PS ) )
								{
									nCntFtPS++;
								}
							}
							
							if( this.DeleteFontFormListView.CheckedItems.Count != nCntFtPS )
							{
								if( nCntFtPS == 0 )
								{
									MessageBox.Show(
										FdTxtResource.GetString("TeldaDor_String_SecurityOnMultiDevDelNone"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Warning );
									( (FdDevInfo)this.fdInfo.DevInfoList[nIndexDevInfoListTemp] ).Attribute
										&= ~((uint)FdConstDevAttribute.Deleting);
									this.EndDeviceAccess( fdDevInfo,
									                 (int)FdDeviceAccessStatus.Cancel,
									                 "",
									                 "" );
									FontList.Remove( fdDevInfo );
									continue;
								}
								DialogResult dialogResult = MessageBox.Show(
									FdTxtResource.GetString("TeldaDor_String_SecurityOnMultiDevDelPSOnly"),
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning );
								if( dialogResult == DialogResult.No )
								{
									( (FdDevInfo)this.fdInfo.DevInfoList[nIndexDevInfoListTemp] ).Attribute
										&= ~((uint)FdConstDevAttribute.Deleting);
									this.EndDeviceAccess( fdDevInfo,
									                 (int)FdDeviceAccessStatus.Cancel,
									                 "",
									                 "" );
									FontList.Remove( fdDevInfo );
									continue;
								}
							}
						}
						( (FdDevInfo)this.fdInfo.DevInfoList[nIndexDevInfoListTemp] ).Attribute
							|=(uint)(FdConstDevAttribute.Deleting | FdConstDevAttribute.Renewed );
						// Set once any device passes confirmation.
						bIsSelected = true;
					}
					else if ( nRet == (int)FdConfirmDevice.Cancel )
					{
						( (FdDevInfo)this.fdInfo.DevInfoList[nIndexDevInfoListTemp] ).Attribute
							&= ~((uint)FdConstDevAttribute.Deleting);
						this.EndDeviceAccess( fdDevInfo,
							                 (int)FdDeviceAccessStatus.Cancel,	// msg cancel
							                 "",
							                 "" );

						FontList.Remove( fdDevInfo );
					}
					else
					{
						this.MultiEndDeviceAccess( FontList,
						                         (int)FdDeviceAccessStatus.Cancel,	// msg cancel
						                         "",
						                         "" );
						return;
					}
				}
				
				// No device passed, so access on every checked device is ended as Cancel.
				if ( !bIsSelected )	// devices not selected
				{
					this.MultiEndDeviceAccess( FontList2,
					                         (int)FdDeviceAccessStatus.Cancel,	// msg cancel
					                         "",
					                         "" );
					return;
				}
				
				// Pairs by index, because each device was added to FontList2 and its copy to
				// devInfoList in the same step.
				for( int i = 0; i < FontList2.Count; i ++ )
				{
					this.DeviceInfoChanged(
						devInfoList[i] as FdDevInfo,
						FontList2[i] as FdDevInfo );
				}

				// Deleting Font/Form
				bool bRet = false;
				// Only OK runs the deletion; any other result ends access as Complete on all
				// checked devices.
				ConfirmDeleteFontForm2 pDeleteConfirmForm = new ConfirmDeleteFontForm2( this.fdInfo );
				bRet = ( pDeleteConfirmForm.ShowDialog() == DialogResult.OK );

				if( bRet == true )
				{
					// Reset before the run and read after the loop to choose between the error
					// list and the information message.
					this.isExistError = false;
					this.errDetailList = new FdErrorDetailsJobCollection();
					
					foreach( FdDevInfo devInfo in this.fdInfo.DevInfoList )
					{
						// A device is processed if it is flagged TargetDev or Deleting. It is set
						// as the target for the length of its SDK run, and the flag is cleared at
						// the end of the iteration.
						if(	( ( devInfo.Attribute & (uint)FdConstDevAttribute.TargetDev )
								== (uint)FdConstDevAttribute.TargetDev )
							|| ( ( devInfo.Attribute & (uint)FdConstDevAttribute.Deleting )
								== (uint)FdConstDevAttribute.Deleting ) )
						{
							devInfo.Attribute |= (uint)FdConstDevAttribute.TargetDev;
							DialogResult			result = DialogResult.None;

							bool bOpenAPI = true;
							int nRtCnt;
							// Checks up to three times whether an SDK thread is still alive,
							// sleeping 1 second between checks, so it waits at most 2 seconds. If
							// the thread is alive at all three checks, bOpenAPI stays true and the
							// device counts as cancelled.
							for( nRtCnt = 3; nRtCnt > 0; nRtCnt-- )
							{
								bOpenAPI = OpenAPISDKIFForm.IsThreadAlive();
								if( bOpenAPI == false )
								{
									break;
								}
								
								if( nRtCnt <= 1 )
								{
									break;
								}
								System.Threading.Thread.Sleep( 1000 );	// sleep 1 sec
							}
							if( bOpenAPI == true )
							{
								MessageBox.Show(
									FdResource.GetString("TeldaDor_String_OAPIErrorMsg20")
									+ "\n\n"
									+ FdResource.GetString( "TeldaDor_String_CDRegDevLVHeader1" ) + " : " + devInfo.RegDevName,
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning );
								result = DialogResult.Cancel;
							}
							else
							{
								OpenAPISDKIFForm sdkIfForm = new OpenAPISDKIFForm(
									this.fdInfo,
									(uint)FdConstDevAttribute.IsDelete );
								sdkIfForm.IsBulkProcess = true;
								// Each form gets its own subscription to the error event;
								// IsBulkProcess is set before it is shown.
								sdkIfForm.ErrorJobEvent +=  new OpenAPISDKIFForm.ErrorJobToDeviceDelegete(errorJobToDeivceHandler);
								result = sdkIfForm.ShowDialog();
								sdkIfForm.Dispose();
							}
							
							// A cancel clears TargetDev on every device and ends this one's access
							// as Aborted. The loop still goes on to the other Deleting devices.
							if ( result == DialogResult.Cancel )
							{
								Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DeleteFontFormCollectButtobuttonClick] Cancel to delete font/form." );
								foreach( FdDevInfo devInfoCancel in this.fdInfo.DevInfoList )
								{
									if( ( devInfoCancel.Attribute & (uint)FdConstDevAttribute.TargetDev )
										== (uint)FdConstDevAttribute.TargetDev )
									{
										devInfoCancel.Attribute
											&= ~((uint)FdConstDevAttribute.TargetDev);
									}
								}

								this.EndDeviceAccess( devInfo,
								                 (int)FdDeviceAccessStatus.Aborted,	// msg aborted
								                 "",
								                 "" );
							}
							else
							{
								Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DeleteFontFormCollectButtobuttonClick] Success to delete font/form." );
								// Any result other than Cancel is reported as Complete.
								this.EndDeviceAccess( devInfo,
								                 (int)FdDeviceAccessStatus.Complete,	// msg complete
								                 "",
								                 "" );
							}
							
							devInfo.Attribute &= ~(uint)FdConstDevAttribute.TargetDev;

						}
					}

					// Runs after every device has been processed.
					this.fdInfo.ClearDeletingFont();

					//Report error
					if(this.isExistError)
					{
						ErrorJobListForm errFrm = new ErrorJobListForm();
						errFrm.ErrorCollection = this.errDetailList;
						errFrm.IsAddOperate = false;
						try
						{
							errFrm.ShowDialog();
						}
						finally
						{
							errFrm.Dispose();
							errFrm = null;
						}
					}
					else
					{
						// Walks all checked devices, including those skipped during confirmation.
						foreach ( ListViewItem item in this.DeleteFontFormRegDeviceListView.CheckedItems )
						{
							int nIndexDevFontInfoListTemp = System.Convert.ToInt32( item.Tag );

							FdDevInfo fdDevInfo =
								(FdDevInfo)this.fdInfo.DevInfoList[ nIndexDevFontInfoListTemp ];

							bool isShow = false;
							foreach ( ListViewItem itemOOXML in this.DeleteFontFormListView.CheckedItems )
							{
								int nIndexOOXML = (int)itemOOXML.Tag;
								FdDevFontInfo fdFontInfoOOXML =
									(FdDevFontInfo)this.fdInfo.DevFontInfoList3[ nIndexOOXML ];

								if ( fdFontInfoOOXML.PdlType.Equals(FdPdlType.OOXML)
									&& fdDevInfo.OoxmlFlags
									&& !fdDevInfo.SecurityMode )
								{
									 MessageBox.Show(
										FdTxtResource.GetString("TeldaDor_String_FSInformationMsg11"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Information );
									 isShow = true;
									break;
								}
							}
							if( isShow ) break;
						}
					}
				}
				else
				{
					this.MultiEndDeviceAccess( FontList2,
					                         (int)FdDeviceAccessStatus.Complete,
					                         "",
					                         "" );
				}

				pDeleteConfirmForm.Dispose();
			}
			catch
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, "[DeleteFontForm.DeleteFontFormCollectButtobuttonClick] Exception" );
			}
			finally
			{
				// Releases the lock on every device locked above, including after early returns.
				foreach( object objDev in FontList2 )
				{
					this.EndDeviceLock( objDev as FdDevInfo );
				}
			}
		}

		/// <summary>
		/// DeleteFontFormRegDeviceListViewColumnClick
		/// Processing when the column of the tab "Register" is clicked.
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">event information</param>
		private void DeleteFontFormRegDeviceListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Runs the same button-state update as a selection change, then flips the shared sort
			// toggle.
			try
			{
				// selected device control
				this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, true );

				// Switch to device list clicked column & ascending/descending.
				DeleteCollectivelyDeviceListClickColumn =
					( ( DeleteCollectivelyDeviceListClickColumn == e.Column ) ? ( -1 ) : ( e.Column ) );

				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DeleteFontFormRegDeviceListViewColumnClick] e.Column : " + e.Column );

				// A new comparer is built for the clicked column; it reads the static toggle when
				// Sort compares items.
				this.DeleteFontFormRegDeviceListView.ListViewItemSorter = new DeleteFontFormRegDeviceListViewItemComparer( e.Column );
				this.DeleteFontFormRegDeviceListView.Sort();
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}
		
		/// <summary>
		/// DeleteFontFormListViewColumnClick
		/// Processing when the column of the tab "Delete" is clicked.
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">event information</param>
		private void DeleteFontFormListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Same toggle logic as the device list, using the font list's own static field.
			try
			{
				// selected device control
				this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );

				// Switch to list clicked column & ascending/descending.
				DeleteCollectivelyFontListClickColumn = 
					( ( DeleteCollectivelyFontListClickColumn == e.Column ) ? ( -1 ) : ( e.Column ) );

				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DeleteFontFormListViewColumnClick] e.Column : " + e.Column );

				// A sort reorders the rows only; Tags still map each row to its list index.
				this.DeleteFontFormListView.ListViewItemSorter = new DeleteFontFormListViewItemComparer( e.Column );
				this.DeleteFontFormListView.Sort();
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}
		
		/// <summary>
		/// DeleteFontFormRegDeviceListViewSelectedIndexChanged
		/// Processing when selecting the device list in the tab collective deletion mode.
		/// </summary>
		private void DeleteFontFormRegDeviceListViewSelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Refreshes the button states on each selection change in the device list.
				this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, true );
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}
		
		/// <summary>
		/// DeleteFontFormListViewSelectedIndexChnaged
		/// Processing when selecting the font list in the tab collective deletion mode.
		/// </summary>
		private void DeleteFontFormListViewSelectedIndexChnaged(object sender, System.EventArgs e)
		{
			try
			{
				// Refreshes the button states on each selection change in the font list.
				this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}
		
		/// <summary>
		/// DeleteFontFormRegDeviceListView_ItemCheck
		/// Device list check processing in collective deletion mode tab.
		/// </summary>
		private void DeleteFontFormRegDeviceListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				// ItemCheck fires before the state changes, so CheckedItems still shows the old
				// state. Unchecking when the count is 1 means the last check is going, so Off is
				// passed. Checking when the count is 0 means the first check is arriving, so On is
				// passed and stands in for the pending check.
				CheckChange eCheckChange = CheckChange.Normal;	// Device check change (fixed value)

				if( ( e.NewValue == CheckState.Unchecked )
					&& ( this.DeleteFontFormRegDeviceListView.CheckedItems.Count == 1 ) )
				{
					// last one is on to off
					eCheckChange = CheckChange.Off;
				}
				else if( ( e.NewValue == CheckState.Checked )
					&& ( this.DeleteFontFormRegDeviceListView.CheckedItems.Count == 0 ) )
				{
					// last one is off to on
					eCheckChange = CheckChange.On;
				}

				// bCheckFont false tells the update method that the pending change is in the
				// device list.
				this.UpdateEnableControlDelCollectivelyModeTab( eCheckChange, false, false );
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}

		/// <summary>
		/// DeleteFontFormRegDeviceListView_Leave
		/// Processing when leave from device list in delete collective mode tab.
		/// </summary>
		private void DeleteFontFormRegDeviceListView_Leave(object sender, System.EventArgs e)
		{
			// Repaints the device list when focus leaves it.
			this.DeleteFontFormRegDeviceListView.Update();
		}

		/// <summary>
		/// DeleteFontFormListView_Enter
		/// Processing when enter into font list in delete collective mode tab.
		/// </summary>
		private void DeleteFontFormListView_Enter(object sender, System.EventArgs e)
		{
			// Refreshes the button states when focus enters the font list.
			this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );
		}

		/// <summary>
		/// DeleteFontFormListView_ItemCheck
		/// Check processing of font list in collective deletion mode tab.
		/// </summary>
		private void DeleteFontFormListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				// Same before-change logic as the device list. With 1 font checked and the user
				// unchecking it, Off disables the delete button.
				CheckChange eCheckChange = CheckChange.Normal;	// Device check change (fixed value)

				if( ( e.NewValue == CheckState.Unchecked )
					&& ( this.DeleteFontFormListView.CheckedItems.Count == 1 ) )
				{
					// last one is on to off
					eCheckChange = CheckChange.Off;
				}
				else if( ( e.NewValue == CheckState.Checked )
					&& ( this.DeleteFontFormListView.CheckedItems.Count == 0 ) )
				{
					// last one is off to on
					eCheckChange = CheckChange.On;
				}

				// bCheckFont true tells the update method that the pending change is in the font
				// list.
				this.UpdateEnableControlDelCollectivelyModeTab( eCheckChange, true, false );
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}
		#endregion

		// Set display information in the GUI area
		private void SetDataTuGui()
		{
			// Sort click column (-1: descending)
			DeleteCollectivelyDeviceListClickColumn = -1;
			// The sort toggles are static and shared by every instance, so they are reset on each
			// load. The title set next replaces the one from myFormResourceSetting.
			DeleteCollectivelyFontListClickColumn = -1;

			// standard title
			this.Text = FdResource.GetString("TeldaDor_String_TITLEMessageBox");

			// Set "device list" in tab "Batch deletion mode"
			this.InitializeDelCollectivelyModeRegDevListView();

			// Set "Batch Delete Mode" tab "Font, Form List"
			this.InitializeDelCollectivelyModeDelFontFormListView();
		}

		/// <summary>
		/// InitializeDelCollectivelyModeRegDevListView
		/// Set "list of registered devices" to the tab in batch deletion mode.
		/// </summary>
		private void InitializeDelCollectivelyModeRegDevListView()
		{
			// Rebuilds the device view from fdInfo.DevInfoList. Clear also removes the columns, so
			// they are added again on each call.
			try
			{
				// device list display area clear
				this.DeleteFontFormRegDeviceListView.Clear();

				string[] Headerlabel =
				{
					FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1"),
					FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3")
				};
				
				int[] Headerwidth =
				{
					240, 120
				};
				
				// The label and width arrays are parallel; the loop length comes from the width
				// array.
				for( int i = 0; i < Headerwidth.Length; i ++ )
				{
					this.DeleteFontFormRegDeviceListView.Columns.Add( new ColumnHeader() );
					this.DeleteFontFormRegDeviceListView.Columns[i].Text = Headerlabel[i];
					this.DeleteFontFormRegDeviceListView.Columns[i].Width = Headerwidth[i];
				}

				// Main program list Reflect information in list view
				for( int id = 0; id < this.fdInfo.DevInfoList.Count; id++ )	// up to the number of devices
				{
					FdDevInfo fdDevInfo = (FdDevInfo)this.fdInfo.DevInfoList[id];
					ListViewItem item = new ListViewItem();

					item = this.DeleteFontFormRegDeviceListView.Items.Add( fdDevInfo.RegDevName );							// device name
					// The DNS name is shown when it is not null; otherwise the IP address is
					// shown.
					if ( fdDevInfo.DnsName != null )
					{
						item.SubItems.Add( fdDevInfo.DnsName );															// DNS name
					}
					else
					{
						item.SubItems.Add( fdDevInfo.IpAddress );														// IP address
					}
					// The list index is stored as an int; the delete and check code reads it back
					// from the Tag.
					item.Tag = id;
				}

				this.UpdateEnableControlDelCollectivelyModeTab( CheckChange.Normal, false, false );
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}

		/// <summary>
		/// InitializeDelCollectivelyModeDelFontFormListView
		/// Set "font, Form list" in the tab in batch deletion mode.
		/// </summary>
		private void InitializeDelCollectivelyModeDelFontFormListView()
		{
			// Rebuilds the font view from fdInfo.DevFontInfoList3 and hides PostScript entries
			// held in RAM. If the list has 3 entries and the second is PostScript in RAM, the two
			// rows are tagged 0 and 2.
			try
			{
				// Font, Form list display area clear
				this.DeleteFontFormListView.Clear();

				string[] Headerlabel =
				{
					FdResource.GetString("TeldaDor_String_MNFontLVHeader01"),
					FdResource.GetString("TeldaDor_String_MNFontLVHeader02"),
					FdResource.GetString("TeldaDor_String_MNFontLVHeader03"),
					FdResource.GetString("TeldaDor_String_MNFontLVHeader05"),
					FdResource.GetString("TeldaDor_String_MNFontLVHeader06"),
				};

				int[] Headerwidth =
				{
					60, 60, 60, 155, 60
				};

				for( int i = 0; i < Headerwidth.Length; i ++  )
				{
					this.DeleteFontFormListView.Columns.Add( new ColumnHeader() );
					this.DeleteFontFormListView.Columns[i].Text = Headerlabel[i];
					this.DeleteFontFormListView.Columns[i].Width = Headerwidth[i];
				}

				// Main program Reflect information in list view
				for( int id = 0; id < this.fdInfo.DevFontInfoList3.Count; id ++ )	// up to the number of font/form retainer
				{
					FdDevFontInfo fdFontInfo = (FdDevFontInfo)this.fdInfo.DevFontInfoList3[id];
					if ( ! ( fdFontInfo.PdlType == FdPdlType.PS
							 && fdFontInfo.Source == FdSource.Ram ) )
					{
						ListViewItem item = new ListViewItem();

						item = this.DeleteFontFormListView.Items.Add( FdResource.GetPDLTypeToString( fdFontInfo.PdlType ));		// PDL
						item.SubItems.Add( FdResource.GetFileTypeToString( fdFontInfo.FileType ));							// Type
						item.SubItems.Add( FdResource.GetSourceToString( fdFontInfo.Source ));								// Source
						item.SubItems.Add( System.IO.Path.GetFileName( fdFontInfo.Name ));							// Name
						// PostScript and OOXML entries show a blank ID; other types show the
						// absolute ID.
						if ( fdFontInfo.PdlType == FdPdlType.PS || fdFontInfo.PdlType == FdPdlType.OOXML )
						{
							item.SubItems.Add( FdResource.GetListViewSpaceChar() );										// ID
						}
						else
						{
							// A stored ID of -12 is shown as 12, matching the absolute value used
							// by the PCL5 duplicate check.
							int nABSId = ( fdFontInfo.Id < 0 ) ? ( -(fdFontInfo.Id) ) : ( fdFontInfo.Id );
							item.SubItems.Add( nABSId.ToString() );														// ID
						}
						item.Tag = id;

						// Any empty cell, including an empty name, is shown as "-".
						for( int j = 0; j < item.SubItems.Count; j ++ )
						{
							if( item.SubItems[j].Text == "" )
							{
								item.SubItems[j].Text = "-";
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}
		
		/// <summary>
		/// UpdateEnableControlDelCollectivelyModeTab
		/// Processing executed when changing device selection state and font / form selection state.
		/// </summary>
		/// <param name="eCheckChange">Select / deselect</param>
		/// <param name="bCheckFont">Fonts / Form selected / deselected</param>
		/// <param name="bDevListFlg">Called from the device list</param>
		private void UpdateEnableControlDelCollectivelyModeTab(
			CheckChange eCheckChange, bool bCheckFont, bool bDevListFlg )
		{
			// The select, clear and retrieve buttons depend only on whether each list has items;
			// the retrieve button follows the device list. The delete button is always disabled on
			// Off. Otherwise it is enabled when some font counts as checked and some device counts
			// as checked. On, together with bCheckFont, makes every item in the list that is
			// changing count as checked, standing in for the check that ItemCheck has not yet
			// applied.
			try
			{
				// In the batch deletion mode tab, when there is a device list/registered font list,
				// "Select All" "Clear All" "Get device information" button enable selection.
				if( this.DeleteFontFormRegDeviceListView.Items.Count > 0 )
				{
					this.SelectAllDelDeviceListButton.Enabled = true;
					this.ClearAllDelDeviceListButton.Enabled = true;
					this.RetrieveDeviceButton.Enabled = true;
				}
				else
				{
					this.SelectAllDelDeviceListButton.Enabled = false;
					this.ClearAllDelDeviceListButton.Enabled = false;
					this.RetrieveDeviceButton.Enabled = false;
				}

				if( DeleteFontFormListView.Items.Count > 0 )
				{
					this.SelectAllDelFontListButton.Enabled = true;
					this.ClearAllDelFontListButton.Enabled = true;
				}
				else
				{
					this.SelectAllDelFontListButton.Enabled = false;
					this.ClearAllDelFontListButton.Enabled = false;
				}

				bool bEnableDeleteFonttButton = false;
				// Example: font A is checked, no device is checked, and a device ItemCheck passes
				// On with bCheckFont false. Font A qualifies, the first device qualifies through
				// On, and the button is enabled.
				foreach( ListViewItem fontItem in DeleteFontFormListView.Items )
				{
					if( fontItem.Checked 
						|| ( bCheckFont
						 	&& ( eCheckChange == CheckChange.On ) ) )
					{
						foreach( ListViewItem deviceItem in DeleteFontFormRegDeviceListView.Items )
						{
							if( ( deviceItem.Checked )
							    || ( !bCheckFont
							         && ( eCheckChange == CheckChange.On ) ) )
							{
								bEnableDeleteFonttButton = true;
								break;
							}
						}
						// Stops at the first qualifying font, since the outcome then depends only
						// on whether any device qualified.
						break;
					}
				}

				// Delete registration file
				if( eCheckChange == CheckChange.Off )
				{
					this.DeleteFontFormCollectButtobutton.Enabled = false;
				}
				else
				{
					if( bEnableDeleteFonttButton )
					{
						this.DeleteFontFormCollectButtobutton.Enabled = true;
					}
					else
					{
						this.DeleteFontFormCollectButtobutton.Enabled = false;
					}
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
			}
		}

		#region [ Delete tab sort process ]
		/// <summary>
		/// DeleteFontFormRegDeviceListViewItemComparer
		/// Class for sorting list view on delete tab device list.
		/// </summary>
		private class DeleteFontFormRegDeviceListViewItemComparer : IComparer
		{
			/// <summary>
			/// Column to compare. Direction comes from the outer class's static device toggle, so
			/// all comparer instances share it.
			/// </summary>
			private int col;

			public DeleteFontFormRegDeviceListViewItemComparer()
			{
				col=0;
			}

			/// <param name="column">Column index</param>
			public DeleteFontFormRegDeviceListViewItemComparer(int column)
			{
				col=column;
			}

			// column comparison
			public int Compare(object x, object y)
			{
				try
				{
					// If either item lacks the column, the two compare as equal.
					if( ( col < ( (ListViewItem) x ).SubItems.Count )
						&& ( col < ( (ListViewItem) y ).SubItems.Count ) )
					{
						if ( DeleteCollectivelyDeviceListClickColumn == -1 )
						{
							// -1 means descending, so the text comparison is negated. Comparison
							// is by text, so "10" sorts before "9".
							return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text );
						}
						return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
				}
				catch( Exception ex )
				{
					// Any exception makes the pair compare as equal, so the sort continues.
					Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
					return 0;
				}
			}
		}
		
		/// <summary>
		/// DeleteFontFormListViewItemComparer
		/// Class for sorting list view on delete tab font list.
		/// </summary>
		private class DeleteFontFormListViewItemComparer : IComparer
		{
			/// <summary>
			/// Same as the device comparer, but reads the font list's static toggle.
			/// </summary>
			private int col;

			public DeleteFontFormListViewItemComparer()
			{
				col=0;
			}

			/// <param name="column">Column index</param>
			public DeleteFontFormListViewItemComparer(int column)
			{
				col=column;
			}

			// column comparison
			public int Compare(object x, object y)
			{
				try
				{
					if( ( col < ( (ListViewItem) x ).SubItems.Count )
						&& ( col < ( (ListViewItem) y ).SubItems.Count ) )
					{
						// Descending when the font toggle is -1. The ID column is compared as text
						// too.
						if ( DeleteCollectivelyFontListClickColumn == -1 )
						{
							return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text );
						}
						return  String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
				}
				catch( Exception ex )
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
					// Any failure makes the pair compare as equal.
					return 0;
				}
			}
		}
		#endregion

		/// <summary>
		/// Builds the detail text appended to validation messages: a blank line, then five "label :
		/// value" lines, each ending in a newline. Unknown values print "-". A PCL5 font with ID -7
		/// prints its ID line as 7; non-PCL5 types always print "-" for the ID.
		/// </summary>
		private string GetDelErrorFontInfo( FdDevFontInfo f )
		{
			string str = "\n\n";
			//Object Type
			str += FdResource.GetString("TeldaDor_String_MNFontLVHeader01") + " : ";
			if( f.PdlType == FdPdlType.PCL5 )
			{
				str += FdResource.GetString("TeldaDor_String_MNPCL");
			}
			else if( f.PdlType == FdPdlType.PS )
			{
				str += FdResource.GetString("TeldaDor_String_MNPostScript");
			}
			else if( f.PdlType == FdPdlType.OOXML )
			{
				str += FdTxtResource.GetString("TeldaDor_String_MNOOXML");
			}
			else
			{
				str += "-";
			}
			str += "\n";

			//Target Type
			str += FdResource.GetString("TeldaDor_String_MNFontLVHeader02") + " : ";
			if( f.FileType == FdFileType.Font )
			{
				str += FdResource.GetString("TeldaDor_String_MNFont");
			}
			else if( f.FileType == FdFileType.Macro )
			{
				// FdFileType.Macro is shown with the form resource string.
				str += FdResource.GetString("TeldaDor_String_MNForm");
			}
			else
			{
				str += "-";
			}
			str += "\n";

			//Location
			str += FdResource.GetString("TeldaDor_String_MNFontLVHeader03") + " : ";
			if( f.Source == FdSource.Hdd )
			{
				str += FdResource.GetString("TeldaDor_String_MNHDD");
			}
			else if( f.Source == FdSource.Ram )
			{
				str += FdResource.GetString("TeldaDor_String_MNRAM");
			}
			else
			{
				str += "-";
			}
			str += "\n";

			//Name
			str += FdResource.GetString("TeldaDor_String_MNFontLVHeader05") + " : ";
			// A null or empty name is printed as "-".
			if( (f.Name == null) || (f.Name == "") )
			{
				str += "-";
			}
			else
			{
				str += f.Name;
			}
			str += "\n";

			//ID
			str += FdResource.GetString("TeldaDor_String_MNFontLVHeader06") + " : ";
			if( f.PdlType == FdPdlType.PCL5 )
			{
				str += System.Convert.ToString( Math.Abs( f.Id ) );
			}
			else
			{
				str += "-";
			}
			str += "\n";

			return	str;
		}

		/// <summary>
		/// lklHelp_LinkClicked
		/// Help Processing
		/// </summary>
		private void lklHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the fixed help topic for this page.
			FdHelp.ShowHelp( this, FdHelp.ShowTopic.Page12 );
		}
		
		/// <summary>
		/// Tooltip timings are in milliseconds: a 5 s display, a 1 s initial delay and a 0.5 s
		/// delay between tips.
		/// </summary>
		private void myFormResourceSetting()
		{
			//Resource setting
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay  = 500;
			toolTip1.ShowAlways   = true;

			// Both the title and the per-control strings are keyed by the full type name.
			// SetDataTuGui later replaces this title.
			this.Text = FdResource.GetString( this.GetType().ToString() );

			FdResource.ResourceSetting( this.Controls, toolTip1, this.GetType().ToString() );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which holds the tooltip, then lets the base class
			// clean up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup that creates the controls and applies layout and text from the form's
		/// resources. Handlers are connected to events only here. The font list allows a single
		/// selected row; the device list allows several.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkDeleteMainForm));
			this.DeleteCollectModeGroupBox = new System.Windows.Forms.GroupBox();
			this.lklHelp = new System.Windows.Forms.LinkLabel();
			this.DeleteFontFormCollectButtobutton = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ClearAllDelFontListButton = new System.Windows.Forms.Button();
			this.SelectAllDelFontListButton = new System.Windows.Forms.Button();
			this.ImportDelFontFormListButton = new System.Windows.Forms.Button();
			this.RetrieveDeviceButton = new System.Windows.Forms.Button();
			this.DeleteFontFormListView = new System.Windows.Forms.ListView();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ClearAllDelDeviceListButton = new System.Windows.Forms.Button();
			this.SelectAllDelDeviceListButton = new System.Windows.Forms.Button();
			this.DeleteFontFormRegDeviceListView = new System.Windows.Forms.ListView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.DeleteCollectModeGroupBox.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// DeleteCollectModeGroupBox
			// 
			this.DeleteCollectModeGroupBox.Controls.Add(this.lklHelp);
			this.DeleteCollectModeGroupBox.Controls.Add(this.DeleteFontFormCollectButtobutton);
			this.DeleteCollectModeGroupBox.Controls.Add(this.groupBox4);
			this.DeleteCollectModeGroupBox.Controls.Add(this.label2);
			this.DeleteCollectModeGroupBox.Controls.Add(this.groupBox3);
			resources.ApplyResources(this.DeleteCollectModeGroupBox, "DeleteCollectModeGroupBox");
			this.DeleteCollectModeGroupBox.Name = "DeleteCollectModeGroupBox";
			this.DeleteCollectModeGroupBox.TabStop = false;
			// 
			// lklHelp
			// 
			resources.ApplyResources(this.lklHelp, "lklHelp");
			this.lklHelp.Name = "lklHelp";
			this.lklHelp.TabStop = true;
			this.lklHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelp_LinkClicked);
			// 
			// DeleteFontFormCollectButtobutton
			// 
			resources.ApplyResources(this.DeleteFontFormCollectButtobutton, "DeleteFontFormCollectButtobutton");
			this.DeleteFontFormCollectButtobutton.Name = "DeleteFontFormCollectButtobutton";
			this.DeleteFontFormCollectButtobutton.Click += new System.EventHandler(this.DeleteFontFormCollectButtobutton_Click);
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.ClearAllDelFontListButton);
			this.groupBox4.Controls.Add(this.SelectAllDelFontListButton);
			this.groupBox4.Controls.Add(this.ImportDelFontFormListButton);
			this.groupBox4.Controls.Add(this.RetrieveDeviceButton);
			this.groupBox4.Controls.Add(this.DeleteFontFormListView);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// ClearAllDelFontListButton
			// 
			resources.ApplyResources(this.ClearAllDelFontListButton, "ClearAllDelFontListButton");
			this.ClearAllDelFontListButton.Name = "ClearAllDelFontListButton";
			this.ClearAllDelFontListButton.Click += new System.EventHandler(this.ClearAllDelFontListButton_Click);
			// 
			// SelectAllDelFontListButton
			// 
			resources.ApplyResources(this.SelectAllDelFontListButton, "SelectAllDelFontListButton");
			this.SelectAllDelFontListButton.Name = "SelectAllDelFontListButton";
			this.SelectAllDelFontListButton.Click += new System.EventHandler(this.SelectAllDelFontListButton_Click);
			// 
			// ImportDelFontFormListButton
			// 
			resources.ApplyResources(this.ImportDelFontFormListButton, "ImportDelFontFormListButton");
			this.ImportDelFontFormListButton.Name = "ImportDelFontFormListButton";
			this.ImportDelFontFormListButton.Click += new System.EventHandler(this.ImportDelFontFormListButton_Click);
			// 
			// RetrieveDeviceButton
			// 
			resources.ApplyResources(this.RetrieveDeviceButton, "RetrieveDeviceButton");
			this.RetrieveDeviceButton.Name = "RetrieveDeviceButton";
			this.RetrieveDeviceButton.Click += new System.EventHandler(this.RetrieveDeviceButton_Click);
			// 
			// DeleteFontFormListView
			// 
			resources.ApplyResources(this.DeleteFontFormListView, "DeleteFontFormListView");
			this.DeleteFontFormListView.CheckBoxes = true;
			this.DeleteFontFormListView.FullRowSelect = true;
			this.DeleteFontFormListView.GridLines = true;
			this.DeleteFontFormListView.MultiSelect = false;
			this.DeleteFontFormListView.Name = "DeleteFontFormListView";
			this.DeleteFontFormListView.UseCompatibleStateImageBehavior = false;
			this.DeleteFontFormListView.View = System.Windows.Forms.View.Details;
			this.DeleteFontFormListView.Enter += new System.EventHandler(this.DeleteFontFormListView_Enter);
			this.DeleteFontFormListView.SelectedIndexChanged += new System.EventHandler(this.DeleteFontFormListViewSelectedIndexChnaged);
			this.DeleteFontFormListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DeleteFontFormListView_ItemCheck);
			this.DeleteFontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeleteFontFormListViewColumnClick);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.ClearAllDelDeviceListButton);
			this.groupBox3.Controls.Add(this.SelectAllDelDeviceListButton);
			this.groupBox3.Controls.Add(this.DeleteFontFormRegDeviceListView);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// ClearAllDelDeviceListButton
			// 
			resources.ApplyResources(this.ClearAllDelDeviceListButton, "ClearAllDelDeviceListButton");
			this.ClearAllDelDeviceListButton.Name = "ClearAllDelDeviceListButton";
			this.ClearAllDelDeviceListButton.Click += new System.EventHandler(this.ClearAllDelDeviceListButton_Click);
			// 
			// SelectAllDelDeviceListButton
			// 
			resources.ApplyResources(this.SelectAllDelDeviceListButton, "SelectAllDelDeviceListButton");
			this.SelectAllDelDeviceListButton.Name = "SelectAllDelDeviceListButton";
			this.SelectAllDelDeviceListButton.Click += new System.EventHandler(this.SelectAllDelDeviceListButton_Click);
			// 
			// DeleteFontFormRegDeviceListView
			// 
			resources.ApplyResources(this.DeleteFontFormRegDeviceListView, "DeleteFontFormRegDeviceListView");
			this.DeleteFontFormRegDeviceListView.CheckBoxes = true;
			this.DeleteFontFormRegDeviceListView.FullRowSelect = true;
			this.DeleteFontFormRegDeviceListView.GridLines = true;
			this.DeleteFontFormRegDeviceListView.Name = "DeleteFontFormRegDeviceListView";
			this.DeleteFontFormRegDeviceListView.UseCompatibleStateImageBehavior = false;
			this.DeleteFontFormRegDeviceListView.View = System.Windows.Forms.View.Details;
			this.DeleteFontFormRegDeviceListView.SelectedIndexChanged += new System.EventHandler(this.DeleteFontFormRegDeviceListViewSelectedIndexChanged);
			this.DeleteFontFormRegDeviceListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DeleteFontFormRegDeviceListView_ItemCheck);
			this.DeleteFontFormRegDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeleteFontFormRegDeviceListViewColumnClick);
			this.DeleteFontFormRegDeviceListView.Leave += new System.EventHandler(this.DeleteFontFormRegDeviceListView_Leave);
			// 
			// BulkDeleteMainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DeleteCollectModeGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BulkDeleteMainForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.BulkDeleteMainForm_Load);
			this.DeleteCollectModeGroupBox.ResumeLayout(false);
			this.DeleteCollectModeGroupBox.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
