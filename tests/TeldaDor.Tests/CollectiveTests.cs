using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenraRel;
using static TeldaDor.Tests.Ui;

namespace TeldaDor.Tests
{
    /// <summary>
    /// The collective modes against both stand-in printers at once: the main window made as Main makes it for the
    /// mode dialog's second or third choice, with both devices registered as the register dialog leaves them; the
    /// test clicks the tab's buttons and answers the dialogs. Each test starts from the statics a new process has.
    /// </summary>
    public class CollectiveTests : MainWindowTests
    {
        static readonly string Font = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "font.sfp");
        readonly string list = Path.Combine(Path.GetTempPath(), "CollectiveTests-" + Guid.NewGuid().ToString("N") + ".csv");
        readonly Dictionary<string, FdDevInfo> devices = new Dictionary<string, FdDevInfo>();
        readonly Dictionary<string, Action<Form>> answers = NoAnswers();
        readonly List<string> failed = new List<string>();

        public CollectiveTests()
        {
            MainForm.fdInfo = new FdInfo();
            foreach (string kind in new[] { Sdk, M3 })
            {
                devices[kind] = Device(kind, "openapi", "12345678");
                MainForm.fdInfo.DevInfoList.Add(devices[kind]);
            }
            answers["ConfirmAddFontForm2"] = form => Click(form, "ConfirmAddFontOKButton");
            answers["ConfirmDeleteFontForm2"] = form => Click(form, "ConfirmDeleteFontOKButton");
            answers["ErrorJobListForm"] = form =>
            {
                failed.Add(Get<Label>(form, "lblExplanation").Text);
                failed.AddRange(Get<ListView>(form, "lstErrorDetails").Items.Cast<ListViewItem>()
                    .Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                Click(form, "btnOk");
            };
        }

        public override void Dispose()
        {
            base.Dispose();
            File.Delete(list);
            MainForm.startupMode = MainForm.StartupMode.AddDelete;
            MainForm.fdInfo = new FdInfo();
        }

        /// <summary>
        /// The file dialog: the path typed and Save or Open clicked.
        /// </summary>
        static void Choose(Form dialog, string file)
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        static byte[] Download(int controller)
        {
            return Expected((z, job) => z.ExchangeToDownloadData(Font, job, eFileFormat.PCL5Font, (int)eDestination.HDD, controller, 1001));
        }

        static byte[] Delete(int controller, int id, string name)
        {
            return Expected((z, job) => z.CreateDeleteData(job, eFileFormat.PCL5Font, (int)eDestination.HDD, controller, id, 0, name));
        }

        /// <summary>
        /// Add collectively: a font added to the list through FontSettingForm (the next free ID, HDD), the list exported,
        /// the entry deleted, the list imported again, both devices checked: each device is confirmed and gets the job.
        /// </summary>
        [Fact]
        public void AddSendsTheListToEveryCheckedDevice()
        {
            answers["FontSettingForm"] = form =>
            {
                Type(form, "FontFileTextBox", Font);
                Click(form, "FontSettingOKButton");
            };
            answers["DialogForm"] = form => Choose(form, list);
            Run(answers, main =>
            {
                Click(main, "AddFontFormListButton");
                Click(main, "ExportAddFontFormListButton");
                Get<ListView>(main, "AddFontFormListView").Items[0].Selected = true;
                Click(main, "DeleteAddFontFormListButton");
                Click(main, "ImportAddFontFormListButton");
                Click(main, "SelectAllAddDeviceListButton");
                Click(main, "AddFontFormCollectButtobutton");
            }, MainForm.StartupMode.AddCollectively);
            Assert.Equal(new[] { "The list has been exported.", "The list has been imported." }, messages);
            Assert.Equal(Download((int)ePrinterController.Emperor), Job(Sdk, 1));
            Assert.Equal(Download((int)ePrinterController.Peerless), Job(M3, 1));
            Assert.Equal("Generic 35C-2", devices[M3].ModelName);
            Assert.Empty(failed);
        }

        /// <summary>
        /// Delete collectively, Get from device: the Mirage3rd device's list read into the tab, a font checked, both
        /// devices checked: each device gets the delete job for its own entry of that font.
        /// </summary>
        [Fact]
        public void GetFromDeviceThenDeleteSendsTheDeleteJobToEveryCheckedDevice()
        {
            answers["GetDeviceInfoForm"] = form =>
            {
                Get<ListView>(form, "DeviceListView").Items.Cast<ListViewItem>().Single(i => i.Text == M3).Selected = true;
                Click(form, "GetDeviceInfoOKButton");
            };
            Run(answers, main =>
            {
                Click(main, "RetrieveDeviceButton");
                Get<ListView>(main, "DeleteFontFormListView").Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "Sample Mono 10cpi").Checked = true;
                Click(main, "SelectAllDelDeviceListButton");
                Click(main, "DeleteFontFormCollectButtobutton");
            }, MainForm.StartupMode.DeleteCollectively);
            Assert.Empty(messages);
            Assert.Equal(9, MainForm.fdInfo.DevFontInfoList3.Count);
            Assert.Equal(Delete((int)ePrinterController.Emperor, 101, "Sample Mono 10cpi"), Job(Sdk, 1));
            Assert.Equal(Delete((int)ePrinterController.Peerless, 101, "Sample Mono 10cpi"), Job(M3, 1));
            Assert.Empty(failed);
        }

