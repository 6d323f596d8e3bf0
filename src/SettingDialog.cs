/*
 * Lets the user edit serial port parameters, network ports, code pages and log options on working
 * copies of the lists in PseudoTerm.AppConfig, so nothing in force changes until OK. The
 * constructor copies each config entry into new objects, and OnLoad fills the controls from them.
 * Serial port edits are kept in the controls and written back to the shown port when the selection
 * changes or OK is pressed. Network and code page edits go through list views with Add, Change and
 * Delete buttons, each rebuilding its list. OK swaps the copies into the config, saves the file
 * and puts the old settings back if saving fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements the settings dialog: serial port parameters, network ports,
    /// the code pages scenario lists choose from, and the log file.
    /// It edits copies; OK puts them into PseudoTerm.AppConfig and saves the settings file.
    /// </summary>
    public partial class SettingDialog : Form
    {
        /// <summary>
        ///     Result value of the user interaction: OK once the settings are saved, else Cancel.
        /// </summary>
        public DialogResult Result { get; set; }

        /// <summary>System.IO.Ports.StopBits value of each item of selStopBits ("1", "1.5", "2")</summary>
        private static readonly int[] stopBitsValues = { 1, 3, 2 };

        /// <summary>Protocol names, indexed by NetworkParam.Protocol</summary>
        private static readonly string[] protocolNames = { "UDP", "TCP (client)" };

        /// <summary>
        /// Working copies edited by the dialog; after a successful OK these same objects become the
        /// config's entries.
        /// </summary>
        private List<ComPortParam> serialPorts = new List<ComPortParam>();
        private List<NetworkParam> networkPorts = new List<NetworkParam>();
        private List<CodePageParam> codePages = new List<CodePageParam>();

        /// <summary>Serial port shown in the controls, -1 for none</summary>
        private int serialIndex = -1;

        /// <summary>
        /// Copies are made before InitializeComponent, so they exist before any control event can
        /// read them.
        /// </summary>
        public SettingDialog()
        {
            // New objects are filled by Copy from each config entry, so edits here do not reach
            // the config's own objects before OK.
            foreach (ComPortParam src in PseudoTerm.AppConfig.SerialPorts)
            {
                ComPortParam port = new ComPortParam();
                port.Copy(src);
                this.serialPorts.Add(port);
            }
            foreach (NetworkParam src in PseudoTerm.AppConfig.NetworkPorts)
            {
                NetworkParam port = new NetworkParam();
                port.Copy(src);
                this.networkPorts.Add(port);
            }
            foreach (CodePageParam src in PseudoTerm.AppConfig.CodePages)
            {
                CodePageParam cp = new CodePageParam();
                cp.Copy(src);
                this.codePages.Add(cp);
            }

            InitializeComponent();

            // Starts as Cancel so that closing the window by any other path than OK reports
            // Cancel.
            this.Result = DialogResult.Cancel;
        }


        /// <summary>
        /// Callback when the dialog is loaded.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // serial ports: the names come from the system
            foreach (ComPortParam port in this.serialPorts)
            {
                // The combo's item order matches serialPorts, so a combo index is also a list
                // index.
                this.selSerialPort.Items.Add(port.PortName);
            }
            if (this.serialPorts.Count > 0)
            {
                // Setting the index from -1 to 0 raises selSerialPort_SelectedIndexChanged, which
                // shows the first port. StoreSerialPort does nothing then because serialIndex is
                // still -1, so the still-empty controls are not written into any port.
                this.selSerialPort.SelectedIndex = 0;
            }
            else
            {
                // With no serial ports, serialIndex stays -1 and the store and show methods return
                // at once, so the controls are only disabled.
                this.selSerialPort.Enabled = false;
                this.selBaudrate.Enabled = false;
                this.selDataBits.Enabled = false;
                this.selParity.Enabled = false;
                this.selStopBits.Enabled = false;
            }

            // network ports
            this.selProtocol.Items.AddRange(protocolNames);
            // Starting at UDP gives the Add button a valid protocol before any list item is
            // picked.
            this.selProtocol.SelectedIndex = 0;
            // -1 fills the list with nothing selected, which also disables Change and Delete.
            ShowNetworkList(-1);

            // code pages
            ShowCodePageList(-1);

            // log
            this.checkLogEnabled.Checked = PseudoTerm.AppConfig.GetLogEnabled();
            // Both log controls are filled from the config directly, since no copy of them is
            // kept; OK reads them back from the controls.
            this.editLogFolder.Text = PseudoTerm.AppConfig.GetLogSaveFolder();
        }


        //------------------------------------------------------
        // Serial ports
        //------------------------------------------------------
        /// <summary>
        /// Keeps the values of the port shown, then shows the selected port.
        /// </summary>
        private void selSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order matters: the values on screen belong to the old serialIndex, so they must
            // be stored before the index moves. Otherwise they would be written into the newly
            // selected port.
            StoreSerialPort();
            this.serialIndex = this.selSerialPort.SelectedIndex;
            ShowSerialPort();
        }

        /// <summary>
        /// Shows the parameters of the current serial port.
        /// </summary>
        private void ShowSerialPort()
        {
            // Guards against -1 (no ports) and any index past the list.
            if (this.serialIndex < 0 || this.serialIndex >= this.serialPorts.Count)
            {
                return;
            }
            ComPortParam port = this.serialPorts[this.serialIndex];

            this.selBaudrate.Text = port.Baudrate.ToString();
            // Data bits are matched as text, so a value such as 8 selects the item "8". A value
            // with no matching item gives -1 and leaves nothing selected.
            this.selDataBits.SelectedIndex = this.selDataBits.Items.IndexOf(port.DataBits.ToString());
            // The parity value is used directly as the item index. Values outside the items show
            // no selection instead of throwing.
            this.selParity.SelectedIndex = (port.Parity >= 0 && port.Parity < this.selParity.Items.Count) ? port.Parity : -1;
            // Maps the stored StopBits value back to its item: 3 is found at position 1 and shows
            // "1.5". A value not in the table gives -1.
            this.selStopBits.SelectedIndex = Array.IndexOf(stopBitsValues, port.StopBits);
        }

        /// <summary>
        /// Keeps the parameters shown into the current serial port (a value not chosen stays as it was).
        /// </summary>
        private void StoreSerialPort()
        {
            if (this.serialIndex < 0 || this.serialIndex >= this.serialPorts.Count)
            {
                return;
            }
            ComPortParam port = this.serialPorts[this.serialIndex];

            int baudrate = 0;
            // The baudrate is free text. Text that does not parse, such as "abc", and values of 0
            // or below keep the old rate.
            if (int.TryParse(this.selBaudrate.Text.Trim(), out baudrate) && baudrate > 0)
            {
                port.Baudrate = baudrate;
            }
            if (this.selDataBits.SelectedIndex >= 0)
            {
                // The item text is parsed back to a number, the reverse of ShowSerialPort.
                port.DataBits = int.Parse((string)this.selDataBits.SelectedItem);
            }
            if (this.selParity.SelectedIndex >= 0)
            {
                port.Parity = this.selParity.SelectedIndex;
            }
            if (this.selStopBits.SelectedIndex >= 0)
            {
                // Item position 1 ("1.5") stores 3, which is StopBits.OnePointFive in
                // System.IO.Ports.
                port.StopBits = stopBitsValues[this.selStopBits.SelectedIndex];
            }
        }


        //------------------------------------------------------
        // Network ports
        //------------------------------------------------------
        /// <summary>
        /// Fills the network port list, selecting the item at cursor (-1 for none).
        /// </summary>
        private void ShowNetworkList(int cursor)
        {
            // Rebuilt from networkPorts each time, so list item i always stands for
            // networkPorts[i].
            this.listNetwork.Items.Clear();
            foreach (NetworkParam port in this.networkPorts)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = port.Title;
                // A protocol outside the names table is shown as its number instead of failing.
                lvi.SubItems.Add((port.Protocol >= 0 && port.Protocol < protocolNames.Length) ? protocolNames[port.Protocol] : port.Protocol.ToString());
                lvi.SubItems.Add(port.MyIpAdr);
                lvi.SubItems.Add(port.MyPort.ToString());
                lvi.SubItems.Add(port.YouIpAdr);
                lvi.SubItems.Add(port.YouPort.ToString());
                this.listNetwork.Items.Add(lvi);
            }
            if (cursor >= 0 && cursor < this.listNetwork.Items.Count)
            {
                this.listNetwork.Items[cursor].Selected = true;
            }
            // Called directly so the buttons and edit fields match the new list even when no
            // selection event fires, for example after a delete with cursor -1.
            listNetwork_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the selected network port in the edit fields.
        /// </summary>
        private void listNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectedIndex(this.listNetwork);

            this.netChangeButton.Enabled = (index >= 0);
            this.netDelButton.Enabled = (index >= 0);
            // With no selection the edit fields keep their last values, which Add can then reuse.
            if (index < 0)
            {
                return;
            }

            NetworkParam port = this.networkPorts[index];
            this.editNetTitle.Text = port.Title;
            this.selProtocol.SelectedIndex = (port.Protocol >= 0 && port.Protocol < protocolNames.Length) ? port.Protocol : 0;
            this.editMyIpAdr.Text = port.MyIpAdr;
            // NumericUpDown throws when Value is outside Minimum..Maximum, so the stored port is
            // clamped. With a Maximum of 65535, a stored 70000 would show as 65535.
            this.numMyPort.Value = Math.Max(this.numMyPort.Minimum, Math.Min(this.numMyPort.Maximum, port.MyPort));
            this.editYouIpAdr.Text = port.YouIpAdr;
            this.numYouPort.Value = Math.Max(this.numYouPort.Minimum, Math.Min(this.numYouPort.Maximum, port.YouPort));
        }

        /// <summary>
        /// Copies the edit fields into a network port.
        /// </summary>
        private void GetNetworkFields(NetworkParam port)
        {
            port.Title = this.editNetTitle.Text.Trim();
            // No protocol selected (-1) is stored as 0, UDP.
            port.Protocol = Math.Max(0, this.selProtocol.SelectedIndex);
            port.MyIpAdr = this.editMyIpAdr.Text.Trim();
            port.MyPort = (int)this.numMyPort.Value;
            port.YouIpAdr = this.editYouIpAdr.Text.Trim();
            port.YouPort = (int)this.numYouPort.Value;
        }

        private void netAddButton_Click(object sender, EventArgs e)
        {
            NetworkParam port = new NetworkParam();
            // The fields are taken as they are, with no checks, so an entry equal to an existing
            // one is added as a second entry.
            GetNetworkFields(port);
            this.networkPorts.Add(port);
            // Selects the new last item, which also shows it back in the fields.
            ShowNetworkList(this.networkPorts.Count - 1);
        }

        private void netChangeButton_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(this.listNetwork);
            if (index < 0) { return; }

            GetNetworkFields(this.networkPorts[index]);
            // Rebuilds the list so the row shows the new values and keeps the same row selected.
            ShowNetworkList(index);
        }

        private void netDelButton_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(this.listNetwork);
            if (index < 0) { return; }

            this.networkPorts.RemoveAt(index);
            // Nothing stays selected after a delete, so Change and Delete are disabled until the
            // user picks again.
            ShowNetworkList(-1);
        }


        //------------------------------------------------------
        // Code pages
        //------------------------------------------------------
        /// <summary>
        /// Fills the code page list, selecting the item at cursor (-1 for none).
        /// </summary>
        private void ShowCodePageList(int cursor)
        {
            // Rebuilt from codePages, so list item i always stands for codePages[i].
            this.listCodePage.Items.Clear();
            foreach (CodePageParam cp in this.codePages)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = cp.Name;
                lvi.SubItems.Add(cp.Code.ToString());
                this.listCodePage.Items.Add(lvi);
            }
            if (cursor >= 0 && cursor < this.listCodePage.Items.Count)
            {
                this.listCodePage.Items[cursor].Selected = true;
            }
            // Called directly for the same reason as in ShowNetworkList: buttons and fields follow
            // the rebuilt list.
            listCodePage_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the selected code page in the edit fields.
        /// </summary>
        private void listCodePage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectedIndex(this.listCodePage);

            this.cpChangeButton.Enabled = (index >= 0);
            this.cpDelButton.Enabled = (index >= 0);
            if (index < 0)
            {
                return;
            }

            CodePageParam cp = this.codePages[index];
            this.editCpName.Text = cp.Name;
            // Clamped into the control's range, since setting an out-of-range Value throws.
            this.numCpCode.Value = Math.Max(this.numCpCode.Minimum, Math.Min(this.numCpCode.Maximum, cp.Code));
        }

        private void cpAddButton_Click(object sender, EventArgs e)
        {
            CodePageParam cp = new CodePageParam();
            // As with network ports, entries are added as typed, so the same name or code can
            // appear twice.
            cp.Name = this.editCpName.Text.Trim();
            cp.Code = (int)this.numCpCode.Value;
            this.codePages.Add(cp);
            ShowCodePageList(this.codePages.Count - 1);
        }

        private void cpChangeButton_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(this.listCodePage);
            if (index < 0) { return; }

            // Changes the dialog's own copy in place; the config sees it only after OK.
            this.codePages[index].Name = this.editCpName.Text.Trim();
            this.codePages[index].Code = (int)this.numCpCode.Value;
            ShowCodePageList(index);
        }

        private void cpDelButton_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(this.listCodePage);
            if (index < 0) { return; }

            this.codePages.RemoveAt(index);
            ShowCodePageList(-1);
        }


        //------------------------------------------------------
        // Log
        //------------------------------------------------------
        private void logFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            // Starts the browser at the folder typed so far.
            fbd.SelectedPath = this.editLogFolder.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // On cancel the text box keeps its old folder.
                this.editLogFolder.Text = fbd.SelectedPath;
            }
            fbd.Dispose();
        }


        /// <summary>
        /// Callback for the OK button.
        /// Puts the edited settings into PseudoTerm.AppConfig and saves them.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The serial port on screen has not had a selection change since its last edit, so its
            // values are stored now or they would be lost.
            StoreSerialPort();

            // This is the shared config object, not a copy; the changes below are seen by all
            // other code that reads it.
            AppSettingFile config = PseudoTerm.AppConfig;
            // the settings in force, put back if the edited ones can't be saved
            List<ComPortParam> oldSerialPorts = new List<ComPortParam>(config.SerialPorts);
            List<NetworkParam> oldNetworkPorts = new List<NetworkParam>(config.NetworkPorts);
            List<CodePageParam> oldCodePages = new List<CodePageParam>(config.CodePages);
            bool oldLogEnabled = config.GetLogEnabled();
            string oldLogFolder = config.GetLogSaveFolder();
            // Clear and AddRange keep the same list objects the config already holds, so existing
            // references to these lists stay valid.
            config.SerialPorts.Clear();
            config.SerialPorts.AddRange(this.serialPorts);
            config.NetworkPorts.Clear();
            config.NetworkPorts.AddRange(this.networkPorts);
            config.CodePages.Clear();
            config.CodePages.AddRange(this.codePages);
            config.SetLogEnabled(this.checkLogEnabled.Checked);
            config.SetLogSaveFolder(this.editLogFolder.Text.Trim());

            // If saving fails, every setting is put back from the snapshots and the dialog stays
            // open with Result still Cancel, so the user can retry or cancel.
            if (!config.SaveFile())
            {
                config.SerialPorts.Clear();
                config.SerialPorts.AddRange(oldSerialPorts);
                config.NetworkPorts.Clear();
                config.NetworkPorts.AddRange(oldNetworkPorts);
                config.CodePages.Clear();
                config.CodePages.AddRange(oldCodePages);
                config.SetLogEnabled(oldLogEnabled);
                config.SetLogSaveFolder(oldLogFolder);
                MessageBox.Show(Properties.Resources.IDS_SCDLG_MSG2, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set before Close so the caller reads OK after the dialog closes.
            this.Result = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Callback for the CANCEL button, just closes the dialog.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The edited copies are just dropped; the config was never touched.
            this.Result = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Index of the selected item of a list, -1 for none.
        /// </summary>
        private static int SelectedIndex(ListView list)
        {
            // With no selection this gives -1, the value every caller checks before indexing a
            // list.
            if (list.SelectedItems.Count == 0)
            {
                return -1;
            }
            // If several items are selected, only the first in SelectedItems counts.
            return list.SelectedItems[0].Index;
        }
    }
}
