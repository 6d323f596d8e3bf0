/*
 * Checks the dialogs reached from the main window and what they leave in pseudo_term.ini for the
 * next start. The cases are a refused registration key, the trial on a first start and after
 * fifteen days, the settings dialog, the log file and the language choice. Each test starts in a
 * new work folder. Several tests replace PseudoTerm.AppConfig with a new AppSettingFile before
 * opening a window, so that the window reads the saved file rather than the values kept in memory.
 * Checks on the ini parse it again each time, so they see only what was written to disk.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// The five dialogs of the main window (settings, language, registration, trial check)
    /// and what they change at the next start.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Reads the file from disk on every call. It returns null when the path matches nothing,
        /// and the NotNull check on the port relies on that.
        /// </summary>
        static XmlNode Ini(string xpath)
        {
            var doc = new XmlDocument();
            doc.Load("pseudo_term.ini");
            return doc.SelectSingleNode("pseudo_term_config/" + xpath);
        }

        /// <summary>
        /// Calls the window's CheckExpired and requires the expiration dialog to appear exactly
        /// once. A running trial returns 1 and an expired one returns 2.
        /// </summary>
        static int CheckExpired(PseudoTerm main)
        {
            using (var expiration = Ui.Answer<ExpirationDialog>(d => d.Close()))
            {
                int result = (int)Ui.Call(main, "CheckExpired");
                Assert.Equal(1, expiration.Count);
                return result;
            }
        }

        [Fact]
        public void WrongKeyIsRefusedAndTheCopyStaysUnregistered()
        {
            Ui.Sta(() =>
            {
                Ui.NewWorkFolder();
                // The trial is saved before the dialog opens, so the end of the test can show that
                // a refused key leaves the trial in place.
                PseudoTerm.AppConfig.SetTrial();
                PseudoTerm.AppConfig.SaveFile();

                // Both keys must be refused: one has the full 16 characters and the other is
                // shorter.
                foreach (string key in new[] { "0123456789ABCDEF", "short" })
                {
                    var dialog = new UserRegistDialog();
                    dialog.Show();
                    // The name is entered but must not be saved, because OK stores the user name
                    // only after SetLicence accepts the key.
                    Ui.Get<TextBox>(dialog, "editUserName").Text = "Tester";
                    Ui.Get<TextBox>(dialog, "editKey").Text = key;
                    string seen = null;
                    using (var box = Ui.Message((caption, text) => seen = caption + "|" + text))
                    {
                        Ui.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                        Assert.Equal(1, box.Count);
                    }
                    // Caption and text are joined with a bar, so a single comparison checks both.
                    Assert.Equal(Properties.Resources.IDS_LICENCE_TITLE + "|" + Properties.Resources.IDS_LICENCE_ERR1, seen);
                    Assert.True(dialog.Visible, "the dialog stays open");
                    // Result keeps the Cancel that the constructor set.
                    Assert.Equal(DialogResult.Cancel, dialog.Result);
                    dialog.Close();
                    dialog.Dispose();
                }

                Assert.False(PseudoTerm.AppConfig.IsLicence());
                // A freshly loaded file shows that the failed attempts wrote neither a licence nor
                // the user name.
                var saved = new AppSettingFile();
                Assert.True(saved.LoadFile());
                Assert.False(saved.IsLicence());
                Assert.NotEqual("Tester", saved.GetUserName());
                Assert.True(saved.IsTrial());
            });
        }

        [Fact]
        public void FirstStartGivesATrialAndATrialOf15DaysEndsTheProgram()
        {
            Ui.Sta(() =>
            {
                Ui.NewWorkFolder();
                // No ini exists yet, so this is a first start.
                Assert.False(File.Exists("pseudo_term.ini"));

                var first = new PseudoTerm();
                // The first check starts a trial, returns 1 and writes the ini.
                Assert.Equal(1, CheckExpired(first));
                first.Dispose();
                Assert.True(File.Exists("pseudo_term.ini"));
                var saved = new AppSettingFile();
                Assert.True(saved.LoadFile());
                Assert.True(saved.IsTrial());

                // the trial began 15 days ago
                DateTime begun = DateTime.Now.AddDays(-15);
                // The private field holds the start date as year*10000 + month*100 + day, so Y, M,
                // D become one number with the year in the leading digits.
                typeof(AppSettingFile).GetField("trialDate", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(saved, (uint)(begun.Year * 10000 + begun.Month * 100 + begun.Day));
                Assert.True(saved.SaveFile());

                // A new config object makes the next window read the backdated file.
                PseudoTerm.AppConfig = new AppSettingFile();
                var second = new PseudoTerm();
                Assert.Equal(2, CheckExpired(second));
                second.Dispose();

                // at start, 2 closes the main window, and with it the program
                PseudoTerm.AppConfig = new AppSettingFile();
                var third = new PseudoTerm();
                // Showing the window runs the expiry check at start, and the result 2 must close
                // or hide the window.
                using (var expiration = Ui.Answer<ExpirationDialog>(d => d.Close()))
                {
                    third.Show();
                    Assert.True(Ui.WaitFor(() => third.IsDisposed || !third.Visible), "the program goes on");
                    Assert.Equal(1, expiration.Count);
                }
                // The window may already be disposed by closing itself.
                if (!third.IsDisposed) third.Dispose();
            });
        }

        [Fact]
        public void SettingsOkSavesPortCodePageAndLogAndTheDeviceListShowsThePort()
        {
            Ui.Sta(() =>
            {
                string dir = Ui.NewWorkFolder();
                string logDir = Path.Combine(dir, "logs");
                var main = Ui.OpenMain();
                Assert.True(main.Visible);
                try
                {
                    // The answer fills in a TCP port, a code page and the log settings, and then
                    // presses OK inside the dialog that the menu opens.
                    using (var answer = Ui.Answer<SettingDialog>(d =>
                    {
                        Ui.Get<TextBox>(d, "editNetTitle").Text = "Bench";
                        // Protocol index 1 is saved as "1" and is listed as TCP(Client).
                        Ui.Get<ComboBox>(d, "selProtocol").SelectedIndex = 1;
                        Ui.Get<TextBox>(d, "editYouIpAdr").Text = "127.0.0.1";
                        Ui.Get<NumericUpDown>(d, "numYouPort").Value = 5001;
                        Ui.Call(d, "netAddButton_Click", null, EventArgs.Empty);
                        Ui.Get<TextBox>(d, "editCpName").Text = "Shift_JIS";
                        Ui.Get<NumericUpDown>(d, "numCpCode").Value = 932;
                        Ui.Call(d, "cpAddButton_Click", null, EventArgs.Empty);
                        Ui.Get<CheckBox>(d, "checkLogEnabled").Checked = true;
                        Ui.Get<TextBox>(d, "editLogFolder").Text = logDir;
                        Ui.Call(d, "okButton_Click", null, EventArgs.Empty);
                    }))
                    {
                        Ui.Call(main, "menuSetting_Click", null, EventArgs.Empty);
                        Assert.Equal(1, answer.Count);
                    }

                    // The port is found by its title. A null here means the port was not saved.
                    XmlNode port = Ini("network_ports/port[title='Bench']");
                    Assert.NotNull(port);
                    Assert.Equal("1", port["protocol"].InnerText);
                    Assert.Equal("127.0.0.1", port["address2"].InnerText);
                    Assert.Equal("5001", port["portnum2"].InnerText);
                    Assert.Equal("932", Ini("encodiong/codepage[name='Shift_JIS']/code").InnerText);
                    Assert.Equal("True", Ini("log_enabled").InnerText);
                    Assert.Equal(logDir, Ini("log_folder").InnerText);

                    var devices = Ui.Get<ComboBox>(main, "deviceList");
                    // The device list entry is the title followed by the protocol, address and
                    // port in brackets.
                    Assert.Contains("Bench[TCP(Client) > 127.0.0.1:5001]", devices.Items.Cast<string>());
                }
                finally
                {
                    main.Close();
                }
            });
        }

        [Fact]
        public void WithTheLogEnabledAStartWritesTheLogFile()
        {
            Ui.Sta(() =>
            {
                string logDir = Path.Combine(Ui.NewWorkFolder(), "logs");
                Directory.CreateDirectory(logDir);
                // The settings are saved and then reloaded into a new config object, so the start
                // below reads the log settings from the file.
                PseudoTerm.AppConfig.SetLogEnabled(true);
                PseudoTerm.AppConfig.SetLogSaveFolder(logDir);
                PseudoTerm.AppConfig.SetTrial();
                PseudoTerm.AppConfig.SaveFile();
                PseudoTerm.AppConfig = new AppSettingFile();
                try
                {
                    var main = Ui.OpenMain();
                    Assert.True(main.Visible);
                    // One message must appear both in the window's log area and in the log file.
                    main.LogMessage("[SND Data] 41 42 43\r\n");
                    Assert.Contains("[SND Data] 41 42 43", Ui.Get<TextBox>(main, "logArea").Text);
                    main.Close();
                }
                finally
                {
                    // The log is closed before the folder is listed and the file is read.
                    AppLog.Close();
                }

                string[] logs = Directory.GetFiles(logDir);
                Assert.Single(logs);
                // The file name is PSEUDOTERM_ followed by 14 digits.
                Assert.Matches(@"^PSEUDOTERM_\d{14}\.log$", Path.GetFileName(logs[0]));
                // The message follows a closing bracket, so each line written carries a bracketed
                // prefix.
                Assert.Contains("] [SND Data] 41 42 43\r\n", File.ReadAllText(logs[0]));
            });
        }

        [Fact]
        public void LanguageDialogSavesJapaneseAndTheNextStartIsInJapanese()
        {
            Ui.Sta(() =>
            {
                Ui.NewWorkFolder();
                // The trial is set before the dialog saves, because the start below runs the
                // expiry check.
                PseudoTerm.AppConfig.SetTrial();
                var dialog = new LanguageDialog();
                dialog.Show();
                Ui.Get<RadioButton>(dialog, "radioJapanese").Checked = true;
                Ui.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.Result);
                Assert.False(dialog.Visible);
                dialog.Dispose();
                // The dialog has already written the language to the ini.
                Assert.Equal("ja-JP", Ini("language").InnerText);

                // The start changes the thread's cultures. They are restored in finally so that
                // other tests do not run in Japanese.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
                try
                {
                    PseudoTerm.AppConfig = new AppSettingFile();
                    var main = Ui.OpenMain();
                    Assert.True(main.Visible);
                    // The resource string, the menu item and the button all have to show their
                    // Japanese texts.
                    Assert.Equal("ja-JP", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal("ライセンス", Properties.Resources.IDS_LICENCE_TITLE);
                    Assert.Equal("環境設定...", Ui.Get<ToolStripMenuItem>(main, "menuSetting").Text);
                    Assert.Equal("接続", Ui.Get<Button>(main, "connectButton").Text);
                    main.Close();
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                }
            });
        }
    }
}
