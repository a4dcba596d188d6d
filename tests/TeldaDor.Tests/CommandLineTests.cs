using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DeviceStandIn;
using TeldaDor.PluginGui;
using Xunit;
using static TeldaDor.Tests.Ui;

namespace TeldaDor.Tests
{
    /// <summary>
    /// The start by the host program: MainForm.Main with the switches a: n: m: p: l: for the stand-in printer driven
    /// through the SDK (127.0.0.1), on the statics a new process has. A password stored for a data access number is
    /// read through the library stand-in (stubs/KMFDWin32IF) from the folder HOST_SHARED_DATA names. The dialogs are
    /// answered from Application.Idle by their type name, message boxes with their first button (their texts kept);
    /// the main window is noted and closed. The test keeps the user's registry key and puts it back.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        readonly KeptUserKey userKey = new KeptUserKey(true);
        readonly string shared = Path.Combine(Path.GetTempPath(), "host-shared-" + Guid.NewGuid().ToString("N"));
        readonly string keptShared = Environment.GetEnvironmentVariable("HOST_SHARED_DATA");
        readonly StandInPrinter printer = new StandInPrinter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", "sdk"), "127.0.0.1");
        readonly List<string> messages = new List<string>();
        readonly List<string> dialogs = new List<string>();
        FdDevInfo shownDevice;
        int shownFonts = -1;

        public CommandLineTests()
        {
            Directory.CreateDirectory(shared);
            Environment.SetEnvironmentVariable("HOST_SHARED_DATA", shared);
            printer.Start();
        }

        public void Dispose()
        {
            printer.Stop();
            Environment.SetEnvironmentVariable("HOST_SHARED_DATA", keptShared);
            Directory.Delete(shared, true);
            userKey.Dispose();
            NewProcess();
        }

        static void NewProcess()
        {
            BaseForm.bVer2or1 = false;
            MainForm.startupMode = MainForm.StartupMode.AddDelete;
            MainForm.fdInfo = new FdInfo();
        }

        /// <summary>
        /// The devices registered as the program saves them (none: an empty list), which the next start loads.
        /// </summary>
        static void Save(params FdDevInfo[] devices)
        {
            NewProcess();
            MainForm.fdInfo.DevInfoList.AddRange(devices);
            MainForm.fdInfo.DevInfoListToBinData();
            MainForm.fdInfo.BinData.SetFdDataToBinRegistryKey();
        }

        /// <summary>
        /// The registered devices the next start loads.
        /// </summary>
        static string[] Loaded()
        {
            NewProcess();
            MainForm.fdInfo.BinData.GetBinRegistryKeyToFdData();
            MainForm.fdInfo.BinDataToDevInfoList2();
            return MainForm.fdInfo.DevInfoList.Cast<FdDevInfo>().Select(d => d.RegDevName + " " + (d.IpAddress ?? d.DnsName)).ToArray();
        }

        static string[] Switches(string dataAccessNumber)
        {
            return new[] { "/a:127.0.0.1", "/n:" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Office SDK")), "/m:00:1A:2B:3C:4D:5E", "/p:" + dataAccessNumber, "/l:en" };
        }

        /// <summary>
        /// The register dialog as the user fills it for the stand-in printer: its OpenAPI login.
        /// </summary>
        static void RegisterOK(Form form)
        {
            Get<TextBox>(form, "OpenApiLoginNameTextBox").Text = "openapi";
            Get<TextBox>(form, "OpenApiPasswordTextBox").Text = "openapi";
            Get<Button>(form, "RegDevSettingOKButton").PerformClick();
        }

        /// <summary>
        /// MainForm.Main with the switches; notes the device and font list the main window opens on, then closes it.
        /// </summary>
        void Launch(string[] args, Dictionary<string, Action<Form>> answers)
        {
            NewProcess();
            HashSet<Form> answered = new HashSet<Form>();
            EventHandler answer = (sender, e) =>
            {
                foreach (Form form in Shown().Where(f => !answered.Contains(f)))
                {
                    Action<Form> act;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        answered.Add(form);
                        messages.Add(Get<string>(form, "msgbox_text"));
                        form.Controls.OfType<Button>().First().PerformClick();
                    }
                    else if (form is MainForm)
                    {
                        answered.Add(form);
                        shownDevice = MainForm.fdInfo.GetCurConDevInfo();
                        shownFonts = MainForm.fdInfo.DevFontInfoList.Count;
                        form.Close();
                    }
                    else if (answers.TryGetValue(form.GetType().Name, out act))
                    {
                        answered.Add(form);
                        dialogs.Add(form.GetType().Name);
                        act(form);
                    }
                }
            };
            OnStaThread(() =>
            {
                Application.Idle += answer;
                typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                Application.Idle -= answer;
            }, 120);
        }

