/*
 * Tests the Restore and OTA dialogs, which are opened from Main. Reply sends a Get through the
 * reader controller and catches the answer from MultiEPC_Event. This lets the tests check the
 * reader's state before and after each dialog acts. The restore test first sets non-default work
 * mode, Wi-Fi and power values, then restores and reads the factory values back. The OTA test
 * checks the version label and the outcome for a good URL and a bad one. A last test shows that
 * both dialogs refuse to work when no device is connected.
 */
using NetFrame.Net.TCP.Sock.Asynchronous;
using NetFrame.Net.TCP.Sock.Asynchronous.Command;
using RfidDemo.SubForm;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class RestoreAndOtaTests
    {
        const string NoDevice = "Please connect the device and try again";

        /// <summary>Sends a Get and returns its reply line (after the id), caught from the SDK event.</summary>
        static string Reply(Session s, Func<Reader, string> get, string prefix)
        {
            // The collection is thread-safe, so the event handler and the waiting check can share
            // it.
            BlockingCollection<string> lines = new BlockingCollection<string>();
            // The text up to and including the first comma is dropped, so "X,8C,1" gives "8C,1".
            // With no comma, IndexOf returns -1 and the whole string is kept.
            EventHandler<ShowEPCEventArgs> hook = (o, e) => lines.Add(e.CommandRespond.Substring(e.CommandRespond.IndexOf(',') + 1));
            s.Main.ReaderControllor.cmd.MultiEPC_Event += hook;
            // The handler is removed in finally, so handlers don't pile up on cmd between calls or
            // after a failed wait.
            try
            {
                get(s.Main.ReaderControllor);
                string line = null;
                // Lines that do not start with the prefix are taken and thrown away. The wait ends
                // on the first line that does.
                Assert.True(Ui.WaitFor(() => lines.TryTake(out line) && line.StartsWith(prefix)), "no reply " + prefix);
                return line;
            }
            finally { s.Main.ReaderControllor.cmd.MultiEPC_Event -= hook; }
        }

        [Fact]
        public void RestoreBringsBackTheFactoryValuesAndReportsSuccess()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    Reader r = s.Main.ReaderControllor;
                    // Non-default values are set first. The Wi-Fi read-back confirms that they
                    // took effect, so the later checks really prove the restore.
                    r.SetAmWorkMode(ControlDevice.reader, 0, 0, 0);
                    r.SetAmWifiConfig(ControlDevice.reader, "lab", "secret");
                    r.SetPower(ControlDevice.reader, 20, 20, 20, 20);
                    Assert.Equal("C0,A2,80,1,lab,secret", Reply(s, x => x.GetAmWifiConfig(ControlDevice.reader), "C0,A2,80"));

                    Ui.WhileModal<RestoreSetForm>(() => s.Main.showRestoreSetForm(), form =>
                    {
                        // The restore button raises a message box, which is answered OK.
                        using (Ui.AnswerMessageBoxOk()) Ui.Click(form, "restoreBtn");
                        Assert.True(Ui.WaitFor(() => Ui.Find<Label>(form, "label_State").Text == "Restore success"));
                        string steps = Ui.Find<Label>(form, "label_Steps").Text;
                        Assert.Contains("Work Mode restored", steps);
                        Assert.Contains("Wi-Fi restored", steps);
                        // The step log must end with the reboot line and its trailing newline.
                        Assert.EndsWith("Reboot OK\n", steps);
                    });

                    // Each value is read back from the reader itself, not from the dialog.
                    Assert.Equal("C0,05,80,1,0,1,1", Reply(s, x => x.GetAmWorkMode(ControlDevice.reader), "C0,05,80"));
                    Assert.Equal("C0,A2,80,0", Reply(s, x => x.GetAmWifiConfig(ControlDevice.reader), "C0,A2,80"));
                    Assert.Equal("8C,1,4,33,30,30,30,30", Reply(s, x => x.GetPower(ControlDevice.reader), "8C"));
                }
            });
        }

        [Fact]
        public void OtaShowsTheVersionAndReportsWhetherTheUpdateWasAccepted()
        {
            Ui.Run(() =>
            {
                // The extra argument gives the reader version "2.3.4", which the dialog must show.
                using (Session s = Session.Connected(Session.DevId + ",2.3.4"))
                {
                    Ui.WhileModal<OtaUpdateForm>(() => s.Main.showOtaUpdateForm(), form =>
                    {
                        Assert.True(Ui.WaitFor(() => Ui.Find<Label>(form, "label_Version").Text == "2.3.4"));
                        Label state = Ui.Find<Label>(form, "label_State");
                        // A full URL must be accepted, while a bare file name must be reported as
                        // failed.
                        Ui.SetText(form, "tB_Url", "http://192.168.1.2/fw.bin");
                        Ui.Click(form, "updateBtn");
                        Assert.True(Ui.WaitFor(() => state.Text == "OTA update accepted"));
                        Ui.SetText(form, "tB_Url", "fw.bin");
                        Ui.Click(form, "updateBtn");
                        Assert.True(Ui.WaitFor(() => state.Text == "OTA update failed"));
                    });
                }
            });
        }

        [Fact]
        public void WithNoDeviceBothWindowsSaySoAndSendNothing()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    Ui.WhileModal<RestoreSetForm>(() => s.Main.showRestoreSetForm(), form =>
                    {
                        using (Ui.AnswerMessageBoxOk()) Ui.Click(form, "restoreBtn");
                        Ui.Pump(300);
                        // With no device, the state shows the NoDevice text and no restore steps
                        // are logged.
                        Assert.Equal(NoDevice, Ui.Find<Label>(form, "label_State").Text);
                        Assert.Equal("", Ui.Find<Label>(form, "label_Steps").Text);
                    });
                    Ui.WhileModal<OtaUpdateForm>(() => s.Main.showOtaUpdateForm(), form =>
                    {
                        Ui.Click(form, "updateBtn");
                        Ui.Pump(300);
                        Assert.Equal(NoDevice, Ui.Find<Label>(form, "label_State").Text);
                        // The version label keeps its "-" placeholder because nothing was asked.
                        Assert.Equal("-", Ui.Find<Label>(form, "label_Version").Text);
                    });
                    // After the dialog closes, Main no longer holds a reference to the restore
                    // form.
                    Assert.Null(s.Main.restoreSetForm);
                }
            });
        }
    }
}
