/*
 * Edits and stores a scenario list: an encoding, four start/end codes, a check code, and two
 * ordered lists of scenario files, one "always" and one "manual". ScenarioListFile reads and
 * writes these as XML. ScenarioListDialog loads that model in its constructor, before
 * InitializeComponent, and fills the controls in OnLoad. Each add, delete or move button edits the
 * model's lists directly and then rebuilds the matching ListView from them, so a ListView row
 * index always equals the list index. OK copies the code fields back into the model and saves it;
 * the dialog closes only if the save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace PseudoTerm
{
	/// <summary>
	/// One list entry: a scenario file path and the title read from that file. Only File is written
	/// to XML; Title is read again from the scenario file on every load.
	/// </summary>
	public class ScenarioList
	{
		public string File { get; set; }
		public string Title { get; set; }
	}

	public partial class ScenarioListDialog : Form
	{
		/// <summary>
		/// Starts as Cancel and becomes OK only after a successful save. Close is called directly,
		/// so callers read this property to learn the outcome.
		/// </summary>
		public DialogResult Result { get; set; }

		/// <summary>
		/// The single model shared by every handler. Edits change it in place, so Cancel leaves the
		/// in-memory changes but writes nothing to disk.
		/// </summary>
		private ScenarioListFile scenarioListFile = new ScenarioListFile();

		public ScenarioListDialog(string scenario_file)
		{
			// A false return from LoadFile is ignored, so the dialog opens with whatever values
			// the model then holds.
			if (!string.IsNullOrEmpty(scenario_file))
			{
				scenarioListFile.LoadFile(scenario_file);
			}
			else
			{
				// With no file given, the file name box starts empty and OK will refuse to save
				// until a path is entered.
				scenarioListFile.FileName = "";
			}
			InitializeComponent();
			Result = DialogResult.Cancel;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// Columns are added here rather than in the designer code; the title goes in column 0
			// and the path in column 1, matching how the Show methods build rows.
			this.asScenarioList.Columns.Add(Properties.Resources.IDS_SCLST_TITLE1);
			this.asScenarioList.Columns.Add(Properties.Resources.IDS_SCLST_TITLE2);
			this.asScenarioList.Columns[0].Width = 200;
			this.asScenarioList.Columns[1].Width = 200;

			this.msScenarioList.Columns.Add(Properties.Resources.IDS_SCLST_TITLE1);
			this.msScenarioList.Columns.Add(Properties.Resources.IDS_SCLST_TITLE2);
			this.msScenarioList.Columns[0].Width = 200;
			this.msScenarioList.Columns[1].Width = 200;

			this.editFileName.Text = scenarioListFile.FileName;

			// -1 fills both lists with no row selected.
			ShowAlwaysScenarioList(-1);
			ShowManualScenarioList(-1);

			if (PseudoTerm.AppConfig.CodePages.Count > 0)
			{
				foreach (CodePageParam cp in PseudoTerm.AppConfig.CodePages)
				{
					this.selEncoding.Items.Add(cp.Name);
				}
				// Selects the combo entry whose index GetCodePageIndex returns for the loaded
				// encoding; this runs only when AppConfig has code pages.
				this.selEncoding.SelectedIndex = PseudoTerm.AppConfig.GetCodePageIndex(scenarioListFile.EncCode);
			}
			// Unset codes are held as -1 and appear as the text "-1".
			this.editStartCode1.Text = scenarioListFile.StartCode1.ToString();
			this.editStartCode2.Text = scenarioListFile.StartCode2.ToString();
			this.editEndCode1.Text = scenarioListFile.EndCode1.ToString();
			this.editEndCode2.Text = scenarioListFile.EndCode2.ToString();
			this.editCheckCode.Text = scenarioListFile.CheckCode.ToString();
		}

		/// <summary>
		/// Picks a save path only; nothing is written until OK is pressed.
		/// </summary>
		private void fileSelButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();

			sfd.FileName = this.editFileName.Text;
			sfd.InitialDirectory = "";
			sfd.Filter = Properties.Resources.IDS_FILEDLG_FILTER1;
			sfd.FilterIndex = 1;
			sfd.Title = Properties.Resources.IDS_FILEDLG_TITLE1;
			sfd.RestoreDirectory = true;

			if (sfd.ShowDialog() == DialogResult.OK)
			{
				this.editFileName.Text = sfd.FileName;
			}
			sfd.Dispose();
		}

		private void asScenarioList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.asScenarioList.SelectedItems.Count != 0)
			{
				this.asUpButton.Enabled = true;
				this.asDownButton.Enabled = true;
				this.asDelButton.Enabled = true;
				int index = this.asScenarioList.SelectedItems[0].Index;
				if (index == 0)
				{
					this.asUpButton.Enabled = false;
				}
				// With 3 entries, row 2 gives 2 >= 2, so Down is disabled; row 0 disables Up. With
				// no selection, all three buttons are disabled.
				if (index >= this.scenarioListFile.AlwaysScenarioList.Count - 1)
				{
					this.asDownButton.Enabled = false;
				}
			}
			else
			{
				this.asUpButton.Enabled = false;
				this.asDownButton.Enabled = false;
				this.asDelButton.Enabled = false;
			}
		}

		private void asAddButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();

			ofd.FileName = "";
			ofd.InitialDirectory = "";
			ofd.Filter = Properties.Resources.IDS_FILEDLG_FILTER2;
			ofd.FilterIndex = 1;
			ofd.Title = Properties.Resources.IDS_FILEDLG_TITLE2;
			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				ScenarioFile sf = new ScenarioFile();
				// The file is skipped without any message if it fails to load or has no title. The
				// same file can be added more than once.
				if (!sf.LoadFile(ofd.FileName)) { return; }
				if (string.IsNullOrEmpty(sf.Title)) { return; }

				ScenarioList sle = new ScenarioList();
				sle.File = ofd.FileName;
				sle.Title = sf.Title;

				this.scenarioListFile.AlwaysScenarioList.Add(sle);
				ShowAlwaysScenarioList(-1);
			}
		}

		private void asDelButton_Click(object sender, EventArgs e)
		{
			if (this.asScenarioList.SelectedItems.Count == 0) { return; }
			int index = this.asScenarioList.SelectedItems[0].Index;
			// Guards the RemoveAt below against a row index outside the model list.
			if (index < 0 || index >= this.scenarioListFile.AlwaysScenarioList.Count) { return; }
			// Button2 makes No the default, so pressing Enter does not delete.
			if (MessageBox.Show(
				Properties.Resources.IDS_MSG_DEL1, Properties.Resources.IDS_TITLE_DEL1,
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
				MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }

			this.scenarioListFile.AlwaysScenarioList.RemoveAt(index);
			ShowAlwaysScenarioList(-1);
		}

		private void asUpButton_Click(object sender, EventArgs e)
		{
			if (this.asScenarioList.SelectedItems.Count == 0) { return; }
			int index = this.asScenarioList.SelectedItems[0].Index;
			// Swaps the entry with the one above it. For example, index 2 trades places with 1,
			// and row 1 is then selected so repeated clicks keep moving the same entry upward.
			if (index == 0) { return; }

			ScenarioList sle1 = this.scenarioListFile.AlwaysScenarioList[index];
			ScenarioList sle2 = this.scenarioListFile.AlwaysScenarioList[index - 1];
			this.scenarioListFile.AlwaysScenarioList[index] = sle2;
			this.scenarioListFile.AlwaysScenarioList[index - 1] = sle1;

			ShowAlwaysScenarioList(index - 1);
		}

		private void asDownButton_Click(object sender, EventArgs e)
		{
			if (this.asScenarioList.SelectedItems.Count == 0) { return; }
			int index = this.asScenarioList.SelectedItems[0].Index;
			// On the last row there is nothing below to swap with.
			if (index >= this.scenarioListFile.AlwaysScenarioList.Count - 1) { return; }

			ScenarioList sle1 = this.scenarioListFile.AlwaysScenarioList[index];
			ScenarioList sle2 = this.scenarioListFile.AlwaysScenarioList[index + 1];
			this.scenarioListFile.AlwaysScenarioList[index] = sle2;
			this.scenarioListFile.AlwaysScenarioList[index + 1] = sle1;

			ShowAlwaysScenarioList(index + 1);
		}

		/// <summary>
		/// Rebuilds every row from the model. A non-negative cursor must be a valid row, because it
		/// is indexed directly into Items.
		/// </summary>
		private void ShowAlwaysScenarioList(int cursor)
		{
			this.asScenarioList.Items.Clear();
			foreach (ScenarioList sle in this.scenarioListFile.AlwaysScenarioList)
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = sle.Title;
				lvi.SubItems.Add(sle.File);
				this.asScenarioList.Items.Add(lvi);
			}
			if (cursor >= 0)
			{
				this.asScenarioList.Items[cursor].Selected = true;
				this.asScenarioList.Select();
			}
		}

		/// <summary>
		/// The manual list has no Up or Down buttons, so only Delete depends on the selection.
		/// </summary>
		private void msScenarioList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.msScenarioList.SelectedItems.Count != 0)
			{
				this.msDelButton.Enabled = true;
			}
			else
			{
				this.msDelButton.Enabled = false;
			}
		}

		/// <summary>
		/// Same checks as the always-list add, but the entry goes to the manual list.
		/// </summary>
		private void msAddButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();

			ofd.FileName = "";
			ofd.InitialDirectory = "";
			ofd.Filter = Properties.Resources.IDS_FILEDLG_FILTER2;
			ofd.FilterIndex = 1;
			ofd.Title = Properties.Resources.IDS_FILEDLG_TITLE2;
			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				ScenarioFile sf = new ScenarioFile();
				if (!sf.LoadFile(ofd.FileName)) { return; }
				if (string.IsNullOrEmpty(sf.Title)) { return; }

				ScenarioList sle = new ScenarioList();
				sle.File = ofd.FileName;
				sle.Title = sf.Title;

				this.scenarioListFile.ManualScenarioList.Add(sle);
				ShowManualScenarioList(-1);
			}
		}

		private void msDelButton_Click(object sender, EventArgs e)
		{
			if (this.msScenarioList.SelectedItems.Count == 0) { return; }
			int index = this.msScenarioList.SelectedItems[0].Index;
			if (index < 0 || index >= this.scenarioListFile.ManualScenarioList.Count) { return; }
			if (MessageBox.Show(
				Properties.Resources.IDS_MSG_DEL1, Properties.Resources.IDS_TITLE_DEL1,
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
				MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }

			this.scenarioListFile.ManualScenarioList.RemoveAt(index);
			ShowManualScenarioList(-1);
		}

		/// <summary>
		/// Same rebuild as ShowAlwaysScenarioList, but for the manual list.
		/// </summary>
		private void ShowManualScenarioList(int cursor)
		{
			this.msScenarioList.Items.Clear();
			foreach (ScenarioList sle in this.scenarioListFile.ManualScenarioList)
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = sle.Title;
				lvi.SubItems.Add(sle.File);
				this.msScenarioList.Items.Add(lvi);
			}
			if (cursor >= 0)
			{
				this.msScenarioList.Items[cursor].Selected = true;
				this.msScenarioList.Select();
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// An empty path stops here before any model field is changed.
			if (string.IsNullOrEmpty(this.editFileName.Text))
			{
				MessageBox.Show(Properties.Resources.IDS_MSG_ERR01);
				return;
			}

			this.scenarioListFile.EncCode = PseudoTerm.AppConfig.GetCodePage(selEncoding.SelectedIndex);
			// Start and end codes fall back to -1 when the text is invalid; the check code falls
			// back to 0.
			this.scenarioListFile.StartCode1 = ConvertValue(this.editStartCode1.Text, 0, 255, -1);
			this.scenarioListFile.StartCode2 = ConvertValue(this.editStartCode2.Text, 0, 255, -1);
			this.scenarioListFile.EndCode1 = ConvertValue(this.editEndCode1.Text, 0, 255, -1);
			this.scenarioListFile.EndCode2 = ConvertValue(this.editEndCode2.Text, 0, 255, -1);
			this.scenarioListFile.CheckCode = ConvertValue(this.editCheckCode.Text, 0, 255, 0);

			// On failure the dialog stays open with Result still Cancel, so the user can pick
			// another path.
			if (!this.scenarioListFile.SaveFile(this.editFileName.Text))
			{
				MessageBox.Show(string.Format(Properties.Resources.IDS_MSG_ERR03, this.editFileName.Text));
				return;
			}
			Result = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Parses text as an int and returns def if parsing fails or the value is outside min..max
		/// inclusive. With 0..255 and def -1: "10" gives 10, "300" gives -1, "abc" gives -1.
		/// </summary>
		private int ConvertValue(string text, int min, int max, int def)
		{
			int value;
			if (int.TryParse(text, out value))
			{
				if (value < min || value > max) { value = def; }
			}
			else
			{
				value = def;
			}
			return value;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Result = DialogResult.Cancel;
			Close();
		}
	}

	/// <summary>
	/// In-memory form of the XML scenario-list file. Both lists are public fields that the dialog
	/// changes directly.
	/// </summary>
	class ScenarioListFile
	{
		public string FileName { get; set; }
		public int EncCode { get; set; }
		public int StartCode1 { get; set; }
		public int StartCode2 { get; set; }
		public int EndCode1 { get; set; }
		public int EndCode2 { get; set; }
		public int CheckCode { get; set; }

		public List<ScenarioList> AlwaysScenarioList = new List<ScenarioList>();
		public List<ScenarioList> ManualScenarioList = new List<ScenarioList>();

		/// <summary>
		/// Defaults used when no file is loaded. LoadFile uses 0 as the fallback when the encoding
		/// element is missing, not this constructor value.
		/// </summary>
		public ScenarioListFile()
		{
			this.FileName = "";
			this.EncCode = 20127;
			this.StartCode1 = -1;
			this.StartCode2 = -1;
			this.EndCode1 = -1;
			this.EndCode2 = -1;
			this.CheckCode = 0;
		}

		/// <summary>
		/// An empty filename falls back to the stored FileName. Returns false if the root element
		/// is missing or anything throws. Scalar fields are set before the lists are cleared, so a
		/// throw partway through can leave the model partly updated.
		/// </summary>
		public bool LoadFile(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				if (string.IsNullOrEmpty(this.FileName)) { return false; }
				filename = this.FileName;
			}

			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.Load(filename);

				XmlNode sroot = xmldoc.SelectSingleNode("PseudoTerm_SenarioList");
				if (sroot == null) { return false; }
				this.EncCode = XmlHelper.LoadInt(sroot, "encoding", 0);
				this.StartCode1 = XmlHelper.LoadInt(sroot, "start_code1", -1);
				this.StartCode2 = XmlHelper.LoadInt(sroot, "start_code2", -1);
				this.EndCode1 = XmlHelper.LoadInt(sroot, "end_code1", -1);
				this.EndCode2 = XmlHelper.LoadInt(sroot, "end_code2", -1);
				this.CheckCode = XmlHelper.LoadInt(sroot, "check_code", 0);

				this.AlwaysScenarioList.Clear();
				// Entries with an empty path, or whose scenario file fails to load, are dropped,
				// so a save after loading removes them from the file.
				foreach (XmlNode scenario in sroot.SelectNodes("always_scenario/scenario"))
				{
					string file = XmlHelper.LoadText(scenario, "file", "");
					if (!string.IsNullOrEmpty(file))
					{
						ScenarioFile sf = new ScenarioFile();
						if (sf.LoadFile(file))
						{
							ScenarioList sle = new ScenarioList();
							sle.File = file;
							sle.Title = sf.Title;
							this.AlwaysScenarioList.Add(sle);
						}
					}
				}
				this.ManualScenarioList.Clear();
				foreach (XmlNode scenario in sroot.SelectNodes("manual_scenario/scenario"))
				{
					string file = XmlHelper.LoadText(scenario, "file", "");
					if (!string.IsNullOrEmpty(file))
					{
						ScenarioFile sf = new ScenarioFile();
						if (sf.LoadFile(file))
						{
							ScenarioList sle = new ScenarioList();
							sle.File = file;
							sle.Title = sf.Title;
							this.ManualScenarioList.Add(sle);
						}
					}
				}
				// FileName changes only once the whole load has succeeded.
				this.FileName = filename;
				return true;
			}
			catch (Exception) { }
			return false;
		}

		/// <summary>
		/// Builds a new document from the current model and overwrites the target file, so nothing
		/// from an earlier file on disk is kept. Returns false instead of throwing on any error.
		/// </summary>
		public bool SaveFile(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				if (string.IsNullOrEmpty(this.FileName)) { return false; }
				filename = this.FileName;
			}
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				XmlElement sroot = xmldoc.CreateElement("PseudoTerm_SenarioList");
				xmldoc.AppendChild(sroot);
				XmlHelper.SaveInt(xmldoc, sroot, "encoding", this.EncCode);
				XmlHelper.SaveInt(xmldoc, sroot, "start_code1", this.StartCode1);
				XmlHelper.SaveInt(xmldoc, sroot, "start_code2", this.StartCode2);
				XmlHelper.SaveInt(xmldoc, sroot, "end_code1", this.EndCode1);
				XmlHelper.SaveInt(xmldoc, sroot, "end_code2", this.EndCode2);
				XmlHelper.SaveInt(xmldoc, sroot, "check_code", this.CheckCode);

				XmlElement alwaysList = xmldoc.CreateElement("always_scenario");
				sroot.AppendChild(alwaysList);
				foreach (ScenarioList sle in this.AlwaysScenarioList)
				{
					XmlElement scenario = xmldoc.CreateElement("scenario");
					alwaysList.AppendChild(scenario);
					// Only the path is stored for each entry; titles are not saved.
					XmlHelper.SaveText(xmldoc, scenario, "file", sle.File);
				}

				XmlElement manualList = xmldoc.CreateElement("manual_scenario");
				sroot.AppendChild(manualList);
				foreach (ScenarioList sle in this.ManualScenarioList)
				{
					XmlElement scenario = xmldoc.CreateElement("scenario");
					manualList.AppendChild(scenario);
					XmlHelper.SaveText(xmldoc, scenario, "file", sle.File);
				}

				xmldoc.Save(filename);
				// FileName is updated only after Save succeeds, so a later call with an empty name
				// reuses the last good path.
				this.FileName = filename;
				return true;
			}
			catch (Exception) { }
			return false;
		}
	}
}
