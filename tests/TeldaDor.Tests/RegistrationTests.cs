using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Microsoft.Win32;
using TeldaDor.PluginGui;
using Xunit;
using static TeldaDor.Tests.Ui;
using Step = System.Tuple<System.Type, System.Action<System.Windows.Forms.Form>>;

namespace TeldaDor.Tests
{
    /// <summary>
    /// Device > Register devices and Device > Default device password: what they store is loaded by the next start of
    /// the program. A start is MainForm.Main on the statics a new process has (a new FdInfo, BaseForm.bVer2or1 unset),
    /// up to its main window. The dialogs are used in a main window as the last start made it: a menu item is clicked
    /// and the steps are played from Application.Idle, each on the dialog on top when that is of the step's type. The
    /// program stores in the user's registry key: the test keeps that key's values and puts them back, and removes
    /// the HKLM keys it made.
    /// </summary>
    public class RegistrationTests : IDisposable
    {
        readonly KeptUserKey userKey = new KeptUserKey(true);
        readonly List<string> madeKeys = new List<string>();

        public void Dispose()
        {
            userKey.Dispose();
            foreach (string made in madeKeys) Registry.LocalMachine.DeleteSubKeyTree(made, false);
            NewProcess();
        }

        static void NewProcess()
        {
            BaseForm.bVer2or1 = false;
            MainForm.fdInfo = new FdInfo();
        }

