using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// The log's Clear and Copy buttons, Help > About and File > Exit of the main window.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>Answers the next message box with the button of the given text.</summary>
        static Ui.Reply Press(string button)
        {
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
                Assert.Equal(log.Text, Clipboard.GetText());

                using (Press("No")) Ui.Call(main, "logClearButton_Click", null, EventArgs.Empty);
                Assert.Equal("[SND Data] PING\r\n", log.Text);
                using (Press("Yes")) Ui.Call(main, "logClearButton_Click", null, EventArgs.Empty);
                Assert.Equal("", log.Text);

                string about = null;
                using (Ui.Answer<AboutDialog>(d => { about = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text)); d.Close(); }))
                {
                    Ui.Call(main, "menuAboutApp_Click", null, EventArgs.Empty);
                }
                Assert.Contains("PseudoTerm", about);
                Assert.Contains(typeof(PseudoTerm).Assembly.GetName().Version.ToString(), about);

                Ui.Call(main, "menuAppExit_Click", null, EventArgs.Empty);
                Assert.True(main.IsDisposed);
            });
        }
    }
}
