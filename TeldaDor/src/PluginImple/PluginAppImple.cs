/*
 * Connects the host's plugin interface to the font add/delete tools. The host calls Init to hand
 * over the application context, then ConfirmSelectedDevice to record the devices and selection,
 * and then GetAction, which reads the language from that context and the first key from the stored
 * selection. GetAction sets the thread culture, loads resources, and returns either a
 * single-device window or a bulk action. Open single-device windows are tracked by device key, and
 * bulk actions are marked operable only while none are open.
 */
namespace TeldaDor.PluginImple
{
    using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
    using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Threading;
    using DRADEVIO.bt.psda.Core.PluginAppInterface.Common;
    using System.Windows.Forms;
    using Microsoft.Win32;

    internal class PluginAppImple : IPlugin, IDisposable
    {
        /// <summary>
        /// Set by Init. GetAction reads its Language value, so calling GetAction before Init fails
        /// on a null reference.
        /// </summary>
        private DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean m_AppContext;
        private List<DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean> m_DeviceList;
        /// <summary>
        /// Keys recorded by ConfirmSelectedDevice. The FontAddDelete branch uses the first entry
        /// here, not the list passed to GetAction.
        /// </summary>
        private StringCollection m_SelectedList;
        /// <summary>
        /// Keys of devices whose add/delete window is open. Each window adds one entry and each
        /// close removes one, so opening the same device twice leaves two entries.
        /// </summary>
        private StringCollection m_OperatePluginList;

        public PluginAppImple()
        {
            m_OperatePluginList = new StringCollection();
        }

        /// <summary>
        /// ビットマップの文字コード対応が、フランス語・ドイツ語・イタリア語・スペイン語の影響で、
        /// 表示しきれないので対策反映
        /// </summary>
        private static void CheckCultureUI(ref string cultureUI)
        {
            try
            {
                // Any culture not listed here, including null, falls through to en-US. For
                // example, "pt-BR" becomes "en-US", while "de-DE" is kept.
                switch (cultureUI)
                {
                    case "ja-JP":
                    case "en-US":
                    case "fr-FR":
                    case "de-DE":
                    case "it-IT":
                    case "es-ES":
                        return;
                }
                cultureUI = "en-US";
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        bool IPlugin.ConfirmSelectedDevice(string extensionID, string actionID, List<DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean> DeviceList, StringCollection SelectedDeviceList)
        {
            m_DeviceList = DeviceList;
            m_SelectedList = SelectedDeviceList;

            return true;
        }

        List<IAction> IPlugin.GetAction(string extensionID, string actionID, List<DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean> DeviceList, StringCollection SelectedDeviceList)
        {
            var actionList = new List<IAction>();

            var language = m_AppContext.GetValueAsString("Language");
            CheckCultureUI(ref language);
            // Both the UI and formatting cultures are replaced only when the UI culture name
            // differs, so a thread that already matches keeps its own formatting culture.
            if (language != Thread.CurrentThread.CurrentUICulture.Name)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
            }
            FdResource.Initialize();
            // Text resources are keyed by the neutral parent culture, so "fr-FR" loads them with
            // "fr".
            FdTxtResource.Initialize(Thread.CurrentThread.CurrentUICulture.Parent.Name);

            if (actionID.Equals("FontAddDelete"))
            {
                var mainWindow = new global::TeldaDor.PluginGui.AddDeleteMainForm();
                // On close, the window passes its device key back through ClosePlugin, which keeps
                // m_OperatePluginList in step with the open windows.
                mainWindow.OnClosePluginEvent += new global::TeldaDor.PluginGui.AddDeleteMainForm.ClosePluginDelegate(this.ClosePlugin);
                mainWindow.TargetDeviceInfoBean = this.GetTargetDeviceBean(m_SelectedList[0]);

                m_OperatePluginList.Add(m_SelectedList[0]);
                actionList.Add(mainWindow);
            }
            else if (actionID.Equals("FontBulkAdd"))
            {
                var act = new BulkAddAction();
                // Evaluated when the action is built, so a window opened afterwards does not
                // change this value.
                act.CanOperate = this.CanBulkOperate();
                act.TargetDeviceBeanList = DeviceList;
                actionList.Add(act);
            }
            else if (actionID.Equals("FontBulkDelete"))
            {
                var act = new BulkDeleteAction();
                act.CanOperate = this.CanBulkOperate();
                act.TargetDeviceBeanList = DeviceList;
                actionList.Add(act);
            }

            // An unrecognised action ID yields an empty list.
            return actionList;
        }

        IDeviceDeleteHook IPlugin.GetDeviceDeleteHook(string extensionID, string hookID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IDeviceImportHook IPlugin.GetDeviceImportHook(string extensionID, string hookID)
        {
            return new DeviceImportHookImpl();
        }

        IDeviceRegistPanel IPlugin.GetRegistDevicePanel(string categoryName)
        {
            var dialog = new global::TeldaDor.PluginGui.DevicePanel.PortDialog();
            return dialog;
        }

        IIsTargetDeviceHook IPlugin.GetTargetDeviceHook(string extensionID, string hookID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IPlugin.Init(DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean AppContext)
        {
            m_AppContext = AppContext;
            m_PluginId = (string)AppContext.GetValueAsString(@"pluginid");

            return true;
        }

        private DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean GetTargetDeviceBean(String key)
        {
            // Linear search on the Key value. The first match wins, and null is returned when
            // nothing matches, which leaves the window's target bean null.
            foreach (DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean bean in m_DeviceList)
            {
                if (key == bean.GetValueAsString("Key"))
                {
                    return bean;
                }
            }

            return null;
        }

        private void ClosePlugin(String key)
        {
            // Removes only the first matching entry, so one close undoes one open. An unknown key
            // is ignored.
            for (int index = 0; index < m_OperatePluginList.Count; index++)
            {
                if (m_OperatePluginList[index] == key)
                {
                    m_OperatePluginList.RemoveAt(index);
                    break;
                }
            }
        }

        private bool CanBulkOperate()
        {
            // True only while no single-device window is registered.
            return (m_OperatePluginList.Count == 0 ? true : false);
        }

        void IDisposable.Dispose()
        {
        }

        /// <summary>
        /// Filled from the context's pluginid value in Init.
        /// </summary>
        private string m_PluginId = "";
    }



}
