using System;
using System.Drawing;
using System.Windows.Forms;

namespace PseudoTerm
{
	partial class ScenarioListDialog
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioListDialog));
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.fileSelButton = new System.Windows.Forms.Button();
			this.editFileName = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.asScenarioList = new System.Windows.Forms.ListView();
			this.asDownButton = new System.Windows.Forms.Button();
			this.asUpButton = new System.Windows.Forms.Button();
			this.asDelButton = new System.Windows.Forms.Button();
			this.asAddButton = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.msScenarioList = new System.Windows.Forms.ListView();
			this.msDelButton = new System.Windows.Forms.Button();
			this.msAddButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.editCheckCode = new System.Windows.Forms.TextBox();
			this.editStartCode2 = new System.Windows.Forms.TextBox();
			this.editEndCode2 = new System.Windows.Forms.TextBox();
			this.editEndCode1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.editStartCode1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.selEncoding = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.fileSelButton);
			this.groupBox1.Controls.Add(this.editFileName);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// fileSelButton
			// 
			resources.ApplyResources(this.fileSelButton, "fileSelButton");
			this.fileSelButton.Name = "fileSelButton";
			this.fileSelButton.UseVisualStyleBackColor = true;
			this.fileSelButton.Click += new System.EventHandler(this.fileSelButton_Click);
			// 
			// editFileName
			// 
			resources.ApplyResources(this.editFileName, "editFileName");
			this.editFileName.Name = "editFileName";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox4);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.asScenarioList);
			this.groupBox4.Controls.Add(this.asDownButton);
			this.groupBox4.Controls.Add(this.asUpButton);
			this.groupBox4.Controls.Add(this.asDelButton);
			this.groupBox4.Controls.Add(this.asAddButton);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// asScenarioList
			// 
			this.asScenarioList.FullRowSelect = true;
			this.asScenarioList.GridLines = true;
			this.asScenarioList.HideSelection = false;
			resources.ApplyResources(this.asScenarioList, "asScenarioList");
			this.asScenarioList.Name = "asScenarioList";
			this.asScenarioList.UseCompatibleStateImageBehavior = false;
			this.asScenarioList.View = System.Windows.Forms.View.Details;
			this.asScenarioList.SelectedIndexChanged += new System.EventHandler(this.asScenarioList_SelectedIndexChanged);
			// 
			// asDownButton
			// 
			resources.ApplyResources(this.asDownButton, "asDownButton");
			this.asDownButton.Name = "asDownButton";
			this.asDownButton.UseVisualStyleBackColor = true;
			this.asDownButton.Click += new System.EventHandler(this.asDownButton_Click);
			// 
			// asUpButton
			// 
			resources.ApplyResources(this.asUpButton, "asUpButton");
			this.asUpButton.Name = "asUpButton";
			this.asUpButton.UseVisualStyleBackColor = true;
			this.asUpButton.Click += new System.EventHandler(this.asUpButton_Click);
			// 
			// asDelButton
			// 
			resources.ApplyResources(this.asDelButton, "asDelButton");
			this.asDelButton.Name = "asDelButton";
			this.asDelButton.UseVisualStyleBackColor = true;
			this.asDelButton.Click += new System.EventHandler(this.asDelButton_Click);
			// 
			// asAddButton
			// 
			resources.ApplyResources(this.asAddButton, "asAddButton");
			this.asAddButton.Name = "asAddButton";
			this.asAddButton.UseVisualStyleBackColor = true;
			this.asAddButton.Click += new System.EventHandler(this.asAddButton_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.msScenarioList);
			this.groupBox2.Controls.Add(this.msDelButton);
			this.groupBox2.Controls.Add(this.msAddButton);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// msScenarioList
			// 
			this.msScenarioList.FullRowSelect = true;
			this.msScenarioList.GridLines = true;
			this.msScenarioList.HideSelection = false;
			resources.ApplyResources(this.msScenarioList, "msScenarioList");
			this.msScenarioList.Name = "msScenarioList";
			this.msScenarioList.UseCompatibleStateImageBehavior = false;
			this.msScenarioList.View = System.Windows.Forms.View.Details;
			this.msScenarioList.SelectedIndexChanged += new System.EventHandler(this.msScenarioList_SelectedIndexChanged);
			// 
			// msDelButton
			// 
			resources.ApplyResources(this.msDelButton, "msDelButton");
			this.msDelButton.Name = "msDelButton";
			this.msDelButton.UseVisualStyleBackColor = true;
			this.msDelButton.Click += new System.EventHandler(this.msDelButton_Click);
			// 
			// msAddButton
			// 
			resources.ApplyResources(this.msAddButton, "msAddButton");
			this.msAddButton.Name = "msAddButton";
			this.msAddButton.UseVisualStyleBackColor = true;
			this.msAddButton.Click += new System.EventHandler(this.msAddButton_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.editCheckCode);
			this.groupBox3.Controls.Add(this.editStartCode2);
			this.groupBox3.Controls.Add(this.editEndCode2);
			this.groupBox3.Controls.Add(this.editEndCode1);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.editStartCode1);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.selEncoding);
			this.groupBox3.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// editCheckCode
			// 
			resources.ApplyResources(this.editCheckCode, "editCheckCode");
			this.editCheckCode.Name = "editCheckCode";
			// 
			// editStartCode2
			// 
			resources.ApplyResources(this.editStartCode2, "editStartCode2");
			this.editStartCode2.Name = "editStartCode2";
			// 
			// editEndCode2
			// 
			resources.ApplyResources(this.editEndCode2, "editEndCode2");
			this.editEndCode2.Name = "editEndCode2";
			// 
			// editEndCode1
			// 
			resources.ApplyResources(this.editEndCode1, "editEndCode1");
			this.editEndCode1.Name = "editEndCode1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// editStartCode1
			// 
			resources.ApplyResources(this.editStartCode1, "editStartCode1");
			this.editStartCode1.Name = "editStartCode1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// selEncoding
			// 
			this.selEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selEncoding.FormattingEnabled = true;
			resources.ApplyResources(this.selEncoding, "selEncoding");
			this.selEncoding.Name = "selEncoding";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ScenarioListDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ScenarioListDialog";
			this.Load += new System.EventHandler(this.OnLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button fileSelButton;
		private System.Windows.Forms.TextBox editFileName;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button asDelButton;
		private System.Windows.Forms.Button asAddButton;
		private System.Windows.Forms.Button asDownButton;
		private System.Windows.Forms.Button asUpButton;
		private System.Windows.Forms.Button msDelButton;
		private System.Windows.Forms.Button msAddButton;
		private System.Windows.Forms.ListView asScenarioList;
		private System.Windows.Forms.ListView msScenarioList;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox selEncoding;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox editEndCode2;
		private System.Windows.Forms.TextBox editEndCode1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox editStartCode1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox editStartCode2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox editCheckCode;
	}
}
