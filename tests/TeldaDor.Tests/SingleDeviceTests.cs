using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenraRel;
using static TeldaDor.Tests.Ui;

namespace TeldaDor.Tests
{
    /// <summary>
    /// The single-device mode against the two stand-in printers the tests start: the device the program drives
    /// through the SDK (127.0.0.1) and the Mirage3rd one it drives with its own client (127.0.0.2). Each test makes
    /// the main window as Main does for the mode dialog's first choice, registers the device as the register dialog
    /// leaves it, clicks the window's buttons and menus, and answers the dialogs they open from Application.Idle.
    /// Select Device stores the device list in the user's registry key: the test keeps its values and puts them back.
    /// </summary>
    public class SingleDeviceTests : MainWindowTests
    {
        /// <summary>
        /// A device as the register dialog leaves it (registered, its passwords as given), the only one in the list.
        /// </summary>
        static FdDevInfo Register(string kind, string openApiPassword, string adminPassword)
        {
            FdDevInfo device = Device(kind, openApiPassword, adminPassword);
            MainForm.fdInfo.DevInfoList.Clear();
            MainForm.fdInfo.DevInfoList.Add(device);
            return device;
        }

        /// <summary>
        /// Select Device: picks the one registered device in ChangeDeviceForm and clicks OK.
        /// </summary>
        static void ChangeDevice(MainForm main, Dictionary<string, Action<Form>> answers)
        {
            answers["ChangeDeviceForm"] = form =>
            {
                Get<ListView>(form, "DeviceListView").Items[0].Selected = true;
                Click(form, "ChangeDeviceOKButton");
            };
            Click(main, "ChangeDeviceButton");
        }

