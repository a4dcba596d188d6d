// Stand-in for the host program's plug-in interfaces (DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface):
// what a plug-in implements so that the host can start its actions, hooks and device-registration panel.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent;

namespace DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface
{
    /// <summary>
    /// The plug-in object the host creates. Call order: Init, ConfirmSelectedDevice, GetAction.
    /// </summary>
    public interface IPlugin
    {
        bool Init(Bean AppContext);
        bool ConfirmSelectedDevice(string extensionID, string actionID, List<Bean> DeviceList, StringCollection SelectedDeviceList);
        List<IAction> GetAction(string extensionID, string actionID, List<Bean> DeviceList, StringCollection SelectedDeviceList);
        IDeviceDeleteHook GetDeviceDeleteHook(string extensionID, string hookID);
        IDeviceImportHook GetDeviceImportHook(string extensionID, string hookID);
        IDeviceRegistPanel GetRegistDevicePanel(string categoryName);
        IIsTargetDeviceHook GetTargetDeviceHook(string extensionID, string hookID);
    }

    /// <summary>
    /// One action of a plug-in. The host subscribes to the four events before Init and Execute.
    /// </summary>
    public interface IAction
    {
        string ActionId { get; }
        string ExtensionId { get; }
        string PluginId { get; }
        /// <summary>The keys of the devices the action works on.</summary>
        StringCollection TargetDeviceList { get; }

        bool Init(Bean AppContext, Bean accessInfoBean);
        bool Execute(Form parent);
        void ChangeAppContext(Bean AppContext);
        void ChangeWindowState(string WindowState);
        bool ConfirmQuit();
        void DoQuit();
        bool IsAlive();
        /// <summary>"S", "W" or "E", read after Execute returned false.</summary>
        string GetLastErrorLevel();
        string GetLastErrorMessage();

        event EventHandler<DeviceAccessEventArgs> OnAccess;
        event EventHandler<DeviceInfoChangedEventArgs> OnDeviceInfoChanged;
        event EventHandler<EditLockEventArgs> OnDeviceInfoEditLock;
        event EventHandler<DeviceAccessEventArgs> OnExit;
    }

    /// <summary>
    /// Hands the host the devices an older program registered. Call order: Init, GetOldVersionDeviceList,
    /// NotifyRegisteredDevice.
    /// </summary>
    public interface IDeviceImportHook
    {
        /// <param name="NewDeviceSeed">the device record each returned device starts from</param>
        bool Init(Bean AppContext, Bean NewDeviceSeed);
        List<Bean> GetOldVersionDeviceList();
        bool NotifyRegisteredDevice(List<Bean> RegistedDeviceList);
    }

    /// <summary>
    /// A hook run when the host deletes devices.
    /// </summary>
    public interface IDeviceDeleteHook
    {
    }

    /// <summary>
    /// A hook that tells the host which devices an action applies to.
    /// </summary>
    public interface IIsTargetDeviceHook
    {
    }

    /// <summary>
    /// A control the host shows in its device-registration window to edit the plug-in's own device settings.
    /// </summary>
    public interface IDeviceRegistPanel
    {
        /// <summary>Shows the device's settings.</summary>
        void SetTargetData(Bean target);
        /// <summary>Writes the input back to the device; false if the input is not valid.</summary>
        bool UpdateTargetData(Bean target, bool isClosing);
        /// <summary>The message the host shows when UpdateTargetData returned false.</summary>
        string GetErrorMessage();
        /// <summary>The control the host focuses when UpdateTargetData returned false.</summary>
        Control GetErrorControl();
    }
}