        /// <summary>
        /// Delete collectively, Import: a list file of two entries, the first checked, both devices checked: each
        /// device gets the delete job for its own entry of that font, and none for the other.
        /// </summary>
        [Fact]
        public void ImportThenDeleteSendsTheDeleteJobToEveryCheckedDevice()
        {
            File.WriteAllText(list, "Num,Language,Kind,FileName string,Id,Destination,Name\r\n2,,,,,,\r\n"
                + ",1,1,,102,1,Sample Sans Bold\r\n,2,1,,0,1,SampleSans-Regular\r\n");
            answers["DialogForm"] = form => Choose(form, list);
            Run(answers, main =>
            {
                Click(main, "ImportDelFontFormListButton");
                Get<ListView>(main, "DeleteFontFormListView").Items[0].Checked = true;
                Click(main, "SelectAllDelDeviceListButton");
                Click(main, "DeleteFontFormCollectButtobutton");
            }, MainForm.StartupMode.DeleteCollectively);
            Assert.Equal(new[] { "The list has been imported." }, messages);
            Assert.Equal(Delete((int)ePrinterController.Emperor, 102, "Sample Sans Bold"), Job(Sdk, 1));
            Assert.Equal(Delete((int)ePrinterController.Peerless, 102, "Sample Sans Bold"), Job(M3, 1));
            Assert.Single(Directory.GetFiles(printers[Sdk].JobFolder));
            Assert.Empty(failed);
        }

        /// <summary>
        /// A list file whose second entry lacks its columns is refused whole: nothing is listed.
        /// </summary>
        [Fact]
        public void AnImportListWithAShortEntryIsRefused()
        {
            File.WriteAllText(list, "Num,Language,Kind,FileName string,Id,Destination,Name\r\n2,,,,,,\r\n"
                + ",1,1,,102,1,Sample Sans Bold\r\n,2,1\r\n");
            answers["DialogForm"] = form => Choose(form, list);
            Run(answers, main => Click(main, "ImportDelFontFormListButton"), MainForm.StartupMode.DeleteCollectively);
            Assert.Equal(new[] { "The list could not be imported." }, messages);
            Assert.Empty(MainForm.fdInfo.DevFontInfoList3);
        }

