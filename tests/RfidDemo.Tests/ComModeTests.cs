/*
 * Tests the COM connect path of the main window against a simulated reader on a pseudo-terminal.
 * The first test makes a linked pty pair with socat and opens a session whose reader serves one
 * end. It then connects over COM, checks the reader row, the device id label and the button text,
 * disconnects, and checks that all of them are cleared. The second test connects when no reader is
 * served and expects the not-found notice.
 */
using RfidDemo.AssignUtils.ViewUtils;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    /// <summary>
    /// The serial line is a socat pty pair: /dev/ttyUSB9 for the program, the other end served by
    /// the simulated reader; the test host runs with the serial shim preloaded (see README).
    /// </summary>
    public class ComModeTests
    {
        /// <summary>
        /// The button must already read "Connect Com" after the radio is checked, so the click
        /// below acts in COM mode.
        /// </summary>
        private static void ConnectCom(Session s)
        {
            Ui.Find<CustomRadioButton>(s.Main, "rB_ConnectType_COM").Checked = true;
            Assert.Equal("Connect Com", Ui.Find<Button>(s.Main, "serverActionBtn").Text);
            Ui.Click(s.Main, "serverActionBtn");
        }

        [Fact]
        public void ConnectComFindsTheReaderOnItsSerialPortAndDisconnectClearsIt()
        {
            string simEnd = Path.Combine(Path.GetTempPath(), "simtty9");
            // raw and echo=0 pass bytes through unchanged, and stop the pty from echoing the
            // program's requests back as if they were replies.
            using (Process socat = Process.Start("socat", "PTY,link=/dev/ttyUSB9,raw,echo=0 PTY,link=" + simEnd + ",raw,echo=0"))
            {
                try
                {
                    // socat creates both links only once it is running, so the session must not
                    // open the port before they exist.
                    Assert.True(Ui.WaitFor(() => File.Exists("/dev/ttyUSB9") && File.Exists(simEnd)));
                    Ui.Run(() =>
                    {
                        // The arguments follow the simulator's usage: serve the reader on simEnd,
                        // with version 1.2.3 and this MAC.
                        using (Session s = new Session("--serial", simEnd, Session.DevId + ",1.2.3,02:00:00:00:00:09"))
                        {
                            ConnectCom(s);
                            // A row can exist before its MAC cell is filled, so the wait also
                            // requires that cell to be non-empty.
                            Assert.True(Ui.WaitFor(() => s.Readers.Items.Count == 1 && s.Readers.Items[0].SubItems[2].Text != ""));
                            Assert.Equal(new[] { Session.DevId, "V1.2.3", "02:00:00:00:00:09" },
                                new[] { s.Readers.Items[0].SubItems[0].Text, s.Readers.Items[0].SubItems[1].Text, s.Readers.Items[0].SubItems[2].Text });
                            Assert.Equal(Session.DevId, Ui.Find<Label>(s.Main, "label_DevId").Text);
                            Assert.Equal("DisConnect Com", Ui.Find<Button>(s.Main, "serverActionBtn").Text);

                            // The same button now disconnects.
                            Ui.Click(s.Main, "serverActionBtn");
                            Assert.Empty(s.Readers.Items);
                            Assert.Equal("-", Ui.Find<Label>(s.Main, "label_DevId").Text);
                            Assert.Equal("", ControlDevice.devId);
                        }
                    });
                }
                finally
                {
                    // The finally block stops socat even when an assertion fails, so the pty links
                    // are not left behind.
                    socat.Kill();
                }
            }
        }

        [Fact]
        public void WithNoReaderOnAnyPortTheNotFoundNoticeShows()
        {
            // With no --serial argument, no reader answers on any port.
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    ConnectCom(s);
                    Assert.Contains("ERROR The serial port of the device was not found", Ui.Notices);
                    Assert.Empty(s.Readers.Items);
                    Assert.Equal("Connect Com", Ui.Find<Button>(s.Main, "serverActionBtn").Text);
                }
            });
        }
    }
}
