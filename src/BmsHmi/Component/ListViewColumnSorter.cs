/*
 * Compares two ListView rows by the text in column SortColumn, as numbers when both cells parse as
 * decimals and otherwise by current-culture string order, then applies Order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BmsHmi.Component
{
    /// <summary>
    /// Sorts ListView rows by the text of one column, numbers by value.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[SortColumn].Text;
            string b = ((ListViewItem)y).SubItems[SortColumn].Text;
            // Both cells must parse: "10" against "9" compares 10 > 9, but "10" against "a" falls
            // back to text order.
            int result = decimal.TryParse(a, out decimal da) && decimal.TryParse(b, out decimal db)
                ? da.CompareTo(db) : string.Compare(a, b, StringComparison.CurrentCulture);
            if (Order == SortOrder.Descending)
                return -result;
            // With Order None every pair compares equal.
            return Order == SortOrder.Ascending ? result : 0;
        }
    }
}
