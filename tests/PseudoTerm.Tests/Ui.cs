using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PseudoTerm.Tests
{
    /// <summary>
    /// Runs the program's windows on an STA thread, in a fresh working folder.
    /// </summary>
    static class Ui
    {
        /// <summary>Runs the action on a new STA thread and rethrows what it threw.</summary>
        public static void Sta(Action action)
        {
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000)) throw new TimeoutException("UI thread did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds; false on time-out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Makes a new empty working folder the current one, and reloads the settings from it.</summary>
        public static string NewWorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            PseudoTerm.AppConfig = new AppSettingFile();
            return dir;
        }

        /// <summary>
        /// While the returned timer runs, each open form of type T is handed to answer
        /// (a modal dialog shown by the code under test, e.g. ExpirationDialog at start).
        /// </summary>
        public static System.Windows.Forms.Timer Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible) { answer((T)f); break; }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens the main window as the program does, going on as an unregistered trial copy
        /// (ExpirationDialog closed without a key). Call on an STA thread.
        /// </summary>
        public static PseudoTerm OpenMain()
        {
            var timer = Answer<ExpirationDialog>(d => d.Close());
            var main = new PseudoTerm();
            main.Show();
            timer.Dispose();
            WaitFor(() => main.Visible);
            return main;
        }

        /// <summary>Reads a private field.</summary>
        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Calls a private method, e.g. a click handler: Call(form, "okButton_Click", null, EventArgs.Empty).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
