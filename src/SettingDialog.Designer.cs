namespace PseudoTerm
{
    partial class SettingDialog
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSerial = new System.Windows.Forms.TabPage();
            this.labelSerialPort = new System.Windows.Forms.Label();
            this.selSerialPort = new System.Windows.Forms.ComboBox();
            this.labelBaudrate = new System.Windows.Forms.Label();
            this.selBaudrate = new System.Windows.Forms.ComboBox();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.selDataBits = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.selParity = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.selStopBits = new System.Windows.Forms.ComboBox();
            this.tabNetwork = new System.Windows.Forms.TabPage();
            this.listNetwork = new System.Windows.Forms.ListView();
            this.colNetTitle = new System.Windows.Forms.ColumnHeader();
            this.colNetProtocol = new System.Windows.Forms.ColumnHeader();
            this.colNetMyIpAdr = new System.Windows.Forms.ColumnHeader();
            this.colNetMyPort = new System.Windows.Forms.ColumnHeader();
            this.colNetYouIpAdr = new System.Windows.Forms.ColumnHeader();
            this.colNetYouPort = new System.Windows.Forms.ColumnHeader();
            this.labelNetTitle = new System.Windows.Forms.Label();
            this.editNetTitle = new System.Windows.Forms.TextBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.selProtocol = new System.Windows.Forms.ComboBox();
            this.labelMyIpAdr = new System.Windows.Forms.Label();
            this.editMyIpAdr = new System.Windows.Forms.TextBox();
            this.labelMyPort = new System.Windows.Forms.Label();
            this.numMyPort = new System.Windows.Forms.NumericUpDown();
            this.labelYouIpAdr = new System.Windows.Forms.Label();
            this.editYouIpAdr = new System.Windows.Forms.TextBox();
            this.labelYouPort = new System.Windows.Forms.Label();
            this.numYouPort = new System.Windows.Forms.NumericUpDown();
            this.netAddButton = new System.Windows.Forms.Button();
            this.netChangeButton = new System.Windows.Forms.Button();
            this.netDelButton = new System.Windows.Forms.Button();
            this.tabCodePage = new System.Windows.Forms.TabPage();
            this.listCodePage = new System.Windows.Forms.ListView();
            this.colCpName = new System.Windows.Forms.ColumnHeader();
            this.colCpCode = new System.Windows.Forms.ColumnHeader();
            this.groupCodePage = new System.Windows.Forms.GroupBox();
            this.labelCpName = new System.Windows.Forms.Label();
            this.editCpName = new System.Windows.Forms.TextBox();
            this.labelCpCode = new System.Windows.Forms.Label();
            this.numCpCode = new System.Windows.Forms.NumericUpDown();
            this.cpAddButton = new System.Windows.Forms.Button();
            this.cpChangeButton = new System.Windows.Forms.Button();
            this.cpDelButton = new System.Windows.Forms.Button();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.checkLogEnabled = new System.Windows.Forms.CheckBox();
            this.labelLogFolder = new System.Windows.Forms.Label();
            this.editLogFolder = new System.Windows.Forms.TextBox();
            this.logFolderButton = new System.Windows.Forms.Button();
            this.labelLogNote = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSerial.SuspendLayout();
            this.tabNetwork.SuspendLayout();
            this.tabCodePage.SuspendLayout();
            this.groupCodePage.SuspendLayout();
            this.tabLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYouPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCpCode)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSerial);
            this.tabControl1.Controls.Add(this.tabNetwork);
            this.tabControl1.Controls.Add(this.tabCodePage);
            this.tabControl1.Controls.Add(this.tabLog);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(496, 346);
            this.tabControl1.TabIndex = 0;
            // 
            // tabSerial
            // 
            this.tabSerial.Controls.Add(this.labelSerialPort);
            this.tabSerial.Controls.Add(this.selSerialPort);
            this.tabSerial.Controls.Add(this.labelBaudrate);
            this.tabSerial.Controls.Add(this.selBaudrate);
            this.tabSerial.Controls.Add(this.labelDataBits);
            this.tabSerial.Controls.Add(this.selDataBits);
            this.tabSerial.Controls.Add(this.labelParity);
            this.tabSerial.Controls.Add(this.selParity);
            this.tabSerial.Controls.Add(this.labelStopBits);
            this.tabSerial.Controls.Add(this.selStopBits);
            this.tabSerial.Location = new System.Drawing.Point(4, 22);
            this.tabSerial.Name = "tabSerial";
            this.tabSerial.Padding = new System.Windows.Forms.Padding(3);
            this.tabSerial.Size = new System.Drawing.Size(488, 320);
            this.tabSerial.TabIndex = 0;
            this.tabSerial.Text = Properties.Resources.IDS_SERIALPORT;
            this.tabSerial.UseVisualStyleBackColor = true;
            // 
            // labelSerialPort
            // 
            this.labelSerialPort.AutoSize = true;
            this.labelSerialPort.Location = new System.Drawing.Point(16, 21);
            this.labelSerialPort.Name = "labelSerialPort";
            this.labelSerialPort.TabIndex = 0;
            this.labelSerialPort.Text = "Port:";
            // 
            // selSerialPort
            // 
            this.selSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selSerialPort.FormattingEnabled = true;
            this.selSerialPort.Location = new System.Drawing.Point(130, 18);
            this.selSerialPort.Name = "selSerialPort";
            this.selSerialPort.Size = new System.Drawing.Size(160, 21);
            this.selSerialPort.TabIndex = 1;
            this.selSerialPort.SelectedIndexChanged += new System.EventHandler(this.selSerialPort_SelectedIndexChanged);
            // 
            // labelBaudrate
            // 
            this.labelBaudrate.AutoSize = true;
            this.labelBaudrate.Location = new System.Drawing.Point(16, 53);
            this.labelBaudrate.Name = "labelBaudrate";
            this.labelBaudrate.TabIndex = 2;
            this.labelBaudrate.Text = "Baud rate:";
            // 
            // selBaudrate
            // 
            this.selBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.selBaudrate.FormattingEnabled = true;
            this.selBaudrate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.selBaudrate.Location = new System.Drawing.Point(130, 50);
            this.selBaudrate.Name = "selBaudrate";
            this.selBaudrate.Size = new System.Drawing.Size(160, 21);
            this.selBaudrate.TabIndex = 3;
            // 
            // labelDataBits
            // 
            this.labelDataBits.AutoSize = true;
            this.labelDataBits.Location = new System.Drawing.Point(16, 85);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.TabIndex = 4;
            this.labelDataBits.Text = "Data bits:";
            // 
            // selDataBits
            // 
            this.selDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selDataBits.FormattingEnabled = true;
            this.selDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.selDataBits.Location = new System.Drawing.Point(130, 82);
            this.selDataBits.Name = "selDataBits";
            this.selDataBits.Size = new System.Drawing.Size(160, 21);
            this.selDataBits.TabIndex = 5;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(16, 117);
            this.labelParity.Name = "labelParity";
            this.labelParity.TabIndex = 6;
            this.labelParity.Text = "Parity:";
            // 
            // selParity
            // 
            this.selParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selParity.FormattingEnabled = true;
            this.selParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.selParity.Location = new System.Drawing.Point(130, 114);
            this.selParity.Name = "selParity";
            this.selParity.Size = new System.Drawing.Size(160, 21);
            this.selParity.TabIndex = 7;
            // 
            // labelStopBits
            // 
            this.labelStopBits.AutoSize = true;
            this.labelStopBits.Location = new System.Drawing.Point(16, 149);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.TabIndex = 8;
            this.labelStopBits.Text = "Stop bits:";
            // 
            // selStopBits
            // 
            this.selStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selStopBits.FormattingEnabled = true;
            this.selStopBits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.selStopBits.Location = new System.Drawing.Point(130, 146);
            this.selStopBits.Name = "selStopBits";
            this.selStopBits.Size = new System.Drawing.Size(160, 21);
            this.selStopBits.TabIndex = 9;
            // 
            // tabNetwork
            // 
            this.tabNetwork.Controls.Add(this.listNetwork);
            this.tabNetwork.Controls.Add(this.labelNetTitle);
            this.tabNetwork.Controls.Add(this.editNetTitle);
            this.tabNetwork.Controls.Add(this.labelProtocol);
            this.tabNetwork.Controls.Add(this.selProtocol);
            this.tabNetwork.Controls.Add(this.labelMyIpAdr);
            this.tabNetwork.Controls.Add(this.editMyIpAdr);
            this.tabNetwork.Controls.Add(this.labelMyPort);
            this.tabNetwork.Controls.Add(this.numMyPort);
            this.tabNetwork.Controls.Add(this.labelYouIpAdr);
            this.tabNetwork.Controls.Add(this.editYouIpAdr);
            this.tabNetwork.Controls.Add(this.labelYouPort);
            this.tabNetwork.Controls.Add(this.numYouPort);
            this.tabNetwork.Controls.Add(this.netAddButton);
            this.tabNetwork.Controls.Add(this.netChangeButton);
            this.tabNetwork.Controls.Add(this.netDelButton);
            this.tabNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabNetwork.Name = "tabNetwork";
            this.tabNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetwork.Size = new System.Drawing.Size(488, 320);
            this.tabNetwork.TabIndex = 1;
            this.tabNetwork.Text = "Network ports";
            this.tabNetwork.UseVisualStyleBackColor = true;
            // 
            // listNetwork
            // 
            this.listNetwork.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNetTitle,
            this.colNetProtocol,
            this.colNetMyIpAdr,
            this.colNetMyPort,
            this.colNetYouIpAdr,
            this.colNetYouPort});
            this.listNetwork.FullRowSelect = true;
            this.listNetwork.HideSelection = false;
            this.listNetwork.Location = new System.Drawing.Point(6, 6);
            this.listNetwork.MultiSelect = false;
            this.listNetwork.Name = "listNetwork";
            this.listNetwork.Size = new System.Drawing.Size(476, 150);
            this.listNetwork.TabIndex = 0;
            this.listNetwork.UseCompatibleStateImageBehavior = false;
            this.listNetwork.View = System.Windows.Forms.View.Details;
            this.listNetwork.SelectedIndexChanged += new System.EventHandler(this.listNetwork_SelectedIndexChanged);
            // 
            // colNetTitle
            // 
            this.colNetTitle.Text = "Title";
            this.colNetTitle.Width = 100;
            // 
            // colNetProtocol
            // 
            this.colNetProtocol.Text = "Protocol";
            this.colNetProtocol.Width = 85;
            // 
            // colNetMyIpAdr
            // 
            this.colNetMyIpAdr.Text = "Local address";
            this.colNetMyIpAdr.Width = -2;
            // 
            // colNetMyPort
            // 
            this.colNetMyPort.Text = "Local port";
            this.colNetMyPort.Width = -2;
            // 
            // colNetYouIpAdr
            // 
            this.colNetYouIpAdr.Text = "Remote address";
            this.colNetYouIpAdr.Width = -2;
            // 
            // colNetYouPort
            // 
            this.colNetYouPort.Text = "Remote port";
            this.colNetYouPort.Width = -2;
            // 
            // labelNetTitle
            // 
            this.labelNetTitle.AutoSize = true;
            this.labelNetTitle.Location = new System.Drawing.Point(8, 169);
            this.labelNetTitle.Name = "labelNetTitle";
            this.labelNetTitle.TabIndex = 1;
            this.labelNetTitle.Text = "Title:";
            // 
            // editNetTitle
            // 
            this.editNetTitle.Location = new System.Drawing.Point(100, 166);
            this.editNetTitle.Name = "editNetTitle";
            this.editNetTitle.Size = new System.Drawing.Size(140, 20);
            this.editNetTitle.TabIndex = 2;
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(256, 169);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.TabIndex = 3;
            this.labelProtocol.Text = "Protocol:";
            // 
            // selProtocol
            // 
            this.selProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selProtocol.FormattingEnabled = true;
            this.selProtocol.Location = new System.Drawing.Point(350, 166);
            this.selProtocol.Name = "selProtocol";
            this.selProtocol.Size = new System.Drawing.Size(130, 21);
            this.selProtocol.TabIndex = 4;
            // 
            // labelMyIpAdr
            // 
            this.labelMyIpAdr.AutoSize = true;
            this.labelMyIpAdr.Location = new System.Drawing.Point(8, 198);
            this.labelMyIpAdr.Name = "labelMyIpAdr";
            this.labelMyIpAdr.TabIndex = 5;
            this.labelMyIpAdr.Text = "Local address:";
            // 
            // editMyIpAdr
            // 
            this.editMyIpAdr.Location = new System.Drawing.Point(100, 195);
            this.editMyIpAdr.Name = "editMyIpAdr";
            this.editMyIpAdr.Size = new System.Drawing.Size(140, 20);
            this.editMyIpAdr.TabIndex = 6;
            // 
            // labelMyPort
            // 
            this.labelMyPort.AutoSize = true;
            this.labelMyPort.Location = new System.Drawing.Point(256, 198);
            this.labelMyPort.Name = "labelMyPort";
            this.labelMyPort.TabIndex = 7;
            this.labelMyPort.Text = "Local port:";
            // 
            // numMyPort
            // 
            this.numMyPort.Location = new System.Drawing.Point(350, 195);
            this.numMyPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numMyPort.Name = "numMyPort";
            this.numMyPort.Size = new System.Drawing.Size(80, 20);
            this.numMyPort.TabIndex = 8;
            // 
            // labelYouIpAdr
            // 
            this.labelYouIpAdr.AutoSize = true;
            this.labelYouIpAdr.Location = new System.Drawing.Point(8, 227);
            this.labelYouIpAdr.Name = "labelYouIpAdr";
            this.labelYouIpAdr.TabIndex = 9;
            this.labelYouIpAdr.Text = "Remote address:";
            // 
            // editYouIpAdr
            // 
            this.editYouIpAdr.Location = new System.Drawing.Point(100, 224);
            this.editYouIpAdr.Name = "editYouIpAdr";
            this.editYouIpAdr.Size = new System.Drawing.Size(140, 20);
            this.editYouIpAdr.TabIndex = 10;
            // 
            // labelYouPort
            // 
            this.labelYouPort.AutoSize = true;
            this.labelYouPort.Location = new System.Drawing.Point(256, 227);
            this.labelYouPort.Name = "labelYouPort";
            this.labelYouPort.TabIndex = 11;
            this.labelYouPort.Text = "Remote port:";
            // 
            // numYouPort
            // 
            this.numYouPort.Location = new System.Drawing.Point(350, 224);
            this.numYouPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numYouPort.Name = "numYouPort";
            this.numYouPort.Size = new System.Drawing.Size(80, 20);
            this.numYouPort.TabIndex = 12;
            // 
            // netAddButton
            // 
            this.netAddButton.Location = new System.Drawing.Point(245, 262);
            this.netAddButton.Name = "netAddButton";
            this.netAddButton.Size = new System.Drawing.Size(75, 23);
            this.netAddButton.TabIndex = 13;
            this.netAddButton.Text = "Add";
            this.netAddButton.UseVisualStyleBackColor = true;
            this.netAddButton.Click += new System.EventHandler(this.netAddButton_Click);
            // 
            // netChangeButton
            // 
            this.netChangeButton.Location = new System.Drawing.Point(326, 262);
            this.netChangeButton.Name = "netChangeButton";
            this.netChangeButton.Size = new System.Drawing.Size(75, 23);
            this.netChangeButton.TabIndex = 14;
            this.netChangeButton.Text = "Change";
            this.netChangeButton.UseVisualStyleBackColor = true;
            this.netChangeButton.Click += new System.EventHandler(this.netChangeButton_Click);
            // 
            // netDelButton
            // 
            this.netDelButton.Location = new System.Drawing.Point(407, 262);
            this.netDelButton.Name = "netDelButton";
            this.netDelButton.Size = new System.Drawing.Size(75, 23);
            this.netDelButton.TabIndex = 15;
            this.netDelButton.Text = "Delete";
            this.netDelButton.UseVisualStyleBackColor = true;
            this.netDelButton.Click += new System.EventHandler(this.netDelButton_Click);
            // 
            // tabCodePage
            // 
            this.tabCodePage.Controls.Add(this.listCodePage);
            this.tabCodePage.Controls.Add(this.groupCodePage);
            this.tabCodePage.Location = new System.Drawing.Point(4, 22);
            this.tabCodePage.Name = "tabCodePage";
            this.tabCodePage.Padding = new System.Windows.Forms.Padding(3);
            this.tabCodePage.Size = new System.Drawing.Size(488, 320);
            this.tabCodePage.TabIndex = 2;
            this.tabCodePage.Text = Properties.Resources.IDS_CDPG_TITLE2;
            this.tabCodePage.UseVisualStyleBackColor = true;
            // 
            // listCodePage
            // 
            this.listCodePage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCpName,
            this.colCpCode});
            this.listCodePage.FullRowSelect = true;
            this.listCodePage.HideSelection = false;
            this.listCodePage.Location = new System.Drawing.Point(6, 6);
            this.listCodePage.MultiSelect = false;
            this.listCodePage.Name = "listCodePage";
            this.listCodePage.Size = new System.Drawing.Size(476, 170);
            this.listCodePage.TabIndex = 0;
            this.listCodePage.UseCompatibleStateImageBehavior = false;
            this.listCodePage.View = System.Windows.Forms.View.Details;
            this.listCodePage.SelectedIndexChanged += new System.EventHandler(this.listCodePage_SelectedIndexChanged);
            // 
            // colCpName
            // 
            this.colCpName.Text = "Name";
            this.colCpName.Width = 300;
            // 
            // colCpCode
            // 
            this.colCpCode.Text = "Code page";
            this.colCpCode.Width = 100;
            // 
            // groupCodePage
            // 
            this.groupCodePage.Controls.Add(this.labelCpName);
            this.groupCodePage.Controls.Add(this.editCpName);
            this.groupCodePage.Controls.Add(this.labelCpCode);
            this.groupCodePage.Controls.Add(this.numCpCode);
            this.groupCodePage.Controls.Add(this.cpAddButton);
            this.groupCodePage.Controls.Add(this.cpChangeButton);
            this.groupCodePage.Controls.Add(this.cpDelButton);
            this.groupCodePage.Location = new System.Drawing.Point(6, 184);
            this.groupCodePage.Name = "groupCodePage";
            this.groupCodePage.Size = new System.Drawing.Size(476, 110);
            this.groupCodePage.TabIndex = 1;
            this.groupCodePage.TabStop = false;
            this.groupCodePage.Text = Properties.Resources.IDS_CDPG_TITLE1;
            // 
            // labelCpName
            // 
            this.labelCpName.AutoSize = true;
            this.labelCpName.Location = new System.Drawing.Point(10, 25);
            this.labelCpName.Name = "labelCpName";
            this.labelCpName.TabIndex = 0;
            this.labelCpName.Text = "Name:";
            // 
            // editCpName
            // 
            this.editCpName.Location = new System.Drawing.Point(94, 22);
            this.editCpName.Name = "editCpName";
            this.editCpName.Size = new System.Drawing.Size(200, 20);
            this.editCpName.TabIndex = 1;
            // 
            // labelCpCode
            // 
            this.labelCpCode.AutoSize = true;
            this.labelCpCode.Location = new System.Drawing.Point(10, 54);
            this.labelCpCode.Name = "labelCpCode";
            this.labelCpCode.TabIndex = 2;
            this.labelCpCode.Text = "Code page:";
            // 
            // numCpCode
            // 
            this.numCpCode.Location = new System.Drawing.Point(94, 51);
            this.numCpCode.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numCpCode.Name = "numCpCode";
            this.numCpCode.Size = new System.Drawing.Size(80, 20);
            this.numCpCode.TabIndex = 3;
            // 
            // cpAddButton
            // 
            this.cpAddButton.Location = new System.Drawing.Point(233, 78);
            this.cpAddButton.Name = "cpAddButton";
            this.cpAddButton.Size = new System.Drawing.Size(75, 23);
            this.cpAddButton.TabIndex = 4;
            this.cpAddButton.Text = "Add";
            this.cpAddButton.UseVisualStyleBackColor = true;
            this.cpAddButton.Click += new System.EventHandler(this.cpAddButton_Click);
            // 
            // cpChangeButton
            // 
            this.cpChangeButton.Location = new System.Drawing.Point(314, 78);
            this.cpChangeButton.Name = "cpChangeButton";
            this.cpChangeButton.Size = new System.Drawing.Size(75, 23);
            this.cpChangeButton.TabIndex = 5;
            this.cpChangeButton.Text = "Change";
            this.cpChangeButton.UseVisualStyleBackColor = true;
            this.cpChangeButton.Click += new System.EventHandler(this.cpChangeButton_Click);
            // 
            // cpDelButton
            // 
            this.cpDelButton.Location = new System.Drawing.Point(395, 78);
            this.cpDelButton.Name = "cpDelButton";
            this.cpDelButton.Size = new System.Drawing.Size(75, 23);
            this.cpDelButton.TabIndex = 6;
            this.cpDelButton.Text = "Delete";
            this.cpDelButton.UseVisualStyleBackColor = true;
            this.cpDelButton.Click += new System.EventHandler(this.cpDelButton_Click);
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.checkLogEnabled);
            this.tabLog.Controls.Add(this.labelLogFolder);
            this.tabLog.Controls.Add(this.editLogFolder);
            this.tabLog.Controls.Add(this.logFolderButton);
            this.tabLog.Controls.Add(this.labelLogNote);
            this.tabLog.Location = new System.Drawing.Point(4, 22);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabLog.Size = new System.Drawing.Size(488, 320);
            this.tabLog.TabIndex = 3;
            this.tabLog.Text = "Log";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // checkLogEnabled
            // 
            this.checkLogEnabled.AutoSize = true;
            this.checkLogEnabled.Location = new System.Drawing.Point(16, 18);
            this.checkLogEnabled.Name = "checkLogEnabled";
            this.checkLogEnabled.TabIndex = 0;
            this.checkLogEnabled.Text = "Write the log into a file";
            this.checkLogEnabled.UseVisualStyleBackColor = true;
            // 
            // labelLogFolder
            // 
            this.labelLogFolder.AutoSize = true;
            this.labelLogFolder.Location = new System.Drawing.Point(16, 53);
            this.labelLogFolder.Name = "labelLogFolder";
            this.labelLogFolder.TabIndex = 1;
            this.labelLogFolder.Text = "Log folder:";
            // 
            // editLogFolder
            // 
            this.editLogFolder.Location = new System.Drawing.Point(100, 50);
            this.editLogFolder.Name = "editLogFolder";
            this.editLogFolder.Size = new System.Drawing.Size(336, 20);
            this.editLogFolder.TabIndex = 2;
            // 
            // logFolderButton
            // 
            this.logFolderButton.Location = new System.Drawing.Point(442, 49);
            this.logFolderButton.Name = "logFolderButton";
            this.logFolderButton.Size = new System.Drawing.Size(30, 23);
            this.logFolderButton.TabIndex = 3;
            this.logFolderButton.Text = "...";
            this.logFolderButton.UseVisualStyleBackColor = true;
            this.logFolderButton.Click += new System.EventHandler(this.logFolderButton_Click);
            // 
            // labelLogNote
            // 
            this.labelLogNote.AutoSize = true;
            this.labelLogNote.Location = new System.Drawing.Point(16, 86);
            this.labelLogNote.Name = "labelLogNote";
            this.labelLogNote.TabIndex = 4;
            this.labelLogNote.Text = "The log settings are applied at the next start.";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(352, 366);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(433, 366);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SettingDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 401);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.OnLoad);
            this.tabControl1.ResumeLayout(false);
            this.tabSerial.ResumeLayout(false);
            this.tabSerial.PerformLayout();
            this.tabNetwork.ResumeLayout(false);
            this.tabNetwork.PerformLayout();
            this.tabCodePage.ResumeLayout(false);
            this.tabCodePage.PerformLayout();
            this.groupCodePage.ResumeLayout(false);
            this.groupCodePage.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYouPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCpCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSerial;
        private System.Windows.Forms.Label labelSerialPort;
        private System.Windows.Forms.ComboBox selSerialPort;
        private System.Windows.Forms.Label labelBaudrate;
        private System.Windows.Forms.ComboBox selBaudrate;
        private System.Windows.Forms.Label labelDataBits;
        private System.Windows.Forms.ComboBox selDataBits;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.ComboBox selParity;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox selStopBits;
        private System.Windows.Forms.TabPage tabNetwork;
        private System.Windows.Forms.ListView listNetwork;
        private System.Windows.Forms.ColumnHeader colNetTitle;
        private System.Windows.Forms.ColumnHeader colNetProtocol;
        private System.Windows.Forms.ColumnHeader colNetMyIpAdr;
        private System.Windows.Forms.ColumnHeader colNetMyPort;
        private System.Windows.Forms.ColumnHeader colNetYouIpAdr;
        private System.Windows.Forms.ColumnHeader colNetYouPort;
        private System.Windows.Forms.Label labelNetTitle;
        private System.Windows.Forms.TextBox editNetTitle;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.ComboBox selProtocol;
        private System.Windows.Forms.Label labelMyIpAdr;
        private System.Windows.Forms.TextBox editMyIpAdr;
        private System.Windows.Forms.Label labelMyPort;
        private System.Windows.Forms.NumericUpDown numMyPort;
        private System.Windows.Forms.Label labelYouIpAdr;
        private System.Windows.Forms.TextBox editYouIpAdr;
        private System.Windows.Forms.Label labelYouPort;
        private System.Windows.Forms.NumericUpDown numYouPort;
        private System.Windows.Forms.Button netAddButton;
        private System.Windows.Forms.Button netChangeButton;
        private System.Windows.Forms.Button netDelButton;
        private System.Windows.Forms.TabPage tabCodePage;
        private System.Windows.Forms.ListView listCodePage;
        private System.Windows.Forms.ColumnHeader colCpName;
        private System.Windows.Forms.ColumnHeader colCpCode;
        private System.Windows.Forms.GroupBox groupCodePage;
        private System.Windows.Forms.Label labelCpName;
        private System.Windows.Forms.TextBox editCpName;
        private System.Windows.Forms.Label labelCpCode;
        private System.Windows.Forms.NumericUpDown numCpCode;
        private System.Windows.Forms.Button cpAddButton;
        private System.Windows.Forms.Button cpChangeButton;
        private System.Windows.Forms.Button cpDelButton;
        private System.Windows.Forms.TabPage tabLog;
        private System.Windows.Forms.CheckBox checkLogEnabled;
        private System.Windows.Forms.Label labelLogFolder;
        private System.Windows.Forms.TextBox editLogFolder;
        private System.Windows.Forms.Button logFolderButton;
        private System.Windows.Forms.Label labelLogNote;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
