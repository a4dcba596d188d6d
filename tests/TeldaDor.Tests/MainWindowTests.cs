using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using static TeldaDor.Tests.Ui;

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
        readonly KeptUserKey userKey = new KeptUserKey(false);

        protected MainWindowTests()
        {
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
            userKey.Dispose();
            MainForm.fdInfo.DevInfoList.Clear();
            MainForm.fdInfo.DevFontInfoList.Clear();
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
        /// Runs body with the main window made as Main makes it in the mode given, the dialogs answered as
        /// Ui.Answering says.
        /// </summary>
        protected void Run(Dictionary<string, Action<Form>> answers, Action<MainForm> body, MainForm.StartupMode mode = MainForm.StartupMode.AddDelete)
        {
            Answering(answers, messages, () =>
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                FdResource.Initialize();
                typeof(MainForm).Assembly.GetType("TeldaDor.FdTxtResource").GetMethod("Initialize").Invoke(null, new object[] { "en" });
                MainForm.startupMode = mode;
                MainForm.fdInfo.cls_lSDKv2.Initialize();
                using (MainForm main = new MainForm(true))
                {
                    main.Show();
                    body(main);
                }
            }, 60);
        }

        protected static Dictionary<string, Action<Form>> NoAnswers() { return new Dictionary<string, Action<Form>>(); }

        protected byte[] Job(string kind, int number) { return Ui.Job(printers[kind].JobFolder, number); }
    }
}
