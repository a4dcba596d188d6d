using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeviceStandIn;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;
using TeldaDor.PluginGui;
using TeldaDor.PluginImple;
using Xunit;
using ZenraRel;
using static TeldaDor.Tests.Ui;

namespace TeldaDor.Tests
{
    /// <summary>
    /// The plug-in as the device-management host runs it (examples/PluginHost): PluginAppImple made by its name, Init,
    /// ConfirmSelectedDevice and GetAction, the action's four events noted, its Init and Execute, on a host device
    /// record of the SDK stand-in printer (a copy of devices/sdk, which the test may change); the import hook and the
    /// registration panel. The dialogs are answered from Application.Idle. The plug-in keeps its data in the user's
    /// registry key: the test keeps that key's values, starts with none (as a new process of a new user) and puts them back.
    /// </summary>
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// This one name is the extension id given to ConfirmSelectedDevice, GetAction and
        /// GetDeviceImportHook, and it is written into each action's context.
        /// </summary>
        const string Extension = "FontManagement";
        static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The folder name is fixed, not unique per run, so the constructor deletes it and copies
        /// it again; a test that edits description.xml therefore never affects the next one.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "PluginTests-sdk");
        readonly StandInPrinter printer;
        readonly KeptUserKey userKey = new KeptUserKey(true);
        readonly List<string> events = new List<string>();
        readonly List<string> messages = new List<string>();
        readonly IPlugin plugin;
        readonly Bean appContext = new Bean();
        /// <summary>
        /// These are the host's devices; a test may add records or change this one before calling
        /// Action. xUnit makes a new instance of the class for each test, so each test starts with
        /// just this one record.
        /// </summary>
        readonly List<Bean> devices = new List<Bean> { Device("0", "sdk", "1.3.6.1.4.1.18334.1.1.1.2.1.26.1", "2.5") };

