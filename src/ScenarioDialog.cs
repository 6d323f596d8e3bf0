/*
 * Lets the user edit a scenario, meaning a title, a target file name and an ordered list of
 * actions, and then save it. The constructor loads an existing file, and OnLoad fills the controls
 * from it. Selecting a row copies that action into activeAction and shows it in the read-only
 * fields. Add and edit go through ActionEditDialog, which writes into activeAction; the result is
 * then copied into the list. Every list change rebuilds the list view from
 * scenarioFile.ActionList. OK validates the inputs, saves, sets Result and closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PseudoTerm
{
    public partial class ScenarioDialog : Form
    {
        /// <summary>
        /// Holds the title and action list being edited. listAction rows are rebuilt from
        /// ActionList in order, so a row index is also an index into ActionList.
        /// </summary>
        private ScenarioFile	scenarioFile = new ScenarioFile();
        /// <summary>
        /// Working copy of the selected or edited action. Values reach list entries only through
        /// Copy or a new ScenarioAction, so this object itself is never placed in ActionList.
        /// </summary>
        private ScenarioAction	activeAction = new ScenarioAction();
        /// <summary>
        /// Starts as Cancel and becomes OK only after okButton saves successfully, so callers can
        /// read it once the dialog has closed.
        /// </summary>
        public DialogResult		Result { get; set; }

        /// <summary>
        /// An empty or null filename leaves scenarioFile as newly constructed, and the user then
        /// picks a path with selFileButton.
        /// </summary>
        public ScenarioDialog(string filename)
        {
            if (!String.IsNullOrEmpty(filename)) {
                scenarioFile.LoadFile(filename);
            }
            InitializeComponent();
            Result = DialogResult.Cancel;
        }

        /// <summary>
        /// When a file name is already known, the name box and chooser are disabled, so saving
        /// writes back to the same path.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(scenarioFile.FileName)) {
                editFileName.Text = scenarioFile.FileName;
                editFileName.Enabled = false;
                selFileButton.Enabled = false;
            }
            editTitle.Text = scenarioFile.Title;

            listAction.Columns.Add(Properties.Resources.IDS_LIST_ACT1);
            listAction.Columns.Add(Properties.Resources.IDS_LIST_ACT2);
            listAction.Columns.Add(Properties.Resources.IDS_LIST_ACT3);
            listAction.Columns[0].Width = 80;
            listAction.Columns[1].Width = 80;
            listAction.Columns[2].Width = 300;

            // The order of these items matters: ShowActionInfo sets SelectedIndex to (int)ActType,
            // and GetActionParam passes SelectedIndex to SetActionType. This order must therefore
            // match the ActionType enum.
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE1);
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE2);
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE3);
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE4);
            // An index of -1 leaves both combos blank until a row is selected.
            selAction.SelectedIndex = -1;
            // The order here must match DataType in the same way, because SelectedIndex is used as
            // (int)DatType.
            selDataType.Items.Add(Properties.Resources.IDS_DATA_TYPE1);
            selDataType.Items.Add(Properties.Resources.IDS_DATA_TYPE2);
            selDataType.SelectedIndex = -1;

            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP1);
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP2);
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP3);
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP4);
            listParam.Columns[0].Width = 100;
            listParam.Columns[1].Width = 100;
            listParam.Columns[2].Width = 80;
            listParam.Columns[3].Width = 200;

            // This runs after the columns are added, so each row's subitems line up with the three
            // columns.
            ShowActionList();
        }

        /// <summary>
        /// The prefilled name is replaced only when the user confirms with OK. Cancelling keeps the
        /// current text.
        /// </summary>
        private void selFileButton_Click(object sender, EventArgs e)
        {
            var dialog = new SaveFileDialog();
            dialog.FileName = editFileName.Text;
            dialog.InitialDirectory = "";
            dialog.Filter = Properties.Resources.IDS_FILEDLG_FILTER2;
            dialog.FilterIndex = 1;
            dialog.Title = Properties.Resources.IDS_FILEDLG_TITLE2;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK) {
                editFileName.Text = dialog.FileName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Clearing and re-adding all rows drops the current selection. The timeout column is
        /// filled only for WaitMessage and Pause, and the text column only for SendMessage,
        /// WaitMessage and Echo.
        /// </summary>
        private void ShowActionList()
        {
            listAction.Items.Clear();
            foreach (var act in scenarioFile.ActionList) {
                var viewitem = new ListViewItem();

                viewitem.Text = act.GetActionTypeText();

                string actimeout = "";
                if (act.ActType == ScenarioAction.ActionType.WaitMessage ||
                    act.ActType == ScenarioAction.ActionType.Pause) {
                    actimeout = act.TimerCnt.ToString();
                }
                viewitem.SubItems.Add(actimeout);

                string text = "";
                if (act.ActType == ScenarioAction.ActionType.SendMessage ||
                    act.ActType == ScenarioAction.ActionType.WaitMessage ||
                    act.ActType == ScenarioAction.ActionType.Echo) {
                    text = GetActionText(act);
                }
                viewitem.SubItems.Add(text);

                listAction.Items.Add(viewitem);
            }
        }

        /// <summary>
        /// Builds the displayed text. PlainText is returned as is; otherwise the param texts are
        /// joined. For example, Command "A", String "x", String "y" with Separator1 "," and
        /// Separator2 " " gives "A,x y".
        /// </summary>
        private string GetActionText(ScenarioAction action)
        {
            if (action.DatType == ScenarioAction.DataType.PlainText) {
                return action.PlainText;
            }

            var		sb = new StringBuilder();
            // A value of -1 marks the first param, which gets no separator in front of it.
            int		prevType = -1;

            foreach (var param in action.ActParam) {
                if (prevType != -1) {
                    // Separator1 follows a DataCommand unless the next param is StartEnd.
                    // Separator2 goes only between two adjacent DataString or DateTime params. Any
                    // other pair is joined with nothing between them.
                    if (prevType == (int)ActionParam.DataType.DataCommand && param.Type != ActionParam.DataType.StartEnd) {
                        sb.Append(action.Separator1);
                    } else if (prevType == (int)ActionParam.DataType.DataString || prevType == (int)ActionParam.DataType.DateTime) {
                        if (param.Type == ActionParam.DataType.DataString || param.Type == ActionParam.DataType.DateTime) {
                            sb.Append(action.Separator2);
                        }
                    }
                }
                sb.Append(param.Text);
                prevType = (int)param.Type;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Any selection enables edit, delete, up and down; the bounds checks happen inside those
        /// handlers. With no selection, the fields are blanked but activeAction keeps its last
        /// value.
        /// </summary>
        private void listAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listAction.SelectedItems.Count != 0) {
                var	idx = listAction.SelectedItems[0].Index;

                if (idx < scenarioFile.ActionList.Count) {
                    activeAction.Copy(scenarioFile.ActionList[idx]);
                    ShowActionInfo(activeAction);
                }
                editListButton.Enabled = true;
                delListButton.Enabled = true;
                upListButton.Enabled = true;
                downListButton.Enabled = true;
            } else {
                ClearAction();
                editListButton.Enabled = false;
                delListButton.Enabled = false;
                upListButton.Enabled = false;
                downListButton.Enabled = false;
            }
        }

        /// <summary>
        /// The dialog opens without SetActionParam, so it starts from its own defaults. A fresh
        /// copy is appended at the end, so later changes to activeAction do not alter the new
        /// entry.
        /// </summary>
        private void addListButton_Click(object sender, EventArgs e)
        {
            var dialog = new ActionEditDialog();
            dialog.ShowDialog();

            if (dialog.Result == DialogResult.OK) {
                dialog.GetActionParam(ref activeAction);
                var item = new ScenarioAction();
                item.Copy(activeAction);
                scenarioFile.ActionList.Add(item);
                ShowActionList();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Starts the editor from activeAction, which the last selection change filled from this
        /// same row. On OK, the edited values are copied into the existing entry at idx.
        /// </summary>
        private void editListButton_Click(object sender, EventArgs e)
        {
            if (listAction.SelectedItems.Count == 0) {
                return;
            }
            var idx = listAction.SelectedItems[0].Index;
            if (idx >= scenarioFile.ActionList.Count) {
                return;
            }

            var dialog = new ActionEditDialog();
            dialog.SetActionParam(activeAction);
            dialog.ShowDialog();

            if (dialog.Result == DialogResult.OK) {
                dialog.GetActionParam(ref activeAction);
                scenarioFile.ActionList[idx].Copy(activeAction);
                ShowActionList();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Swaps the two list references rather than copying values. Row 0 cannot move up. The
        /// rebuild afterwards leaves no row selected.
        /// </summary>
        private void upListButton_Click(object sender, EventArgs e)
        {
            if (listAction.SelectedItems.Count == 0) {
                return;
            }
            var idx = listAction.SelectedItems[0].Index;
            if (idx == 0) {
                return;
            }

            var item = scenarioFile.ActionList[idx];
            var item2 = scenarioFile.ActionList[idx-1];

            scenarioFile.ActionList[idx] = item2;
            scenarioFile.ActionList[idx-1] = item;

            ShowActionList();
        }

        private void downListButton_Click(object sender, EventArgs e)
        {
            if (listAction.SelectedItems.Count == 0) {
                return;
            }
            var idx = listAction.SelectedItems[0].Index;
            // The last row cannot move down. For example, with 3 actions, idx 2 returns here.
            if (idx >= scenarioFile.ActionList.Count - 1) {
                return;
            }

            var item = scenarioFile.ActionList[idx];
            var item2 = scenarioFile.ActionList[idx+1];

            scenarioFile.ActionList[idx] = item2;
            scenarioFile.ActionList[idx+1] = item;

            ShowActionList();
        }

        private void delListButton_Click(object sender, EventArgs e)
        {
            if (listAction.SelectedItems.Count == 0) {
                return;
            }
            var idx = listAction.SelectedItems[0].Index;
            if (idx >= scenarioFile.ActionList.Count) {
                return;
            }
            // Button2 makes No the default, so pressing Enter does not delete.
            if (MessageBox.Show(Properties.Resources.IDS_MSG_DEL1,Properties.Resources.IDS_TITLE_DEL1,
                MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2)==DialogResult.No) {
                return;
            }
            scenarioFile.ActionList.RemoveAt(idx);
            // After removal, no row corresponds to the shown fields, so both the display and the
            // working copy are cleared.
            ClearAction();
            activeAction.Clear();

            ShowActionList();
        }

        /// <summary>
        /// A double-click behaves exactly like the edit button, including its selection and range
        /// checks.
        /// </summary>
        private void listAction_DoubleClick(object sender, EventArgs e)
        {
            editListButton_Click(sender, e);
        }

        /// <summary>
        /// Reads the read-only fields back into activeAction, the reverse of ShowActionInfo. It
        /// returns false and leaves activeAction untouched when either combo has no selection.
        /// </summary>
        private bool GetActionParam()
        {
            if (selAction.SelectedIndex == -1 || selDataType.SelectedIndex == -1) {
                return false;
            }
            activeAction.SetActionType(selAction.SelectedIndex);
            activeAction.SetDataType(selDataType.SelectedIndex);

            // Action types other than WaitMessage and Pause always store 0. Text that does not
            // parse, such as "abc", also stores 0.
            int timeout = 0;
            if (activeAction.ActType == ScenarioAction.ActionType.WaitMessage ||
                activeAction.ActType == ScenarioAction.ActionType.Pause) {
                if (!int.TryParse(editTimeout.Text, out timeout)) {
                    timeout = 0;
                }
            }
            activeAction.TimerCnt = timeout;

            // Plain text and parameter data are exclusive: setting one kind clears the fields of
            // the other.
            if (activeAction.DatType == ScenarioAction.DataType.PlainText) {
                activeAction.PlainText = editPlainText.Text;
                activeAction.Separator1 = "";
                activeAction.Separator2 = "";
                activeAction.ActParam.Clear();
            } else {
                activeAction.PlainText = "";
                activeAction.Separator1 = editSeparator1.Text;
                activeAction.Separator2 = editSeparator2.Text;
                // A case-insensitive "sp" (for example "SP") is stored as a single space, matching
                // how ShowActionInfo displays a space separator.
                if (!String.IsNullOrEmpty(activeAction.Separator1) &&
                    String.Compare(activeAction.Separator1, "sp",true)==0) {
                    activeAction.Separator1 = " ";
                }
                if (!String.IsNullOrEmpty(activeAction.Separator2) &&
                    String.Compare(activeAction.Separator2, "sp",true)==0) {
                    activeAction.Separator2 = " ";
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the read-only detail fields. A null argument selects the first item in each combo
        /// instead of leaving them blank as ClearAction does.
        /// </summary>
        private void ShowActionInfo(ScenarioAction info)
        {
            if (info != null) {
                selAction.SelectedIndex = (int)info.ActType;
                selDataType.SelectedIndex = (int)info.DatType;

                string timeout = "";
                if (info.ActType == ScenarioAction.ActionType.WaitMessage ||
                    info.ActType == ScenarioAction.ActionType.Pause) {
                    timeout = info.TimerCnt.ToString();
                }
                editTimeout.Text = timeout;

                if (info.DatType == ScenarioAction.DataType.PlainText) {
                    editPlainText.Text = info.PlainText;
                    editSeparator1.Text = "";
                    editSeparator2.Text = "";
                    listParam.Items.Clear();
                } else {
                    editPlainText.Text = "";
                    editSeparator1.Text = info.Separator1;
                    editSeparator2.Text = info.Separator2;
                    // Only a separator that is exactly one space is shown as "sp"; longer
                    // whitespace is shown unchanged.
                    if (!String.IsNullOrEmpty(info.Separator1) &&
                        String.Compare(info.Separator1, " ")==0) {
                        editSeparator1.Text = "sp";
                    }
                    if (!String.IsNullOrEmpty(info.Separator2) &&
                        String.Compare(info.Separator2, " ")==0) {
                        editSeparator2.Text = "sp";
                    }
                    // A cursor of -1 fills the parameter list without selecting any row.
                    ShowCmdParamList(info.ActParam, -1);
                }
            } else {
                selAction.SelectedIndex = 0;
                selDataType.SelectedIndex = 0;
                editTimeout.Text = "";
                editSeparator1.Text = "";
                editSeparator2.Text = "";
                editPlainText.Text = "";
                listParam.Items.Clear();
            }
        }

        /// <summary>
        /// Only the controls are reset. activeAction is not changed here.
        /// </summary>
        private void ClearAction()
        {
            selAction.SelectedIndex = -1;
            selDataType.SelectedIndex = -1;
            editTimeout.Text = "";
            editSeparator1.Text = "";
            editSeparator2.Text = "";
            editPlainText.Text = "";
            listParam.Items.Clear();
        }

        /// <summary>
        /// Columns are data type, comparison, length and text. A non-negative cursor selects that
        /// row and focuses the list, so it must be less than list.Count.
        /// </summary>
        private void ShowCmdParamList(List<ActionParam> list, int cursor)
        {
            listParam.Items.Clear();
            foreach (var p in list) {
                var viewitem = new ListViewItem();

                viewitem.Text = p.GetDataTypeText();
                viewitem.SubItems.Add(p.GetComparisonText());
                viewitem.SubItems.Add(p.Length.ToString());
                viewitem.SubItems.Add(p.Text);

                listParam.Items.Add(viewitem);
            }
            if (cursor >= 0) {
                listParam.Items[cursor].Selected = true;
                listParam.Select();
            }
        }

        /// <summary>
        /// The title is assigned before saving so that it is written with the actions. On a failed
        /// save, the message names the path and the dialog stays open with Result still Cancel.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(editFileName.Text)) {
                MessageBox.Show(Properties.Resources.IDS_MSG_ERR01);
                return;
            }
            if (String.IsNullOrEmpty(editTitle.Text)) {
                MessageBox.Show(Properties.Resources.IDS_MSG_ERR02);
                return;
            }
            scenarioFile.Title = editTitle.Text;
            if (!scenarioFile.SaveFile(editFileName.Text)) {
                MessageBox.Show(String.Format(Properties.Resources.IDS_MSG_ERR03, editFileName.Text));
                return;
            }

            Result = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Changes made to scenarioFile are not written by this path; only okButton saves.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }
    }
}
