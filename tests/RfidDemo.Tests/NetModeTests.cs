/*
 * Tests the main window's listener button against simulated readers that answer a network search,
 * and against ports another socket already holds. Each test builds a Session inside Ui.Run and
 * drives the controls of its Main window by name. It then checks the reader list, the button
 * caption and DemoConfig.isStartListen. The same button starts and stops listening, so a second
 * click undoes the first. Tests that need a quiet network dispose the session's Sim before they
 * click.
 */
using RfidDemo.UdpUtils;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class NetModeTests
    {
        [Fact]
        public void StartListenerListsEveryReaderThatAnswersTheSearch()
        {
            Ui.Run(() =>
            {
                // Exactly two rows are expected. The row whose text is Session.DevId must carry
                // the version and the MAC address from the first argument in sub-items 1 and 2.
                using (Session s = new Session(Session.DevId + ",2.1.0,02:00:00:00:00:01", "200000000000002"))
                {
                    Ui.Click(s.Main, "serverActionBtn");
                    Assert.True(Ui.WaitFor(() => s.Readers.Items.Count == 2));
                    ListViewItem row = s.Readers.Items.Cast<ListViewItem>().Single(i => i.Text == Session.DevId);
                    Assert.Equal("2.1.0", row.SubItems[1].Text);
                    Assert.Equal("02:00:00:00:00:01", row.SubItems[2].Text);
                    Assert.Equal("Stop Listener", Ui.Find<Button>(s.Main, "serverActionBtn").Text);

                    // The second click stops listening, and the reader list must be emptied along
                    // with it.
                    Ui.Click(s.Main, "serverActionBtn");
                    Assert.Empty(s.Readers.Items);
                }
            });
        }

        [Fact]
        public void DoubleClickConnectsTheReaderUntilItGoesOffline()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    Assert.Equal(Session.DevId, ControlDevice.devId);
                    Assert.Equal(Session.DevId, Ui.Find<Label>(s.Main, "label_DevId").Text);
                    // The connected reader's row takes onlineTextColor as its back color.
                    Assert.Equal(s.Main.onlineTextColor, s.Readers.Items[0].BackColor);

                    // Once Sim is disposed, the reader no longer answers, so column 3 of its row
                    // must turn to "Offline" and the id label must turn red.
                    s.Sim.Dispose();
                    Assert.True(Ui.WaitFor(() => s.Readers.Items[0].SubItems[3].Text == "Offline"));
                    Assert.Equal(System.Drawing.Color.Red, Ui.Find<Label>(s.Main, "label_DevId").ForeColor);
                }
            });
        }

        [Fact]
        public void StartListenerIsRefusedWhileAnotherProgramSearchesOnTheSamePort()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    // A second copy of the program searches with its own UdpHandle on the same port.
                    UdpHandle other = new UdpHandle();
                    // The other handle must bind the port before the click, so the program's own
                    // start is refused. The button caption then stays "Start Listener".
                    Assert.True(other.startUdp(s.Main.localUdpPort));
                    using (Ui.AnswerMessageBoxOk()) Ui.Click(s.Main, "serverActionBtn");
                    Assert.Equal("Start Listener", Ui.Find<Button>(s.Main, "serverActionBtn").Text);
                    Assert.False(DemoConfig.isStartListen);
                    // The port is released so that later tests can bind it.
                    other.stopUdp();
                }
            });
        }

        [Fact]
        public void AfterTheServerPortWasTakenTheNextStartListenerSucceeds()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    // The listener holds the server IP and port, so the first start fails. After
                    // Stop frees the port, a second click must succeed, which shows that a failed
                    // start leaves nothing behind to block a retry.
                    TcpListener taken = new TcpListener(IPAddress.Parse(DemoConfig.serverIp), DemoConfig.serverPort);
                    taken.Start();
                    using (Ui.AnswerMessageBoxOk()) Ui.Click(s.Main, "serverActionBtn");
                    taken.Stop();
                    Assert.False(DemoConfig.isStartListen);

                    using (Ui.AnswerMessageBoxOk()) Ui.Click(s.Main, "serverActionBtn");
                    Assert.True(DemoConfig.isStartListen);
                }
            });
        }

        [Fact]
        public void AMalformedDatagramAddsNoRow()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    // Sim is disposed so that only the hand-made datagram reaches the search port.
                    s.Sim.Dispose();
                    Ui.Click(s.Main, "serverActionBtn");
                    using (UdpClient udp = new UdpClient())
                    {
                        // The devId here is a number instead of a string, and msg is not JSON, so
                        // no row may be added.
                        byte[] data = Encoding.UTF8.GetBytes("{\"devId\":1,\"msg\":\"not json\"}");
                        udp.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, s.Main.localUdpPort));
                    }
                    // The program gets a second to handle the datagram before the list is checked.
                    Ui.Pump(1000);
                    Assert.Empty(s.Readers.Items);
                }
            });
        }
    }
}
