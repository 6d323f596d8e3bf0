using System;
using System.Windows.Forms;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements the user registration dialog: user name and the 16-character licence key.
    /// </summary>
    public partial class UserRegistDialog : Form
    {
        /// <summary>
        ///     Result value of the user interaction: OK once the copy is registered, else Cancel.
        /// </summary>
        public DialogResult Result { get; set; }

        public UserRegistDialog()
        {
            InitializeComponent();

            this.Result = DialogResult.Cancel;
        }


        /// <summary>
        /// Callback when the dialog is loaded.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.editUserName.Text = PseudoTerm.AppConfig.GetUserName();
        }


        /// <summary>
        /// Callback for the OK button.
        /// Registers the key and saves it, or says that the key is wrong and stays open.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!PseudoTerm.AppConfig.SetLicence(this.editKey.Text.Trim()))
            {
                MessageBox.Show(Properties.Resources.IDS_LICENCE_ERR1, Properties.Resources.IDS_LICENCE_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.editKey.Focus();
                return;
            }

            PseudoTerm.AppConfig.SetUserName(this.editUserName.Text.Trim());
            PseudoTerm.AppConfig.SaveLicenceToRegistory();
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
