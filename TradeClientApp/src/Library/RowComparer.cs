/*
 * Orders DataGridView rows for a custom sort. Rows compare by the text of a named column, fall
 * back to the text of the column at a given index on ties, and the result is negated for a
 * descending sort.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Windows.Forms;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 用于DataGridView自定义比较
    /// </summary>
    public class RowComparer : IComparer
    {
        private int index;
        private int sortOrderModifier = 1;
        private string columnName = string.Empty;

        public RowComparer(SortOrder sortOrder, int _index, string _columnName)
        {
            index = _index;
            columnName = _columnName;

            // SortOrder.None leaves the modifier at 1, so it sorts ascending.
            if (sortOrder == SortOrder.Descending)
            {
                sortOrderModifier = -1;
            }
            else if (sortOrder == SortOrder.Ascending)
            {
                sortOrderModifier = 1;
            }
        }

        public int Compare(Object x, Object y)
        {
            DataGridViewRow DataGridViewRow1 = (DataGridViewRow)x;
            DataGridViewRow DataGridViewRow2 = (DataGridViewRow)y;
            // Values are compared as strings, so "10" sorts before "9". A null cell value converts
            // to an empty string and sorts ahead of any non-empty text.
            int compareResult = string.Compare(Convert.ToString(DataGridViewRow1.Cells[columnName].Value), Convert.ToString(DataGridViewRow2.Cells[columnName].Value));
            if (compareResult == 0)
            {
                compareResult= string.Compare(Convert.ToString(DataGridViewRow1.Cells[index].Value), Convert.ToString(DataGridViewRow2.Cells[index].Value));
            }
            return (compareResult * sortOrderModifier);
        }
    }
}
