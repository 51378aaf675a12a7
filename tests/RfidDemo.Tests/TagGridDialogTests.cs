/*
 * Tests two dialogs opened from the tag grid form. MultiConfigForm chooses the kind of inventory:
 * plain, filtered by access password, or with a user-bank read. ReadExpertConfigForm works on a
 * single selected tag, reading and writing it, locking it, rewriting its EPC and killing it.
 * Inventory runs a short read and returns a snapshot of the rows found. MultiConfig keeps its
 * settings in static fields, so the first test resets them in finally.
 */
using RfidDemo.AssignUtils;
using RfidDemo.SubForm;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class TagGridDialogTests
    {
        // From stubs/ReaderSim/tags.txt: tag 1 access 00000000, user 1111 2222 3333...; tag 2 access
        // 12345678, kill 87654321; both on antenna 1 (tag 3 is on antenna 2, off by default).
        private const string Tag1 = "E28011700000020A1B2C3D01", Tag2 = "E28011700000020A1B2C3D02";

        /// <summary>
        /// The form is opened, and the test waits for at least five SUCCESS notices from its first
        /// queries. Notices are not cleared here, so the count is "at least" rather than exact.
        /// </summary>
        private static TagGridForm Open(Session s)
        {
            Ui.Click(s.Main, "tagGridBtn");
            TagGridForm g = s.Main.tagGridForm;
            Assert.True(Ui.WaitFor(() => Ui.Notices.Count(n => n.StartsWith("SUCCESS")) >= 5));
            return g;
        }

        // Runs an inventory, returns its rows and clears the list.
        private static ListViewItem[] Inventory(TagGridForm g)
        {
            Ui.Click(g, "readBtn");
            Assert.True(Ui.WaitFor(() => g.tagsListView.CurrentCacheItemsSource.Count > 0));
            Ui.Pump(500);
            Ui.Click(g, "stopBtn");
            Ui.Pump(300);
            ListViewItem[] rows = g.tagsListView.CurrentCacheItemsSource.ToArray();
            Ui.Click(g, "clearBtn");
            return rows;
        }

        [Fact]
        public void MultiConfigModes()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    TagGridForm g = Open(s);
                    try
                    {
                        Ui.WhileModal<MultiConfigForm>(() => Ui.Click(g, "multiConfigBtn"), d =>
                        {
                            ComboBox type = Ui.Find<ComboBox>(d, "cB_MultiType");
                            // The defaults are type 0 with access password 00000000.
                            Assert.Equal(0, type.SelectedIndex);
                            Assert.Equal("00000000", Ui.Find<TextBox>(d, "tB_AccessPwd").Text);
                            type.SelectedIndex = 1;
                            Ui.SetText(d, "tB_AccessPwd", "12345678");
                            Ui.Click(d, "saveBtn");
                        });
                        // With type 1 and password 12345678, only Tag2, whose access password
                        // matches, is listed.
                        Assert.Equal(new[] { Tag2 }, Inventory(g).Select(r => r.SubItems[2].Text));

                        Ui.WhileModal<MultiConfigForm>(() => Ui.Click(g, "multiConfigBtn"), d =>
                        {
                            ComboBox type = Ui.Find<ComboBox>(d, "cB_MultiType");
                            Assert.Equal(1, type.SelectedIndex);
                            Assert.Equal("12345678", Ui.Find<TextBox>(d, "tB_AccessPwd").Text);
                            // Type 2 reads the user bank from word 1 for 2 words. For Tag1's user
                            // bank of 1111 2222 3333, that gives "22223333" in column 9.
                            type.SelectedIndex = 2;
                            Ui.SetText(d, "tB_AccessPwd", "00000000");
                            Ui.SetText(d, "tB_UserStartAddr", "1");
                            Ui.SetText(d, "tB_UserLen", "2");
                            Ui.Click(d, "saveBtn");
                        });
                        // Tag2 is left out because its access password is not 00000000.
                        ListViewItem row = Assert.Single(Inventory(g));
                        Assert.Equal(Tag1, row.SubItems[2].Text);
                        Assert.Equal("22223333", row.SubItems[9].Text);
                    }
                    finally
                    {
                        // The static settings go back to their defaults even if an assertion
                        // fails, so later tests see the plain mode.
                        MultiConfig.multiType = 0;
                        MultiConfig.accessPwd = "00000000";
                        MultiConfig.userStartAddr = "0";
                        MultiConfig.userLen = "2";
                    }
                }
            });
        }

        [Fact]
        public void ExpertReadWriteLockWriteEpcKill()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    TagGridForm g = Open(s);
                    const string newEpc = "E28011700000020A1B2C3DFF";
                    Ui.WhileModal<ReadExpertConfigForm>(() => Ui.Click(g, "moduleConfigBtn"), d =>
                    {
                        TextBox data = Ui.Find<TextBox>(d, "tB_Data");
                        // Text that is not hex is refused before anything is sent.
                        Ui.Notices.Clear();
                        Ui.SetText(d, "tB_Data", "XYZ");
                        Ui.Click(d, "writeBtn");
                        Assert.StartsWith("ERROR", Assert.Single(Ui.Notices));

                        // Bank User, start 0, 2 words by default.
                        Ui.SetText(d, "tB_SelectEpc", Tag1);
                        Ui.Click(d, "selectBtn");
                        // The default read of 2 words from User word 0 gives Tag1's "11112222".
                        Ui.Click(d, "readBtn");
                        Assert.True(Ui.WaitFor(() => data.Text == "11112222"));
                        Ui.SetText(d, "tB_Data", "ABCD0123");
                        Ui.Click(d, "writeBtn");
                        Ui.Click(d, "readBtn");
                        Assert.True(Ui.WaitFor(() => data.Text == "ABCD0123"));

                        // Locked with the access password; a write with a wrong one fails.
                        Ui.Click(d, "lockBtn");
                        // After the lock, a write with the wrong access password must fail, and a
                        // read must still show the old data.
                        Ui.SetText(d, "tB_AccessPwd", "11111111");
                        Ui.SetText(d, "tB_Data", "00000000");
                        Ui.Click(d, "writeBtn");
                        Assert.True(Ui.WaitFor(() => Ui.Notices.Contains("FAIL Write Data Fail.")));
                        Ui.Click(d, "readBtn");
                        Assert.True(Ui.WaitFor(() => data.Text == "ABCD0123"));

                        Ui.SetText(d, "tB_AccessPwd", "00000000");
                        // With the right password again, Tag1's EPC is rewritten to newEpc.
                        Ui.SetText(d, "tB_NewEpc", newEpc);
                        Ui.Click(d, "writeEpcBtn");
                        Assert.True(Ui.WaitFor(() => Ui.Notices.Contains("SUCCESS Write EPC Success.")));

                        // Tag 2's kill password is 87654321: the default 00000000 fails.
                        Ui.SetText(d, "tB_SelectEpc", Tag2);
                        Ui.Click(d, "selectBtn");
                        Ui.Click(d, "killBtn");
                        Assert.True(Ui.WaitFor(() => Ui.Notices.Contains("FAIL Kill Fail.")));
                        Ui.SetText(d, "tB_KillPwd", "87654321");
                        Ui.Click(d, "killBtn");
                        Assert.True(Ui.WaitFor(() => Ui.Notices.Contains("SUCCESS Kill Success.")));
                        // Both selections, Tag1 and then Tag2, must have succeeded, and the lock
                        // must have reported success.
                        Assert.Equal(2, Ui.Notices.Count(n => n == "SUCCESS Select Success."));
                        Assert.Contains("SUCCESS Lock Success.", Ui.Notices);
                    });
                    // The final inventory must find only newEpc, because Tag1 was renamed and Tag2
                    // was killed.
                    Assert.Equal(new[] { newEpc }, Inventory(g).Select(r => r.SubItems[2].Text));
                }
            });
        }
    }
}
