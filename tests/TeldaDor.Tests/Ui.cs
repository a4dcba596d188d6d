using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZenraRel;

namespace TeldaDor.Tests
{
    /// <summary>
    /// What the tests that drive the program's windows share: the windows' fields read by name, a thread for the
    /// program, the dialogs it opens answered from Application.Idle, and the jobs a stand-in printer stored.
    /// </summary>
    internal static class Ui
    {
        internal static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static void Click(object form, string button) { Get<Button>(form, button).PerformClick(); }

        internal static void Type(object form, string textBox, string text) { Get<TextBox>(form, textBox).Text = text; }

        internal static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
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

        /// <summary>
        /// Runs body on an STA thread, as the program's windows need, and throws what it threw.
        /// </summary>
        internal static void OnStaThread(Action body, int seconds)
        {
            Exception error = null;
            Thread program = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            program.IsBackground = true;
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Assert.True(program.Join(seconds * 1000), "the program has not finished");
            if (error != null) throw new Exception("in the program's thread", error);
        }

        /// <summary>
        /// Runs body on an STA thread. answers says, by the dialog's type name, what the user does in each dialog the
        /// program opens (once per dialog); message boxes are answered with their first button and their texts kept in
        /// messages.
        /// </summary>
        internal static void Answering(Dictionary<string, Action<Form>> answers, List<string> messages, Action body, int seconds)
        {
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
            OnStaThread(() =>
            {
                Application.Idle += idle;
                try { body(); }
                finally { Application.Idle -= idle; }
            }, seconds);
        }

        /// <summary>
        /// The job a stand-in printer stored under that number, once it is whole.
        /// </summary>
        internal static byte[] Job(string jobFolder, int number)
        {
            string file = Path.Combine(jobFolder, string.Format("{0:D4}.prn", number));
            for (int i = 0; i < 50 && !File.Exists(file); i++) Thread.Sleep(100);
            return File.ReadAllBytes(file);
        }

        /// <summary>
        /// The job ZenraRel makes, to compare with what a printer received.
        /// </summary>
        internal static byte[] Expected(Func<Fnt2Data, string, long> make)
        {
            string file = Path.GetTempFileName();
            make(new Fnt2Data(), file);
            byte[] bytes = File.ReadAllBytes(file);
            File.Delete(file);
            return bytes;
        }
    }

    /// <summary>
    /// The user's registry key, where the program stores its data: its values kept (and, with clear, removed, as for
    /// a new user) and put back by Dispose.
    /// </summary>
    internal sealed class KeptUserKey : IDisposable
    {
        const string DataKey = @"SOFTWARE\SYVOZA JALNEVO\Font Management Utility";
        readonly Dictionary<string, object> kept = new Dictionary<string, object>();

        internal KeptUserKey(bool clear)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DataKey))
            {
                foreach (string name in key.GetValueNames())
                {
                    kept[name] = key.GetValue(name);
                    if (clear) key.DeleteValue(name);
                }
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DataKey))
            {
                foreach (string name in key.GetValueNames()) key.DeleteValue(name);
                foreach (KeyValuePair<string, object> value in kept) key.SetValue(value.Key, value.Value);
            }
        }
    }
}
