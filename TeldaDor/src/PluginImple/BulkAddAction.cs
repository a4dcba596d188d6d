/*
 * Implements the host's IAction contract for a bulk-add feature. The host sets
 * TargetDeviceBeanList, then calls Init, which reads the plugin, extension and action IDs and
 * builds the MAC+IP lookup tables from that list. Execute refuses to run unless CanOperate is
 * true; otherwise it loads the registry rules, passes the filtered devices to a modal
 * BulkAddMainForm, and subscribes private handlers to the form's lock, access and change
 * callbacks. Each handler maps the form's FdDevInfo back to a device Key and re-raises the
 * matching host event. After the dialog closes, OnExit is raised once.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using DRADEVIO.bt.psda.Core.PluginAppInterface;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using DRADEVIO.bt.psda.Core.ExceptionHandler;
using DRADEVIO.bt.psda.Core.ApplicationCommon.Resource;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent;
using System.Net.NetworkInformation;



namespace TeldaDor.PluginImple
{
    // 一括追加機能のアクションクラス
    public class BulkAddAction : BulkActionBase, IAction, IDisposable
    {
        // プラグインID
        private String m_PluginID = "";
        // エクステンションID
        private String m_ExtensionID = "";
        // アクションID
        private String m_ActionID = "";
        // PSDA用エラーレベル
        private String m_ErrorLevel = "";
        // PSDA用エラーメッセージ
        private String m_ErrorMessage = "";

        // 接続情報
        private Bean m_AccessInfo;
        // アプリケーションコンテキスト
        private Bean m_AppContext;
        // 対象機器のキーリスト
        private StringCollection m_TargetDeviceList;

        /// <summary>
        /// Device beans supplied by the host through TargetDeviceBeanList; Init and the change
        /// handler both read it.
        /// </summary>
        private List<Bean> m_DevBeanList;

        /// <summary>
        /// Maps upper-cased MAC + IP to the device Key; built in Init.
        /// </summary>
        private Hashtable m_DevKeyList;

        /// <summary>
        /// Maps the same MAC + IP string to that device's own access-info copy; built in Init.
        /// </summary>
        private Hashtable m_AccessInfoList;

        /// <summary>
        /// ActionId
        /// </summary>
        public string ActionId
        {
            get { return m_ActionID; }
        }

        /// <summary>
        /// PSDA側から呼ばれるアプリケーションコンテキスト変更のメソッド
        /// AppContext変更時の処理を記述すること
        /// </summary>
        /// <param name="AppContext"></param>
        public void ChangeAppContext(Bean AppContext)
        {
            // m_AppContextを更新する
            m_AppContext = AppContext;
        }

        /// <summary>
        /// PSDA側から呼ばれるウィンドウ表示状態変更のメソッド
        /// WindowState変更時の処理を記述すること
        /// </summary>
        /// <param name="WindowState"></param>
        public void ChangeWindowState(string WindowState)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// PSDA側から呼び出される終了確認メソッド
        /// 終了OKの場合はTRUE、NGの場合はFALSEを返却する
        /// </summary>
        /// <returns></returns>
        public bool ConfirmQuit()
        {
            // 常にOK
            return (true);
        }

        /// <summary>
        /// PSDA側から呼び出される終了メソッド
        /// </summary>
        public void DoQuit()
        {
            // 別スレッドを起動している場合は、ここで終了すること
        }

        /// <summary>
        /// 機能起動
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public bool Execute(Form parent)
        {
            // CanOperateプロパティがTRUEならば処理を継続
            if (!m_CanOperate)
            {
                // The level name and message stored here are what GetLastErrorLevel and
                // GetLastErrorMessage return to the host after this false result.
                m_ErrorLevel = Enum.GetName(typeof(TeldaDor.Common.ErrorLvInfo), TeldaDor.Common.ErrorLvInfo.W);
                m_ErrorMessage = FdResource.GetString("TeldaDor_String_CanNotBulkOperate");
                return false;
            }
            // レジストリ情報の取得
            base.GetRegistryData();
            // メインフォームの生成
            TeldaDor.PluginGui.BulkAddMainForm frmMain = new TeldaDor.PluginGui.BulkAddMainForm();
            // ダイアログに機器情報を渡す
            frmMain.TargetDeviceBeanList = base.GetSupportedDeviceBeanList(m_DevBeanList);
            // イベントの登録
            frmMain.StartDeviceLockEvent += new TeldaDor.PluginGui.BulkProcessBase.StartDeviceLockDelegate(OnDoDeviceLock);
            frmMain.EndDeviceLockEvent += new TeldaDor.PluginGui.BulkProcessBase.EndDeviceLockDelegate(OnReleaseDeviceLock);
            frmMain.StartDeviceAccessEvent += new TeldaDor.PluginGui.BulkProcessBase.StartDeviceAccessDelegate(OnStartAccessToDevice);
            frmMain.EndDeviceAccessEvent += new TeldaDor.PluginGui.BulkProcessBase.EndDeviceAccessDelegate(OnEndAccessToDevice);
            frmMain.ChangeDeviceInfoEvent += new TeldaDor.PluginGui.BulkProcessBase.ChangeDeviceInfoDelegete(OnChangedDeviceInfo);
            // ダイアログ表示
            frmMain.ShowDialog(parent);
            // フォント一括を終了する
            EndFntDL();
            // Returns true once the dialog has closed and OnExit has been raised, whatever
            // happened inside the dialog.
            return true;
        }

        /// <summary>
        /// 拡張機能ID
        /// </summary>
        public string ExtensionId
        {
            get { return m_ExtensionID; }
        }

        /// <summary>
        /// PSDA側から呼び出されるエラー情報取得メソッド
        /// CanOperateプロパティがFalseの時だけ呼び出される。
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorLevel()
        {
            return m_ErrorLevel;
        }

        /// <summary>
        /// PSDA側から呼び出されるエラー情報取得メソッド
        /// CanOperateプロパティがFalseの時だけ呼び出される。
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMessage()
        {
            return m_ErrorMessage;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="AppContext">PSDA側アプリケーションコンテキスト</param>
        /// <param name="accessInfoBean"></param>
        /// <returns></returns>
        public bool Init(Bean AppContext, Bean accessInfoBean)
        {
            // TargetDeviceBeanList must already be set, because the lookup tables and the target
            // key list below are built from m_DevBeanList.
            m_AccessInfo = accessInfoBean;
            m_AppContext = AppContext;
            m_TargetDeviceList = new StringCollection();

            // These IDs are copied into every edit-lock event, so they must be read before any
            // handler runs.
            m_PluginID = AppContext.GetValueAsString("pluginid");
            m_ExtensionID = AppContext.GetValueAsString("extensionid");
            m_ActionID = AppContext.GetValueAsString("actionid");

            // デバイスキーリストを作成する
            m_DevKeyList = base.CreateDeviceKeyList(m_DevBeanList);

            // アクセス情報リストを作成する
            m_AccessInfoList = base.CreateAccessInfoList(accessInfoBean, m_DevBeanList);
            
            // 保持する対象機器のリストはすべてサポートしているとみなす
            foreach (Bean devBean in m_DevBeanList)
            {
                // Every held device Key is reported through TargetDeviceList, including devices
                // that GetSupportedDeviceBeanList later leaves out of the dialog.
                m_TargetDeviceList.Add(devBean.GetValueAsString("Key"));
            }

            return (true);
        }

        /// <summary>
        /// PSDA側から呼び出される稼動状態問い合わせメソッド
        /// </summary>
        /// <returns></returns>
        public bool IsAlive()
        {
            // 常にアイドル状態
            return false;
        }

        /// <summary>
        /// 機器アクセス実施イベント
        /// </summary>
        public event EventHandler<DeviceAccessEventArgs> OnAccess;

        /// <summary>
        /// 機器情報変更イベント
        /// </summary>
        public event EventHandler<DeviceInfoChangedEventArgs> OnDeviceInfoChanged;

        /// <summary>
        /// 機器情報編集ロック状態変更イベント
        /// </summary>
        public event EventHandler<EditLockEventArgs> OnDeviceInfoEditLock;

        /// <summary>
        /// 機能終了処理実施イベント
        /// </summary>
        public event EventHandler<DeviceAccessEventArgs> OnExit;

        /// <summary>
        /// 対象プラグインID
        /// </summary>
        public string PluginId
        {
            get { return m_PluginID; }
        }

        /// <summary>
        /// 対象機器キーリスト
        /// </summary>
        public StringCollection TargetDeviceList
        {
            get { return m_TargetDeviceList; }
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        public void Dispose()
        {
            // 処理なし
        }

        /// <summary>
        /// 機器情報をセットする
        /// </summary>
        public List<Bean> TargetDeviceBeanList 
        { 
            // Setting this after Init does not rebuild the lookup tables, so Init must be called
            // again for the new list to be used.
            set { m_DevBeanList = value; }
            get { return m_DevBeanList; }
        }

        /// <summary>
        /// デバイスロック情報をセットする
        /// </summary>
        /// <param name="targetInfo"></param>
        private void OnDoDeviceLock(FdDevInfo targetInfo)
        {
            // The lookup string is the form's MacAddress followed by IpAddress. It matches only if
            // the MAC is already upper case and the IP equals the bean's HostAddress, because the
            // table keys were built that way; devices that do not match raise no event.
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string key = m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress] as String;
                // The lock handler passes false as the last argument, and OnReleaseDeviceLock
                // passes true for the same device.
                EditLockEventArgs ev = new EditLockEventArgs(key, m_PluginID, m_ExtensionID, m_ActionID, false);
                this.OnDeviceInfoEditLock(this, ev);
            }
        }

        /// <summary>
        /// デバイスロック解除情報をセットする
        /// </summary>
        /// <param name="targetInfo"></param>
        private void OnReleaseDeviceLock(FdDevInfo targetInfo)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string key = m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress] as String;
                EditLockEventArgs ev = new EditLockEventArgs(key, m_PluginID, m_ExtensionID, m_ActionID, true);
                this.OnDeviceInfoEditLock(this, ev);
            }
        }

        /// <summary>
        /// 機器アクセス開始情報をセットする
        /// </summary>
        /// <param name="targetInfo"></param>
        private void OnStartAccessToDevice(FdDevInfo targetInfo)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string key = m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress] as String;
                // The same string indexes both tables. The stored per-device bean is modified in
                // place, so the end event later carries this start time alongside the end fields.
                Bean accessBean = m_AccessInfoList[targetInfo.MacAddress + targetInfo.IpAddress] as Bean;
                accessBean.SetValue("StartDatetime", DateTime.Now);
                DeviceAccessEventArgs ev = new DeviceAccessEventArgs(accessBean);
                ev.IsEnd = false;
                this.OnAccess(this, ev);
            }
        }

        /// <summary>
        /// 機器アクセス終了情報をセットする
        /// </summary>
        /// <param name="targetInfo"></param>
        private void OnEndAccessToDevice(FdDevInfo targetInfo, int status, string msg1, string msg2)
        {
            if (m_DevKeyList.Contains(targetInfo.MacAddress + targetInfo.IpAddress))
            {
                string key = m_DevKeyList[targetInfo.MacAddress + targetInfo.IpAddress] as String;
                Bean accessBean = m_AccessInfoList[targetInfo.MacAddress + targetInfo.IpAddress] as Bean;
                // The status code and both messages from the form are written onto the same bean
                // that carried the start time, then sent with IsEnd set to true.
                accessBean.SetValue("EndDatetime", DateTime.Now);
                accessBean.SetValue("Status", status);
                accessBean.SetValue("Description1", msg1);
                accessBean.SetValue("Description2", msg2);
                DeviceAccessEventArgs ev = new DeviceAccessEventArgs(accessBean);
                ev.IsEnd = true;
                this.OnAccess(this, ev);
            }
        }

        /// <summary>
        /// 機器情報変更通知をセットする
        /// </summary>
        /// <param name="backupDev"></param>
        /// <param name="changedDev"></param>
        private void OnChangedDeviceInfo(FdDevInfo backupDev, FdDevInfo changedDev)
        {
            // The device is identified by the new values in changedDev, not backupDev.
            if (m_DevKeyList.Contains(changedDev.MacAddress + changedDev.IpAddress))
            {
                string key = m_DevKeyList[changedDev.MacAddress + changedDev.IpAddress] as String;
                Bean changedBean = this.GetTargetDeviceBean(m_DevBeanList, key);
                StringCollection changedItemColl = new StringCollection();
                bool bIsChagned = false;

                // AdminPasswordのチェック
                if (changedDev.SaveAdminPwd)
                {
                    // Fields are compared only when the changed record has its save flag set.
                    // Turning a save flag off therefore produces no update for that group.
                    if (backupDev.SaveAdminPwd != changedDev.SaveAdminPwd)
                    {
                        changedBean.SetValue("IsAdminPasswordSaved", changedDev.SaveAdminPwd);
                        changedItemColl.Add("IsAdminPasswordSaved");
                        bIsChagned = true;
                    }
                    if (backupDev.AdminPassword != changedDev.AdminPassword)
                    {
                        changedBean.SetValue("AdministratorPassword", changedDev.AdminPassword);
                        changedItemColl.Add("AdministratorPassword");
                        bIsChagned = true;
                    }
                }
                // OpenAPIPasswordのチェック
                if (changedDev.SaveOpenApiPwd)
                {
                    // OpenAPI credentials live in the device bean's nested "OpenAPI" bean, not in
                    // the device bean itself.
                    Bean oapBean = changedBean.GetValueAsBean("OpenAPI");
                    if (backupDev.SaveOpenApiPwd != changedDev.SaveOpenApiPwd)
                    {
                        oapBean.SetValue("IsOpenApiPasswordSaved", changedDev.SaveOpenApiPwd);
                        changedItemColl.Add("IsOpenApiPasswordSaved");
                        bIsChagned = true;
                    }
                    if (backupDev.OpenApiLoginName != changedDev.OpenApiLoginName)
                    {
                        oapBean.SetValue("OpenApiLoginName", changedDev.OpenApiLoginName);
                        changedItemColl.Add("OpenApiLoginName");
                        bIsChagned = true;
                    }
                    if (backupDev.OpenApiPassword != changedDev.OpenApiPassword)
                    {
                        oapBean.SetValue("OpenApiPassword", changedDev.OpenApiPassword);
                        changedItemColl.Add("OpenApiPassword");
                        bIsChagned = true;
                    }
                }
                // The host is notified only if at least one field differed, and receives the names
                // of exactly the fields that were written.
                if (bIsChagned)
                {
                    DeviceInfoChangedEventArgs ev = new DeviceInfoChangedEventArgs(changedBean, changedItemColl);
                    this.OnDeviceInfoChanged(this, ev);
                }
            }
        }

        /// <summary>
        /// フォント一括終了処理を呼び出す
        /// </summary>
        private void EndFntDL()
        {
            // 終了時はクローズしたことを通知する
            DeviceAccessEventArgs ev = new DeviceAccessEventArgs(m_AccessInfo);
            // The exit event carries the original access info passed to Init, not any of the
            // per-device copies.
            ev.IsEnd = true;
            this.OnExit(this, ev);
        }
    }
}
