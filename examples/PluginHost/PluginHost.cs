// A short example of the device-management host program's part (the host itself can't be had): it loads the
// plug-in from TeldaDor.exe, hands it the host's device records read from a small file, runs its actions, its
// device import hook and its device registration panel, and prints what the plug-in reports to the host.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;

namespace PluginHost
{
    public static class Program
    {
        private const string PluginId = "FontManagement";
        private const string ExtensionId = "FontManagement";

        /// <summary>
        /// PluginHost [device file] name...: runs each named part in turn: FontAddDelete, FontBulkAdd, FontBulkDelete
        /// (the plug-in's actions), Import (the device import hook), Panel (the device registration panel). The
        /// devices come from the file (devices.txt beside the host when none is named); the first one is selected.
        /// Single-device windows stay open while the later parts run; the host ends when the last one is closed.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string deviceFile = Path.Combine(folder, "devices.txt");
            List<string> parts = new List<string>();
            foreach (string arg in args)
            {
                if (File.Exists(arg)) deviceFile = arg; else parts.Add(arg);
            }

            // PluginAppImple is internal: the host creates it by its name.
            Assembly teldaDor = Assembly.LoadFrom(Path.Combine(folder, "TeldaDor.exe"));
            IPlugin plugin = (IPlugin)Activator.CreateInstance(teldaDor.GetType("TeldaDor.PluginImple.PluginAppImple"), true);
            Bean appContext = new Bean();
            appContext.SetValue("pluginid", PluginId);
            appContext.SetValue("Language", "en-US");
            plugin.Init(appContext);

            List<Bean> devices = ReadDevices(deviceFile);
            StringCollection selected = new StringCollection();
            selected.Add(devices[0].GetValueAsString("Key"));

            ApplicationContext windows = new ApplicationContext();
            int open = 0;
            foreach (string part in parts)
            {
                if (part == "Import")
                {
                    Import(plugin, appContext);
                    continue;
                }
                if (part == "Panel")
                {
                    Panel(plugin, devices[0]);
                    continue;
                }
                // GetAction works on the devices ConfirmSelectedDevice was given.
                plugin.ConfirmSelectedDevice(ExtensionId, part, devices, selected);
                foreach (IAction action in plugin.GetAction(ExtensionId, part, devices, selected))
                {
                    Subscribe(action);
                    Bean actionContext = new Bean();
                    actionContext.SetValue("pluginid", PluginId);
                    actionContext.SetValue("extensionid", ExtensionId);
                    actionContext.SetValue("actionid", part);
                    action.Init(actionContext, new Bean());

                    // The single-device window is the action itself and sets itself up in its Load: shown before Execute.
                    Form window = action as Form;
                    if (window != null) window.Show();
                    if (!action.Execute(window))
                    {
                        Console.WriteLine("{0} refused ({1}): {2}", part, action.GetLastErrorLevel(), action.GetLastErrorMessage());
                        if (window != null) window.Close();
                    }
                    else if (window != null)
                    {
                        open++;
                        window.FormClosed += (sender, e) => { if (--open == 0) windows.ExitThread(); };
                    }
                }
            }
            if (open > 0) Application.Run(windows);
        }

        /// <summary>
        /// One "Name=value" line per value, a blank line between devices; "OpenAPI.Name" is a value of the device's
        /// OpenAPI settings.
        /// </summary>
        private static List<Bean> ReadDevices(string file)
        {
            List<Bean> devices = new List<Bean>();
            Bean device = null;
            foreach (string line in File.ReadAllLines(file))
            {
                int separator = line.IndexOf('=');
                if (separator < 0)
                {
                    device = null;
                    continue;
                }
                if (device == null)
                {
                    device = new Bean();
                    devices.Add(device);
                }
                string name = line.Substring(0, separator);
                Bean owner = name.StartsWith("OpenAPI.") ? device.GetValueAsBean("OpenAPI") : device;
                owner.SetValue(name.Substring(name.IndexOf('.') + 1), line.Substring(separator + 1));
            }
            return devices;
        }

        private static void Subscribe(IAction action)
        {
            action.OnDeviceInfoEditLock += (sender, e) => Console.WriteLine("{0} edit lock: device {1} editable {2} ({3} {4})",
                e.ActionId, e.DeviceKey, e.Editable, e.PluginId, e.ExtensionId);
            action.OnAccess += (sender, e) => PrintAccess(e.IsEnd ? "access end" : "access start", e.AccessInfo);
            action.OnExit += (sender, e) => PrintAccess("exit", e.AccessInfo);
            action.OnDeviceInfoChanged += (sender, e) =>
            {
                foreach (string key in e.ChangedKeys)
                {
                    string value = e.Device.GetValueAsString(key);
                    if (value == "") value = e.Device.GetValueAsBean("OpenAPI").GetValueAsString(key);
                    Console.WriteLine("device {0} changed: {1} = {2}", e.Device.GetValueAsString("Key"), key, value);
                }
            };
        }

        private static void PrintAccess(string what, Bean access)
        {
            Console.WriteLine("{0}: device {1} start {2} end {3} status {4} {5} {6}", what, access.GetValueAsString("Key"),
                access.GetValueAsString("StartDatetime"), access.GetValueAsString("EndDatetime"), access.GetValueAsString("Status"),
                access.GetValueAsString("Description1"), access.GetValueAsString("Description2"));
        }

        /// <summary>
        /// The devices the program registered, as new host devices made from a seed record.
        /// </summary>
        private static void Import(IPlugin plugin, Bean appContext)
        {
            IDeviceImportHook hook = plugin.GetDeviceImportHook(ExtensionId, "DeviceImport");
            Bean seed = new Bean();
            seed.SetValue("Visible", true);
            hook.Init(appContext, seed);
            List<Bean> imported = hook.GetOldVersionDeviceList();
            foreach (Bean device in imported)
            {
                Bean openApi = device.GetValueAsBean("OpenAPI");
                Console.WriteLine("imported: device {0} {1} {2} {3} {4} OpenAPI {5} port {6}", device.GetValueAsString("Key"),
                    device.GetValueAsString("RegistrationName"), device.GetValueAsString("HostAddress"), device.GetValueAsString("ModelName"),
                    device.GetValueAsString("MacAddress"), openApi.GetValueAsString("OpenApiLoginName"), openApi.GetValueAsString("OpenApiPort"));
            }
            hook.NotifyRegisteredDevice(imported);
        }

        /// <summary>
        /// The plug-in's panel in the host's device registration window: OK keeps the input when the panel accepts it.
        /// </summary>
        private static void Panel(IPlugin plugin, Bean device)
        {
            IDeviceRegistPanel panel = plugin.GetRegistDevicePanel("Printer");
            using (Form dialog = new Form())
            {
                Button ok = new Button();
                ok.Text = "OK";
                ok.Dock = DockStyle.Bottom;
                ok.Click += (sender, e) =>
                {
                    if (panel.UpdateTargetData(device, true))
                    {
                        dialog.DialogResult = DialogResult.OK;
                        return;
                    }
                    MessageBox.Show(dialog, panel.GetErrorMessage());
                    panel.GetErrorControl().Focus();
                };
                dialog.Text = "Device registration";
                dialog.Controls.Add((Control)panel);
                dialog.Controls.Add(ok);
                panel.SetTargetData(device);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine("RawPort of device {0}: {1}", device.GetValueAsString("Key"), device.GetValueAsString("RawPort"));
                }
            }
        }
    }
}
