namespace PseudoTerm
{
    partial class ExpirationDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Adds the message above the controls of UserRegistDialog and moves them down.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(328, 48);
            this.labelMessage.TabIndex = 6;
            this.labelMessage.Text = Properties.Resources.IDS_LICENCE_ERR2;
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(12, 75);
            // 
            // editUserName
            // 
            this.editUserName.Location = new System.Drawing.Point(130, 72);
            // 
            // labelKey
            // 
            this.labelKey.Location = new System.Drawing.Point(12, 104);
            // 
            // editKey
            // 
            this.editKey.Location = new System.Drawing.Point(130, 101);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(104, 138);
            this.okButton.Size = new System.Drawing.Size(80, 23);
            this.okButton.Text = "Register";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(190, 138);
            this.cancelButton.Size = new System.Drawing.Size(150, 23);
            this.cancelButton.Text = "Continue unregistered";
            // 
            // ExpirationDialog
            // 
            this.ClientSize = new System.Drawing.Size(352, 173);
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
