/*
 * Keeps tag rows for a ListView in virtual mode. add and update change cached ListViewItems under
 * a lock on itemsByKey, and refresh then publishes the new count and repaints. The list only asks
 * RetrieveVirtualItem for rows below VirtualListSize, so rows added since the last refresh stay
 * hidden until refresh runs. update needs a key that already exists, so checkTagCountExist decides
 * whether a record goes to add or to update.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace RfidDemo.ListViewUtils
{
    /// <summary>
    /// Virtual-mode tag list: rows live in CurrentCacheItemsSource, one per EPC + DevID + TID,
    /// with the columns Num, Ant, EPC, PC, RSSI, Count, DevID, LastTime, TID, User. Records are
    /// added from the reader thread; refresh shows them.
    /// </summary>
    public class TagsListViewVirtualMode
    {
        public List<ListViewItem> CurrentCacheItemsSource = new List<ListViewItem>();
        /// <summary>
        /// Maps the EPC, DevID and TID key to the same ListViewItem that CurrentCacheItemsSource
        /// holds, so an update changes the visible row in place; every member also locks on this
        /// dictionary.
        /// </summary>
        private readonly Dictionary<string, ListViewItem> itemsByKey = new Dictionary<string, ListViewItem>();
        private readonly ListView listView;

        public TagsListViewVirtualMode(ListView listView)
        {
            this.listView = listView;
            listView.VirtualMode = true;
            listView.VirtualListSize = 0;
            listView.RetrieveVirtualItem += (s, e) =>
            {
                // The blank ten-cell row covers an index past the cache, which can occur after
                // clear and before refresh shrinks VirtualListSize.
                lock (itemsByKey)
                    e.Item = e.ItemIndex < CurrentCacheItemsSource.Count ? CurrentCacheItemsSource[e.ItemIndex] : new ListViewItem(new string[10]);
            };
        }

        private static string key(string epc, string devId, string tid)
        {
            // The bar keeps the fields apart: EPC "AB" with DevID "C" gives "AB|C|", while "A"
            // with "BC" gives "A|BC|".
            return epc + "|" + devId + "|" + tid;
        }

        public bool checkTagCountExist(string epc, string devId, string tid)
        {
            lock (itemsByKey) return itemsByKey.ContainsKey(key(epc, devId, tid));
        }

        public void add(string ant, string epc, string pc, string rssi, string devId, string userdata, string tid, string time)
        {
            lock (itemsByKey)
            {
                // Num is the 1-based position at add time, so the fourth row gets "4", and Count
                // starts at "1". Adding a key that is already present replaces the dictionary
                // entry but appends a second row.
                ListViewItem item = new ListViewItem(new[] { (CurrentCacheItemsSource.Count + 1).ToString(), ant, epc, pc, rssi, "1", devId, time, tid, userdata });
                itemsByKey[key(epc, devId, tid)] = item;
                CurrentCacheItemsSource.Add(item);
            }
        }

        /// <summary>
        /// Count + 1 and the latest Ant, RSSI, time and user data.
        /// </summary>
        public void update(string ant, string epc, string pc, string rssi, string devId, string userdata, string tid, string time)
        {
            lock (itemsByKey)
            {
                // The indexer throws KeyNotFoundException for a tag that was never added.
                ListViewItem item = itemsByKey[key(epc, devId, tid)];
                item.SubItems[1].Text = ant;
                item.SubItems[4].Text = rssi;
                // Count is parsed back from the cell text, so "7" becomes "8"; EPC, DevID and TID
                // keep their first values.
                item.SubItems[5].Text = (int.Parse(item.SubItems[5].Text) + 1).ToString();
                item.SubItems[7].Text = time;
                item.SubItems[9].Text = userdata;
            }
        }

        public void clear()
        {
            lock (itemsByKey)
            {
                itemsByKey.Clear();
                CurrentCacheItemsSource.Clear();
            }
        }

        public void refresh()
        {
            lock (itemsByKey)
            {
                // VirtualListSize is set only when the count changed, so a refresh with no new
                // rows just repaints.
                if (listView.VirtualListSize != CurrentCacheItemsSource.Count)
                    listView.VirtualListSize = CurrentCacheItemsSource.Count;
            }
            // Invalidate repaints every row, so the changed Count, RSSI and time of existing rows
            // show even when the size did not change.
            listView.Invalidate();
        }
    }
}
