using System;
using System.Threading;
using System.Windows.Forms;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements the language choice (English or Japanese), applied at the next start.
    /// </summary>
    public partial class LanguageDialog : Form
    {
        /// <summary>
        ///     Result value of the user interaction, match IDCANCEL and IDOK of MSWIN.
        /// </summary>
        public DialogResult Result { get; set; }

        public LanguageDialog()
        {
            InitializeComponent();

            this.Result = DialogResult.Cancel;
        }


        /// <summary>
        /// Callback when the dialog is loaded: marks the saved language, else the current one.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            string lang = PseudoTerm.AppConfig.GetLanguage();
            if (string.IsNullOrEmpty(lang))
            {
                lang = Thread.CurrentThread.CurrentUICulture.Name;
            }

            if (lang.StartsWith("ja"))
            {
                this.radioJapanese.Checked = true;
            }
            else
            {
                this.radioEnglish.Checked = true;
            }
        }


        /// <summary>
        /// Callback for the OK button.
        /// Saves the chosen language in the settings file.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.radioJapanese.Checked)
            {
                PseudoTerm.AppConfig.SetLanguage("ja-JP");
            }
            else
            {
                PseudoTerm.AppConfig.SetLanguage("en-US");
            }
            PseudoTerm.AppConfig.SaveFile();

            this.Result = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Callback for the CANCEL button, just closes the dialog.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Result = DialogResult.Cancel;
            this.Close();
        }
    }
}
