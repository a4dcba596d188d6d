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
using Xunit;
using ZenraRel;

namespace TeldaDor.Tests
{
    /// <summary>
    /// What the tests of the main window share: the two stand-in printers each test starts, the device the program
    /// drives through the SDK (127.0.0.1) and the Mirage3rd one it drives with its own client (127.0.0.2); the main
    /// window made as Main makes it, on a thread of its own, with the dialogs it opens answered from Application.Idle;
    /// the user's registry key, where the program stores the device list, kept and put back.
    /// </summary>
    public abstract class MainWindowTests : IDisposable
    {
        protected const string Sdk = "sdk", M3 = "mirage3rd";
        static readonly string Devices = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices");
        protected readonly Dictionary<string, StandInPrinter> printers = new Dictionary<string, StandInPrinter>
        {
            { Sdk, new StandInPrinter(Path.Combine(Devices, Sdk), "127.0.0.1") },
            { M3, new StandInPrinter(Path.Combine(Devices, M3), "127.0.0.2") },
        };
        protected readonly List<string> messages = new List<string>();
        const string DataKey = @"SOFTWARE\SYVOZA JALNEVO\Font Management Utility";
        readonly Dictionary<string, object> kept = new Dictionary<string, object>();

        protected MainWindowTests()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DataKey))
            {
                foreach (string name in key.GetValueNames()) kept[name] = key.GetValue(name);
            }
            foreach (StandInPrinter printer in printers.Values)
            {
                if (Directory.Exists(printer.JobFolder)) Directory.Delete(printer.JobFolder, true);
                printer.Start();
            }
        }

        public virtual void Dispose()
        {
            // The sessions the program leaves open, closed as the program's exit closes them.
            FdSDKIF.SDKDisConnect(MainForm.fdInfo.cls_lSDKv2);
            FdSDKIF.M3SDKDisConnect(MainForm.fdInfo.m3_ISDKv2);
            foreach (StandInPrinter printer in printers.Values) printer.Stop();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DataKey))
            {
                foreach (string name in key.GetValueNames()) key.DeleteValue(name);
                foreach (KeyValuePair<string, object> value in kept) key.SetValue(value.Key, value.Value);
            }
            MainForm.fdInfo.DevInfoList.Clear();
            MainForm.fdInfo.DevFontInfoList.Clear();
        }

        protected static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        protected static void Click(object form, string button) { Get<Button>(form, button).PerformClick(); }

        protected static void Type(object form, string textBox, string text) { Get<TextBox>(form, textBox).Text = text; }

        protected static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// A device as the register dialog leaves it (registered, its passwords as given).
        /// </summary>
        protected static FdDevInfo Device(string kind, string openApiPassword, string adminPassword)
        {
            FdDevInfo device = new FdDevInfo();
            device.RegDevName = kind;
            device.IpAddress = kind == Sdk ? "127.0.0.1" : "127.0.0.2";
            device.OpenApiLoginName = "openapi";
            device.OpenApiPassword = openApiPassword;
            device.AdminPassword = adminPassword;
            device.Attribute = FdDevInfo.FDATTR_REG;
            return device;
        }

        /// <summary>
        /// Runs body on an STA thread with the main window made as Main makes it in the mode given. answers says, by
        /// the dialog's type name, what the user does in each dialog the program opens (once per dialog); message
        /// boxes are answered with their first button and their texts kept in messages.
        /// </summary>
        protected void Run(Dictionary<string, Action<Form>> answers, Action<MainForm> body, MainForm.StartupMode mode = MainForm.StartupMode.AddDelete)
        {
            Exception error = null;
            HashSet<Form> answered = new HashSet<Form>();
            EventHandler idle = (sender, e) =>
            {
                foreach (Form form in Shown().Where(f => !answered.Contains(f)))
                {
                    Action<Form> answer;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        answered.Add(form);
                        messages.Add(Get<string>(form, "msgbox_text"));
                        form.Controls.OfType<Button>().First().PerformClick();
                    }
                    else if (answers.TryGetValue(form.GetType().Name, out answer))
                    {
                        answered.Add(form);
                        answer(form);
                        // A dialog still open after the answer refused it: the user gives up.
                        if (form.Visible && form.DialogResult == DialogResult.None) form.Close();
                    }
                }
            };
            Thread program = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    FdResource.Initialize();
                    typeof(MainForm).Assembly.GetType("TeldaDor.FdTxtResource").GetMethod("Initialize").Invoke(null, new object[] { "en" });
                    MainForm.startupMode = mode;
                    MainForm.fdInfo.cls_lSDKv2.Initialize();
                    using (MainForm main = new MainForm(true))
                    {
                        main.Show();
                        Application.Idle += idle;
                        body(main);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                Application.Idle -= idle;
            });
            program.IsBackground = true;
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Assert.True(program.Join(60000), "the program has not finished");
            if (error != null) throw new Exception("in the program's thread", error);
        }

        /// <summary>
        /// The windows open and shown. A worker thread that closes its progress dialog changes the list meanwhile.
        /// </summary>
        internal static Form[] Shown()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray(); }
                catch (InvalidOperationException) { }
            }
        }

        protected static Dictionary<string, Action<Form>> NoAnswers() { return new Dictionary<string, Action<Form>>(); }

        protected byte[] Job(string kind, int number)
        {
            string file = Path.Combine(printers[kind].JobFolder, string.Format("{0:D4}.prn", number));
            for (int i = 0; i < 50 && !File.Exists(file); i++) Thread.Sleep(100);
            return File.ReadAllBytes(file);
        }

        protected static byte[] Expected(Func<Fnt2Data, string, long> make)
        {
            string file = Path.GetTempFileName();
            make(new Fnt2Data(), file);
            byte[] bytes = File.ReadAllBytes(file);
            File.Delete(file);
            return bytes;
        }
    }
}
