/*
 * Drives the main window's menu and button handlers by reflection on an STA thread and reads the
 * result from the log text box, the clipboard, the dialogs shown, or a file. Modal message boxes
 * and the About dialog are answered by Reply objects, which fail on Dispose if the expected form
 * never appeared. The Help test puts a shell script named xdg-open first on PATH; it appends each
 * address it receives to a file, so the addresses can be read back. UI culture and PATH are
 * restored afterwards.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// The log's Clear and Copy buttons, Help > Help, Help > About and File > Exit of the main window.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>Answers the next message box with the button of the given text.</summary>
        static Ui.Reply Press(string button)
        {
            // Matches the form by its type name. The "&" is stripped because button text can carry
            // a mnemonic marker. If no button matches, First throws, and Reply rethrows that on
            // Dispose.
            return new Ui.Reply("MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        [Fact]
        public void LogClearAsksFirst_CopyFillsTheClipboard_AboutShowsTheVersion_ExitCloses()
        {
            Ui.Sta(() =>
            {
                Ui.NewWorkFolder();
                var main = Ui.OpenMain();
                var log = Ui.Get<TextBox>(main, "logArea");
                main.LogMessage("[SND Data] PING\r\n");
                Assert.Equal("[SND Data] PING\r\n", log.Text);

                Ui.Call(main, "logCopyButton_Click", null, EventArgs.Empty);
                // Clipboard access needs an STA thread, which is one reason the test runs inside
                // Ui.Sta.
                Assert.Equal(log.Text, Clipboard.GetText());

                // The Reply is disposed after the handler returns, so both calls also prove that a
                // confirmation box was shown.
                using (Press("No")) Ui.Call(main, "logClearButton_Click", null, EventArgs.Empty);
                Assert.Equal("[SND Data] PING\r\n", log.Text);
                using (Press("Yes")) Ui.Call(main, "logClearButton_Click", null, EventArgs.Empty);
                Assert.Equal("", log.Text);

                string about = null;
                // Joins the text of the dialog's top-level controls, then closes the dialog so the
                // modal call returns.
                using (Ui.Answer<AboutDialog>(d => { about = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text)); d.Close(); }))
                {
                    Ui.Call(main, "menuAboutApp_Click", null, EventArgs.Empty);
                }
                Assert.Contains("PseudoTerm", about);
                // Uses the version of the assembly that holds PseudoTerm.
                Assert.Contains(typeof(PseudoTerm).Assembly.GetName().Version.ToString(), about);

                Ui.Call(main, "menuAppExit_Click", null, EventArgs.Empty);
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void HelpHandsTheAddressOfTheUiLanguageToXdgOpen()
        {
            Ui.Sta(() =>
            {
                string dir = Ui.NewWorkFolder(), opened = Path.Combine(dir, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
                // Each launch adds one line, so the line count equals the number of Help clicks.
                File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
                // The relative name resolves in the work folder, because NewWorkFolder made it the
                // current directory.
                Process.Start(new ProcessStartInfo("chmod", "+x xdg-open") { UseShellExecute = false }).WaitForExit();
                CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
                // The work folder comes first so this script is found before any real xdg-open.
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                try
                {
                    var main = Ui.OpenMain();
                    // The culture is set after the window opens, and the assertions show the
                    // handler reads it at click time.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    Ui.Call(main, "menuHelpFile_Click", null, EventArgs.Empty);
                    // The script runs as a separate process, so the file is polled until the line
                    // appears.
                    Assert.True(Ui.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 1));
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                    Ui.Call(main, "menuHelpFile_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => File.ReadAllLines(opened).Length == 2));
                    Assert.Equal(new[] { "https://help.example/en/PseudoTerm/help/", "https://help.example/soft/PseudoTerm/help/" }, File.ReadAllLines(opened));
                    Assert.False(main.IsDisposed);
                    main.Close();
                }
                finally
                {
                    // PATH is process-wide, so it is restored whether or not the test failed.
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            });
        }
    }
}
