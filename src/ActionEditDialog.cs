/*
 * Edits one scenario action in a modal form. The caller hands an action in through SetActionParam,
 * the form works on its own private copy, and GetActionParam copies the result back out. OnLoad
 * fills the combo boxes, list columns and text boxes from that copy, and the combo change handlers
 * enable only the inputs that the chosen action and data type use. The parameter buttons edit the
 * copy's parameter list directly and redraw the list view after each change, while the OK handler
 * reads the remaining text boxes into the copy and sets Result. SetActionParam has to run before
 * the form is shown, because OnLoad reads the copy only once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PseudoTerm
{
    // [アクション設定]ダイアログ
    public class ActionEditDialog : Form
    {
        // プロパティ

        public DialogResult Result { get; set; }          // ダイアログ終了状態

        // ローカル変数
        private ScenarioAction activeAction = new ScenarioAction();   // 編集中のアクション

        /// <summary>
        /// 初期化
        /// </summary>
        public ActionEditDialog()
        {
            InitializeComponent();
            // Cancel is the default, so any close other than the OK button, such as the window's
            // close box, leaves Result at Cancel.
            Result = DialogResult.Cancel;
            activeAction.Clear();
        }

        /// <summary>
        /// アクションパラメータON
        /// </summary>
        /// <param name="info">アクション設定情報</param>
        public void SetActionParam(ScenarioAction info)
        {
            // アクション設定情報コピー
            activeAction.Clear();
            // アクション種別
            activeAction.ActType = info.ActType;
            // データ種別
            if (activeAction.ActType == ScenarioAction.ActionType.SendMessage || activeAction.ActType == ScenarioAction.ActionType.WaitMessage)
            {
                // Only send and wait actions keep their data type; any other type, such as pause
                // or echo, is forced to PlainText, so it never carries separators or parameters.
                activeAction.DatType = info.DatType;
            }
            else
            {
                activeAction.DatType = ScenarioAction.DataType.PlainText;
            }
            // 送信データ
            if (activeAction.DatType == ScenarioAction.DataType.CmdParam)
            {
                // 解析用データ
                activeAction.Separator1 = info.Separator1;
                // The command branch copies the two separators and the parameter list but not
                // PlainText, and the plain-text branch does the reverse; pause actions take
                // neither.
                activeAction.Separator2 = info.Separator2;
                // 解析用検索文字列
                foreach (ActionParam item in info.ActParam)
                {
                    // Each parameter is copied into a new ActionParam, so the dialog's list never
                    // holds the caller's instances and edits made here do not reach them.
                    ActionParam tmp = new ActionParam();
                    tmp.Copy(item);
                    activeAction.ActParam.Add(tmp);
                }
            }
            else if (activeAction.ActType != ScenarioAction.ActionType.Pause)
            {
                // プレーンテキスト
                activeAction.PlainText = info.PlainText;
            }
            // タイマ
            if (activeAction.ActType == ScenarioAction.ActionType.WaitMessage || activeAction.ActType == ScenarioAction.ActionType.Pause)
            {
                // TimerCnt is copied only for wait and pause actions, the same types for which the
                // timeout box is enabled.
                activeAction.TimerCnt = info.TimerCnt;
            }
        }

        /// <summary>
        /// アクションパラメータOFF
        /// </summary>
        /// <param name="info">アクション設定情報</param>
        public void GetActionParam(ref ScenarioAction info)
        {
            // アクション設定情報コピー
            info.Clear();
            // アクション種別
            info.ActType = activeAction.ActType;
            // データ種別
            if (info.ActType == ScenarioAction.ActionType.SendMessage || info.ActType == ScenarioAction.ActionType.WaitMessage)
            {
                // Mirrors SetActionParam rule for rule, writing into info after clearing it, so
                // the same type checks decide which fields survive the copy back.
                info.DatType = activeAction.DatType;
            }
            else
            {
                info.DatType = ScenarioAction.DataType.PlainText;
            }
            // 送信データ
            if (info.DatType == ScenarioAction.DataType.CmdParam)
            {
                // 解析用データ
                info.Separator1 = activeAction.Separator1;
                info.Separator2 = activeAction.Separator2;
                // 解析用検索文字列
                foreach (ActionParam item in activeAction.ActParam)
                {
                    // New instances again, so the caller's list and the dialog's list stay
                    // separate once the dialog is disposed.
                    ActionParam tmp = new ActionParam();
                    tmp.Copy(item);
                    info.ActParam.Add(tmp);
                }
            }
            else if (info.ActType != ScenarioAction.ActionType.Pause)
            {
                // プレーンテキスト
                info.PlainText = activeAction.PlainText;
            }
            // タイマ
            if (info.ActType == ScenarioAction.ActionType.WaitMessage || info.ActType == ScenarioAction.ActionType.Pause)
            {
                info.TimerCnt = activeAction.TimerCnt;
            }
        }

        #region イベント
        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // アクション種別
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE1);
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE2);
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE3);
            selAction.Items.Add(Properties.Resources.IDS_ACT_TYPE4);
            // Item order must follow the ActionType enum values, since the index is set straight
            // from the enum; assigning SelectedIndex also fires selAction_SelectedIndexChanged,
            // which sets the timeout box's enabled state.
            selAction.SelectedIndex = (int)activeAction.ActType;
            // データ種別
            selDataType.Items.Add(Properties.Resources.IDS_DATA_TYPE1);
            selDataType.Items.Add(Properties.Resources.IDS_DATA_TYPE2);
            // Same rule for DataType; this assignment fires selDataType_SelectedIndexChanged,
            // which enables either the plain-text box or the command inputs.
            selDataType.SelectedIndex = (int)activeAction.DatType;
            // 解析用文字列のリスト
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP1);
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP2);
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP3);
            listParam.Columns.Add(Properties.Resources.IDS_LIST_CMDP4);
            // Pixel widths for the four columns that ShowCmdParamList fills: data type,
            // comparison, length and text.
            listParam.Columns[0].Width = 100;
            listParam.Columns[1].Width = 100;
            listParam.Columns[2].Width = 80;
            listParam.Columns[3].Width = 200;

            // タイマ設定
            string tmp = "";
            // The timeout box stays empty unless the action uses a timer, e.g. a pause with
            // TimerCnt 5 shows "5" while a send action shows nothing.
            if (activeAction.ActType == ScenarioAction.ActionType.WaitMessage || activeAction.ActType == ScenarioAction.ActionType.Pause)
            {
                tmp = activeAction.TimerCnt.ToString();
            }
            editTimeout.Text = tmp;

            // Only the inputs for the current data type get values; the others are blanked so no
            // text from the other type is shown.
            if (activeAction.DatType == ScenarioAction.DataType.PlainText)
            {
                // プレインテキスト
                editPlainText.Text = activeAction.PlainText;
                editSeparator1.Text = "";
                editSeparator2.Text = "";
                listParam.Items.Clear();
            }
            else
            {
                // コマンド
                editPlainText.Text = "";
                editSeparator1.Text = activeAction.Separator1;
                editSeparator2.Text = activeAction.Separator2;
                // A separator of exactly one space is shown as "sp"; okButton_Click turns "sp"
                // back into a space.
                if (!string.IsNullOrEmpty(activeAction.Separator1) && string.Compare(activeAction.Separator1, " ") == 0)
                {
                    editSeparator1.Text = "sp";
                }
                if (!string.IsNullOrEmpty(activeAction.Separator2) && string.Compare(activeAction.Separator2, " ") == 0)
                {
                    editSeparator2.Text = "sp";
                }

                // 解析用文字列のリストを表示する
                ShowCmdParamList(activeAction.ActParam, -1);
            }

        }

        /// <summary>
        /// 解析用文字列のリスト表示
        /// </summary>
        /// <param name="list">解析用文字列のリスト</param>
        /// <param name="cursor">選択位置、-1:なし</param>
        private void ShowCmdParamList(List<ActionParam> list, int cursor)
        {
            // Rebuilds every row from the list, so row indexes always equal list indexes, which
            // the edit, move and delete handlers depend on.
            listParam.Items.Clear();
            foreach (ActionParam item in list)
            {
                ListViewItem li = new ListViewItem();
                li.Text = item.GetDataTypeText();
                li.SubItems.Add(item.GetComparisonText());
                li.SubItems.Add(item.Length.ToString());
                li.SubItems.Add(item.Text);
                listParam.Items.Add(li);
            }

            // A non-negative cursor must be a valid row index; selecting it and focusing the list
            // keeps the moved or edited entry highlighted.
            if (cursor >= 0)
            {
                listParam.Items[cursor].Selected = true;
                listParam.Select();
            }
        }

        /// <summary>
        /// アクション種別変更
        /// </summary>
        private void selAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only wait and pause use the timer, matching the types for which SetActionParam,
            // GetActionParam and the OK handler keep TimerCnt.
            if (selAction.SelectedIndex == (int)ScenarioAction.ActionType.SendMessage)
            {
                // 文字送信
                editTimeout.Enabled = false;
            }
            else if (selAction.SelectedIndex == (int)ScenarioAction.ActionType.WaitMessage)
            {
                // メッセージ待ち
                editTimeout.Enabled = true;
            }
            else if (selAction.SelectedIndex == (int)ScenarioAction.ActionType.Pause)
            {
                // 一時停止
                editTimeout.Enabled = true;
            }
            else if (selAction.SelectedIndex == (int)ScenarioAction.ActionType.Echo)
            {
                editTimeout.Enabled = false;
            }
        }

        /// <summary>
        /// 送信データ変更
        /// </summary>
        private void selDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Plain text enables the text box and disables the parameter group and separators, and
            // command parameters do the reverse; an index of -1 leaves the enabled states as they
            // are.
            if (selDataType.SelectedIndex == (int)ScenarioAction.DataType.PlainText)
            {
                // プレインテキスト
                editPlainText.Enabled = true;
                groupCmdParam.Enabled = false;
                editSeparator1.Enabled = false;
                editSeparator2.Enabled = false;
            }
            else if (selDataType.SelectedIndex == (int)ScenarioAction.DataType.CmdParam)
            {
                // コマンド
                editPlainText.Enabled = false;
                groupCmdParam.Enabled = true;
                editSeparator1.Enabled = true;
                editSeparator2.Enabled = true;
            }
        }

        /// <summary>
        /// 解析文字追加ボタン
        /// </summary>
        private void addParamButton_Click(object sender, EventArgs e)
        {
            // Passing null rather than an existing parameter opens the command dialog for a new
            // entry.
            ActionCommandDialog dialog = new ActionCommandDialog(null);

            dialog.ShowDialog();
            // Only an OK result adds anything; the new entry goes to the end of the list and no
            // row is selected afterwards.
            if (dialog.Result == DialogResult.OK)
            {
                ActionParam result = new ActionParam();

                result.Copy(dialog.GetResultData());
                activeAction.ActParam.Add(result);
                ShowCmdParamList(activeAction.ActParam, -1);
            }
            // Disposed on both paths, because a form shown with ShowDialog is not disposed when it
            // closes.
            dialog.Dispose();
        }

        /// <summary>
        /// 解析文字編集ボタン
        /// </summary>
        private void editParamButton_Click(object sender, EventArgs e)
        {
            // With no selection nothing happens; only the first selected row is used.
            if (listParam.SelectedItems.Count == 0) return;

            int cursor = listParam.SelectedItems[0].Index;
            ActionCommandDialog dialog;

            dialog = new ActionCommandDialog(activeAction.ActParam[cursor]);
            dialog.ShowDialog();
            if (dialog.Result == DialogResult.OK)
            {
                // Copy overwrites the existing entry in place, so its position is kept and that
                // row is selected again.
                activeAction.ActParam[cursor].Copy(dialog.GetResultData());
                ShowCmdParamList(activeAction.ActParam, cursor);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 解析文字上へボタン
        /// </summary>
        private void upParamButton_Click(object sender, EventArgs e)
        {
            if (listParam.SelectedItems.Count == 0) return;

            int cursor = listParam.SelectedItems[0].Index;
            // The first row cannot move up; e.g. with row 2 selected, entries 1 and 2 swap and the
            // selection follows to row 1.
            if (cursor == 0) return;

            ActionParam tmp = activeAction.ActParam[cursor];
            ActionParam tmp2 = activeAction.ActParam[cursor - 1];

            activeAction.ActParam[cursor] = tmp2;
            activeAction.ActParam[cursor - 1] = tmp;
            ShowCmdParamList(activeAction.ActParam, cursor - 1);
        }

        /// <summary>
        /// 解析文字下へボタン
        /// </summary>
        private void downParamButton_Click(object sender, EventArgs e)
        {
            if (listParam.SelectedItems.Count == 0) return;

            int cursor = listParam.SelectedItems[0].Index;
            // The last row cannot move down; the bound is Count - 1, so with three entries row 2
            // returns here.
            if (cursor >= activeAction.ActParam.Count - 1) return;

            ActionParam tmp = activeAction.ActParam[cursor];
            ActionParam tmp2 = activeAction.ActParam[cursor + 1];

            activeAction.ActParam[cursor] = tmp2;
            activeAction.ActParam[cursor + 1] = tmp;
            ShowCmdParamList(activeAction.ActParam, cursor + 1);
        }

        /// <summary>
        /// 解析文字削除ボタン
        /// </summary>
        private void delParamButton_Click(object sender, EventArgs e)
        {
            if (listParam.SelectedItems.Count == 0) return;
            int cursor = listParam.SelectedItems[0].Index;
            // Guards against a row index outside the list before removing.
            if (cursor < 0 || cursor >= activeAction.ActParam.Count) return;

            // Button2 (No) is the default, so pressing Enter does not delete; after a removal no
            // row is selected.
            if (MessageBox.Show(Properties.Resources.IDS_MSG_DEL1, Properties.Resources.IDS_TITLE_DEL1,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            activeAction.ActParam.RemoveAt(cursor);
            ShowCmdParamList(activeAction.ActParam, -1);
        }

        /// <summary>
        /// 解析文字ダブルクリック
        /// </summary>
        private void listParam_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking behaves exactly like the edit button, including doing nothing
            // without a selection.
            editParamButton_Click(sender, e);
        }

        /// <summary>
        /// アクション設定クリアボタン
        /// </summary>
        private void actionClearButton_Click(object sender, EventArgs e)
        {
            // Setting both combos to index 0 fires their change handlers, so the enabled states
            // follow the reset; activeAction is cleared as well, not just the controls.
            selAction.SelectedIndex = 0;
            selDataType.SelectedIndex = 0;
            editTimeout.Text = "";
            editSeparator1.Text = "";
            editSeparator2.Text = "";
            editPlainText.Text = "";
            listParam.Items.Clear();
            activeAction.Clear();
        }

        /// <summary>
        /// [アクション設定]OKボタン
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // With either combo unselected the click does nothing and the form stays open.
            if (selAction.SelectedIndex == -1 || selDataType.SelectedIndex == -1) return;

            // アクション種別
            activeAction.SetActionType(selAction.SelectedIndex);
            // データ種別
            activeAction.SetDataType(selDataType.SelectedIndex);
            // タイマ
            int num = 0;
            // TimerCnt ends up 0 for types without a timer and for text that is not a whole
            // number, e.g. "abc" or "" gives 0 while "30" gives 30.
            if (activeAction.ActType == ScenarioAction.ActionType.WaitMessage || activeAction.ActType == ScenarioAction.ActionType.Pause)
            {
                if (Int32.TryParse(editTimeout.Text, out num) == false)
                {
                    num = 0;    // 秒数が取れなければ0秒
                }
            }
            activeAction.TimerCnt = num;

            // 送信データ
            if (activeAction.DatType == ScenarioAction.DataType.PlainText)
            {
                // プレーンテキスト
                activeAction.PlainText = editPlainText.Text;
                // Plain text clears the separators and the parameter list so no command data is
                // kept with it.
                activeAction.Separator1 = "";
                activeAction.Separator2 = "";
                activeAction.ActParam.Clear();
            }
            else
            {
                // コマンド
                activeAction.PlainText = "";
                // In command mode the parameter list already holds the edits made by the parameter
                // buttons, so only the separators are read here.
                activeAction.Separator1 = editSeparator1.Text;
                activeAction.Separator2 = editSeparator2.Text;
                // "sp" is matched ignoring case, so "SP" also becomes a single space.
                if (!string.IsNullOrEmpty(activeAction.Separator1) && string.Compare(activeAction.Separator1, "sp", true) == 0)
                {
                    activeAction.Separator1 = " ";
                }
                if (!string.IsNullOrEmpty(activeAction.Separator2) && string.Compare(activeAction.Separator2, "sp", true) == 0)
                {
                    activeAction.Separator2 = " ";
                }
            }
            // Result is set before Close so the caller can read OK once ShowDialog returns.
            Result = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// [アクション設定]キャンセルボタン
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionEditDialog));
            this.actionClearButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editPlainText = new System.Windows.Forms.TextBox();
            this.editSeparator2 = new System.Windows.Forms.TextBox();
            this.editSeparator1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editTimeout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.selDataType = new System.Windows.Forms.ComboBox();
            this.selAction = new System.Windows.Forms.ComboBox();
            this.groupCmdParam = new System.Windows.Forms.GroupBox();
            this.delParamButton = new System.Windows.Forms.Button();
            this.downParamButton = new System.Windows.Forms.Button();
            this.upParamButton = new System.Windows.Forms.Button();
            this.editParamButton = new System.Windows.Forms.Button();
            this.addParamButton = new System.Windows.Forms.Button();
            this.listParam = new System.Windows.Forms.ListView();
            this.groupBox1.SuspendLayout();
            this.groupCmdParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // actionClearButton
            // 
            resources.ApplyResources(this.actionClearButton, "actionClearButton");
            this.actionClearButton.Name = "actionClearButton";
            this.actionClearButton.UseVisualStyleBackColor = true;
            this.actionClearButton.Click += new System.EventHandler(this.actionClearButton_Click);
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
            this.groupBox1.Controls.Add(this.editPlainText);
            this.groupBox1.Controls.Add(this.editSeparator2);
            this.groupBox1.Controls.Add(this.editSeparator1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.editTimeout);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.selDataType);
            this.groupBox1.Controls.Add(this.selAction);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // editPlainText
            // 
            resources.ApplyResources(this.editPlainText, "editPlainText");
            this.editPlainText.Name = "editPlainText";
            // 
            // editSeparator2
            // 
            resources.ApplyResources(this.editSeparator2, "editSeparator2");
            this.editSeparator2.Name = "editSeparator2";
            // 
            // editSeparator1
            // 
            resources.ApplyResources(this.editSeparator1, "editSeparator1");
            this.editSeparator1.Name = "editSeparator1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // editTimeout
            // 
            resources.ApplyResources(this.editTimeout, "editTimeout");
            this.editTimeout.Name = "editTimeout";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // selDataType
            // 
            this.selDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selDataType.FormattingEnabled = true;
            resources.ApplyResources(this.selDataType, "selDataType");
            this.selDataType.Name = "selDataType";
            this.selDataType.SelectedIndexChanged += new System.EventHandler(this.selDataType_SelectedIndexChanged);
            // 
            // selAction
            // 
            this.selAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selAction.FormattingEnabled = true;
            resources.ApplyResources(this.selAction, "selAction");
            this.selAction.Name = "selAction";
            this.selAction.SelectedIndexChanged += new System.EventHandler(this.selAction_SelectedIndexChanged);
            // 
            // groupCmdParam
            // 
            this.groupCmdParam.Controls.Add(this.delParamButton);
            this.groupCmdParam.Controls.Add(this.downParamButton);
            this.groupCmdParam.Controls.Add(this.upParamButton);
            this.groupCmdParam.Controls.Add(this.editParamButton);
            this.groupCmdParam.Controls.Add(this.addParamButton);
            this.groupCmdParam.Controls.Add(this.listParam);
            resources.ApplyResources(this.groupCmdParam, "groupCmdParam");
            this.groupCmdParam.Name = "groupCmdParam";
            this.groupCmdParam.TabStop = false;
            // 
            // delParamButton
            // 
            resources.ApplyResources(this.delParamButton, "delParamButton");
            this.delParamButton.Name = "delParamButton";
            this.delParamButton.UseVisualStyleBackColor = true;
            this.delParamButton.Click += new System.EventHandler(this.delParamButton_Click);
            // 
            // downParamButton
            // 
            resources.ApplyResources(this.downParamButton, "downParamButton");
            this.downParamButton.Name = "downParamButton";
            this.downParamButton.UseVisualStyleBackColor = true;
            this.downParamButton.Click += new System.EventHandler(this.downParamButton_Click);
            // 
            // upParamButton
            // 
            resources.ApplyResources(this.upParamButton, "upParamButton");
            this.upParamButton.Name = "upParamButton";
            this.upParamButton.UseVisualStyleBackColor = true;
            this.upParamButton.Click += new System.EventHandler(this.upParamButton_Click);
            // 
            // editParamButton
            // 
            resources.ApplyResources(this.editParamButton, "editParamButton");
            this.editParamButton.Name = "editParamButton";
            this.editParamButton.UseVisualStyleBackColor = true;
            this.editParamButton.Click += new System.EventHandler(this.editParamButton_Click);
            // 
            // addParamButton
            // 
            resources.ApplyResources(this.addParamButton, "addParamButton");
            this.addParamButton.Name = "addParamButton";
            this.addParamButton.UseVisualStyleBackColor = true;
            this.addParamButton.Click += new System.EventHandler(this.addParamButton_Click);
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
            this.listParam.DoubleClick += new System.EventHandler(this.listParam_DoubleClick);
            // 
            // ActionEditDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupCmdParam);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.actionClearButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ActionEditDialog";
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupCmdParam.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Control fields created in InitializeComponent; the handlers above reach the form's
        /// inputs only through them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button actionClearButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ComboBox selDataType;
        private System.Windows.Forms.ComboBox selAction;
        private System.Windows.Forms.GroupBox groupCmdParam;
        private System.Windows.Forms.Button editParamButton;
        private System.Windows.Forms.Button addParamButton;
        private System.Windows.Forms.ListView listParam;
        private System.Windows.Forms.Button downParamButton;
        private System.Windows.Forms.Button upParamButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button delParamButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox editTimeout;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox editSeparator2;
        private System.Windows.Forms.TextBox editSeparator1;
        private System.Windows.Forms.TextBox editPlainText;
        #endregion
    }
}
