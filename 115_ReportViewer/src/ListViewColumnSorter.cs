using System.Collections.Generic;
using System.Windows.Forms;

namespace ReportViewer
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class ListViewColumnSorter : System.Collections.IComparer
    {

        #region << Private >>

        private int m_ColumnToSort;
        private SortOrder m_OrderOfSort;
        private System.Collections.CaseInsensitiveComparer m_ObjectCompare;

        #endregion

        public ListViewColumnSorter()
        {
            // Initialize the column to '0'.
            m_ColumnToSort = 0;

            // Initialize the sort order to 'none'.
            m_OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object.
            m_ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        #region IComparer Members

        /// <summary>
        /// Both arguments must be ListViewItems; any other type throws an InvalidCastException from
        /// the cast.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult = 0;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects.
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Compare the two items.
            compareResult = m_ObjectCompare.Compare(listviewX.SubItems[m_ColumnToSort].Text, listviewY.SubItems[m_ColumnToSort].Text);

            // Calculate correct return value based on object comparison.
            if (m_OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation.
                return compareResult;
            }
            else if (m_OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation.
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate that two strings are equal.
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation.
        /// </summary>
        public int SortColumn
        {
            // Nothing checks this value against the number of columns; an index that is out of
            // range fails only when Compare runs.
            set
            {
                m_ColumnToSort = value;
            }
            get
            {
                return m_ColumnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply the sorting operation.
        /// </summary>
        public SortOrder Order
        {
            set
            {
                m_OrderOfSort = value;
            }
            get
            {
                return m_OrderOfSort;
            }
        }

        #endregion
    }
}
