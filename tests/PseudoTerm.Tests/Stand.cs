using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// The stand-in devices started by stubs/devices.sh (same defaults, same variables), and
    /// scenario files, scenario lists and main-window steps for the runs against them.
    /// The tests rely on `stubs/devices.sh start` having been run, and on the test host
    /// running with LD_PRELOAD=stubs/obj/libttyshim.so (see README); without them they fail.
    /// </summary>
    static class Stand
    {
        /// <summary>
        /// Names and defaults must match stubs/devices.sh, or the tests look for devices that are
        /// not there.
        /// </summary>
        public static string SerialPort { get { return Env("PT_SERIAL", "/dev/ttyUSB9"); } }
        /// <summary>
        /// int.Parse throws when the variable is set to something that is not a number.
        /// </summary>
        public static int UdpPort { get { return int.Parse(Env("PT_UDP_PORT", "47101")); } }
        public static int TcpPort { get { return int.Parse(Env("PT_TCP_PORT", "47102")); } }

        static string Env(string name, string def)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? def : value;
        }

        /// <summary>A port on 127.0.0.1 that nothing is bound to just now.</summary>
        public static int FreePort(SocketType type)
        {
            // Binding to port 0 lets the system choose; the socket is closed on return, so the
            // port stays free only until something else binds it.
            using (var s = new Socket(AddressFamily.InterNetwork, type, type == SocketType.Dgram ? ProtocolType.Udp : ProtocolType.Tcp))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)s.LocalEndPoint).Port;
            }
        }

        /// <summary>UDP bound to 127.0.0.1:(free) sending to the UDP stand-in.</summary>
        public static NetworkParam Udp()
        {
            // Protocol 0 is UDP here and 1 (Tcp below) the TCP client; each call takes a new local
            // port.
            return new NetworkParam { Title = "udp", Protocol = 0, MyIpAdr = "127.0.0.1", MyPort = FreePort(SocketType.Dgram), YouIpAdr = "127.0.0.1", YouPort = UdpPort };
        }

        /// <summary>TCP client to the TCP stand-in, or to another port.</summary>
        public static NetworkParam Tcp(int port = 0)
        {
            return new NetworkParam { Title = "tcp", Protocol = 1, YouIpAdr = "127.0.0.1", YouPort = port == 0 ? TcpPort : port };
        }

        /// <summary>
        /// A fresh working folder whose settings file (a second start within the trial)
        /// holds the given network ports; the serial ports come from SerialPort.GetPortNames.
        /// </summary>
        public static string NewSettings(params NetworkParam[] ports)
        {
            // NewWorkFolder replaces AppConfig, so the trial setting and ports apply only to the
            // fresh settings.
            string dir = Ui.NewWorkFolder();
            PseudoTerm.AppConfig.SetTrial();
            PseudoTerm.AppConfig.NetworkPorts.AddRange(ports);
            Assert.True(PseudoTerm.AppConfig.SaveFile());
            return dir;
        }

        public static ScenarioAction Send(string text) { return Act(ScenarioAction.ActionType.SendMessage, text); }
        public static ScenarioAction Wait(string text) { return Act(ScenarioAction.ActionType.WaitMessage, text); }
        public static ScenarioAction Echo(string text) { return Act(ScenarioAction.ActionType.Echo, text); }
        /// <summary>
        /// Pause carries its length in TimerCnt, in seconds, with empty text.
        /// </summary>
        public static ScenarioAction Pause(int seconds) { var a = Act(ScenarioAction.ActionType.Pause, ""); a.TimerCnt = seconds; return a; }

        static ScenarioAction Act(ScenarioAction.ActionType type, string text)
        {
            return new ScenarioAction { ActType = type, DatType = ScenarioAction.DataType.PlainText, PlainText = text };
        }

        /// <summary>A send or wait action with command parameters.</summary>
        public static ScenarioAction Cmd(ScenarioAction.ActionType type, string sep1, string sep2, params ActionParam[] ps)
        {
            var a = new ScenarioAction { ActType = type, DatType = ScenarioAction.DataType.CmdParam, Separator1 = sep1, Separator2 = sep2 };
            a.ActParam.AddRange(ps);
            return a;
        }

        public static ActionParam Param(ActionParam.DataType type, string text, ActionParam.Comparison compare = ActionParam.Comparison.NotCompare, int length = -1, bool caseSens = false)
        {
            return new ActionParam { Type = type, Text = text, Compare = compare, Length = length, CaseSens = caseSens };
        }

        /// <summary>Writes a scenario file (*.pts) in the working folder.</summary>
        public static string Scenario(string title, params ScenarioAction[] actions)
        {
            var file = new ScenarioFile { Title = title };
            file.ActionList.AddRange(actions);
            // The path is in the current working folder and named after the title, so two
            // scenarios with the same title overwrite each other.
            string path = Path.GetFullPath(title + ".pts");
            Assert.True(file.SaveFile(path));
            return path;
        }

        /// <summary>Writes a scenario list (ASCII) with the given codes, and loads it as File > Load does.</summary>
        public static void LoadList(PseudoTerm main, string[] always, string[] manual, int start1 = -1, int end1 = 13, int end2 = 10, int check = 0)
        {
            // 20127 is the ASCII code page; StartCode2 is left at its default.
            var list = new ScenarioListFile { EncCode = 20127, StartCode1 = start1, EndCode1 = end1, EndCode2 = end2, CheckCode = check };
            list.AlwaysScenarioList.AddRange(always.Select(f => new ScenarioList { File = f }));
            list.ManualScenarioList.AddRange(manual.Select(f => new ScenarioList { File = f }));
            // A new name on every call, so several lists in one test never collide.
            string path = Path.GetFullPath("list" + Guid.NewGuid().ToString("N") + ".xml");
            Assert.True(list.SaveFile(path));
            // Calls OpenScenarioFile directly, skipping the file dialog.
            Ui.Call(main, "OpenScenarioFile", path);
        }

        /// <summary>Selects the device whose name in the device list contains the text; fails when none does.</summary>
        public static void SelectDevice(PseudoTerm main, string text)
        {
            var devices = Ui.Get<ComboBox>(main, "deviceList");
            // Matches on part of the displayed name; when several match, the first wins.
            int index = devices.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(text));
            Assert.True(index >= 0, "no device \"" + text + "\" in the device list (stand-in not started? run stubs/devices.sh start): "
                + string.Join(", ", devices.Items.Cast<object>()));
            devices.SelectedIndex = index;
        }

        /// <summary>Presses a button of the main window (its click handler).</summary>
        public static void Press(PseudoTerm main, string handler)
        {
            Ui.Call(main, handler, null, EventArgs.Empty);
        }

        public static Button Button(PseudoTerm main, string name) { return Ui.Get<Button>(main, name); }

        public static string Log(PseudoTerm main) { return Ui.Get<TextBox>(main, "logArea").Text; }

        /// <summary>
        /// Regex.Escape makes the text literal; matches do not overlap.
        /// </summary>
        public static int Count(PseudoTerm main, string text) { return Regex.Matches(Log(main), Regex.Escape(text)).Count; }

        /// <summary>Pumps messages until the log holds the text (count times); fails with the log otherwise.</summary>
        public static void WaitLog(PseudoTerm main, string text, int count = 1, int milliseconds = 5000)
        {
            // WaitFor pumps messages, so the window's handlers keep running while the log is
            // polled.
            Assert.True(Ui.WaitFor(() => Count(main, text) >= count, milliseconds),
                "log has not got " + count + " x \"" + text + "\" (stand-ins running? stubs/devices.sh start):\n" + Log(main));
        }

        /// <summary>Asserts that the texts appear in the log in this order.</summary>
        public static void InOrder(PseudoTerm main, params string[] texts)
        {
            string log = Log(main);
            int pos = 0;
            foreach (string t in texts)
            {
                int found = log.IndexOf(t, pos, StringComparison.Ordinal);
                Assert.True(found >= 0, "\"" + t + "\" not found (in order) in the log:\n" + log);
                // The next search starts after the end of this match, so repeated texts need
                // separate occurrences.
                pos = found + t.Length;
            }
        }
    }
}
