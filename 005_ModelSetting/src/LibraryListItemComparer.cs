/*
 * Sorts ListView rows by the text of one sub-item column. Each SetColumn call on a new column
 * starts ascending order, and a repeated call on the same column flips the direction. Compare
 * always places empty cells after filled ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ModelSetting
{
    public class LibraryListItemComparer : IComparer
    {
        private int m_column;
        private SortOrder m_sortOrder;

        public LibraryListItemComparer(int column)
        {
            // Starting at -1 makes the first SetColumn call count as a column change, so sorting
            // always begins ascending.
            m_column = -1;
            m_sortOrder = SortOrder.Ascending;
            SetColumn(column);
        }

        public void SetColumn(int column)
        {
            // 列が変わったら昇順にして再度クリック，降順にする
            if (m_column != column)
            {
                m_column = column;
                m_sortOrder = SortOrder.Ascending;
            }
            else
            {
                // For example, two calls with column 2 give ascending order first and descending
                // order second.
                m_sortOrder = (m_sortOrder == SortOrder.Ascending) ?
                    SortOrder.Descending : SortOrder.Ascending;
            }
        }

        public virtual int Compare(Object x, Object y)
        {
            // This check runs before the sort order is read, so empty cells stay last in both
            // directions; two empty cells fall through and compare as equal.
            if (String.IsNullOrEmpty(((ListViewItem)x).SubItems[m_column].Text) &&
             !String.IsNullOrEmpty(((ListViewItem)y).SubItems[m_column].Text))
            {
                return 1; // x が空欄なら，常に y よりも大きい
            }
            else if (!String.IsNullOrEmpty(((ListViewItem)x).SubItems[m_column].Text) &&
                String.IsNullOrEmpty(((ListViewItem)y).SubItems[m_column].Text))
            {
                return -1; // y が空欄なら，常に x よりも大きい
            }

            switch (m_sortOrder)
            {
                case SortOrder.Ascending:
                    // The two-string String.Compare overload uses culture-sensitive comparison,
                    // not ordinal order.
                    return String.Compare(((ListViewItem)x).SubItems[m_column].Text,
                                          ((ListViewItem)y).SubItems[m_column].Text);
                case SortOrder.Descending:
                    return String.Compare(((ListViewItem)y).SubItems[m_column].Text,
                                          ((ListViewItem)x).SubItems[m_column].Text);
                case SortOrder.None:
                default:
                    return 0;
            }
        }
    }
}
