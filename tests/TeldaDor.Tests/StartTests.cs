using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TeldaDor.Tests.Ui;

namespace TeldaDor.Tests
{
    /// <summary>
    /// The program's start, MainForm.Main on a normal launch: the mode dialog, then the main window in the chosen
    /// mode. The test answers the dialogs from Application.Idle: it checks the mode, clicks OK, notes the main
    /// window, closes it and answers Yes to the exit question. Main finds its string table in TeldaDor.exe, its
    /// message file in the en folder beside TeldaDor.exe (copied here with it) and its HKLM settings in the
    /// installation's registry files (test.runsettings), as the README's start does.
    /// </summary>
    public class StartTests
    {
        [Theory]
        [InlineData("AddDeleteRadioButton", "AddDeleteTabPage", "Add/delete on one device")]
        [InlineData("AddCollectivelyRadioButton", "AddCollectTabPage", "Add collectively")]
        [InlineData("DeleteCollectivelyRadioButton", "DeleteCollectTabPage", "Delete collectively")]
        public void StartOpensTheMainWindowInTheChosenMode(string mode, string page, string caption)
        {
            string shownPage = null, shownCaption = null, title = null;
            int questions = 0;
            EventHandler answer = (sender, e) =>
            {
                foreach (Form form in Shown())
                {
                    ChangeModeForm modeDialog = form as ChangeModeForm;
                    MainForm main = form as MainForm;
                    if (modeDialog != null && modeDialog.DialogResult == DialogResult.None)
                    {
                        ((RadioButton)typeof(ChangeModeForm).GetField(mode).GetValue(modeDialog)).Checked = true;
                        modeDialog.AcceptButton.PerformClick();
                    }
                    else if (main != null && title == null)
                    {
                        TabPage shown = main.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single();
                        shownPage = shown.Name;
                        shownCaption = shown.Controls.OfType<GroupBox>().Single().Text;
                        title = main.Text;
                        main.Close();
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box: its first button is Yes (or OK).
                        questions++;
                        form.Controls.OfType<Button>().First().PerformClick();
                    }
                }
            };
            OnStaThread(() =>
            {
                Application.Idle += answer;
                typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
                Application.Idle -= answer;
            }, 60);
            Assert.Equal(page, shownPage);
            Assert.Equal(caption, shownCaption);
            Assert.Equal("Font Management Utility", title);
            Assert.Equal(1, questions);
            Assert.Equal("OOXML", FdResource.GetPDLTypeToString(FdPdlType.OOXML));
        }
    }
}
