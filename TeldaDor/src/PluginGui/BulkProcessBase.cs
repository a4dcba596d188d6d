/*
 * Serves as a base form for bulk device work. It turns bean lists into flagged device-info entries
 * and confirms a device by logging in through the SDK, then running a follow-up dialog. It
 * collects error details reported by jobs and passes lock, access and info-change notices to
 * subscribers through events. ConfirmDevice works on the shared fdInfo connection state. Each of
 * its exits after a login attempt disconnects, and each failure exit also clears the current
 * device info.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;

namespace TeldaDor.PluginGui
{
	public class BulkProcessBase : BaseForm
	{
		public static readonly int maxList = 256;
		
		/// <summary>
		/// Filled by errorJobToDeivceHandler. Once any error job has been reported, isExistError
		/// stays true, since nothing in this class resets it.
		/// </summary>
		protected FdErrorDetailsJobCollection errDetailList;
		protected bool isExistError;

		private IContainer components;

		public BulkProcessBase( )
		{
			InitializeComponent( );
		}

        /// <summary>
        /// Builds one FdDevInfo per bean, in input order, via CreateDeviceInfo, and ORs bit
        /// 0x00000001 into each entry's Attribute before adding it. An empty bean list yields an
        /// empty ArrayList.
        /// </summary>
        protected ArrayList CreateDeviceInfoList(List<Bean> devBeanList)
		{
			ArrayList devInfoList = new ArrayList( );
			FdDevInfo devInfo;
			foreach( DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean devBean in devBeanList)
			{
				devInfo = CreateDeviceInfo( devBean );
				devInfo.Attribute |= 0x00000001;
				devInfoList.Add( devInfo );
			}
			return devInfoList;
		}

		/// <summary>
		/// Handler for job errors: it marks that an error occurred and appends the detail, so
		/// several errors build up in arrival order.
		/// </summary>
		public void errorJobToDeivceHandler(object sender, ErrorJobToDeviceEventArgs e)
		{
			isExistError = true;
			errDetailList.Add(e.Detail);
		}

		/// <summary>
		/// Returns 1 when the device is confirmed, or when bit 0x00000080 is already set, in which
		/// case nothing is done. Returns 0 on failure, or -1 on failure if DevLogin set newfdifcfg.
		/// Example: a login that fails after DevLogin set newfdifcfg to true returns -1.
		/// </summary>
		public int ConfirmDevice(ref FdDevInfo fdDevInfo)
		{
			bool newfdifcfg = false;
			if( ( fdDevInfo.Attribute & 0x00000080 ) == 0 )
			{
				// Bit 0x00000002 stays set on every failure return; only the success branch at the
				// end clears it.
				fdDevInfo.Attribute |= 0x00000002;
				OpenAPISDKIFForm ofrm = new OpenAPISDKIFForm( fdInfo, 8 );
				ofrm.Show( );
				ofrm.Update( );

				// A fresh SDK object replaces the one held in fdInfo and is initialized before the
				// login.
				fdInfo.cls_lSDKv2 = new DRADEVIO.OpenApiSDKv3.Outer.OpenApiSDKv3();
				fdInfo.cls_lSDKv2.Initialize();

				if (!DevLogin( fdInfo.cls_lSDKv2, fdDevInfo , false ,ref newfdifcfg ) )
				{
					FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
					ofrm.Close( );
					MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg15") + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					fdInfo.ClearCurConDevInfo();
					return newfdifcfg ? -1 : 0;
				}
				// Bit 0x00000400 is set only after a successful login and is kept even if a later
				// step fails.
				fdDevInfo.Attribute |= 0x00000400;
				ofrm.Close( );

				DialogResult dlgrslt = DialogResult.None;
				// If the thread behind OpenAPISDKIFForm is still alive, the mode-9 dialog is
				// skipped and the result is treated as Cancel.
				if (OpenAPISDKIFForm.IsThreadAlive())
				{
					dlgrslt = DialogResult.Cancel;
				}
				else
				{
					OpenAPISDKIFForm frmHDDThread = new OpenAPISDKIFForm(fdInfo, 9);
					dlgrslt = frmHDDThread.ShowDialog();
					frmHDDThread.Dispose();
				}

				// This check runs before the dialog result is looked at, so it takes precedence
				// even when the dialog was cancelled. It logs out through cls_lSDKv2 whatever the
				// product mode.
				if (fdDevInfo.HddLessFlags)
				{
					FdSDKIF.DevLogout(fdInfo.cls_lSDKv2);
					FdSDKIF.SDKDisConnect(fdInfo.cls_lSDKv2);

				    MessageBox.Show(FdTxtResource.GetString( "TeldaDor_String_FSInfoHddLess_BulkAddDelete"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    fdInfo.ClearCurConDevInfo();
                    return newfdifcfg ? -1 : 0;
				}
				else if( dlgrslt == DialogResult.Cancel )
				{
					// Mirage3rd devices log out through the m3_ISDKv2 calls, all others through
					// cls_lSDKv2.
					if (fdDevInfo.IsProductModeMirage3rd())
					{
                        FdSDKIF.M3DevLogout(fdInfo.m3_ISDKv2);
                        FdSDKIF.M3SDKDisConnect(fdInfo.m3_ISDKv2);
					}
					else
					{
                        FdSDKIF.DevLogout(fdInfo.cls_lSDKv2);
                        FdSDKIF.SDKDisConnect(fdInfo.cls_lSDKv2);
					}
					MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg1") + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					fdInfo.ClearCurConDevInfo();
					return newfdifcfg ? -1 : 0;
				}
				else
				{
					if (fdDevInfo.IsProductModeMirage3rd())
					{
                        FdSDKIF.M3DevLogout(fdInfo.m3_ISDKv2);
                        FdSDKIF.M3SDKDisConnect(fdInfo.m3_ISDKv2);
					}
					else
					{
                        FdSDKIF.DevLogout(fdInfo.cls_lSDKv2);
                        FdSDKIF.SDKDisConnect(fdInfo.cls_lSDKv2);
					}
					// On success, fdInfo's registration info is cleared through
					// ClearRegDevInfoDEL, the data is then written with SetFdDataToBinRegistryKey,
					// and only after that is bit 0x00000002 removed.
					fdInfo.ClearRegDevInfoDEL();
					fdInfo.BinData.SetFdDataToBinRegistryKey();
					fdDevInfo.Attribute &= ~(uint)0x00000002;
				}
			}
			return 1;
		}

		#region //DeviceLockEvent
		public delegate void StartDeviceLockDelegate( FdDevInfo targetInfo );
		public delegate void EndDeviceLockDelegate( FdDevInfo targetInfo );

		public event StartDeviceLockDelegate StartDeviceLockEvent;
		public event EndDeviceLockDelegate EndDeviceLockEvent;

		/// <summary>
		/// These protected helpers raise the events directly, so derived forms notify subscribers
		/// by calling them.
		/// </summary>
		protected void StartDeviceLock( FdDevInfo targetInfo )
		{
			StartDeviceLockEvent( targetInfo );
		}
		protected void EndDeviceLock( FdDevInfo targetInfo )
		{
			EndDeviceLockEvent( targetInfo );
		}

		#endregion
	
		#region // DeviceAccessEvent

		public delegate void StartDeviceAccessDelegate( FdDevInfo targetInfo );
		public delegate void EndDeviceAccessDelegate( FdDevInfo targetInfo, int status, string msg1, string msg2 );

		public event StartDeviceAccessDelegate StartDeviceAccessEvent;
		public event EndDeviceAccessDelegate EndDeviceAccessEvent;

		protected void StartDeviceAccess( FdDevInfo targetInfo )
		{
			StartDeviceAccessEvent( targetInfo );
		}
		protected void EndDeviceAccess( FdDevInfo targetInfo, int status, string msg1, string msg2 )
		{
			EndDeviceAccessEvent( targetInfo, status, msg1, msg2 );
		}

		/// <summary>
		/// Raises EndDeviceAccessEvent once per entry with the same status and messages. The
		/// foreach casts each element of targetList to FdDevInfo.
		/// </summary>
		protected void MultiEndDeviceAccess( ArrayList targetList, int status, string msg1, string msg2 )
		{
			foreach ( FdDevInfo targetInfo in targetList )
			{
				EndDeviceAccess( targetInfo, status, msg1, msg2 );
			}
		}

		#endregion

		#region // ChangeDeviceInfoEvent
		public delegate void ChangeDeviceInfoDelegete( FdDevInfo backupDev, FdDevInfo changedDev );
		public event ChangeDeviceInfoDelegete ChangeDeviceInfoEvent;
		
		/// <summary>
		/// Passes both the backup copy and the changed device to subscribers.
		/// </summary>
		protected void DeviceInfoChanged( FdDevInfo backupDev, FdDevInfo changedDev )
		{
			ChangeDeviceInfoEvent( backupDev, changedDev );
		}
		#endregion

		/// <summary>
		/// Disposes the designer container, when there is one, before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent( )
		{
			components = new Container( );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "BulkProcessBase";
		}
	}
}
