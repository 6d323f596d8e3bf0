namespace PseudoTerm
{
    partial class UserRegistDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Places the controls (no .resx: the texts come from Properties.Resources where a key fits).
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUserName = new System.Windows.Forms.Label();
            this.editUserName = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.editKey = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(12, 15);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "User name:";
            // 
            // editUserName
            // 
            this.editUserName.Location = new System.Drawing.Point(130, 12);
            this.editUserName.MaxLength = 64;
            this.editUserName.Name = "editUserName";
            this.editUserName.Size = new System.Drawing.Size(210, 20);
            this.editUserName.TabIndex = 1;
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(12, 44);
            this.labelKey.Name = "labelKey";
            this.labelKey.TabIndex = 2;
            this.labelKey.Text = "Registration key:";
            // 
            // editKey
            // 
            this.editKey.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.editKey.Location = new System.Drawing.Point(130, 41);
            this.editKey.MaxLength = 16;
            this.editKey.Name = "editKey";
            this.editKey.Size = new System.Drawing.Size(210, 20);
            this.editKey.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(184, 78);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(265, 78);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // UserRegistDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 113);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.editUserName);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.editKey);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRegistDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Properties.Resources.IDS_LICENCE_TITLE;
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelUserName;
        protected System.Windows.Forms.TextBox editUserName;
        protected System.Windows.Forms.Label labelKey;
        protected System.Windows.Forms.TextBox editKey;
        protected System.Windows.Forms.Button okButton;
        protected System.Windows.Forms.Button cancelButton;
    }
}
