using System;
using System.Windows.Forms;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements an edit dialog for an action's condition parameter string.
    /// </summary>
    public partial class ActionCommandDialog : Form
    {
        /// <summary>
        ///     Result value of the user interaction, match IDCANCEL and IDOK of MSWIN.
        /// </summary>
        public DialogResult Result { get; set; }

        /// <summary>Parameter results placeholder</summary>
        private ActionParam resultVal = new ActionParam();

        /// <summary>
        /// A null parameter leaves the defaults of a new ActionParam in place.
        /// </summary>
        public ActionCommandDialog(ActionParam para)
        {
            if( para != null )
            {
                this.resultVal.Copy(para);
            }
            
            InitializeComponent();

            // Starts as Cancel so that closing the window any other way than with OK reports
            // Cancel.
            this.Result = DialogResult.Cancel;
        }


        /// <summary>
        /// Callback when the main window is loaded.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.selDataType.Items.Add(Properties.Resources.IDS_ACMD_DTYPE1);
            this.selDataType.Items.Add(Properties.Resources.IDS_ACMD_DTYPE2);
            this.selDataType.Items.Add(Properties.Resources.IDS_ACMD_DTYPE3);
            this.selDataType.Items.Add(Properties.Resources.IDS_ACMD_DTYPE4);
            // The items must stay in the order of the DataType values, because the index and the
            // enum value are used interchangeably. Setting the index also raises
            // SelectedIndexChanged, which sets the enabled state of the compare and case controls.
            this.selDataType.SelectedIndex = (int)this.resultVal.Type;

            this.selCompare.Items.Add(Properties.Resources.IDS_ACMD_COMP1);
            this.selCompare.Items.Add(Properties.Resources.IDS_ACMD_COMP2);
            this.selCompare.Items.Add(Properties.Resources.IDS_ACMD_COMP3);
            this.selCompare.Items.Add(Properties.Resources.IDS_ACMD_COMP4);
            // The items must stay in the order of the comparison values, for the same index
            // mapping.
            this.selCompare.SelectedIndex = (int)this.resultVal.Compare;

            this.checkCaseSens.Checked = this.resultVal.CaseSens;
            this.editDataLen.Text = this.resultVal.Length.ToString();
            this.editDataText.Text = this.resultVal.Text;
        }


        /// <summary>
        /// Enables/disables the compare and case text fields.
        /// </summary>
        private void selDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A DateTime condition uses neither the comparison nor case sensitivity.
            if (this.selDataType.SelectedIndex != (int)ActionParam.DataType.DateTime)
            {
                this.selCompare.Enabled = true;
                this.checkCaseSens.Enabled = true;
            }
            else
            {
                this.selCompare.Enabled = false;
                this.checkCaseSens.Enabled = false;
            }
        }


        /// <summary>
        /// Callback for the OK button.
        /// Copies dialog results.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.resultVal.SetDataType(this.selDataType.SelectedIndex);
            this.resultVal.SetComparison(this.selCompare.SelectedIndex);
            this.resultVal.CaseSens = this.checkCaseSens.Checked;

            int len = 0;
            // If the length text is not a valid integer, the previous Length is kept.
            if( int.TryParse(this.editDataLen.Text, out len) )
            {
                this.resultVal.Length = len;
            }

            this.resultVal.Text = this.editDataText.Text;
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


        /// <summary>
        /// Returns the dialog results in an object.
        /// </summary>
        public ActionParam GetResultData()
        {
            // This returns the working object even after Cancel, so callers must check Result
            // first.
            return this.resultVal;
        }
    }
}
