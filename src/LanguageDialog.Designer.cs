namespace PseudoTerm
{
    partial class LanguageDialog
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioEnglish = new System.Windows.Forms.RadioButton();
            this.radioJapanese = new System.Windows.Forms.RadioButton();
            this.labelNote = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioEnglish);
            this.groupBox1.Controls.Add(this.radioJapanese);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Language";
            // 
            // radioEnglish
            // 
            this.radioEnglish.AutoSize = true;
            this.radioEnglish.Location = new System.Drawing.Point(16, 22);
            this.radioEnglish.Name = "radioEnglish";
            this.radioEnglish.TabIndex = 0;
            this.radioEnglish.TabStop = true;
            this.radioEnglish.Text = Properties.Resources.IDS_LANG_EN;
            this.radioEnglish.UseVisualStyleBackColor = true;
            // 
            // radioJapanese
            // 
            this.radioJapanese.AutoSize = true;
            this.radioJapanese.Location = new System.Drawing.Point(16, 46);
            this.radioJapanese.Name = "radioJapanese";
            this.radioJapanese.TabIndex = 1;
            this.radioJapanese.Text = Properties.Resources.IDS_LANG_JP;
            this.radioJapanese.UseVisualStyleBackColor = true;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(12, 94);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(232, 30);
            this.labelNote.TabIndex = 1;
            this.labelNote.Text = "The language is applied at the next start.";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(88, 130);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(169, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // LanguageDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 165);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Language";
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioEnglish;
        private System.Windows.Forms.RadioButton radioJapanese;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
