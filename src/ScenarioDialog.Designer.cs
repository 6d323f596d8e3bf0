namespace PseudoTerm
{
    partial class ScenarioDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.downListButton = new System.Windows.Forms.Button();
            this.upListButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.editListButton = new System.Windows.Forms.Button();
            this.delListButton = new System.Windows.Forms.Button();
            this.addListButton = new System.Windows.Forms.Button();
            this.editTitle = new System.Windows.Forms.TextBox();
            this.selFileButton = new System.Windows.Forms.Button();
            this.editFileName = new System.Windows.Forms.TextBox();
            this.listAction = new System.Windows.Forms.ListView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listParam = new System.Windows.Forms.ListView();
            this.label5 = new System.Windows.Forms.Label();
            this.editTimeout = new System.Windows.Forms.TextBox();
            this.selDataType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.editSeparator2 = new System.Windows.Forms.TextBox();
            this.editPlainText = new System.Windows.Forms.TextBox();
            this.editSeparator1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.selAction = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.downListButton);
            this.groupBox1.Controls.Add(this.upListButton);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.editListButton);
            this.groupBox1.Controls.Add(this.delListButton);
            this.groupBox1.Controls.Add(this.addListButton);
            this.groupBox1.Controls.Add(this.editTitle);
            this.groupBox1.Controls.Add(this.selFileButton);
            this.groupBox1.Controls.Add(this.editFileName);
            this.groupBox1.Controls.Add(this.listAction);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // downListButton
            // 
            resources.ApplyResources(this.downListButton, "downListButton");
            this.downListButton.Name = "downListButton";
            this.downListButton.UseVisualStyleBackColor = true;
            this.downListButton.Click += new System.EventHandler(this.downListButton_Click);
            // 
            // upListButton
            // 
            resources.ApplyResources(this.upListButton, "upListButton");
            this.upListButton.Name = "upListButton";
            this.upListButton.UseVisualStyleBackColor = true;
            this.upListButton.Click += new System.EventHandler(this.upListButton_Click);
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
            // editListButton
            // 
            resources.ApplyResources(this.editListButton, "editListButton");
            this.editListButton.Name = "editListButton";
            this.editListButton.UseVisualStyleBackColor = true;
            this.editListButton.Click += new System.EventHandler(this.editListButton_Click);
            // 
            // delListButton
            // 
            resources.ApplyResources(this.delListButton, "delListButton");
            this.delListButton.Name = "delListButton";
            this.delListButton.UseVisualStyleBackColor = true;
            this.delListButton.Click += new System.EventHandler(this.delListButton_Click);
            // 
            // addListButton
            // 
            resources.ApplyResources(this.addListButton, "addListButton");
            this.addListButton.Name = "addListButton";
            this.addListButton.UseVisualStyleBackColor = true;
            this.addListButton.Click += new System.EventHandler(this.addListButton_Click);
            // 
            // editTitle
            // 
            resources.ApplyResources(this.editTitle, "editTitle");
            this.editTitle.Name = "editTitle";
            // 
            // selFileButton
            // 
            resources.ApplyResources(this.selFileButton, "selFileButton");
            this.selFileButton.Name = "selFileButton";
            this.selFileButton.UseVisualStyleBackColor = true;
            this.selFileButton.Click += new System.EventHandler(this.selFileButton_Click);
            // 
            // editFileName
            // 
            resources.ApplyResources(this.editFileName, "editFileName");
            this.editFileName.Name = "editFileName";
            // 
            // listAction
            // 
            this.listAction.FullRowSelect = true;
            this.listAction.GridLines = true;
            this.listAction.HideSelection = false;
            resources.ApplyResources(this.listAction, "listAction");
            this.listAction.Name = "listAction";
            this.listAction.UseCompatibleStateImageBehavior = false;
            this.listAction.View = System.Windows.Forms.View.Details;
            this.listAction.SelectedIndexChanged += new System.EventHandler(this.listAction_SelectedIndexChanged);
            this.listAction.DoubleClick += new System.EventHandler(this.listAction_DoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listParam);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.editTimeout);
            this.groupBox3.Controls.Add(this.selDataType);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.editSeparator2);
            this.groupBox3.Controls.Add(this.editPlainText);
            this.groupBox3.Controls.Add(this.editSeparator1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.selAction);
            this.groupBox3.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // listParam
            // 
            this.listParam.FullRowSelect = true;
            this.listParam.GridLines = true;
            this.listParam.HideSelection = false;
            resources.ApplyResources(this.listParam, "listParam");
            this.listParam.Name = "listParam";
            this.listParam.UseCompatibleStateImageBehavior = false;
            this.listParam.View = System.Windows.Forms.View.Details;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // editTimeout
            // 
            resources.ApplyResources(this.editTimeout, "editTimeout");
            this.editTimeout.Name = "editTimeout";
            this.editTimeout.ReadOnly = true;
            // 
            // selDataType
            // 
            this.selDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selDataType.FormattingEnabled = true;
            resources.ApplyResources(this.selDataType, "selDataType");
            this.selDataType.Name = "selDataType";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // editSeparator2
            // 
            resources.ApplyResources(this.editSeparator2, "editSeparator2");
            this.editSeparator2.Name = "editSeparator2";
            this.editSeparator2.ReadOnly = true;
            // 
            // editPlainText
            // 
            resources.ApplyResources(this.editPlainText, "editPlainText");
            this.editPlainText.Name = "editPlainText";
            this.editPlainText.ReadOnly = true;
            // 
            // editSeparator1
            // 
            resources.ApplyResources(this.editSeparator1, "editSeparator1");
            this.editSeparator1.Name = "editSeparator1";
            this.editSeparator1.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // selAction
            // 
            this.selAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selAction.FormattingEnabled = true;
            resources.ApplyResources(this.selAction, "selAction");
            this.selAction.Name = "selAction";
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
            // ScenarioDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ScenarioDialog";
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button selFileButton;
        private System.Windows.Forms.TextBox editFileName;
        private System.Windows.Forms.TextBox editTitle;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox selAction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button delListButton;
        private System.Windows.Forms.Button editListButton;
        private System.Windows.Forms.Button addListButton;
        private System.Windows.Forms.ListView listAction;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox editPlainText;
        private System.Windows.Forms.TextBox editTimeout;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox editSeparator1;
        private System.Windows.Forms.ComboBox selDataType;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox editSeparator2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button downListButton;
        private System.Windows.Forms.Button upListButton;
        private System.Windows.Forms.ListView listParam;
        private System.Windows.Forms.Label label5;
    }
}