        /// <summary>
        /// An HKLM key as an installation leaves it; the first part of its path that was missing is removed at the end.
        /// </summary>
        void MachineKey(string path, string name, string value)
        {
            string[] parts = path.Split('\\');
            for (int i = 1; i <= parts.Length; i++)
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(string.Join("\\", parts, 0, i)))
                {
                    if (key == null)
                    {
                        madeKeys.Add(string.Join("\\", parts, 0, i));
                        break;
                    }
                }
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                if (name != null) key.SetValue(name, value);
            }
        }

        static Step On<T>(Action<T> act) where T : Form { return Tuple.Create(typeof(T), (Action<Form>)(f => act((T)f))); }

        /// <summary>
        /// Answers the question on top with its button of that number.
        /// </summary>
        static Step Answer(int button) { return Tuple.Create(typeof(MessageBox), (Action<Form>)(f => f.Controls.OfType<Button>().ElementAt(button).PerformClick())); }

        /// <summary>
        /// A start of the program up to its main window (the mode dialog's first choice), which is then closed;
        /// returns the registered devices it loaded.
        /// </summary>
        static string[] Start()
        {
            NewProcess();
            string[] loaded = null;
            EventHandler answer = (sender, e) =>
            {
                Form top = Shown().LastOrDefault();
                if (top is ChangeModeForm && top.DialogResult == DialogResult.None) top.AcceptButton.PerformClick();
                else if (top is MainForm && loaded == null)
                {
                    loaded = MainForm.fdInfo.DevInfoList.Cast<FdDevInfo>().Select(d => d.RegDevName + " " + (d.IpAddress ?? d.DnsName)).ToArray();
                    top.Close();
                }
                else if (top != null && top.GetType().Name == "MessageBoxForm") top.Controls.OfType<Button>().First().PerformClick();
            };
            OnStaThread(() =>
            {
                Application.Idle += answer;
                typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
                Application.Idle -= answer;
            }, 120);
            return loaded;
        }

        /// <summary>
        /// In a main window as the last start made it: clicks the menu item, then plays the steps in turn, each on the
        /// dialog on top when that is of the step's type; other questions get their first button (Yes, OK).
        /// </summary>
        static void Use(string menuItem, params Step[] steps)
        {
            int next = 0;
            // The dialogs whose step is still running (a click that opened another dialog has not returned yet).
            HashSet<Form> busy = new HashSet<Form>();
            EventHandler play = (sender, e) =>
            {
                Form top = Shown().LastOrDefault();
                bool question = top != null && top.GetType().Name == "MessageBoxForm";
                if (top == null || busy.Contains(top)) return;
                if (next < steps.Length && (question ? steps[next].Item1 == typeof(MessageBox) : steps[next].Item1.IsInstanceOfType(top)))
                {
                    busy.Add(top);
                    steps[next++].Item2(top);
                    busy.Remove(top);
                }
                else if (question) top.Controls.OfType<Button>().First().PerformClick();
            };
            OnStaThread(() =>
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                using (MainForm main = new MainForm(true))
                {
                    main.Show();
                    Application.DoEvents();
                    Application.Idle += play;
                    Get<MenuItem>(main, menuItem).PerformClick();
                    Application.Idle -= play;
                }
            }, 120);
            Assert.Equal(steps.Length, next);
        }

        static readonly Step RegisterOK = On<RegDeviceForm>(f => Click(f, "RegDeviceOKButton"));

        static Step SelectFirst(string button)
        {
            return On<RegDeviceForm>(f => { Get<ListView>(f, "RegDeviceListView").Items[0].Selected = true; Click(f, button); });
        }

        [Fact]
        public void AddEditAndDeleteOfARegistrationAreThereAtTheNextStart()
        {
            Start();
            Use("MenuItemRegDevice",
                On<RegDeviceForm>(f => Click(f, "AddRegDevListButton")),
                On<RegDeviceSettingForm2>(f => { Type(f, "RegDevNameTextBox", "Office"); Type(f, "AddressTextBox", "127.0.0.2"); Click(f, "RegDevSettingOKButton"); }),
                RegisterOK);
            Assert.Equal(new[] { "Office 127.0.0.2" }, Start());
            Use("MenuItemRegDevice",
                SelectFirst("EditRegDevListButton"),
                On<RegDeviceSettingForm2>(f => { Type(f, "RegDevNameTextBox", "Lab"); Type(f, "AddressTextBox", "printer.example"); Click(f, "RegDevSettingOKButton"); }),
                RegisterOK);
            Assert.Equal(new[] { "Lab printer.example" }, Start());
            Use("MenuItemRegDevice", SelectFirst("DelRegDevListButton"), RegisterOK);
            Assert.Empty(Start());
        }

        [Fact]
        public void DefaultPasswordsAreThereAtTheNextStart()
        {
            Start();
            Use("MenuItemDefaultDevPswd",
                On<DefaultDevPswdForm>(f =>
                {
                    Get<CheckBox>(f, "DefaultOnOffCheck").Checked = true;
                    Type(f, "txtAdminPassword", "admin123");
                    Get<CheckBox>(f, "chkSaveAdminPassword").Checked = true;
                    Click(f, "DefaultDetailSettingButton");
                }),
                On<RegDeviceSettingForm4>(f =>
                {
                    Type(f, "OpenApiLoginNameTextBox", "openapi");
                    Type(f, "OpenApiPasswordTextBox", "secret");
                    Get<CheckBox>(f, "SaveOpenApiPwdCheckBox").Checked = true;
                    Click(f, "RegDevSettingOKButton");
                }),
                On<DefaultDevPswdForm>(f => Click(f, "DefaultPasswordOKButton")));
            Start();
            FdDefaultInfo loaded = MainForm.fdInfo.DefaultInfo;
            Assert.Equal(new object[] { true, "admin123", true, "openapi", "secret", true },
                new object[] { loaded.DefaultOnOff, loaded.AdminPassword, loaded.SaveAdminPwd, loaded.OpenApiLoginName, loaded.OpenApiPassword, loaded.SaveOpenApiPwd });
        }

        /// <summary>
        /// The search range is set to the stand-in printer's own address (mask 255.255.255.255 makes it the broadcast
        /// address), the search lists the printer and it is registered; the next start has the range and the printer.
        /// </summary>
        [Fact]
        public void ASearchFindsTheStandInPrinter()
        {
            StandInPrinter printer = new StandInPrinter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", "sdk"), "127.0.0.1");
            printer.Start();
            try
            {
                Start();
                Use("MenuItemRegDevice",
                    On<RegDeviceForm>(f => Click(f, "AddRegDevListFromSearchButton")),
                    Answer(1),
                    On<SearchDeviceForm>(f => Click(f, "SearchSettingButton")),
                    On<SearchRangeListForm>(f => { Get<ListView>(f, "SearchRangeListView").Items[0].Selected = true; Click(f, "SearchRangeEditButton"); }),
                    On<DetectSettingForm>(f => { Type(f, "IPAddressTextBox", "127.0.0.1"); Type(f, "SubnetMaskTextBox", "255.255.255.255"); Click(f, "DetectSettingOKButton"); }),
                    On<SearchRangeListForm>(f => Click(f, "SearchRangeCloseButton")),
                    On<SearchDeviceForm>(f => Click(f, "SearchDeviceButton")),
                    On<SearchDeviceForm>(f => { Get<ListView>(f, "SearchDeviceListView").Items.Cast<ListViewItem>().Single().Checked = true; Click(f, "SearchDeviceOKButton"); }),
                    RegisterOK);
            }
            finally
            {
                printer.Stop();
            }
            Assert.Equal(new[] { " 127.0.0.1" }, Start());
            FdDevSrchInfo range = MainForm.fdInfo.DevSrchInfoList.Cast<FdDevSrchInfo>().Single();
            Assert.Equal("127.0.0.1/255.255.255.255", range.IPAddress + "/" + range.SubnetMask);
        }

        /// <summary>
        /// The host program is installed (its HKLM key) and lists three devices; the one with no OpenAPI 2 or later is
        /// left out.
        /// </summary>
        [Fact]
        public void AnImportTakesTheDevicesOfTheHostsList()
        {
            MachineKey(@"SOFTWARE\SYVOZA JALNEVO\PSDAV2", "InstallPath", AppDomain.CurrentDomain.BaseDirectory);
            MachineKey(@"SOFTWARE\DRADEVIO\Font Management Utility\MfpRange\default", null, null);
            Environment.SetEnvironmentVariable("HOST_DEVICE_LIST", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "host-devices.txt"));
            Start();
            Use("MenuItemRegDevice",
                On<RegDeviceForm>(f => Click(f, "PsdaImportBtn")),
                On<DevFromPsda>(f => { Click(f, "SelectAllAddDeviceListButton"); Click(f, "DevPsdaOKButton"); }),
                RegisterOK);
            Assert.Equal(new[] { "Office 127.0.0.2", "Second floor printer2.example" }, Start());
        }
    }
}
