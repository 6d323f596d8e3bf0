namespace PseudoTerm
{
    partial class ActionCommandDialog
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionCommandDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkCaseSens = new System.Windows.Forms.CheckBox();
            this.editDataLen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.selCompare = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.editDataText = new System.Windows.Forms.TextBox();
            this.selDataType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkCaseSens);
            this.groupBox1.Controls.Add(this.editDataLen);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.selCompare);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.editDataText);
            this.groupBox1.Controls.Add(this.selDataType);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkCaseSens
            // 
            resources.ApplyResources(this.checkCaseSens, "checkCaseSens");
            this.checkCaseSens.Name = "checkCaseSens";
            this.checkCaseSens.UseVisualStyleBackColor = true;
            // 
            // editDataLen
            // 
            resources.ApplyResources(this.editDataLen, "editDataLen");
            this.editDataLen.Name = "editDataLen";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // selCompare
            // 
            this.selCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selCompare.FormattingEnabled = true;
            resources.ApplyResources(this.selCompare, "selCompare");
            this.selCompare.Name = "selCompare";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // editDataText
            // 
            resources.ApplyResources(this.editDataText, "editDataText");
            this.editDataText.Name = "editDataText";
            // 
            // selDataType
            // 
            this.selDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selDataType.FormattingEnabled = true;
            resources.ApplyResources(this.selDataType, "selDataType");
            this.selDataType.Name = "selDataType";
            this.selDataType.SelectedIndexChanged += new System.EventHandler(this.selDataType_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ActionCommandDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ActionCommandDialog";
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox selDataType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox editDataLen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox selCompare;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox editDataText;
        private System.Windows.Forms.CheckBox checkCaseSens;
    }
}
