/*
 * End-to-end tests of the tag programmer window. They run on the shared UI thread through Ui.Run,
 * against a simulated reader that a Session connects. Open shows the window and waits for its
 * opening reads. Do clicks a button and waits for a matching new line at the end of the window's
 * log, so each step is confirmed before the next one starts. The tests cover a read, write, lock
 * and unlock sequence on a tag loaded from a temporary file, a round trip of antenna powers and
 * timeouts, and the error notice for an EPC that is not hex.
 */
using RfidDemo.AssignUtils;
using RfidDemo.SubForm;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class TagProgrammerTests
    {
        /// <summary>
        /// The read-back asserts compare the EPC and TID boxes with these values, so they must stay
        /// equal to the first two fields of the tag line written to the temp file.
        /// </summary>
        const string Epc = "E28011700000020A1B2C3D01", Tid = "E2801170200050A1B2C3D001";

        // Opens the window and waits for its opening Gets (powers, then timeouts) to be shown.
        static TagProgrammerForm Open(Session s)
        {
            Ui.Click(s.Main, "tagProgrammerBtn");
            TagProgrammerForm f = s.Main.tagProgrammerForm;
            // A non-empty write timeout box is taken as the sign that the opening reads have been
            // shown; WaitFor pumps messages meanwhile and gives up after its default ten seconds.
            Assert.True(Ui.WaitFor(() => Ui.Find<TextBox>(f, "tB_WriteTimeOut").Text != ""), "opening Gets not shown");
            Ui.Pump(300); // lets the last opening notice close
            return f;
        }

        // Clicks the button and waits until the log's newest line is the expected result.
        static void Do(Form f, string button, string logged)
        {
            ListBox log = Ui.Find<ListBox>(f, "listBox_Log");
            // The count is taken before the click, so an older log line ending with the same text
            // cannot satisfy the wait; only an entry added after the click and ending with logged
            // does.
            int count = log.Items.Count;
            Ui.Click(f, button);
            Assert.True(Ui.WaitFor(() => log.Items.Count > count && log.Items[log.Items.Count - 1].ToString().EndsWith(logged)), button + ": " + logged);
        }

        [Fact]
        public void ReadWriteLockAndUnlockTheTagInTheField()
        {
            // GetTempFileName creates an empty file, and the single tag line written next is
            // handed to the simulator with --tags.
            string tags = Path.GetTempFileName();
            File.WriteAllText(tags, Epc + "," + Tid + ",11112222333344445555666677778888,12345678,00000000,-45,1\n");
            Ui.Run(() =>
            {
                using (Session s = new Session("--tags", tags, Session.DevId))
                {
                    s.Connect();
                    TagProgrammerForm f = Open(s);
                    Do(f, "readTagBtn", "Read Tag Success.");
                    Assert.Equal(Epc, Ui.Find<TextBox>(f, "tB_Epc").Text);
                    Assert.Equal(Tid, Ui.Find<TextBox>(f, "tB_Tid").Text);

                    Ui.SetText(f, "tB_Epc", "E28011700000020A1B2C3DAA");
                    Do(f, "writeEpcBtn", "Write EPC Success.");
                    Ui.SetText(f, "tB_AccessPwd", "12345678");
                    // The order matters: locking with 12345678 makes the next write with 00000000
                    // fail, and unlocking with 12345678 lets the write after it succeed again.
                    Do(f, "lockBtn", "Lock Success.");
                    Ui.SetText(f, "tB_AccessPwd", "00000000");
                    Ui.SetText(f, "tB_Epc", "E28011700000020A1B2C3DBB");
                    Do(f, "writeEpcBtn", "Write EPC Fail.");
                    Ui.SetText(f, "tB_AccessPwd", "12345678");
                    Do(f, "unlockBtn", "Unlock Success.");
                    Ui.SetText(f, "tB_AccessPwd", "00000000");
                    Do(f, "writeEpcBtn", "Write EPC Success.");

                    // Reading the tag again confirms that the write made after the unlock reached
                    // the tag, not only the text box.
                    Do(f, "readTagBtn", "Read Tag Success.");
                    Assert.Equal("E28011700000020A1B2C3DBB", Ui.Find<TextBox>(f, "tB_Epc").Text);
                }
            });
            File.Delete(tags);
        }

        [Fact]
        public void PowerAndTimeOutsRoundTrip()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    TagProgrammerForm f = Open(s);
                    // 30 and 1500 are the values the simulator reports before anything is set,
                    // shown by Open's opening reads.
                    Assert.Equal("30", Ui.Find<TextBox>(f, "tB_Power_Ant1").Text);
                    Assert.Equal("1500", Ui.Find<TextBox>(f, "tB_ReadTimeOut").Text);

                    string[] powers = { "20", "21", "22", "23" };
                    for (int i = 0; i < 4; i++) Ui.SetText(f, "tB_Power_Ant" + (i + 1), powers[i]);
                    Do(f, "setPowerBtn", "Set Power Success.");
                    Ui.SetText(f, "tB_ReadTimeOut", "1000");
                    Ui.SetText(f, "tB_WriteTimeOut", "2000");
                    Do(f, "setTimeOutBtn", "Set TimeOut Success.");

                    Do(f, "getPowerBtn", "Get Power Success.");
                    // Assert.Equal compares the array with the box texts element by element, so
                    // antennas 1 to 4 must come back in the same order.
                    Assert.Equal(powers, Enumerable.Range(1, 4).Select(i => Ui.Find<TextBox>(f, "tB_Power_Ant" + i).Text));
                    Do(f, "getTimeOutBtn", "Get TimeOut Success.");
                    Assert.Equal("1000", Ui.Find<TextBox>(f, "tB_ReadTimeOut").Text);
                    Assert.Equal("2000", Ui.Find<TextBox>(f, "tB_WriteTimeOut").Text);
                }
            });
        }

        [Fact]
        public void AnEpcThatIsNotHexShowsTheErrorNotice()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    TagProgrammerForm f = Open(s);
                    Ui.SetText(f, "tB_Epc", "XYZ0");
                    string title = null;
                    // The click shows the notice modally and returns only once it closes, so
                    // WhileModal's timer reads the text of the first control nested in the
                    // notice's first control while the notice is up, then closes it.
                    Ui.WhileModal<NotifyForm>(() => Ui.Click(f, "writeEpcBtn"), n => title = n.Controls[0].Controls[0].Text);
                    Assert.Equal("ERROR", title);
                }
            });
        }
    }
}