        /// <summary>
        /// The list view for a choice of the combo box, as the user makes it: columns and the rows' cells.
        /// </summary>
        static string Show(MainForm main, int choice)
        {
            ComboBox combo = Get<ComboBox>(main, "FontFormListComboBox");
            combo.SelectedIndex = choice;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
            ListView list = Get<ListView>(main, "FontFormListView");
            return list.Columns.Count + ":" + string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Count));
        }

        [Theory]
        [InlineData(Sdk, FdDevInfo.ProductMode.Other, "Example MFP C450", 11)]
        [InlineData(M3, FdDevInfo.ProductMode.Mirage3rd, "Generic 35C-2", 9)]
        public void ChangeDeviceConnectsLogsInAndReadsTheDevice(string kind, FdDevInfo.ProductMode model, string product, int entries)
        {
            FdDevInfo device = Register(kind, "openapi", "12345678");
            Dictionary<string, Action<Form>> answers = NoAnswers();
            Run(answers, main =>
            {
                ChangeDevice(main, answers);
                Assert.Equal(kind, Get<TextBox>(main, "DeviceNameTextBox").Text);
            });
            Assert.Empty(messages);
            Assert.Same(device, MainForm.fdInfo.GetCurConDevInfo());
            Assert.Equal(model, device.ModelId);
            Assert.Equal(product, device.ModelName);
            Assert.Equal(entries, MainForm.fdInfo.DevFontInfoList.Count);
        }

        [Theory]
        [InlineData(Sdk, "5:5,5,5", "5:5,5", "5:5,5", "5:5,5", "5:5,5,5,5,5,5,5,5,5,5,5")]
        [InlineData(M3, "9:9,9,9", "5:5,5", "5:5,5", "5:5,5", "9:9,9,9,9,9,9,9,9,9")]
        public void TheListShowsTheKindChosenInTheCombo(string kind, string pclFonts, string pclForms, string psFonts, string psForms, string all)
        {
            Register(kind, "openapi", "12345678");
            Dictionary<string, Action<Form>> answers = NoAnswers();
            string[] shown = null;
            Run(answers, main =>
            {
                ChangeDevice(main, answers);
                shown = Enumerable.Range(0, 5).Select(choice => Show(main, choice)).ToArray();
            });
            Assert.Equal(new[] { pclFonts, pclForms, psFonts, psForms, all }, shown);
        }

        [Theory]
        [InlineData(Sdk, (int)ePrinterController.Emperor)]
        [InlineData(M3, (int)ePrinterController.Peerless)]
        public void AddSendsTheDownloadJobToTheRawPort(string kind, int controller)
        {
            string font = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "font.sfp");
            Register(kind, "openapi", "12345678");
            Dictionary<string, Action<Form>> answers = NoAnswers();
            answers["FontSettingForm"] = form =>
            {
                Type(form, "FontFileTextBox", font);
                ComboBox destination = Get<ComboBox>(form, "FontDestinationComboBox");
                destination.SelectedIndex = destination.Items.IndexOf("RAM");
                Click(form, "FontSettingOKButton");
            };
            answers["ConfirmAddFontForm"] = form => Click(form, "ConfirmAddFontOKButton");
            answers["AddFontForm"] = form =>
            {
                Click(form, "AddFontFormListButton");
                Click(form, "AddFontFormButton");
            };
            Run(answers, main =>
            {
                ChangeDevice(main, answers);
                Click(main, "AddFontFormButton");
            });
            Assert.Empty(messages);
            Assert.Equal(Expected((z, job) => z.ExchangeToDownloadData(font, job, eFileFormat.PCL5Font, (int)eDestination.RAM, controller, 1001)), Job(kind, 1));
        }

        /// <summary>
        /// Cancel in the progress dialog while the first of two fonts is sent: the device's raw port opens once the
        /// dialog is shown (the send is retried until then), and the dialog is cancelled once that font has gone, while
        /// the worker waits to step the bar. The second font is not sent and the add ends as cancelled.
        /// </summary>
        [Fact]
        public void CancelStopsTheAddAfterTheFontBeingSent()
        {
            string font = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "font.sfp");
            Register(Sdk, "openapi", "12345678").RawPortNumber = 9101;
            TcpListener rawPort = new TcpListener(IPAddress.Parse("127.0.0.1"), 9101);
            Dictionary<string, Action<Form>> answers = NoAnswers();
            answers["FontSettingForm"] = form =>
            {
                Type(form, "FontFileTextBox", font);
                Click(form, "FontSettingOKButton");
            };
            // The progress dialog of the add, after those of Select Device.
            answers["ConfirmAddFontForm"] = form =>
            {
                Click(form, "ConfirmAddFontOKButton");
                answers["OpenAPISDKIFForm"] = progress =>
                {
                    rawPort.Start();
                    SpinWait.SpinUntil(rawPort.Pending, 5000);
                    Click(progress, "SDKIFCancelButton");
                };
            };
            answers["AddFontForm"] = form =>
            {
                Click(form, "AddFontFormListButton");
                Click(form, "AddFontFormListButton");
                Click(form, "AddFontFormButton");
            };
            int jobs = 0;
            try
            {
                Run(answers, main =>
                {
                    ChangeDevice(main, answers);
                    Click(main, "AddFontFormButton");
                    while (OpenAPISDKIFForm.thrdOpenAPISDK.IsAlive) Application.DoEvents();
                });
                for (; rawPort.Pending(); jobs++) rawPort.AcceptTcpClient().Close();
            }
            finally
            {
                rawPort.Stop();
            }
            Assert.Equal(1, jobs);
            Assert.Equal(new[] { "The fonts and forms could not be added.\n\nRegistered name : sdk" }, messages);
        }

        [Theory]
        [InlineData(Sdk, (int)ePrinterController.Emperor)]
        [InlineData(M3, (int)ePrinterController.Peerless)]
        public void DeleteSendsTheDeleteJobToTheRawPort(string kind, int controller)
        {
            Register(kind, "openapi", "12345678");
            FdDevFontInfo font = null;
            Dictionary<string, Action<Form>> answers = NoAnswers();
            answers["ConfirmDeleteFontForm"] = form => Click(form, "ConfirmDeleteFontOKButton");
            answers["DeleteFontForm"] = form =>
            {
                Get<ListView>(form, "DeleteFontListView").Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == "103").Checked = true;
                Click(form, "DeleteFontButton");
            };
            Run(answers, main =>
            {
                ChangeDevice(main, answers);
                font = MainForm.fdInfo.DevFontInfoList.Cast<FdDevFontInfo>().Single(f => f.Id == 103);
                Click(main, "DeleteFontFormButton");
            });
            Assert.Empty(messages);
            Assert.Equal(FdSource.Ram, font.Source);
            Assert.Equal(Expected((z, job) => z.CreateDeleteData(job, eFileFormat.PCL5Font, (int)eDestination.RAM, controller, 103, (long)font.Size, font.Name)), Job(kind, 1));
        }

        [Theory]
        [InlineData(Sdk)]
        [InlineData(M3)]
        public void RefreshReadsTheListsAgain(string kind)
        {
            Register(kind, "openapi", "12345678");
            Dictionary<string, Action<Form>> answers = NoAnswers();
            int read = 0, refreshed = 0;
            Run(answers, main =>
            {
                ChangeDevice(main, answers);
                read = MainForm.fdInfo.DevFontInfoList.Count;
                MainForm.fdInfo.DevFontInfoList.Clear();
                Click(main, "RefreshFontFormListButton");
                refreshed = Get<ListView>(main, "FontFormListView").Items.Count;
            });
            Assert.Empty(messages);
            Assert.Equal(read, MainForm.fdInfo.DevFontInfoList.Count);
            Assert.Equal(3, refreshed);
        }

        [Theory]
        [InlineData(Sdk, "PDL,Type,Storage,Name,ID\r\nPCL,Font,HDD,Sample Mono 10cpi,101,\r\nPCL,Font,HDD,Sample Sans Bold,102,\r\n"
            + "PCL,Font,RAM,Sample Serif,103,\r\n")]
        [InlineData(M3, "PDL,Type,Storage,Name,ID,Pitch,Height,Orientation,Weight\r\nPCL,Font,HDD,Sample Mono 10cpi,101,10,12,Portrait,Medium,\r\n"
            + "PCL,Font,HDD,Sample Sans Bold,102,Scalable,-,Portrait,Bold,\r\nPCL,Font,RAM,Sample Serif Landscape,103,Scalable,-,Landscape,Medium,\r\n")]
        public void SaveWritesTheFourListsAsCsv(string kind, string pclFonts)
        {
            Register(kind, "openapi", "12345678");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SingleDeviceTests")).FullName;
            string[] names = { "PCLFont", "PCLForm", "PSFont", "PSForm" };
            Dictionary<string, Action<Form>> answers = NoAnswers();
            int saved = 0;
            answers["DialogForm"] = form =>
            {
                All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(folder, names[saved++] + ".csv");
                All(form).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            Run(answers, main =>
            {
                ChangeDevice(main, answers);
                foreach (string name in names)
                {
                    File.Delete(Path.Combine(folder, name + ".csv"));
                    Get<MenuItem>(main, "MenuItemSave" + name + "List").PerformClick();
                }
            });
            Assert.Empty(messages);
            Assert.Equal(new[]
            {
                pclFonts,
                "PDL,Type,Storage,Name,ID\r\nPCL,Form,HDD,-,201,\r\nPCL,Form,RAM,-,202,\r\n",
                "PDL,Type,Storage,Name,ID\r\nPostScript,Font,HDD,SampleSans-Regular,0,\r\nPostScript,Font,RAM,SampleSerif-Italic,0,\r\n",
                "PDL,Type,Storage,Name,ID\r\nPostScript,Form,HDD,OrderForm,0,\r\nPostScript,Form,HDD,Watermark,0,\r\n",
            }, names.Select(name => File.ReadAllText(Path.Combine(folder, name + ".csv"))));
        }

        /// <summary>
        /// A refused OpenAPI password (checked by the SDK device only) and a refused administrator password (both
        /// kinds) open OpenAPIPasswordForm and PasswordSettingForm; the passwords entered there connect and log in.
        /// </summary>
        [Theory]
        [InlineData(Sdk, 1)]
        [InlineData(M3, 0)]
        public void RefusedPasswordsAreAskedForAndTheRetryConnects(string kind, int openApiAsked)
        {
            FdDevInfo device = Register(kind, "wrong", "wrong");
            int openApi = 0, admin = 0;
            Dictionary<string, Action<Form>> answers = NoAnswers();
            answers["OpenAPIPasswordForm"] = form =>
            {
                openApi++;
                Type(form, "UserNameTextBox", "openapi");
                Type(form, "PasswordTextBox", "openapi");
                Click(form, "OpenAPIPasswordOKButton");
            };
            answers["PasswordSettingForm"] = form =>
            {
                admin++;
                Type(form, "PasswordTextBox", "12345678");
                Click(form, "PasswordSettingOKButton");
            };
            Run(answers, main => ChangeDevice(main, answers));
            Assert.Empty(messages);
            Assert.Equal(new[] { openApiAsked, 1 }, new[] { openApi, admin });
            Assert.Same(device, MainForm.fdInfo.GetCurConDevInfo());
            Assert.Equal("12345678", device.AdminPassword);
            Assert.NotEmpty(MainForm.fdInfo.DevFontInfoList);
        }

        /// <summary>
        /// An administrator password holding the characters XML marks up (the SDK device's password set so) logs in
        /// as any other: no password is asked for again and the device is read.
        /// </summary>
        [Fact]
        public void APasswordWithMarkupCharactersLogsIn()
        {
            Get<Dictionary<string, string>>(printers[Sdk], "settings")["AdminPassword"] = "12<&>34";
            FdDevInfo device = Register(Sdk, "openapi", "12<&>34");
            int asked = 0;
            Dictionary<string, Action<Form>> answers = NoAnswers();
            answers["PasswordSettingForm"] = form => asked++;
            Run(answers, main => ChangeDevice(main, answers));
            Assert.Equal(0, asked);
            Assert.Same(device, MainForm.fdInfo.GetCurConDevInfo());
            Assert.NotEmpty(MainForm.fdInfo.DevFontInfoList);
        }

        /// <summary>
        /// A worker that ends before its progress dialog is shown (here a delete with nothing marked) still closes it.
        /// </summary>
        [Fact]
        public void AProgressDialogWhoseWorkerEndedFirstCloses()
        {
            FdDevInfo device = Register(Sdk, "openapi", "12345678");
            DialogResult result = DialogResult.None;
            bool gaveUp = false;
            Run(NoAnswers(), main =>
            {
                device.Attribute |= FdDevInfo.FDATTR_CON;
                using (OpenAPISDKIFForm progress = new OpenAPISDKIFForm(MainForm.fdInfo, 2u))
                using (System.Windows.Forms.Timer giveUp = new System.Windows.Forms.Timer { Interval = 5000 })
                {
                    Thread.Sleep(500);
                    giveUp.Tick += (sender, e) => { gaveUp = true; progress.DialogResult = DialogResult.Cancel; };
                    giveUp.Start();
                    result = progress.ShowDialog();
                }
            });
            Assert.False(gaveUp, "the dialog stayed open");
            Assert.Equal(DialogResult.OK, result);
        }
    }
}
