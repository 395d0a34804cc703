/*
 * IComparer that orders two ListViewItem objects by the text of one sub-item column, ignoring case
 * and following the chosen sort direction. The caller sets SortColumn and Order before sorting,
 * and Compare reads them on every comparison.
 */
using System;
using System.Collections;
using System.Windows.Forms ;

namespace Utilities
{
	public class ListViewColumnSorter : IComparer
	{
		private int m_ColumnToSort;
		private SortOrder m_OrderOfSort;
		private CaseInsensitiveComparer m_ObjectCompare;

		public ListViewColumnSorter()
		{
			m_ColumnToSort = 0;
			m_OrderOfSort = SortOrder.None;
			m_ObjectCompare = new CaseInsensitiveComparer();
		}
	

		public int Compare (object x, object y)
		{
			int compareResult = 0;
			ListViewItem listviewX, listviewY;
            
			listviewX = (ListViewItem)x;
			listviewY = (ListViewItem)y;

			// If either item lacks the column, the pair counts as equal instead of causing an
			// exception.
			if (m_ColumnToSort >= listviewX.SubItems.Count || m_ColumnToSort >= listviewY.SubItems.Count)
				return compareResult;
			// For example, "apple" against "Banana" gives a negative value, so apple sorts first
			// when ascending and last when descending.
			compareResult = m_ObjectCompare.Compare(listviewX.SubItems[m_ColumnToSort].Text, listviewY.SubItems[m_ColumnToSort].Text);
		
			if (m_OrderOfSort == SortOrder.Ascending)
			{
				return compareResult;
			}
			else if (m_OrderOfSort == SortOrder.Descending)
			{
				return (-compareResult);
			}
			else
			{
				// SortOrder.None treats every pair as equal.
				return 0;
			}
		}
		public int SortColumn
		{
			set
			{
				m_ColumnToSort = value;
			}
			get
			{
				return m_ColumnToSort;
			}
		}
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
	}
}
