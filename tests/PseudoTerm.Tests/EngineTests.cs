using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;
using static PseudoTerm.Tests.Stand;
using Act = PseudoTerm.ScenarioAction.ActionType;
using Cmp = PseudoTerm.ActionParam.Comparison;
using Dt = PseudoTerm.ActionParam.DataType;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// Framing of received data and matching of replies, as the main window runs scenarios
    /// against the UDP stand-in (which echoes what it gets, so a scenario's sends come back as its replies).
    /// </summary>
    public class EngineTests
    {
        [Fact]
        public void ReceivedData_IsCutByStartCodeEndCodesAndCheckBytes()
        {
            Ui.Sta(() =>
            {
                NewSettings(Udp());
                // start code STX, end codes CR and LF: noise before STX is dropped, CR LF and LF CR both end a frame, one alone too
                string codes = Scenario("codes", Send("noise\\x02ONE\\r\\n\\x02TWO\\n\\rjunk\\x02THREE\\r"),
                    Wait("\\x02ONE\\r\\n"), Wait("\\x02TWO\\n\\r"), Wait("\\x02THREE\\r"), Echo("three frames"));
                // start code STX, end code ETX and two check bytes, the second arriving a pause later
                string check = Scenario("check", Send("\\x02AB\\x03C"), Pause(1), Send("D\\x02EF\\x03GH"),
                    Wait("\\x02AB\\x03CD"), Wait("\\x02EF\\x03GH"), Echo("two checked frames"));

                var main = Ui.OpenMain();
                try
                {
                    // The codes are start 2 (STX), end 13 (CR) and end 10 (LF).
                    LoadList(main, new string[0], new[] { codes }, start1: 2, end1: 13, end2: 10);
                    SelectDevice(main, "[UDP > ");
                    Press(main, "manualSendButton_Click");
                    WaitLog(main, "three frames");
                    InOrder(main, "[RCV Data] \u0002ONE\r\n", "[RCV Exec] codes - OK", "[RCV Data] \u0002TWO\n\r",
                        "[RCV Exec] codes - OK", "[RCV Data] \u0002THREE\r", "[RCV Exec] codes - OK", "three frames");
                    // Only the received part of the log is searched, because the send line itself
                    // contains "noise".
                    Assert.DoesNotContain("noise", Log(main).Substring(Log(main).IndexOf("[RCV Data]")));
                    Assert.True(Ui.WaitFor(() => Button(main, "manualSendButton").Enabled));

                    // end2 -1 means there is no second end code. check 2 adds two bytes after ETX
                    // to each frame.
                    LoadList(main, new string[0], new[] { check }, start1: 2, end1: 3, end2: -1, check: 2);
                    Press(main, "manualSendButton_Click");
                    WaitLog(main, "two checked frames");
                    InOrder(main, "[RCV Data] \u0002AB\u0003CD", "[RCV Exec] check - OK", "[RCV Data] \u0002EF\u0003GH", "[RCV Exec] check - OK");
                    // The frame split by the pause must arrive as one RCV Data line, not two.
                    Assert.Equal(1, Count(main, "[RCV Data] \u0002AB"));
                }
                finally
                {
                    main.Close();
                }
            });
        }

        [Fact]
        public void Replies_AreMatchedByComparisonsAndCommandParamsAreSentAfterPause()
        {
            Ui.Sta(() =>
            {
                NewSettings(Udp());
                // always-run: waits for a command "Set" (all), then "ab…" (prefix), "…LO" (suffix), anything; case-insensitive
                string waiter = Scenario("waiter",
                    Cmd(Act.WaitMessage, ",", ";",
                        Param(Dt.DataCommand, "Set", Cmp.AllMatch),
                        Param(Dt.DataString, "ab", Cmp.PreMatch),
                        Param(Dt.DataString, "LO", Cmp.AfterMatch),
                        Param(Dt.DataString, "zzz", Cmp.NotCompare)),
                    Echo("matched"));
                // manual: three replies that each fail one comparison, a pause, then one built from command params
                string sender = Scenario("sender",
                    Send("SETX,ABC;Hello;1\\r\\n"), Send("SET,XAB;Hello;1\\r\\n"), Send("SET,ABC;Help;1\\r\\n"),
                    Pause(1),
                    Cmd(Act.SendMessage, ",", ";",
                        Param(Dt.DataCommand, "set"),
                        Param(Dt.DataString, "ABC"),
                        Param(Dt.DataString, "HELLO"),
                        Param(Dt.DateTime, "HHmmss", length: 4),
                        Param(Dt.StartEnd, "\\r\\n")));

                var main = Ui.OpenMain();
                try
                {
                    LoadList(main, new[] { waiter }, new[] { sender });
                    SelectDevice(main, "[UDP > ");
                    Press(main, "alwaysRunButton_Click");
                    Press(main, "manualSendButton_Click");

                    WaitLog(main, "[SND Data] SET,ABC;Help;1\r\n");
                    // Timing starts at the last plain send, so the elapsed time covers Pause(1).
                    var watch = Stopwatch.StartNew();
                    WaitLog(main, "[SND Data] set,");
                    long paused = watch.ElapsedMilliseconds;
                    WaitLog(main, "matched");
                    Assert.True(Ui.WaitFor(() => Button(main, "manualSendButton").Enabled));
                    Ui.WaitFor(() => false, 300);

                    // the pause held the last send for its second
                    Assert.InRange(paused, 900, 3000);
                    // command params: separator 1 after the command, separator 2 between strings, a 4-byte DateTime, end codes
                    Assert.Matches(new Regex(@"\[SND Data\] set,ABC;HELLO;\d{4}\r\n"), Log(main));
                    // The data ends in CR LF and the log adds its own line end, which gives two CR
                    // LF in a row.
                    Assert.Matches(new Regex(@"\[RCV Data\] set,ABC;HELLO;\d{4}\r\n\r\n\[RCV Exec\] waiter - OK\r\nmatched\r\n"), Log(main));
                    // the three replies that each fail one comparison came in, and matched nothing
                    InOrder(main, "[RCV Data] SETX,ABC;Hello;1", "[RCV Data] SET,XAB;Hello;1", "[RCV Data] SET,ABC;Help;1", "[RCV Data] set,");
                    // Only the reply built from command parameters matches, and it matches once.
                    // "set" and "HELLO" match because the comparison ignores case.
                    Assert.Equal(1, Count(main, "[RCV Exec] waiter - OK"));
                    Assert.Equal(1, Count(main, "matched"));
                    Press(main, "alwaysStopButton_Click");
                }
                finally
                {
                    main.Close();
                }
            });
        }

        [Fact]
        public void AReplyShorterThanAFixedLengthParam_FailsTheMatchInsteadOfThrowing()
        {
            // The command has a fixed length of 5, but the reply "HI" is only 2 bytes long.
            var wait = Cmd(Act.WaitMessage, " ", ",", Param(Dt.DataCommand, "HELLO", length: 5), Param(Dt.DataString, "X", Cmp.AllMatch));
            // 20127 is the US-ASCII code page. The data must be converted before comparing.
            wait.ConvertData(20127);
            // 13 and 10 are the end codes CR and LF.
            Assert.False(wait.ReceiveCompare(System.Text.Encoding.ASCII.GetBytes("HI\r\n"), 13, 10));
        }
    }
}
