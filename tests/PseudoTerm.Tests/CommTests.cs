/*
 * Drives the main window against a local UDP, TCP and serial device: connect and disconnect, a
 * manual scenario that gets its reply, a manual scenario cancelled while its wait never ends, an
 * always-run loop stopped by the user, and what happens when a device is absent or goes away. Each
 * test writes fresh settings and scenario files first, then opens the main window and closes it in
 * a finally block, so a failed assertion does not leave the window open. The checks read button
 * states, the port's IsOpen flag and the log text. The log also serves as the assertion message,
 * so a failure shows what the window reported.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static PseudoTerm.Tests.Stand;

namespace PseudoTerm.Tests
{
    /// <summary>
    /// Connect/Disconnect, manual Send/Cancel and always-run Run/Stop from the main window,
    /// against each stand-in device (stubs/devices.sh; see Stand).
    /// </summary>
    public class CommTests
    {
        /// <summary>
        /// Runs once per device kind. Only the name looked up in the device list and the way the
        /// settings are built differ between the three runs.
        /// </summary>
        [Theory]
        [InlineData("udp")]
        [InlineData("tcp")]
        [InlineData("serial")]
        public void MainWindow_ConnectsSendsWaitsAndRunsAgainstStandIn(string device)
        {
            Ui.Sta(() =>
            {
                string name;
                if (device == "serial")
                {
                    // The serial device has to exist as a file before anything else runs, and the
                    // failure message names the command that starts it.
                    Assert.True(File.Exists(SerialPort), SerialPort + " missing: run stubs/devices.sh start");
                    // No network port is passed here, so the serial entry is picked by its
                    // bracketed port name alone.
                    NewSettings();
                    name = "[" + SerialPort + "]";
                }
                else
                {
                    NewSettings(device == "udp" ? Udp() : Tcp());
                    name = device == "udp" ? "[UDP > 127.0.0.1:" + UdpPort + "]" : "[TCP(Client) > 127.0.0.1:" + TcpPort + "]";
                }
                // The doubled backslashes put the escape text into the scenario file. The log
                // checks below expect real CR LF characters in the logged lines.
                string ping = Scenario("ping", Send("PING\\r\\n"), Wait("PING\\r\\n"), Echo("ping answered"));
                // The device answers HELLO, but the wait asks for a line that never arrives, so
                // this scenario stays running until it is cancelled.
                string hang = Scenario("hang", Send("HELLO\\r\\n"), Wait("NEVER\\r\\n"), Echo("never seen"));
                string tick = Scenario("tick", Send("TICK\\r\\n"), Wait("TICK\\r\\n"), Echo("tick answered"));

                var main = Ui.OpenMain();
                try
                {
                    // tick goes to the always-run list and ping and hang go to the manual list, so
                    // manual index 0 is ping and index 1 is hang.
                    LoadList(main, new[] { tick }, new[] { ping, hang });
                    SelectDevice(main, name);
                    var commPort = Ui.Get<CommPort>(main, "commPort");

                    // Connect / Disconnect
                    Press(main, "connectButton_Click");
                    Assert.True(commPort.IsOpen, Log(main));
                    Assert.False(Button(main, "connectButton").Enabled);
                    Assert.True(Button(main, "disconnectButton").Enabled);
                    Press(main, "disconnectButton_Click");
                    Assert.False(commPort.IsOpen);
                    Assert.True(Button(main, "connectButton").Enabled);
                    Assert.False(Button(main, "disconnectButton").Enabled);

                    // Manual Send: send, wait for the echo, echo a line; the send button comes back
                    Press(main, "manualSendButton_Click");
                    // The port was closed just above, so this shows that a manual send opens the
                    // port by itself.
                    Assert.True(commPort.IsOpen, Log(main));
                    Assert.False(Button(main, "manualSendButton").Enabled);
                    WaitLog(main, "ping answered");
                    Assert.True(Ui.WaitFor(() => Button(main, "manualSendButton").Enabled), "send button not enabled again");
                    Assert.False(Button(main, "manualCancelButton").Enabled);
                    // The order is the send with its result, then the received echo, then the
                    // wait's result, then the echo action's text.
                    InOrder(main, "[SND Data] PING\r\n", "[SND Exec] ping - OK\r\n", "[RCV Data] PING\r\n",
                        "[RCV Exec] ping - OK\r\n", "ping answered\r\n");

                    // Manual Cancel of a scenario whose reply never comes
                    Ui.Get<System.Windows.Forms.ComboBox>(main, "manualScenario").SelectedIndex = 1;
                    // Index 1 is hang. The device echoes HELLO back, and that is the line waited
                    // for below.
                    Press(main, "manualSendButton_Click");
                    WaitLog(main, "[RCV Data] HELLO\r\n");
                    Assert.True(Button(main, "manualCancelButton").Enabled);
                    Assert.False(Button(main, "manualSendButton").Enabled);
                    Press(main, "manualCancelButton_Click");
                    Assert.True(Button(main, "manualSendButton").Enabled);
                    Assert.False(Button(main, "manualCancelButton").Enabled);
                    // No wait result appears for hang, which shows the cancel ended it before any
                    // match.
                    Assert.DoesNotContain("[RCV Exec] hang", Log(main));

                    // Always-run: restarts from the top after its last action until Stop
                    Press(main, "alwaysRunButton_Click");
                    Assert.True(Button(main, "alwaysStopButton").Enabled);
                    // The echo is awaited three times, which one pass through the scenario cannot
                    // produce.
                    WaitLog(main, "tick answered", 3);
                    Press(main, "alwaysStopButton_Click");
                    Assert.True(Button(main, "alwaysRunButton").Enabled);
                    Ui.WaitFor(() => false, 200);
                    // The count is taken after a first delay, so that a send already under way at
                    // Stop is included. If the count is still the same after the longer delay, no
                    // new pass started after Stop.
                    int sent = Count(main, "[SND Data] TICK");
                    Ui.WaitFor(() => false, 500);
                    Assert.Equal(sent, Count(main, "[SND Data] TICK"));
                    // The second TICK send after "tick answered" shows that the loop went back to
                    // the first action.
                    InOrder(main, "[SND Data] TICK\r\n", "[RCV Exec] tick - OK\r\n", "tick answered\r\n", "[SND Data] TICK\r\n");

                    Press(main, "disconnectButton_Click");
                    Assert.False(commPort.IsOpen);
                    Ui.WaitFor(() => false, 200);
                    // A disconnect made by the user must not be logged as an error.
                    Assert.DoesNotContain("[ERR]", Log(main));
                }
                finally
                {
                    main.Close();
                }
            });
        }

        [Fact]
        public void DeviceNotThereOrGone_PortLeftClosedAndUserTold()
        {
            Ui.Sta(() =>
            {
                // A port number with nothing listening on it, so the connect below is refused.
                int closedTcp = FreePort(SocketType.Stream);
                // Port 0 lets the system pick a free port, and the port it picked is read back
                // from LocalEndpoint.
                var server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                int serverPort = ((IPEndPoint)server.LocalEndpoint).Port;
                NewSettings(Tcp(closedTcp), Tcp(serverPort));
                var main = Ui.OpenMain();
                try
                {
                    var commPort = Ui.Get<CommPort>(main, "commPort");

                    // TCP server not there: Connect leaves the buttons as they were and shows the error
                    SelectDevice(main, "[TCP(Client) > 127.0.0.1:" + closedTcp + "]");
                    Press(main, "connectButton_Click");
                    Assert.False(commPort.IsOpen);
                    Assert.True(Button(main, "connectButton").Enabled);
                    Assert.False(Button(main, "disconnectButton").Enabled);
                    // The connect error appears in the log while the buttons keep their
                    // disconnected state.
                    WaitLog(main, "[ERR] ");

                    // serial port that does not exist
                    string missing = "/dev/ttyUSB98";
                    // The assertion makes sure this path really is absent, so the open below
                    // cannot succeed by chance.
                    Assert.False(File.Exists(missing));
                    var serial = new CommParam { Device = CommParam.DeviceType.SerialPort, Serial = new ComPortParam { PortName = missing, Baudrate = 19200, DataBits = 8, StopBits = 1 } };
                    // Open is called directly with hand-built parameters, because no device list
                    // entry exists for this port.
                    Assert.False(commPort.Open(serial));
                    Assert.False(commPort.IsOpen);
                    WaitLog(main, string.Format(Properties.Resources.IDS_LICENCE_ERR3, missing));

                    // connected TCP server goes away: the receive error resets the window and closes the port
                    SelectDevice(main, "[TCP(Client) > 127.0.0.1:" + serverPort + "]");
                    Press(main, "connectButton_Click");
                    Assert.True(commPort.IsOpen, Log(main));
                    // The server accepts the client and drops it at once, so the open client's
                    // next read finds the connection gone.
                    server.AcceptTcpClient().Close();
                    Assert.True(Ui.WaitFor(() => !commPort.IsOpen && Button(main, "connectButton").Enabled), "port not closed: " + Log(main));
                    Assert.False(Button(main, "disconnectButton").Enabled);
                    // This is the third error in the log: the refused connect, then the absent
                    // serial port, then the lost connection.
                    WaitLog(main, "[ERR] ", 3);
                }
                finally
                {
                    main.Close();
                    // The listener is stopped even when an assertion fails.
                    server.Stop();
                }
            });
        }
    }
}