        /// <summary>
        /// A job a device refuses (its raw port closed) is listed after the run, under the add or the delete text;
        /// the other device still gets its job.
        /// </summary>
        [Theory]
        [InlineData(MainForm.StartupMode.AddCollectively, "The following fonts could not be added to these devices.", "font.sfp")]
        [InlineData(MainForm.StartupMode.DeleteCollectively, "The job could not be completed on the following devices.", "Sample Mono 10cpi")]
        public void AFailedJobIsListedAfterTheRun(MainForm.StartupMode mode, string text, string file)
        {
            devices[M3].RawPortNumber = 9101;
            answers["FontSettingForm"] = form =>
            {
                Type(form, "FontFileTextBox", Font);
                Click(form, "FontSettingOKButton");
            };
            answers["GetDeviceInfoForm"] = form =>
            {
                Get<ListView>(form, "DeviceListView").Items[0].Selected = true;
                Click(form, "GetDeviceInfoOKButton");
            };
            Run(answers, main =>
            {
                if (mode == MainForm.StartupMode.AddCollectively)
                {
                    Click(main, "AddFontFormListButton");
                    Click(main, "SelectAllAddDeviceListButton");
                    Click(main, "AddFontFormCollectButtobutton");
                }
                else
                {
                    Click(main, "RetrieveDeviceButton");
                    Get<ListView>(main, "DeleteFontFormListView").Items[0].Checked = true;
                    Click(main, "SelectAllDelDeviceListButton");
                    Click(main, "DeleteFontFormCollectButtobutton");
                }
            }, mode);
            Assert.Equal(new[] { text, "mirage3rd,127.0.0.2," + file }, failed);
            Assert.NotEmpty(Job(Sdk, 1));
        }

        /// <summary>
        /// The add list numbers and checks its own IDs: a new entry proposes the next ID after the list's, and an ID
        /// already in the list is refused.
        /// </summary>
        [Fact]
        public void TheAddListProposesTheNextIdAndRefusesOneInUse()
        {
            string proposed = null;
            answers["FontSettingForm"] = form =>
            {
                Type(form, "FontFileTextBox", Font);
                Click(form, "FontSettingOKButton");
                answers["FontSettingForm"] = second =>
                {
                    proposed = Get<TextBox>(second, "FontIDTextBox").Text;
                    Type(second, "FontFileTextBox", Font);
                    Type(second, "FontIDTextBox", "1001");
                    Click(second, "FontSettingOKButton");
                };
            };
            Run(answers, main =>
            {
                Click(main, "AddFontFormListButton");
                Click(main, "AddFontFormListButton");
            }, MainForm.StartupMode.AddCollectively);
            Assert.Equal("1002", proposed);
            Assert.Equal(new[] { "This ID is already used in the list." }, messages);
            Assert.Single(MainForm.fdInfo.DevFontInfoList2);
        }

        /// <summary>
        /// Only the entries marked Adding are sent by the add and written by the export, not those marked for deletion,
        /// deleted or imported for deletion (here before it in the list).
        /// </summary>
        [Fact]
        public void OnlyEntriesMarkedAddingAreSentAndExported()
        {
            int id = 1000;
            foreach (FdExecFlags flags in new[] { FdExecFlags.Deleting, FdExecFlags.Deleted, FdExecFlags.Import | FdExecFlags.Deleting, FdExecFlags.Adding })
            {
                FdDevFontInfo font = new FdDevFontInfo();
                font.PdlType = FdPdlType.PCL5;
                font.FileType = FdFileType.Font;
                font.Source = FdSource.Hdd;
                font.Name = Font;
                font.Id = ++id;
                font.ExecFlags = flags;
                MainForm.fdInfo.DevFontInfoList2.Add(font);
            }
            devices[Sdk].Attribute |= 2u;
            Run(NoAnswers(), main =>
            {
                using (OpenAPISDKIFForm progress = new OpenAPISDKIFForm(MainForm.fdInfo, 10u)) progress.ShowDialog();
            }, MainForm.StartupMode.AddCollectively);
            new FdFontFormDataIO().Export(list, MainForm.fdInfo.DevFontInfoList2);
            Assert.Equal(Expected((z, job) => z.ExchangeToDownloadData(Font, job, eFileFormat.PCL5Font, (int)eDestination.HDD, (int)ePrinterController.Emperor, 1004)), Job(Sdk, 1));
            Assert.Single(Directory.GetFiles(printers[Sdk].JobFolder));
            Assert.Equal(new[] { "1", ",1,1," + Font + ",1004,1,font.sfp" }, File.ReadAllLines(list).Skip(1).Select(l => l.TrimEnd(',')));
        }
    }
}
