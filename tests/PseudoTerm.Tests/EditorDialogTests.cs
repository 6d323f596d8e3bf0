/*
 * Builds scenarios and scenario lists through their dialogs, as the File menu opens them, and then
 * reads the saved files back. One test makes a two-action scenario, edits it, and checks each
 * field that was saved. Another fills a scenario list with always-run and manual entries, reorders
 * it, and checks the codes and encoding. A third shows that empty or unwritable input is refused
 * without writing any file. The last loads a list into the main window and closes it again. The
 * small helpers reach controls and handlers by name, so a renamed control or handler makes these
 * tests fail.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// Scenarios and scenario lists made and edited through their dialogs, as the File menu opens them.
    /// </summary>
    public class EditorDialogTests
    {
        /// <summary>
        /// F forwards to Ui.Get. Click calls a handler by name with a null sender and
        /// EventArgs.Empty. Select sets SelectedIndex, which raises the combo's change event as a
        /// user choice would.
        /// </summary>
        static T F<T>(object form, string field) { return Ui.Get<T>(form, field); }
        static void Click(object form, string handler) { Ui.Call(form, handler, null, EventArgs.Empty); }
        static void Select(object form, string combo, int index) { F<ComboBox>(form, combo).SelectedIndex = index; }
        static void Enter(object form, string box, string text) { F<TextBox>(form, box).Text = text; }

        /// <summary>
        /// Shows the form modeless, waits until it is visible, and returns the same form so the
        /// call can wrap a constructor.
        /// </summary>
        static T Open<T>(T form) where T : Form
        {
            form.Show();
            Assert.True(Ui.WaitFor(() => form.Visible));
            return form;
        }

        [Fact]
        public void ScenarioMadeAndEditedThroughTheDialogsLoadsBackWithItsActionsAndParams()
        {
            Ui.Sta(() =>
            {
                string path = Path.Combine(Ui.NewWorkFolder(), "made.pts");
                // An empty path makes a new scenario. With no action selected, the edit button
                // starts disabled.
                var dlg = Open(new ScenarioDialog(""));
                Assert.False(F<Button>(dlg, "editListButton").Enabled);

                using (Ui.Answer<ActionEditDialog>(d =>
                {
                    // Action 0 with data type 0 is saved as a plain-text send.
                    Select(d, "selAction", 0);
                    Select(d, "selDataType", 0);
                    Enter(d, "editPlainText", "PING\\r\\n");
                    Click(d, "okButton_Click");
                }))
                    Click(dlg, "addListButton_Click");

                // The flag starts true, so the later assertion also fails if the inner dialog
                // never ran.
                bool compareShownForDate = true;
                using (Ui.Answer<ActionEditDialog>(d =>
                {
                    // Action 1 with data type 1 is a wait with command parameters. The separator
                    // typed as "sp" is saved as a space but shown as "sp" again when the scenario
                    // is edited.
                    Select(d, "selAction", 1);
                    Select(d, "selDataType", 1);
                    Enter(d, "editTimeout", "3");
                    Enter(d, "editSeparator1", "sp");
                    Enter(d, "editSeparator2", ",");
                    using (Ui.Answer<ActionCommandDialog>(c =>
                    {
                        // Data type 0 with compare 1 and case sensitivity is saved as "DataCommand
                        // AllMatch True -1 OK". No length was entered, so the length is saved as
                        // -1.
                        Select(c, "selDataType", 0);
                        Select(c, "selCompare", 1);
                        F<CheckBox>(c, "checkCaseSens").Checked = true;
                        Enter(c, "editDataText", "OK");
                        Click(c, "okButton_Click");
                    }))
                        Click(d, "addParamButton_Click");
                    using (Ui.Answer<ActionCommandDialog>(c =>
                    {
                        // Data type 2 is a date and time. Its compare box is disabled, and the
                        // parameter is saved as "DateTime NotCompare False 8 yyyyMMdd".
                        Select(c, "selDataType", 2);
                        compareShownForDate = F<ComboBox>(c, "selCompare").Enabled;
                        Enter(c, "editDataLen", "8");
                        Enter(c, "editDataText", "yyyyMMdd");
                        Click(c, "okButton_Click");
                    }))
                        Click(d, "addParamButton_Click");
                    Click(d, "okButton_Click");
                }))
                    Click(dlg, "addListButton_Click");

                Assert.False(compareShownForDate);
                Assert.Equal(2, F<ListView>(dlg, "listAction").Items.Count);
                Enter(dlg, "editFileName", path);
                Enter(dlg, "editTitle", "Made in dialogs");
                Click(dlg, "okButton_Click");
                Assert.Equal(DialogResult.OK, dlg.Result);
                dlg.Dispose();

                // File > Edit scenario: the action shown beside the list, its timeout changed
                var edit = Open(new ScenarioDialog(path));
                Assert.False(F<TextBox>(edit, "editFileName").Enabled);
                // Selecting the second row shows that action's fields beside the list and enables
                // the edit button.
                F<ListView>(edit, "listAction").Items[1].Selected = true;
                Assert.True(Ui.WaitFor(() => F<Button>(edit, "editListButton").Enabled));
                Assert.Equal(1, F<ComboBox>(edit, "selAction").SelectedIndex);
                Assert.Equal("sp", F<TextBox>(edit, "editSeparator1").Text);
                Assert.Equal(2, F<ListView>(edit, "listParam").Items.Count);
                // The timeout changes from 3 to 7, and the reloaded file must show 7.
                using (Ui.Answer<ActionEditDialog>(d => { Enter(d, "editTimeout", "7"); Click(d, "okButton_Click"); }))
                    Click(edit, "editListButton_Click");
                Click(edit, "okButton_Click");
                edit.Dispose();

                var file = new ScenarioFile();
                Assert.True(file.LoadFile(path));
                Assert.Equal("Made in dialogs", file.Title);
                Assert.Equal(2, file.ActionList.Count);
                var send = file.ActionList[0];
                Assert.Equal(new object[] { ScenarioAction.ActionType.SendMessage, ScenarioAction.DataType.PlainText, "PING\\r\\n" },
                    new object[] { send.ActType, send.DatType, send.PlainText });
                var wait = file.ActionList[1];
                Assert.Equal(new object[] { ScenarioAction.ActionType.WaitMessage, ScenarioAction.DataType.CmdParam, 7, " ", "," },
                    new object[] { wait.ActType, wait.DatType, wait.TimerCnt, wait.Separator1, wait.Separator2 });
                // Each parameter is flattened to type, compare, case flag, length and text, so one
                // comparison covers every field of both parameters.
                Assert.Equal(new[] { "DataCommand AllMatch True -1 OK", "DateTime NotCompare False 8 yyyyMMdd" },
                    wait.ActParam.Select(p => string.Join(" ", p.Type, p.Compare, p.CaseSens, p.Length, p.Text)));
            });
        }

        [Fact]
        public void ScenarioListMadeThroughTheDialogIsSavedWithItsScenariosEncodingAndCodes()
        {
            Ui.Sta(() =>
            {
                string dir = Ui.NewWorkFolder();
                // With the two code pages added, encoding index 1 is saved as 65001, as the check
                // at the end shows.
                PseudoTerm.AppConfig.CodePages.Add(new CodePageParam { Name = "US-ASCII", Code = 20127 });
                PseudoTerm.AppConfig.CodePages.Add(new CodePageParam { Name = "UTF-8", Code = 65001 });
                string first = Scenario(dir, "first.pts", "First"), second = Scenario(dir, "second.pts", "Second");
                string path = Path.Combine(dir, "list.xml");

                var dlg = Open(new ScenarioListDialog(""));
                Assert.Equal(0, F<ComboBox>(dlg, "selEncoding").SelectedIndex);
                Assert.False(F<Button>(dlg, "asUpButton").Enabled);
                // Two always-run entries and one manual entry are added, each from a chosen file.
                using (Ui.ChooseFile(first)) Click(dlg, "asAddButton_Click");
                using (Ui.ChooseFile(second)) Click(dlg, "asAddButton_Click");
                using (Ui.ChooseFile(second)) Click(dlg, "msAddButton_Click");
                // The second always-run row is moved up, which gives the order second, first.
                F<ListView>(dlg, "asScenarioList").Items[1].Selected = true;
                Assert.True(Ui.WaitFor(() => F<Button>(dlg, "asUpButton").Enabled));
                Click(dlg, "asUpButton_Click");

                Select(dlg, "selEncoding", 1);
                // The 256 entered as the second start code is read back as -1, so that value is
                // not kept as it was typed.
                Enter(dlg, "editStartCode1", "2");
                Enter(dlg, "editStartCode2", "256");
                Enter(dlg, "editEndCode1", "13");
                Enter(dlg, "editEndCode2", "10");
                Enter(dlg, "editCheckCode", "2");
                Enter(dlg, "editFileName", path);
                Click(dlg, "okButton_Click");
                Assert.Equal(DialogResult.OK, dlg.Result);
                dlg.Dispose();

                var list = new ScenarioListFile();
                Assert.True(list.LoadFile(path));
                Assert.Equal(new[] { 65001, 2, -1, 13, 10, 2 }, new[] { list.EncCode, list.StartCode1, list.StartCode2, list.EndCode1, list.EndCode2, list.CheckCode });
                Assert.Equal(new[] { second, first }, list.AlwaysScenarioList.Select(s => s.File));
                // Manual entries come back with the titles read from their scenario files.
                Assert.Equal(new[] { "Second" }, list.ManualScenarioList.Select(s => s.Title));
            });
        }

        [Fact]
        public void EmptyFileNameOrTitleIsRefused_AFailedSaveIsShownAndKeepsTheDialogOpen_NothingIsWritten()
        {
            Ui.Sta(() =>
            {
                string dir = Ui.NewWorkFolder();
                // The folder is listed first, so the end of the test can show that nothing was
                // written.
                var before = Directory.GetFiles(dir);
                string shown = null;
                var scenario = Open(new ScenarioDialog(""));
                Enter(scenario, "editTitle", "No file");
                // With no file name, the file name error comes first, even though a title is
                // given.
                using (Ui.Message((c, t) => shown = t)) Click(scenario, "okButton_Click");
                Assert.Equal(Properties.Resources.IDS_MSG_ERR01, shown);
                Enter(scenario, "editFileName", Path.Combine(dir, "untitled.pts"));
                // A file name with an empty title gives the title error.
                Enter(scenario, "editTitle", "");
                using (Ui.Message((c, t) => shown = t)) Click(scenario, "okButton_Click");
                Assert.Equal(Properties.Resources.IDS_MSG_ERR02, shown);
                // The folder in this path does not exist, so the save fails and the message names
                // the path.
                string unwritable = Path.Combine(dir, "missing", "x.pts");
                Enter(scenario, "editFileName", unwritable);
                Enter(scenario, "editTitle", "Cannot be saved");
                using (Ui.Message((c, t) => shown = t)) Click(scenario, "okButton_Click");
                Assert.Equal(string.Format(Properties.Resources.IDS_MSG_ERR03, unwritable), shown);
                Assert.True(scenario.Visible);
                // A failed save leaves the dialog open, and Result stays Cancel.
                Assert.Equal(DialogResult.Cancel, scenario.Result);
                scenario.Dispose();

                shown = null;
                var list = Open(new ScenarioListDialog(""));
                // The list dialog has no title field, so only the file name and save errors apply
                // to it.
                using (Ui.Message((c, t) => shown = t)) Click(list, "okButton_Click");
                Assert.Equal(Properties.Resources.IDS_MSG_ERR01, shown);
                Enter(list, "editFileName", unwritable);
                using (Ui.Message((c, t) => shown = t)) Click(list, "okButton_Click");
                Assert.Equal(string.Format(Properties.Resources.IDS_MSG_ERR03, unwritable), shown);
                Assert.True(list.Visible);
                Assert.Equal(DialogResult.Cancel, list.Result);
                list.Dispose();
                Assert.Equal(before, Directory.GetFiles(dir));
            });
        }

        [Fact]
        public void ScenarioListLoadedFromTheMainWindowFillsItsListsAndCloseEmptiesThem()
        {
            Ui.Sta(() =>
            {
                string dir = Ui.NewWorkFolder();
                // The list is written directly with code page 65001, two always-run scenarios and
                // one manual scenario.
                var file = new ScenarioListFile { EncCode = 65001 };
                file.AlwaysScenarioList.Add(new ScenarioList { File = Scenario(dir, "a.pts", "Always A") });
                file.AlwaysScenarioList.Add(new ScenarioList { File = Scenario(dir, "b.pts", "Always B") });
                file.ManualScenarioList.Add(new ScenarioList { File = Scenario(dir, "m.pts", "Manual M") });
                string path = Path.Combine(dir, "list.xml");
                Assert.True(file.SaveFile(path));

                var main = Ui.OpenMain();
                try
                {
                    // the code page as File > Settings would add it (the main window read the settings as it opened)
                    PseudoTerm.AppConfig.CodePages.Clear();
                    // After the clear, 65001 has exactly one name, so the encoding box must show
                    // UTF-8.
                    PseudoTerm.AppConfig.CodePages.Add(new CodePageParam { Name = "UTF-8", Code = 65001 });
                    var always = F<ListBox>(main, "alwaysScenarioList");
                    var manual = F<ComboBox>(main, "manualScenario");
                    var encoding = F<TextBox>(main, "editEncoding");
                    using (Ui.ChooseFile(path)) Click(main, "menuLoadScenarioList_Click");
                    Assert.Equal(new[] { "Always A", "Always B" }, always.Items.Cast<string>());
                    Assert.Equal(new[] { "Manual M" }, manual.Items.Cast<string>());
                    Assert.Equal("UTF-8", encoding.Text);
                    // Run is enabled because the loaded list has always-run scenarios.
                    Assert.True(F<Button>(main, "alwaysRunButton").Enabled);

                    // Closing the list empties both lists and the encoding, and disables both ways
                    // of starting a scenario.
                    Click(main, "menuCloseScenarioList_Click");
                    Assert.Empty(always.Items);
                    Assert.Empty(manual.Items);
                    Assert.Equal("", encoding.Text);
                    Assert.False(F<Button>(main, "alwaysRunButton").Enabled);
                    Assert.False(F<Button>(main, "manualSendButton").Enabled);
                }
                finally
                {
                    main.Close();
                }
            });
        }

        /// <summary>
        /// Writes a scenario with one Echo action whose text is its title, and returns the path, so
        /// list entries can be told apart by title.
        /// </summary>
        static string Scenario(string dir, string name, string title)
        {
            var file = new ScenarioFile { Title = title };
            file.ActionList.Add(new ScenarioAction { ActType = ScenarioAction.ActionType.Echo, PlainText = title });
            string path = Path.Combine(dir, name);
            Assert.True(file.SaveFile(path));
            return path;
        }
    }
}