        public PluginTests()
        {
            // The static is set false here and again in Dispose, so each test starts and ends on
            // the same value, whatever the last test left.
            BaseForm.bVer2or1 = false;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            foreach (string file in Directory.GetFiles(Path.Combine(Base, "devices", "sdk"), "*", SearchOption.AllDirectories))
            {
                // For example, Base\devices\sdk\a\b.xml loses the Base\devices\sdk prefix, leaving
                // \a\b.xml, and becomes folder\a\b.xml; subfolders are kept and created first.
                string copy = folder + file.Substring(Path.Combine(Base, "devices", "sdk").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // The printer is made only after the copy, so it serves the copied files and the test
            // may edit them.
            printer = new StandInPrinter(folder, "127.0.0.1");
            // The jobs another test left in devices/sdk are not this printer's.
            if (Directory.Exists(printer.JobFolder)) Directory.Delete(printer.JobFolder, true);
            printer.Start();

            // The true argument lets Activator use a non-public parameterless constructor; the
            // object is used only through IPlugin.
            plugin = (IPlugin)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("TeldaDor.PluginImple.PluginAppImple"), true);
            // The import hook test passes the same appContext again to hook.Init.
            appContext.SetValue("pluginid", "FontManagement");
            appContext.SetValue("Language", "en-US");
            plugin.Init(appContext);
        }

        public void Dispose()
        {
            // The printer is stopped before the registry values are restored, so nothing the
            // plug-in does after this point reaches the device.
            printer.Stop();
            userKey.Dispose();
            BaseForm.bVer2or1 = false;
        }

        /// <summary>
        /// A host device record as examples/PluginHost/devices.txt gives it, its passwords saved.
        /// </summary>
        static Bean Device(string key, string name, string oid, string versions)
        {
            Bean device = new Bean();
            // Key "0" is the value the StringCollection in Action selects.
            device.SetValue("Key", key);
            device.SetValue("RegistrationName", name);
            device.SetValue("HostAddress", "127.0.0.1");
            device.SetValue("MacAddress", "00:11:22:33:44:55");
            device.SetValue("sysObjectID", oid);
            device.SetValue("Visible", true);
            device.SetValue("RawPort", "9100");
            device.SetValue("AdministratorPassword", "12345678");
            device.SetValue("IsAdminPasswordSaved", true);
            // The OpenAPI login values go in the nested bean under "OpenAPI"; the import test and
            // the default-login test read or change the same keys there.
            Bean openApi = device.GetValueAsBean("OpenAPI");
            openApi.SetValue("OpenApiVersionList", versions);
            openApi.SetValue("OpenApiPort", 50001);
            openApi.SetValue("OpenApiLoginName", "openapi");
            openApi.SetValue("OpenApiPassword", "openapi");
            openApi.SetValue("IsOpenApiPasswordSaved", true);
            return device;
        }

        static ListViewItem Row(object form, string list, int column, string text)
        {
            // Single throws if no row, or more than one, has that text in that column, so a
            // missing font fails the test at this point.
            return Get<ListView>(form, list).Items.Cast<ListViewItem>().Single(i => i.SubItems[column].Text == text);
        }

        /// <summary>
        /// The host's steps up to the action's Init, on the first device selected; the events are noted in events.
        /// </summary>
        IAction Action(string id)
        {
            // The host selects devices by Key, so "0" selects devices[0].
            StringCollection selected = new StringCollection { "0" };
            plugin.ConfirmSelectedDevice(Extension, id, devices, selected);
            // Single also checks that GetAction returns exactly one action.
            IAction action = plugin.GetAction(Extension, id, devices, selected).Single();
            // For example, a lock with Editable false on device 0 is noted as "lock 0 on", and the
            // release as "lock 0 off".
            action.OnDeviceInfoEditLock += (sender, e) => events.Add("lock " + e.DeviceKey + (e.Editable ? " off" : " on"));
            // A start is noted as "start 0"; an end adds the access Status, as in "end 0 0".
            action.OnAccess += (sender, e) => events.Add((e.IsEnd ? "end " : "start ") + e.AccessInfo.GetValueAsString("Key")
                + (e.IsEnd ? " " + e.AccessInfo.GetValueAsString("Status") : ""));
            // The changed keys are joined with commas in the order the event gives them, as in the
            // Login array.
            action.OnDeviceInfoChanged += (sender, e) => events.Add("changed " + e.Device.GetValueAsString("Key") + " " + string.Join(",", e.ChangedKeys.Cast<string>()));
            // If the AccessInfo has no Key value, the note is "exit " with a trailing space, as
            // the bulk-add test expects.
            action.OnExit += (sender, e) => events.Add("exit " + e.AccessInfo.GetValueAsString("Key"));
            Bean context = new Bean();
            context.SetValue("pluginid", "FontManagement");
            context.SetValue("extensionid", Extension);
            context.SetValue("actionid", id);
            action.Init(context, new Bean());
            return action;
        }

        /// <summary>
        /// The single-device window shown, then executed, as the host does.
        /// </summary>
        static bool Open(IAction single)
        {
            ((Form)single).Show();
            // Execute gets the window itself as its owner argument; the bulk tests pass null
            // instead.
            return single.Execute((Form)single);
        }

        /// <summary>
        /// Runs body as the host does, the windows the plug-in opens answered as Ui.Answering says.
        /// </summary>
        void Run(Dictionary<string, Action<Form>> answers, Action body) { Answering(answers, messages, body, 90); }

        static Dictionary<string, Action<Form>> Answers()
        {
            // Every test answers FSSLNone with btnOK_Acs; each test adds its own dialogs to the
            // dictionary this returns.
            return new Dictionary<string, Action<Form>> { { "FSSLNone", form => Click(form, "btnOK_Acs") } };
        }

        /// <summary>
        /// This returns the bytes of the n-th job the printer stored in its job folder.
        /// </summary>
        byte[] Job(int number) { return Ui.Job(printer.JobFolder, number); }

        static byte[] DeleteJob(FdDevFontInfo font)
        {
            return Expected((z, job) => z.CreateDeleteData(job, eFileFormat.PCL5Font, (int)eDestination.RAM, (int)ePrinterController.Emperor, font.Id, (long)font.Size, font.Name));
        }

        /// <summary>
        /// These are the events of one login: lock, access start, the saved login keys reported as
        /// changed, then an access end with status 0.
        /// </summary>
        static readonly string[] Login = { "lock 0 on", "start 0", "changed 0 IsAdminPasswordSaved,AdministratorPassword,IsOpenApiPasswordSaved,OpenApiLoginName,OpenApiPassword", "end 0 0" };

        [Fact]
        public void FontAddDeleteLogsInListsTheDeviceAndDeletesFromIt()
        {
            FdDevFontInfo font = null;
            bool executed = false;
            int rows = 0;
            Dictionary<string, Action<Form>> answers = Answers();
            answers["DeleteFontForm"] = form =>
            {
                // Column 4 holds the font id; the font with id 103 is the one deleted.
                Row(form, "DeleteFontListView", 4, "103").Checked = true;
                Click(form, "DeleteFontButton");
            };
            answers["ConfirmDeleteFontForm"] = form => Click(form, "ConfirmDeleteFontOKButton");
            Run(answers, () =>
            {
                IAction single = Action("FontAddDelete");
                executed = Open(single);
                rows = Get<ListView>(single, "FontFormListView").Items.Count;
                // The font is read from the window's own fdInfo before the delete, so DeleteJob
                // below uses the values the window had.
                font = Get<FdInfo>(single, "fdInfo").DevFontInfoList.Cast<FdDevFontInfo>().Single(f => f.Id == 103);
                Click(single, "DeleteFontFormButton");
                ((Form)single).Close();
            });
            Assert.True(executed);
            Assert.Equal(11, rows);
            Assert.Equal(DeleteJob(font), Job(1));
            // The events are the login, then a second access for the delete, then on Close the
            // lock release and the exit.
            Assert.Equal(Login.Concat(new[] { "start 0", "end 0 0", "lock 0 off", "exit 0" }), events);
            Assert.Equal(new[] { "Exit the Font Management Utility?" }, messages);
        }

        [Fact]
        public void FontBulkAddSendsTheListToTheCheckedDevices()
        {
            string font = Path.Combine(Base, "Data", "font.sfp");
            bool executed = false;
            Dictionary<string, Action<Form>> answers = Answers();
            answers["BulkAddMainForm"] = form =>
            {
                // The first listed device is checked so the collected font goes to it.
                Get<ListView>(form, "AddFontFormRegDeviceListView").Items[0].Checked = true;
                Click(form, "AddFontFormListButton");
                Click(form, "AddFontFormCollectButtobutton");
                form.Close();
            };
            answers["FontSettingForm"] = form =>
            {
                Get<TextBox>(form, "FontFileTextBox").Text = font;
                ComboBox destination = Get<ComboBox>(form, "FontDestinationComboBox");
                destination.SelectedIndex = destination.Items.IndexOf("RAM");
                Click(form, "FontSettingOKButton");
            };
            answers["ConfirmAddFontForm2"] = form => Click(form, "ConfirmAddFontOKButton");
            // Execute is called with no owner, and the dialogs open from inside it.
            Run(answers, () => executed = Action("FontBulkAdd").Execute(null));
            Assert.True(executed);
            Assert.Empty(messages);
            // The download job must match ExchangeToDownloadData for the same file, PCL5 font
            // format, RAM destination, controller and the value 1001.
            Assert.Equal(Expected((z, job) => z.ExchangeToDownloadData(font, job, eFileFormat.PCL5Font, (int)eDestination.RAM, (int)ePrinterController.Emperor, 1001)), Job(1));
            // No changed event appears and the exit carries no key; the lock is still taken and
            // released around the single access.
            Assert.Equal(new[] { "lock 0 on", "start 0", "end 0 0", "lock 0 off", "exit " }, events);
        }

        [Fact]
        public void FontBulkDeleteDeletesWhatOneDeviceHoldsFromTheCheckedDevices()
        {
            FdDevFontInfo font = null;
            bool executed = false;
            Dictionary<string, Action<Form>> answers = Answers();
            answers["BulkDeleteMainForm"] = form =>
            {
                Click(form, "RetrieveDeviceButton");
                Row(form, "DeleteFontFormListView", 4, "103").Checked = true;
                Get<ListView>(form, "DeleteFontFormRegDeviceListView").Items[0].Checked = true;
                // The fonts got from the device by RetrieveDeviceButton are in DevFontInfoList3;
                // the expected job is built from that list.
                font = Get<FdInfo>(form, "fdInfo").DevFontInfoList3.Cast<FdDevFontInfo>().Single(f => f.Id == 103);
                Click(form, "DeleteFontFormCollectButtobutton");
                form.Close();
            };
            answers["GetDeviceInfoForm"] = form =>
            {
                Get<ListView>(form, "DeviceListView").Items[0].Selected = true;
                Click(form, "GetDeviceInfoOKButton");
            };
            answers["ConfirmDeleteFontForm2"] = form => Click(form, "ConfirmDeleteFontOKButton");
            Run(answers, () => executed = Action("FontBulkDelete").Execute(null));
            Assert.True(executed);
            Assert.Empty(messages);
            Assert.Equal(DeleteJob(font), Job(1));
            // There are two logins, one for retrieving the fonts and one for the delete, and the
            // lock is released after each.
            Assert.Equal(Login.Concat(new[] { "lock 0 off" }).Concat(Login).Concat(new[] { "lock 0 off", "exit 0" }), events);
        }

        /// <summary>
        /// Get from device cancelled: no device was locked or accessed, so none is reported released.
        /// </summary>
        [Fact]
        public void FontBulkDeleteCancelledAtGetFromDeviceReleasesNoDevice()
        {
            Dictionary<string, Action<Form>> answers = Answers();
            answers["BulkDeleteMainForm"] = form =>
            {
                Click(form, "RetrieveDeviceButton");
                form.Close();
            };
            answers["GetDeviceInfoForm"] = form => Click(form, "GetDeviceInfoCancelButton");
            Run(answers, () => Action("FontBulkDelete").Execute(null));
            // Only the exit is reported, with key "0".
            Assert.Equal(new[] { "exit 0" }, events);
        }

        [Fact]
        public void ABulkActionIsRefusedWhileASingleDeviceWindowIsOpen()
        {
            bool opened = false, refused = false, allowedAfterClose = false;
            string level = null, message = null;
            Run(Answers(), () =>
            {
                IAction single = Action("FontAddDelete");
                opened = Open(single);
                IAction bulk = Action("FontBulkAdd");
                // While the single-device window is open, Execute returns false and keeps the
                // reason, read next as level and message.
                refused = !bulk.Execute(null);
                level = bulk.GetLastErrorLevel();
                message = bulk.GetLastErrorMessage();
                ((Form)single).Close();
                // A fresh bulk action is made after the window closes; its CanOperate shows that
                // closing the window lifts the refusal.
                allowedAfterClose = ((BulkActionBase)Action("FontBulkDelete")).CanOperate;
            });
            Assert.True(opened);
            Assert.True(refused);
            Assert.Equal("W", level);
            Assert.Equal("A font window of a single device is open. Close it before adding or deleting on several devices.", message);
            Assert.True(allowedAfterClose);
        }

        [Fact]
        public void TheImportHookTurnsTheDevicesTheProgramStoredIntoHostDevices()
        {
            // Stored as the program's device dialogs store them.
            FdInfo program = new FdInfo();
            // The devices are stored as the program stores them, in the user's registry key, which
            // the constructor's KeptUserKey left with no values.
            program.DevInfoList.Add(new FdDevInfo { RegDevName = "Office", IpAddress = "127.0.0.1", MacAddress = "00:11:22:33:44:55", ModelName = "Example MFP C450",
                SysName = "sdk-standin", AdminPassword = "12345678", SaveAdminPwd = true, OpenApiLoginName = "openapi", OpenApiPassword = "openapi",
                OpenApiPortNum = 50001, SaveOpenApiPwd = true, Attribute = FdDevInfo.FDATTR_REG });
            // The second record sets only name, address, port and attribute, to show what the hook
            // gives for fields that are not set.
            program.DevInfoList.Add(new FdDevInfo { RegDevName = "Hall", IpAddress = "127.0.0.2", OpenApiPortNum = 50001, Attribute = FdDevInfo.FDATTR_REG });
            program.DevInfoListToBinData();
            program.BinData.SetFdDataToBinRegistryKey();

            IDeviceImportHook hook = plugin.GetDeviceImportHook(Extension, "DeviceImport");
            Bean seed = new Bean();
            seed.SetValue("Visible", true);
            Assert.True(hook.Init(appContext, seed));
            // The imported devices keep the stored order, and their Key is their index: "0", then
            // "1".
            List<Bean> imported = hook.GetOldVersionDeviceList();

            // Each device becomes its main keys then its OpenAPI keys joined with "|"; for
            // example, Hall, with no MAC address, model, name or passwords, gives empty fields,
            // False for both saved flags, and True for Visible from the seed.
            string[] keys = { "Key", "RegistrationName", "HostAddress", "MacAddress", "ModelName", "sysName", "AdministratorPassword", "IsAdminPasswordSaved", "Visible" };
            string[] openApiKeys = { "OpenApiLoginName", "OpenApiPassword", "OpenApiPort", "IsOpenApiPasswordSaved" };
            Assert.Equal(new[]
            {
                "0|Office|127.0.0.1|00:11:22:33:44:55|Example MFP C450|sdk-standin|12345678|True|True|openapi|openapi|50001|True",
                "1|Hall|127.0.0.2|||||False|True|||50001|False",
            }, imported.Select(d => string.Join("|", keys.Select(d.GetValueAsString).Concat(openApiKeys.Select(d.GetValueAsBean("OpenAPI").GetValueAsString)))));
        }

        [Fact]
        public void TheRegistrationPanelShowsAndChecksTheRawPort()
        {
            IDeviceRegistPanel panel = plugin.GetRegistDevicePanel("Printer");
            Bean device = devices[0];
            panel.SetTargetData(device);
            TextBox port = (TextBox)panel.GetErrorControl();
            Assert.Equal("9100", port.Text);
            // 0 and 65536 are just outside 1 to 65535, and an empty box is refused too; after each
            // refusal RawPort keeps 9100.
            foreach (string refused in new[] { "0", "65536", "" })
            {
                port.Text = refused;
                Assert.False(panel.UpdateTargetData(device, true));
            }
            Assert.Equal("9100", device.GetValueAsString("RawPort"));
            Assert.Equal("Enter a port number from 1 to 65535.", panel.GetErrorMessage());
            port.Text = "65535";
            // 65535, the upper bound, is accepted and written to the record.
            Assert.True(panel.UpdateTargetData(device, true));
            Assert.Equal("65535", device.GetValueAsString("RawPort"));
        }

        /// <summary>
        /// A bulk window lists only the host's devices the plug-in may use: not access-limited for fonts, not managed
        /// as local files, visible, and with an OID or OpenAPI version in the installation's MfpRange rules
        /// (1.3.6.1.4.1.18334..., 2.x).
        /// </summary>
        [Fact]
        public void ABulkWindowListsOnlyTheDevicesThePluginMayUse()
        {
            // Device 1's access-limit list names FMU.FontAccessLimit among its targets, so it is
            // left out.
            devices.Add(Device("1", "limited", "1.3.6.1.4.1.18334.1", "2.5"));
            devices[1].SetValue("AccessLimitTargetList", "Other;FMU.FontAccessLimit");
            devices.Add(Device("2", "local", "1.3.6.1.4.1.18334.1", "2.5"));
            devices[2].SetValue("IsLocalFileManagement", true);
            devices.Add(Device("3", "hidden", "1.3.6.1.4.1.18334.1", "2.5"));
            devices[3].SetValue("Visible", false);
            // "other maker" has neither the OID nor a 2.x version, so it is left out; the next,
            // with 2.1, is listed; "old" is listed by its OID despite version 1.5.
            devices.Add(Device("4", "other maker", "1.3.6.1.4.1.9999.1", "1.5;3.0"));
            devices.Add(Device("5", "other maker, OpenAPI 2", "1.3.6.1.4.1.9999.1", "1.5;2.1"));
            devices.Add(Device("6", "old", "1.3.6.1.4.1.18334.1", "1.5"));
            // Each a device of its own to the host (its MAC address and host address).
            for (int i = 1; i < devices.Count; i++) devices[i].SetValue("MacAddress", "00:11:22:33:44:0" + i);
            string[] listed = null;
            Dictionary<string, Action<Form>> answers = Answers();
            answers["BulkAddMainForm"] = form => listed = Get<ListView>(form, "AddFontFormRegDeviceListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            Run(answers, () => Action("FontBulkAdd").Execute(null));
            Assert.Equal(new[] { "sdk", "other maker, OpenAPI 2", "old" }, listed);
        }

        /// <summary>
        /// The default OpenAPI login stored by the program (Device > Default device password) logs the plug-in in to a
        /// device whose host record has no saved login, without asking.
        /// </summary>
        [Fact]
        public void TheStoredDefaultLoginLogsInADeviceWithoutASavedLogin()
        {
            FdInfo program = new FdInfo();
            // The default login is written as the program writes it: through DefaultInfoToBinData
            // into the registry key.
            program.DefaultInfo.DefaultOnOff = true;
            program.DefaultInfo.OpenApiLoginName = "openapi";
            program.DefaultInfo.OpenApiPassword = "openapi";
            program.DefaultInfo.SaveOpenApiPwd = true;
            program.DefaultInfoToBinData();
            program.BinData.SetFdDataToBinRegistryKey();
            Bean openApi = devices[0].GetValueAsBean("OpenAPI");
            // The host record's login is blanked, so only the stored default can log the device
            // in.
            openApi.SetValue("IsOpenApiPasswordSaved", false);
            openApi.SetValue("OpenApiLoginName", "");
            openApi.SetValue("OpenApiPassword", "");
            int asked = 0;
            bool executed = false;
            Dictionary<string, Action<Form>> answers = Answers();
            // Each time the OpenAPI password dialog appears it is only counted, and the test
            // expects a count of 0.
            answers["OpenAPIPasswordForm"] = form => asked++;
            Run(answers, () =>
            {
                IAction single = Action("FontAddDelete");
                executed = Open(single);
                ((Form)single).Close();
            });
            Assert.Equal(0, asked);
            Assert.True(executed);
        }

        /// <summary>
        /// A device that asks for SSL: the plug-in's login shows its certificate (the certificate's subject as its name,
        /// its issuer, its validity) and goes on when the user accepts it. The device's SSL port is a TLS front with the
        /// certificate in Data/device.pfx (CN=sdk-standin issued by CN=Stand-in CA; openssl, PKCS#12 with 3DES, empty
        /// password), relaying to the stand-in's OpenAPI port.
        /// </summary>
        [Fact]
        public void AnSslDeviceShowsItsCertificateBeforeTheLoginGoesOn()
        {
            string description = Path.Combine(folder, "description.xml");
            // The edit is made to the copied description.xml, so devices/sdk stays as it was.
            File.WriteAllText(description, File.ReadAllText(description).Replace("<Ssl>false</Ssl>", "<Ssl>true</Ssl>"));
            X509Certificate2 certificate = new X509Certificate2(Path.Combine(Base, "Data", "device.pfx"), "");
            TcpListener sslPort = new TcpListener(IPAddress.Loopback, 50003);
            sslPort.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Each accepted client gets its own plain connection to the device. If the
                        // TLS handshake fails with an IOException, both connections are closed and
                        // the loop waits for the next client.
                        TcpClient client = sslPort.AcceptTcpClient();
                        TcpClient device = new TcpClient("127.0.0.1", 50001);
                        SslStream tls = new SslStream(client.GetStream());
                        try { tls.AuthenticateAsServer(certificate); }
                        catch (IOException) { client.Close(); device.Close(); continue; }
                        // Bytes are copied both ways, and as soon as either copy finishes both
                        // sockets are closed.
                        Task.WhenAny(tls.CopyToAsync(device.GetStream()), device.GetStream().CopyToAsync(tls))
                            .ContinueWith(copied => { client.Close(); device.Close(); });
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            string[] shown = null;
            bool executed = false;
            Dictionary<string, Action<Form>> answers = Answers();
            answers["FSSLWarning"] = form =>
            {
                shown = new[] { "txtName", "txtIssuerName", "txtPeriod" }.Select(box => Get<TextBox>(form, box).Text).ToArray();
                Click(form, "btnYes");
            };
            try
            {
                Run(answers, () =>
                {
                    IAction single = Action("FontAddDelete");
                    executed = Open(single);
                    ((Form)single).Close();
                });
            }
            finally
            {
                // The listener is stopped even if Run throws, which frees port 50003 and ends the
                // relay thread.
                sslPort.Stop();
            }
            Assert.True(executed);
            Assert.Equal("CN=sdk-standin", shown[0]);
            Assert.Equal("CN=Stand-in CA", shown[1]);
            // The validity box shows the two dates joined by " - "; the test checks only that
            // separator, not the dates.
            Assert.Contains(" - ", shown[2]);
        }
    }
}
