/*
 * Runs a bulk delete session for a list of device beans through a modal dialog and passes the
 * dialog's progress to the host as plugin events. The host assigns TargetDeviceBeanList and then
 * calls Init, which builds lookup tables keyed by MAC address joined to IP address. Execute shows
 * BulkDeleteMainForm and connects its lock, access and device-change callbacks to private
 * handlers. Each handler finds the device through those tables and raises OnDeviceInfoEditLock,
 * OnAccess or OnDeviceInfoChanged. When the dialog closes, OnExit is raised with the shared
 * access-info bean.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent;

using TeldaDor.PluginGui;
using System.Security.Cryptography;
using DRADEVIO.bt.psda.Core.Util;

namespace TeldaDor.PluginImple
{
    internal class BulkDeleteAction : BulkActionBase, IAction, IDisposable
    {
        private string m_PluginID = "";
        private string m_ExtensionID = "";
        private string m_ActionID = "";
        private Bean m_AccessInfo;
        private Bean m_AppContext;
		/// <summary>
		/// Holds the key of every device in m_DevBeanList, filled by Init in list order and exposed
		/// through TargetDeviceList.
		/// </summary>
		StringCollection m_TargetDeviceList;

        /// <summary>
        /// Set only by Execute when bulk operation is refused, and read back through
        /// GetLastErrorLevel and GetLastErrorMessage.
        /// </summary>
        private string m_ErrorLevel = "";
        private string m_ErrorMessage = "";

        /// <summary>
        /// Assigned through TargetDeviceBeanList and must be set before Init, which iterates it to
        /// build m_DevKeyList, m_AccessInfoList and m_TargetDeviceList.
        /// </summary>
        private List<Bean> m_DevBeanList;
        /// <summary>
        /// Maps MAC address plus IP address strings to device keys; every event handler checks this
        /// table first and ignores devices that are not in it.
        /// </summary>
        Hashtable m_DevKeyList;
        /// <summary>
        /// Uses the same MAC plus IP keys as m_DevKeyList and holds one access bean per device,
        /// whose times and status are updated in place before OnAccess is raised.
        /// </summary>
        Hashtable m_AccessInfoList;

        #region Member of IAction
        /// <name>ActionId</name>
        /// <summary>
        /// プラグイン内のアクションIDを取得する
        /// </summary>
        /// <param name="none"></param>
        /// <returns>アクションID</returns>
        public string ActionId
        {
            get { return this.m_ActionID; }
        }

        /// <name>ChangeAppContext</name>
        /// <summary>
        /// アプリケーションの情報が変わったことを通知する
        /// </summary>
        /// <param name="AppContext">アプリケーションコンテキスト情報</param>
        /// <returns>none</returns>
        public void ChangeAppContext(Bean AppContext)
        {
            this.m_AppContext = AppContext;
        }

        /// <name>ChangeWindowState</name>
        /// <summary>
        /// アプリケーションのウインドウ状態が変更されたことを通知する
        /// </summary>
        /// <param name="WindowState">アプリケーションのウインドウ状態(State.Normal/State.Minimize/State.Maximize)</param>
        /// <returns>none</returns>
        public void ChangeWindowState(string WindowState)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <name>ConfirmQuit</name>
        /// <summary>
        /// 終了処理確認<BR />
        /// Actionで終了してもよいか問い合わせ
        /// </summary>
        /// <param name="none"></param>
        /// <returns>true:終了可能 false：終了不可</returns>
        public bool ConfirmQuit()
        {
            return true;
        }

        /// <name>DoQuit</name>
        /// <summary>
        /// 終了処理を行なう。<BR />
        ///	・OnEventに定義したデリゲートから来た場合に使用<BR />
        /// （キャンセル可能時等）
        /// </summary>
        /// <param name="none"></param>
        /// <returns>none</returns>
        public void DoQuit()
        {
        }

        /// <name>Execute</name>
        /// <summary>
        /// 業務処理の実行
        /// </summary>
        /// <param name="parent">親ウインドハンドル</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool Execute(Form parent)
        {
            // When the base class reports that bulk operation is not possible, no dialog is shown;
            // the W level name and a resource message are stored for the error getters and false
            // is returned.
            if (!m_CanOperate)
            {
                m_ErrorLevel = Enum.GetName(typeof(Common.ErrorLvInfo), Common.ErrorLvInfo.W);
                m_ErrorMessage = FdResource.GetString("TeldaDor_String_CanNotBulkOperate");
                return false;
            }

            GetRegistryData();
            BulkDeleteMainForm mainForm = new BulkDeleteMainForm();
            // The dialog gets only the beans that GetSupportedDeviceBeanList keeps, while the
            // handlers below still look devices up in tables built from the full list.
            mainForm.TargetDeviceBeanList = GetSupportedDeviceBeanList(m_DevBeanList);
            mainForm.StartDeviceLockEvent += new BulkProcessBase.StartDeviceLockDelegate(OnDoDeviceLock);
            mainForm.EndDeviceLockEvent += new BulkProcessBase.EndDeviceLockDelegate(OnReleaseDeviceLock);
            mainForm.StartDeviceAccessEvent += new BulkProcessBase.StartDeviceAccessDelegate(OnStartAccessToDevice);
            mainForm.EndDeviceAccessEvent += new BulkProcessBase.EndDeviceAccessDelegate(OnEndAccessToDevice);
            mainForm.ChangeDeviceInfoEvent += new BulkProcessBase.ChangeDeviceInfoDelegete(OnChangedDeviceInfo);

            // ShowDialog blocks until the form closes, so every lock, access and change callback
            // fires during this call and before OnExit.
            mainForm.ShowDialog(parent);

            EndFntDL();

            // True is returned whatever happened to individual devices; per-device results reach
            // the host through OnAccess instead.
            return true;
        }

        /// <name>ExtensionId</name>
        /// <summary>
        /// 拡張機能IDを取得する
        /// </summary>
        /// <param name="none"></param>
        /// <returns>拡張機能ID</returns>
        public string ExtensionId
        {
            get { return this.m_ExtensionID; }
        }

        /// <name>GetLastErrorLevel</name>
        /// <summary>
        /// 処理実行時に発生したエラーのエラーレベル取得
        /// </summary>
        /// <param name="none"></param>
        /// <returns>エラーレベル</returns>
        public string GetLastErrorLevel()
        {
            return this.m_ErrorLevel;
        }

        /// <name>GetLastErrorMessage</name>
        /// <summary>
        /// 処理実行時に発生したメッセージ情報取得<BR />
        /// 発生したメッセージ情報が存在しない場合はNULLを設定する。<BR />
        /// </summary>
        /// <param name="none"></param>
        /// <returns>メッセージ情報</returns>
        public string GetLastErrorMessage()
        {
            return this.m_ErrorMessage;
        }

        /// <name>Init</name>
        /// <summary>
        /// 初期化処理<BR />
        /// 起動時に各機能拡張の固有情報を設定する
        /// </summary>
        /// <param name="AppContext">アプリケーションコンテキスト情報</param>
        /// <param name="accessInfoBean">アクセスコンテキスト情報</param>
        /// <returns>true:正常 false:異常</returns>
        public bool Init(Bean AppContext, Bean accessInfoBean)
        {
            m_AccessInfo = accessInfoBean;
            this.m_AppContext = AppContext;
            m_TargetDeviceList = new StringCollection();

            this.m_PluginID = AppContext.GetValueAsString("pluginid");
            this.m_ExtensionID = AppContext.GetValueAsString("extensionid");
            this.m_ActionID = AppContext.GetValueAsString("actionid");

            // Both tables are built from m_DevBeanList as it stands now, so a list assigned after
            // Init is not reflected in them.
            m_DevKeyList = CreateDeviceKeyList(m_DevBeanList);
            m_AccessInfoList = CreateAccessInfoList(accessInfoBean, m_DevBeanList);

            // Each device key is added to m_TargetDeviceList, and the same key is written to the
            // shared access bean on every pass. After the loop that bean holds the last device's
            // key, or is untouched if the list is empty.
            foreach (Bean device in m_DevBeanList)
            {
                m_TargetDeviceList.Add(device.GetValueAsString("Key"));
                m_AccessInfo.SetValue("Key", device.GetValueAsString("Key"));
            }
            return true;
        }

        /// <name>IsAlive</name>
        /// <summary>
        /// プラグインの稼動状態確認<BR />
        /// 相互排他が必要なアクションのみ実装<BR />
        /// </summary>
        /// <param name="none"></param>
        /// <returns>true:稼動中 false:非稼動中</returns>
        public bool IsAlive()
        {
            return false;
        }

        /// <summary>
        /// デバイスアクセスが変更されたことを通知するイベント
        /// </summary>
        public event EventHandler<DeviceAccessEventArgs> OnAccess;

        /// <summary>
        /// デバイス情報が変更されたことを通知するイベント
        /// </summary>
        public event EventHandler<DeviceInfoChangedEventArgs> OnDeviceInfoChanged;

        /// <summary>
        /// デバイス情報の変更可否が変更したことを通知するイベント
        /// </summary>
        public event EventHandler<EditLockEventArgs> OnDeviceInfoEditLock;

        /// <summary>
        /// 終了アクション開始を通知するイベント
        /// </summary>
        public event EventHandler<DeviceAccessEventArgs> OnExit;

        /// <name>PluginId</name>
        /// <summary>
        /// プラグインIDを取得する
        /// </summary>
        /// <param name="none"></param>
        /// <returns>プラグインID</returns>
        public string PluginId
        {
            get { return this.m_PluginID; }
        }
        #endregion

		/// <name>TargetDeviceList</name>
		/// <summary>
		/// 制御対象のデバイス情報を取得する<BR />
		/// アクションが対象とするデバイス情報一覧を取得する。<BR />
		/// 取得できるものの中から、プラグイン機能に対応するものだけでいい<BR />
		/// デバイスIDに必ず対応するものを対象とする。<BR />
		/// </summary>
		/// <returns>対象デバイス情報一覧</returns>
		public StringCollection  TargetDeviceList
		{
			get { return  this.m_TargetDeviceList; }
		}

        #region Member of IDisposable

        public void Dispose()
        {

        }

        #endregion

        #region member of MyInterface

        public List<Bean> TargetDeviceBeanList
        {
            get { return m_DevBeanList; }
            set { m_DevBeanList = value; }
        }

        #endregion

        #region -- for event method ---

        private void OnDoDeviceLock(FdDevInfo targetInfo)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string devKey = (string)m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress];

                EditLockEventArgs arg = new EditLockEventArgs(devKey, m_PluginID, m_ExtensionID, m_ActionID, false);
                this.OnDeviceInfoEditLock(this, arg);
            }
        }

        /// <summary>
        /// Uses the same lookup as OnDoDeviceLock but raises the edit-lock event with true.
        /// </summary>
        private void OnReleaseDeviceLock(FdDevInfo targetInfo)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string devKey = (string)m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress];

                EditLockEventArgs arg = new EditLockEventArgs(devKey, m_PluginID, m_ExtensionID, m_ActionID, true);
                this.OnDeviceInfoEditLock(this, arg);
            }
        }

        /// <summary>
        /// Stamps StartDatetime on the device's access bean and raises OnAccess with IsEnd set to
        /// false.
        /// </summary>
        private void OnStartAccessToDevice(FdDevInfo targetInfo)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string devKey = (string)m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress];
                Bean accessInfo = (Bean)m_AccessInfoList[targetInfo.MacAddress + targetInfo.IpAddress];

                accessInfo.SetValue("StartDatetime", DateTime.Now);

                DeviceAccessEventArgs arg = new DeviceAccessEventArgs(accessInfo);
                arg.IsEnd = false;
                this.OnAccess(this, arg);
            }
        }

        /// <summary>
        /// Writes the end time, the numeric status and both messages into the same bean that
        /// OnStartAccessToDevice stamped, so the host receives one bean that carries both start and
        /// end data.
        /// </summary>
        private void OnEndAccessToDevice(FdDevInfo targetInfo, int status, string msg1, string msg2)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string devKey = (string)m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress];
                Bean accessInfo = (Bean)m_AccessInfoList[targetInfo.MacAddress + targetInfo.IpAddress];

                accessInfo.SetValue("EndDatetime", DateTime.Now);
                accessInfo.SetValue("Status", status);
                accessInfo.SetValue("Description1", msg1);
                accessInfo.SetValue("Description2", msg2);

                DeviceAccessEventArgs arg = new DeviceAccessEventArgs(accessInfo);
                arg.IsEnd = true;
                this.OnAccess(this, arg);
            }
        }

        /// <summary>
        /// Only the changed device's MAC and IP are used for the lookup, and backupDev is not read.
        /// The matching bean from m_DevBeanList is modified in place.
        /// </summary>
        private void OnChangedDeviceInfo(FdDevInfo backupDev, FdDevInfo changedDev)
        {
            if (m_DevKeyList.Contains(changedDev.MacAddress + changedDev.IpAddress))
            {
                Bean targetDevice;

                string devKey = (string)m_DevKeyList[changedDev.MacAddress + changedDev.IpAddress];
                targetDevice = GetTargetDeviceBean(m_DevBeanList, devKey);

                StringCollection changedKeyList = new StringCollection();

                bool isChanged = false;
                // Admin password fields are written only when SaveAdminPwd is true; a false flag
                // leaves the stored flag and password as they were and adds nothing to
                // changedKeyList.
                if (changedDev.SaveAdminPwd)
                {
                    targetDevice.SetValue("IsAdminPasswordSaved", changedDev.SaveAdminPwd);
                    changedKeyList.Add("IsAdminPasswordSaved");
                    isChanged = true;

                    targetDevice.SetValue("AdministratorPassword", changedDev.AdminPassword);
                    changedKeyList.Add("AdministratorPassword");
                    isChanged = true;
                }

                // Open API login name, password and saved flag are written into the device's
                // OpenAPI sub-bean only when SaveOpenApiPwd is true.
                if (changedDev.SaveOpenApiPwd)
                {
                    Bean openAPI = targetDevice.GetValueAsBean("OpenAPI");

                    openAPI.SetValue("IsOpenApiPasswordSaved", changedDev.SaveOpenApiPwd);
                    changedKeyList.Add("IsOpenApiPasswordSaved");
                    isChanged = true;

                    openAPI.SetValue("OpenApiLoginName", changedDev.OpenApiLoginName);
                    changedKeyList.Add("OpenApiLoginName");
                    isChanged = true;

                    openAPI.SetValue("OpenApiPassword", changedDev.OpenApiPassword);
                    changedKeyList.Add("OpenApiPassword");
                    isChanged = true;
                }

                // The event is raised only if at least one block ran; with both flags true,
                // changedKeyList names five fields.
                if (isChanged)
                {
                    DeviceInfoChangedEventArgs arg = new DeviceInfoChangedEventArgs(targetDevice, changedKeyList);
                    this.OnDeviceInfoChanged(this, arg);
                }
            }
        }
        #endregion

        /// <summary>
        /// Raised once per Execute after the dialog closes, carrying m_AccessInfo with IsEnd set to
        /// true.
        /// </summary>
        private void EndFntDL()
        {
            DeviceAccessEventArgs arg = new DeviceAccessEventArgs(m_AccessInfo);
            arg.IsEnd = true;
            this.OnExit(this, arg);
        }

    }
}