        [Fact]
        public void TheFiveSwitchesAreTakenAndOneMissingFailsTheParse()
        {
            Type type = typeof(MainForm).Assembly.GetType("TeldaDor.FdArgParser");
            object parser = Activator.CreateInstance(type);
            Assert.True((bool)type.GetMethod("Parse").Invoke(parser, new object[] { Switches("7") }));
            Assert.Equal(new[] { "127.0.0.1", "Office SDK", "00:1A:2B:3C:4D:5E", "7", "en" },
                new[] { "IpAddressOrDNS", "RegDevName", "MacAddress", "DataAccessNumber", "CultureUI" }.Select(p => (string)type.GetProperty(p).GetValue(parser)));
            object withoutName = Activator.CreateInstance(type);
            Assert.False((bool)type.GetMethod("Parse").Invoke(withoutName, new object[] { Switches("7").Where(s => !s.StartsWith("/n:")).ToArray() }));
        }

        /// <summary>
        /// p:0 passes no password: the device, not registered yet, is registered, the administrator password is asked
        /// for, the device is read and saved, and the main window opens on it. Another registered device is left as
        /// it was.
        /// </summary>
        [Fact]
        public void WithNoPasswordTheNewDeviceIsRegisteredReadAndOpened()
        {
            FdDevInfo other = new FdDevInfo();
            other.RegDevName = "Other";
            other.IpAddress = "127.0.0.2";
            other.Attribute = FdDevInfo.FDATTR_REG;
            Save(other);
            Launch(Switches("0"), new Dictionary<string, Action<Form>>
            {
                { "RegDeviceSettingForm2", RegisterOK },
                { "PasswordSettingForm", f => { Get<TextBox>(f, "PasswordTextBox").Text = "12345678"; Get<Button>(f, "PasswordSettingOKButton").PerformClick(); } },
            });
            Assert.Equal(new[] { "RegDeviceSettingForm2", "PasswordSettingForm" }, dialogs);
            Assert.Equal(new object[] { "Office SDK", "127.0.0.1", FdDevInfo.FDATTR_GETED },
                new object[] { shownDevice.RegDevName, shownDevice.IpAddress, shownDevice.Attribute & FdDevInfo.FDATTR_GETED });
            Assert.True(shownFonts > 0);
            Assert.Equal(FdDevInfo.FDATTR_REG, ((FdDevInfo)MainForm.fdInfo.DevInfoList[0]).Attribute);
            Assert.Single(messages); // the exit question only
            Assert.Equal(new[] { "Other 127.0.0.2", "Office SDK 127.0.0.1" }, Loaded());
        }

        /// <summary>
        /// p:7 with a password the host stored for 7: the register dialog holds it and the login takes it, no password
        /// is asked for.
        /// </summary>
        [Fact]
        public void ThePasswordStoredForTheNumberLogsIn()
        {
            Save();
            File.WriteAllText(Path.Combine(shared, "7"), "12345678");
            string given = null;
            Launch(Switches("7"), new Dictionary<string, Action<Form>>
            {
                { "RegDeviceSettingForm2", f => { given = Get<TextBox>(f, "AdminPasswordTextBox").Text; RegisterOK(f); } },
                { "PasswordSettingForm", f => Get<Button>(f, "PasswordSettingCancelButton").PerformClick() },
            });
            Assert.Equal("12345678", given);
            Assert.Equal(new[] { "RegDeviceSettingForm2" }, dialogs);
            Assert.Equal("Office SDK", shownDevice.RegDevName);
            Assert.True(shownFonts > 0);
        }

        /// <summary>
        /// The stored password is wrong and the user cancels the password dialog: the message says why, and the main
        /// window opens with no device.
        /// </summary>
        [Fact]
        public void AFailedLoginShowsItsMessageAndTheMainWindowOpens()
        {
            Save();
            File.WriteAllText(Path.Combine(shared, "7"), "wrong");
            Launch(Switches("7"), new Dictionary<string, Action<Form>>
            {
                { "RegDeviceSettingForm2", RegisterOK },
                { "PasswordSettingForm", f => Get<Button>(f, "PasswordSettingCancelButton").PerformClick() },
            });
            Assert.Equal(new[] { "RegDeviceSettingForm2", "PasswordSettingForm" }, dialogs);
            Assert.Equal("Could not connect to the device.\r\nCheck that the device is switched on, connected to the network and supports this program.", messages[0]);
            Assert.Null(shownDevice);
            Assert.Equal(0, shownFonts);
        }
    }
}
