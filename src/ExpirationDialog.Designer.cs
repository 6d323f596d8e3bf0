namespace PseudoTerm
{
    partial class ExpirationDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Adds the message above the controls of UserRegistDialog and moves them down.
        /// The base dialog is already laid out (and scaled to the font) here, so the places
        /// are taken from its controls rather than written as numbers.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            int margin = this.labelUserName.Left;
            int gap = this.cancelButton.Left - this.okButton.Right;
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(margin, this.editUserName.Top);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.TabIndex = 6;
            this.labelMessage.Text = Properties.Resources.IDS_LICENCE_ERR2;
            this.labelMessage.Size = this.labelMessage.GetPreferredSize(new System.Drawing.Size(this.editKey.Right - margin, 0));
            this.labelMessage.Width = this.editKey.Right - margin;
            // 
            // controls of UserRegistDialog, below the message
            // 
            int shift = this.labelMessage.Height + margin;
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                control.Top += shift;
            }
            // 
            // okButton, cancelButton: register, or go on without a key
            // 
            this.cancelButton.Text = "Continue unregistered";
            this.cancelButton.Width = System.Math.Max(this.cancelButton.Width, System.Windows.Forms.TextRenderer.MeasureText(this.cancelButton.Text, this.cancelButton.Font).Width + 2 * margin);
            this.cancelButton.Left = this.editKey.Right - this.cancelButton.Width;
            this.okButton.Text = "Register";
            this.okButton.Left = this.cancelButton.Left - gap - this.okButton.Width;
            // 
            // ExpirationDialog
            // 
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + shift);
            this.Controls.Add(this.labelMessage);
            this.Name = "ExpirationDialog";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
    }
}
