using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PseudoTerm.Tests
{
    /// <summary>
    /// Runs the program's windows on an STA thread, in a fresh working folder, and answers the dialogs they show.
    /// </summary>
    static class Ui
    {
        /// <summary>Runs the action on a new STA thread and rethrows what it threw.</summary>
        public static void Sta(Action action)
        {
            // An exception on another thread would not reach the test runner, so it is kept and
            // rethrown after Join.
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            // Windows Forms, the clipboard and modal dialogs need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Two minutes at most; on time-out the thread is left running.
            if (!thread.Join(120000)) throw new TimeoutException("UI thread did not finish");
            // ExceptionDispatchInfo keeps the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds; false on time-out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The condition is checked before any pumping, so one already true returns at
                // once.
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Makes a new empty working folder the current one, with its own XDG_DATA_HOME (AppSettingFile keeps
        /// a backup of pseudo_term.ini under Application.LocalUserAppDataPath and copies it into an empty
        /// working folder), and reloads the settings from it.
        /// </summary>
        public static string NewWorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pt-" + Guid.NewGuid().ToString("N"));
            // A data home inside the folder keeps the settings backup from one test from being
            // copied into the next.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(dir, "data")).FullName);
            Directory.SetCurrentDirectory(dir);
            // Replaced so that nothing set by an earlier test remains in the shared settings.
            PseudoTerm.AppConfig = new AppSettingFile();
            return dir;
        }

        /// <summary>
        /// Answers the first form of the given class (by name, so Mono's MessageBoxForm and file DialogForm
        /// too) shown while it runs, e.g. a modal dialog shown by the code under test; Dispose rethrows
        /// what the answer threw and fails if no such form was shown.
        /// </summary>
        public sealed class Reply : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the pumping thread, so answers also run while a modal
            /// dialog's own loop is running.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            readonly string type;
            Exception error;

            /// <summary>On how many timer ticks such a form was found open; only the first is answered.</summary>
            public int Count { get; private set; }

            public Reply(string type, Action<Form> answer)
            {
                this.type = type;
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == type);
                    // Post-increment: the first find answers (Count 0 to 1); later finds are only
                    // counted.
                    if (f == null || Count++ > 0) return;
                    // Closing the form on failure ends the modal call so the test does not hang;
                    // the error is rethrown from Dispose.
                    try { answer(f); } catch (Exception x) { error = x; f.Close(); }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
                // An error thrown by the answer is reported before a form that was not shown.
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
                if (Count == 0) throw new Exception(type + " was not shown");
            }
        }

        /// <summary>Answers the first form of type T shown while the reply runs.</summary>
        public static Reply Answer<T>(Action<T> answer) where T : Form
        {
            return new Reply(typeof(T).Name, f => answer((T)f));
        }

        /// <summary>Answers Mono's open/save file dialog with a path, as typed into its file name box.</summary>
        public static Reply ChooseFile(string path)
        {
            return new Reply("DialogForm", f =>
            {
                var all = Controls(f).ToList();
                // The exact type rules out subclasses; the editable drop-down is the file name
                // box.
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        /// <summary>Closes the next message box, handing its caption and text to the callback.</summary>
        public static Reply Message(Action<string, string> shown)
        {
            // msgbox_text is a private field of Mono's MessageBoxForm, read by reflection.
            return new Reply("MessageBoxForm", f => { shown(f.Text, Get<string>(f, "msgbox_text")); f.Close(); });
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            // Depth first, each parent before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>
        /// Opens the main window as the program does, going on as an unregistered trial copy
        /// (ExpirationDialog closed without a key). Call on an STA thread.
        /// </summary>
        public static PseudoTerm OpenMain()
        {
            var main = new PseudoTerm();
            // ExpirationDialog appears during Show, so the reply must be running before it;
            // Dispose fails if it never appears.
            using (Answer<ExpirationDialog>(d => d.Close())) main.Show();
            WaitFor(() => main.Visible);
            return main;
        }

        /// <summary>Reads a private field.</summary>
        public static T Get<T>(object target, string field)
        {
            // An unknown field name gives null from GetField, and so a NullReferenceException
            // here.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Calls a private method, e.g. a click handler: Call(form, "okButton_Click", null, EventArgs.Empty).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            // An exception thrown by the method arrives wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
