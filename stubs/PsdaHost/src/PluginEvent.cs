// Stand-in for the host program's plug-in event arguments (DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent):
// what an action reports to the host about device access, device edit locks and changed device settings.
using System;
using System.Collections.Specialized;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;

namespace DRADEVIO.bt.psda.Core.PluginAppInterface.pluginEvent
{
    /// <summary>
    /// The start (IsEnd false) or end (IsEnd true) of an access to a device, or the end of an action.
    /// </summary>
    public class DeviceAccessEventArgs : EventArgs
    {
        private Bean accessInfo;
        private bool isEnd;

        /// <param name="accessInfo">Key, StartDatetime, EndDatetime, Status, Description1, Description2</param>
        public DeviceAccessEventArgs(Bean accessInfo)
        {
            this.accessInfo = accessInfo;
        }

        public Bean AccessInfo
        {
            get { return this.accessInfo; }
        }

        public bool IsEnd
        {
            get { return this.isEnd; }
            set { this.isEnd = value; }
        }
    }

    /// <summary>
    /// A device record the action has changed, with the names of the changed values.
    /// </summary>
    public class DeviceInfoChangedEventArgs : EventArgs
    {
        private Bean device;
        private StringCollection changedKeys;

        public DeviceInfoChangedEventArgs(Bean device, StringCollection changedKeys)
        {
            this.device = device;
            this.changedKeys = changedKeys;
        }

        public Bean Device
        {
            get { return this.device; }
        }

        public StringCollection ChangedKeys
        {
            get { return this.changedKeys; }
        }
    }

    /// <summary>
    /// Forbids (editable false) or allows again (editable true) editing a device in the host while an action uses it.
    /// </summary>
    public class EditLockEventArgs : EventArgs
    {
        private string deviceKey;
        private string pluginId;
        private string extensionId;
        private string actionId;
        private bool editable;

        public EditLockEventArgs(string deviceKey, string pluginId, string extensionId, string actionId, bool editable)
        {
            this.deviceKey = deviceKey;
            this.pluginId = pluginId;
            this.extensionId = extensionId;
            this.actionId = actionId;
            this.editable = editable;
        }

        public string DeviceKey
        {
            get { return this.deviceKey; }
        }

        public string PluginId
        {
            get { return this.pluginId; }
        }

        public string ExtensionId
        {
            get { return this.extensionId; }
        }

        public string ActionId
        {
            get { return this.actionId; }
        }

        public bool Editable
        {
            get { return this.editable; }
        }
    }
}
