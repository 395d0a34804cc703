/*
 * Helpers for CarlosAg.ExcelXmlWriter styles. They add continuous borders on all four sides of a
 * worksheet style, and they copy the styles of an ICellStylesLib into a workbook's style
 * collection.
 */
using System;
using CarlosAg.ExcelXmlWriter;

namespace ReportWriters
{
	public static class CellStyles
	{
		/// <summary>
		/// Sets the all borders of the specified worksheet style to one.
		/// </summary>
		/// <param name="worksheetStyle">The worksheet style.</param>
		public static void SetAllBorders(WorksheetStyle worksheetStyle)
		{
			worksheetStyle.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 1);
			worksheetStyle.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
			worksheetStyle.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
			worksheetStyle.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
		}

		/// <summary>
		/// Adds the same four continuous borders as the overload above, but with a line weight
		/// chosen by the caller instead of 1.
		/// </summary>
		public static void SetAllBorders(WorksheetStyle worksheetStyle, int weight)
		{
			worksheetStyle.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, weight);
			worksheetStyle.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, weight);
			worksheetStyle.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, weight);
			worksheetStyle.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, weight);
		}

		/// <summary>
		/// Adds the styles.
		/// </summary>
		/// <param name="theBook">The book.</param>
		/// <param name="stylesLib">The styles lib.</param>
		public static void AddStyles(Workbook theBook, ICellStylesLib stylesLib)
		{
			// Both arguments are checked first, so a null is reported with the name of the missing
			// object before any style is copied.
			if (theBook == null)
				throw new InvalidOperationException("Failed in adding styles library because Workbook object reference is null.");
			if (stylesLib == null)
				throw new InvalidOperationException("Failed in adding styles library because CellStylesLibrary object reference is null.");

			// Adds the styles in the order the library enumerates them. Nothing here checks for
			// duplicates.
			foreach (WorksheetStyle singleStyle in stylesLib.Styles)
				theBook.Styles.Add(singleStyle);
		}
	}
}
