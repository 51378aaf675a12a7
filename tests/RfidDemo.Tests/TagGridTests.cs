/*
 * Tests the tag grid form against the simulated reader. The first test changes each setting,
 * closes the form and reopens it, so the values shown come from fresh queries to the reader. The
 * second test runs an inventory and checks the distinct-tag count and the total read count. It
 * also checks column sorting, the signal-strength filter set from the trackbar, and the effect of
 * stop and clear. Open clears the notices first, so it can wait for exactly five successful Get
 * notices.
 */
using RfidDemo.SubForm;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class TagGridTests
    {
        private static TagGridForm Open(Session s)
        {
            Ui.Notices.Clear();
            Ui.Click(s.Main, "tagGridBtn");
            TagGridForm grid = s.Main.tagGridForm;
            // If the wait fails, the message lists every notice that did arrive.
            Assert.True(Ui.WaitFor(() => Ui.Notices.Count(n => n.StartsWith("SUCCESS Get")) == 5), string.Join("; ", Ui.Notices));
            return grid;
        }

        [Fact]
        public void EachSetChangesTheReaderAndGetShowsTheValueBack()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    TagGridForm grid = Open(s);
                    // The values shown at first are the reader's starting settings: antenna 1 on,
                    // antenna 2 off, power 30 and region USA.
                    Assert.True(Ui.Find<CheckBox>(grid, "cB_Ant1").Checked);
                    Assert.False(Ui.Find<CheckBox>(grid, "cB_Ant2").Checked);
                    Assert.Equal("30", Ui.Find<TextBox>(grid, "tB_Power_Ant1").Text);
                    Assert.Equal("USA", Ui.Find<ComboBox>(grid, "cB_RfArea").Text);

                    Ui.Find<CheckBox>(grid, "cB_Ant2").Checked = true;
                    Ui.Click(grid, "setAntBtn");
                    Ui.SetText(grid, "tB_Power_Ant3", "21");
                    Ui.Click(grid, "setPowerBtn");
                    Ui.SetText(grid, "tB_WorkTime_Ant2", "450");
                    Ui.SetText(grid, "tB_WaitTime", "7");
                    Ui.Click(grid, "setWorkTimeBtn");
                    Ui.Find<RadioButton>(grid, "rB_EpcAndTid_On").Checked = true;
                    Ui.SetText(grid, "cB_RfArea", "Europe");
                    Ui.Click(grid, "setReadConfigBtn");
                    // The wait is on the RF Area notice. Each of the other set notices must then
                    // be present as well.
                    Assert.True(Ui.WaitFor(() => Ui.Notices.Contains("SUCCESS Set RF Area Success.")));
                    Assert.Contains("SUCCESS Set Work Ant Success.", Ui.Notices);
                    Assert.Contains("SUCCESS Set Ant Power Success.", Ui.Notices);
                    Assert.Contains("SUCCESS Set Ant WorkTime Success.", Ui.Notices);
                    Assert.Contains("SUCCESS Set Epc And Tid Success.", Ui.Notices);

                    // The form is closed and reopened, so the checks below read values fetched
                    // from the reader, not values left in the old controls.
                    grid.Close();
                    grid = Open(s);
                    Assert.True(Ui.Find<CheckBox>(grid, "cB_Ant2").Checked);
                    Assert.Equal("21", Ui.Find<TextBox>(grid, "tB_Power_Ant3").Text);
                    Assert.Equal("450", Ui.Find<TextBox>(grid, "tB_WorkTime_Ant2").Text);
                    Assert.Equal("7", Ui.Find<TextBox>(grid, "tB_WaitTime").Text);
                    Assert.True(Ui.Find<RadioButton>(grid, "rB_EpcAndTid_On").Checked);
                    Assert.Equal("Europe", Ui.Find<ComboBox>(grid, "cB_RfArea").Text);

                    // An empty power box is refused before anything is sent.
                    Ui.Notices.Clear();
                    Ui.SetText(grid, "tB_Power_Ant1", "");
                    Ui.Click(grid, "setPowerBtn");
                    Ui.Pump(500);
                    Assert.Single(Ui.Notices);
                    Assert.StartsWith("ERROR", Ui.Notices[0]);
                }
            });
        }

        [Fact]
        public void InventoryCountsTagsFiltersWeakOnesAndSorts()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    TagGridForm grid = Open(s);
                    Label sum = Ui.Find<Label>(grid, "label_Sum"), count = Ui.Find<Label>(grid, "label_Count");
                    Ui.Click(grid, "readBtn");
                    // The test waits for at least 10 reads and at least 1 on the time label.
                    Assert.True(Ui.WaitFor(() => int.Parse(count.Text) >= 10 && int.Parse(Ui.Find<Label>(grid, "label_Time").Text) >= 1));
                    // Only two distinct tags are in range, so the sum is 2.
                    Assert.Equal("2", sum.Text);
                    Assert.NotEqual("0", Ui.Find<Label>(grid, "label_Speed").Text);
                    Assert.Equal(new[] { "E28011700000020A1B2C3D01", "E28011700000020A1B2C3D02" }, grid.tagsListView.CurrentCacheItemsSource.Select(i => i.SubItems[2].Text).OrderBy(e => e));

                    // A click on column 4 puts the D02 tag first, and a second click reverses the
                    // order.
                    Ui.Invoke(grid, "listView_Tags_ColumnClick", null, new ColumnClickEventArgs(4));
                    Assert.EndsWith("D02", grid.tagsListView.CurrentCacheItemsSource[0].SubItems[2].Text);
                    Ui.Invoke(grid, "listView_Tags_ColumnClick", null, new ColumnClickEventArgs(4));
                    Assert.EndsWith("D01", grid.tagsListView.CurrentCacheItemsSource[0].SubItems[2].Text);

                    // A filter above the second tag's RSSI (-60) stops counting it.
                    Ui.Find<TrackBar>(grid, "trackBar").Value = -50;
                    Ui.Invoke(grid, "trackBar_Scroll", null, System.EventArgs.Empty);
                    // Clearing restarts the counts, so the sum now reflects the filter alone.
                    Ui.Click(grid, "clearBtn");
                    Assert.True(Ui.WaitFor(() => int.Parse(count.Text) >= 5));
                    Assert.Equal("1", sum.Text);
                    Assert.Equal("E28011700000020A1B2C3D01", grid.tagsListView.CurrentCacheItemsSource.Single().SubItems[2].Text);

                    Ui.Click(grid, "stopBtn");
                    Ui.Pump(500);
                    // The count is sampled after stopping and again 500 ms later. Equal values
                    // show that reading has halted.
                    string stopped = count.Text;
                    Ui.Pump(500);
                    Assert.Equal(stopped, count.Text);
                    Ui.Click(grid, "clearBtn");
                    // Clear resets the count to "0" and empties the cached rows.
                    Assert.Equal("0", count.Text);
                    Assert.Empty(grid.tagsListView.CurrentCacheItemsSource);
                }
            });
        }
    }
}
