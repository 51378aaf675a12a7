using System.Collections.Generic;
using System.Windows.Forms;

namespace RfidDemo.ListViewUtils
{
    /// <summary>
    /// Orders list rows by the text of column ColumnIndex: as numbers when both parse, else as
    /// text; SortOrder None keeps the order.
    /// </summary>
    public class MySorter : IComparer<ListViewItem>
    {
        public int ColumnIndex = -1;
        public SortOrder SortOrder = SortOrder.None;

        public int Compare(ListViewItem x, ListViewItem y)
        {
            if (SortOrder == SortOrder.None || ColumnIndex < 0) return 0;
            string a = x.SubItems[ColumnIndex].Text, b = y.SubItems[ColumnIndex].Text;
            int result = double.TryParse(a, out double numA) && double.TryParse(b, out double numB)
                ? numA.CompareTo(numB)
                : string.CompareOrdinal(a, b);
            return SortOrder == SortOrder.Descending ? -result : result;
        }
    }
}
