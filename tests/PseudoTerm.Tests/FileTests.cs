/*
 * Writes scenario files, scenario lists and settings to disk, then reads each back into a fresh
 * object and checks that the fields survive. Every test first calls Ui.NewWorkFolder, which makes
 * an empty temporary folder the current directory. The settings file is written there without a
 * path. The list test depends on SaveScenario writing real scenario files, because the list loader
 * reads each entry's title from its scenario file.
 */
using System.IO;
using Xunit;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// Scenario, scenario list and settings files saved and loaded back.
    /// </summary>
    public class FileTests
    {
        /// <summary>
        /// Only type, text and timer count are set; every other property keeps the ScenarioAction
        /// default.
        /// </summary>
        static ScenarioAction Action(ScenarioAction.ActionType type, string text, int timer)
        {
            var action = new ScenarioAction { ActType = type, PlainText = text, TimerCnt = timer };
            return action;
        }

        /// <summary>
        /// Writes a one-action scenario with the given title, asserts that saving worked, and
        /// returns the path so a list can refer to the file.
        /// </summary>
        static string SaveScenario(string dir, string name, string title)
        {
            var file = new ScenarioFile { Title = title };
            // The doubled backslashes put the literal text \r\n into PlainText; escapes stay as
            // text through save and load.
            file.ActionList.Add(Action(ScenarioAction.ActionType.SendMessage, "PING\\r\\n", 0));
            string path = Path.Combine(dir, name);
            Assert.True(file.SaveFile(path));
            return path;
        }

        [Fact]
        public void ScenarioLoadsBackAsSaved()
        {
            string dir = Ui.NewWorkFolder();
            var file = new ScenarioFile { Title = "round trip" };
            file.ActionList.Add(Action(ScenarioAction.ActionType.SendMessage, "A\\x41\\r\\n", 0));
            file.ActionList.Add(Action(ScenarioAction.ActionType.WaitMessage, "ok", 3));
            file.ActionList.Add(Action(ScenarioAction.ActionType.Pause, "", 2));
            file.ActionList.Add(Action(ScenarioAction.ActionType.Echo, "done", 0));
            file.ActionList.Add(Action(ScenarioAction.ActionType.Nothing, "", 0));
            // Separator1 is a single space. The check below shows the file stores it as "sp", and
            // the check after loading shows it comes back as " ".
            var command = new ScenarioAction { DatType = ScenarioAction.DataType.CmdParam, Separator1 = " ", Separator2 = "," };
            command.ActParam.Add(new ActionParam { Type = ActionParam.DataType.DataCommand, Compare = ActionParam.Comparison.AllMatch, CaseSens = true, Text = "SET" });
            command.ActParam.Add(new ActionParam { Type = ActionParam.DataType.DateTime, Compare = ActionParam.Comparison.PreMatch, Length = 8, Text = "yyyyMMdd" });
            file.ActionList.Add(command);
            string path = Path.Combine(dir, "a.pts");
            Assert.True(file.SaveFile(path));
            Assert.Contains("<separator1>sp</separator1>", File.ReadAllText(path));

            var loaded = new ScenarioFile();
            Assert.True(loaded.LoadFile(path));
            Assert.Equal("round trip", loaded.Title);
            // There are five plain actions plus the command action at index 5.
            Assert.Equal(6, loaded.ActionList.Count);
            // Only the five plain actions are compared field by field here; the command action is
            // checked separately below.
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(file.ActionList[i].ActType, loaded.ActionList[i].ActType);
                Assert.Equal(file.ActionList[i].PlainText, loaded.ActionList[i].PlainText);
                Assert.Equal(file.ActionList[i].TimerCnt, loaded.ActionList[i].TimerCnt);
            }
            var back = loaded.ActionList[5];
            Assert.Equal(ScenarioAction.DataType.CmdParam, back.DatType);
            Assert.Equal(" ", back.Separator1);
            Assert.Equal(",", back.Separator2);
            Assert.Equal(2, back.ActParam.Count);
            for (int i = 0; i < 2; i++)
            {
                var p1 = command.ActParam[i];
                var p2 = back.ActParam[i];
                // Packing the five param fields into one array lets a single assertion show every
                // field that differs.
                Assert.Equal(new object[] { p1.Type, p1.Compare, p1.CaseSens, p1.Length, p1.Text }, new object[] { p2.Type, p2.Compare, p2.CaseSens, p2.Length, p2.Text });
            }
            // A file that does not exist makes LoadFile return false rather than throw.
            Assert.False(new ScenarioFile().LoadFile(Path.Combine(dir, "missing.pts")));

            // read again under the name kept: the same actions, from the first
            loaded.NextAction();
            // NextAction moves the current position; LoadFile("") reloads from the path kept by
            // the earlier load. The assertion then expects GetAction(-1) to give the first action,
            // so the reload starts again from the top.
            Assert.True(loaded.LoadFile(""));
            Assert.Equal(6, loaded.ActionList.Count);
            Assert.Same(loaded.ActionList[0], loaded.GetAction(-1));
        }

        [Fact]
        public void ScenarioListLoadsBackWithTitlesFromItsScenarios()
        {
            string dir = Ui.NewWorkFolder();
            var list = new ScenarioListFile { EncCode = 65001, StartCode1 = 2, StartCode2 = 1, EndCode1 = 3, EndCode2 = 13, CheckCode = 2 };
            list.AlwaysScenarioList.Add(new ScenarioList { File = SaveScenario(dir, "always.pts", "Always one") });
            // gone.pts is never written, and the assertion below shows that the loader drops the
            // entry.
            list.AlwaysScenarioList.Add(new ScenarioList { File = Path.Combine(dir, "gone.pts") });
            list.ManualScenarioList.Add(new ScenarioList { File = SaveScenario(dir, "manual.pts", "Manual one") });
            string path = Path.Combine(dir, "list.xml");
            Assert.True(list.SaveFile(path));

            var loaded = new ScenarioListFile();
            Assert.True(loaded.LoadFile(path));
            Assert.Equal(new[] { 65001, 2, 1, 3, 13, 2 }, new[] { loaded.EncCode, loaded.StartCode1, loaded.StartCode2, loaded.EndCode1, loaded.EndCode2, loaded.CheckCode });
            Assert.Single(loaded.AlwaysScenarioList);
            // No Title was set on the saved entries, so this title can only come from reading the
            // scenario file.
            Assert.Equal("Always one", loaded.AlwaysScenarioList[0].Title);
            Assert.Single(loaded.ManualScenarioList);
            Assert.Equal("Manual one", loaded.ManualScenarioList[0].Title);
            Assert.Equal(Path.Combine(dir, "manual.pts"), loaded.ManualScenarioList[0].File);
            // A scenario file is not a scenario list, so loading it as one returns false.
            Assert.False(new ScenarioListFile().LoadFile(Path.Combine(dir, "always.pts")));
        }

        [Fact]
        public void SettingsLoadBackFromTheWorkingFolder()
        {
            string dir = Ui.NewWorkFolder();
            var config = new AppSettingFile();
            config.NetworkPorts.Add(new NetworkParam { Title = "peer", Protocol = 1, MyIpAdr = "127.0.0.1", MyPort = 5000, YouIpAdr = "127.0.0.1", YouPort = 5001 });
            config.CodePages.Add(new CodePageParam { Name = "UTF-8", Code = 65001 });
            config.CodePages.Add(new CodePageParam { Name = "ASCII", Code = 20127 });
            config.SetLogEnabled(true);
            config.SetLogSaveFolder("/tmp/logs");
            config.SetLanguage("ja-JP");
            // SaveFile takes no path and writes pseudo_term.ini into the current directory, which
            // is the work folder.
            config.SaveFile();
            Assert.True(File.Exists(Path.Combine(dir, "pseudo_term.ini")));

            var loaded = new AppSettingFile();
            Assert.True(loaded.LoadFile());
            var port = loaded.NetworkPorts[0];
            Assert.Equal(new object[] { "peer", 1, "127.0.0.1", 5000, "127.0.0.1", 5001 }, new object[] { port.Title, port.Protocol, port.MyIpAdr, port.MyPort, port.YouIpAdr, port.YouPort });
            Assert.Equal(1, loaded.GetCodePageIndex(20127));
            Assert.Equal("UTF-8", loaded.GetCodePageName(65001));
            Assert.True(loaded.GetLogEnabled());
            // The folder comes back with a trailing slash added.
            Assert.Equal("/tmp/logs/", loaded.GetLogSaveFolder());
            Assert.Equal("ja-JP", loaded.GetLanguage());
            // Device indexes count the serial ports first, so the first network port sits at
            // SerialPorts.Count. Its name shows the title, the protocol (1 is a TCP client) and
            // the remote address and port.
            Assert.Equal("peer[TCP(Client) > 127.0.0.1:5001]", loaded.GetCommDeviceName(loaded.SerialPorts.Count));
        }
    }
}
