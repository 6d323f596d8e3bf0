using System;
using System.Reflection;
using System.Windows.Forms;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements the About dialog: the program's name and its assembly version.
    /// </summary>
    public partial class AboutDialog : Form
    {
        /// <summary>
        ///     Result value of the user interaction, match IDCANCEL and IDOK of MSWIN.
        /// </summary>
        public DialogResult Result { get; set; }

        public AboutDialog()
        {
            InitializeComponent();

            this.Result = DialogResult.Cancel;
        }


        /// <summary>
        /// Callback when the dialog is loaded: shows the name and version of this assembly.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            AssemblyName name = typeof(AboutDialog).Assembly.GetName();

            this.Text = name.Name;
            this.labelName.Text = name.Name;
            this.labelVersion.Text = "Version " + name.Version.ToString();
        }


        /// <summary>
        /// Callback for the OK button, just closes the dialog.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.Result = DialogResult.OK;
            this.Close();
        }
    }
}
