/*
 * Builds the fixed set of named Excel XML worksheet styles a report uses. The constructor creates
 * each style once, and Styles hands the whole list to the writer. Each style is keyed by one of
 * the static name properties at the end, and cells refer to a style by that same string. The date
 * style reads the current thread's culture when the object is built, so an instance keeps the
 * format of the culture it was created under.
 */
using System.Collections.Generic;
using System.Threading;
using CarlosAg.ExcelXmlWriter;

namespace ReportWriters {
	/// <summary>
	/// this class controls the number of Defaults, Headers, Titles that an assessment
	/// report has. 
	/// </summary>
	public class CellStylesLibChangeManagement : ICellStylesLib {
		/// <summary>
		/// Filled only in the constructor, and its insertion order is the order the styles are
		/// exposed in.
		/// </summary>
		private readonly List<WorksheetStyle> _styles = new List<WorksheetStyle>();
		public CellStylesLibChangeManagement() {
			_styles.Add(CreateDefaultStyle());
			_styles.Add(CreateBottom2BorderStyle());
			_styles.Add(CreateBoldCalibriStyle());
			_styles.Add(CreateDateTimeStyle());
			_styles.Add(CreateWorksheetTitleStyle());
			_styles.Add(CreateBoldCambriaStyle());
		}

		/// <summary>
		/// Callers enumerate the six styles in the order the constructor added them.
		/// </summary>
		public IEnumerable<WorksheetStyle> Styles {
			get {
				return _styles;
			}
		}

		private WorksheetStyle CreateDefaultStyle() {
			return new WorksheetStyle(Default) {
				Name = "Normal",
				Font = { FontName = "Calibri", Color = "#000000" },
				Alignment = { Vertical = StyleVerticalAlignment.Center}
			};
		}

		private WorksheetStyle CreateBottom2BorderStyle() {
			// you need a bottom twice border style
			var style = new WorksheetStyle(Bottom2Border);
			style.Font.Bold = true;
			style.Alignment.WrapText = false;
			style.Font.FontName = "Calibri";
			style.Font.Color = "#000000";
			// Adds a double-line bottom border of weight 3; this is the only style here that
			// carries a border.
			style.Borders.Add(
				StylePosition.Bottom,
				LineStyleOption.Double,
				3);
			return style;
		}

		private WorksheetStyle CreateBoldCalibriStyle() {
			// use this style for normal headers
			var style = new WorksheetStyle(BoldCalibri);
			style.Font.Bold = true;
			style.Alignment.WrapText = false;
			style.Font.FontName = "Calibri";
			style.Font.Color = "#000000";
			return style;
		}

		private WorksheetStyle CreateBoldCambriaStyle() {
			// use this style for chapter headers. 
			var style = new WorksheetStyle(BoldCambria);
			style.Font.Bold = true;
			style.Alignment.WrapText = false;
			style.Font.FontName = "Cambria";
			style.Font.Size = 14;
			style.Font.Color = "#003366";
			return style;
		}

		private WorksheetStyle CreateDateTimeStyle() {
			var style = new WorksheetStyle(DateTime);
			// formats with the current culture.
			string lcid = Thread.CurrentThread.CurrentCulture.LCID.ToString("x");
			// With "409" the format becomes [$-409]m/d/yy\ h:mm\ AM/PM;@, a short date with a
			// 12-hour time in that locale. The trailing ;@ section shows text values as they are.
			style.NumberFormat = "["+"$-"+lcid+"]m/d/yy\\ h:mm\\ AM/PM;@";
			return style;
		}

		private WorksheetStyle CreateWorksheetTitleStyle() {
			// used for the worksheet title: Executive Summary, for example
			return new WorksheetStyle(WorksheetTitle) {
				Font = { FontName = "Cambria", Size = 26, Color = "#003366" },
				Alignment = {Horizontal = StyleHorizontalAlignment.Center, Vertical = StyleVerticalAlignment.Center}
			};
		}

		/// <summary>
		/// Style IDs: each creation method passes one of these to WorksheetStyle, and a cell must
		/// use the same string to get that style.
		/// </summary>
		public static string Default { get { return "Default";  } }
		public static string Bottom2Border { get { return "Bottom2Border"; } }
		public static string BoldCalibri { get { return "BoldCalibri"; } }
		public static string BoldCambria { get { return "BoldCambria"; } }
		public static string DateTime { get { return "DateTime"; } }
		public static string WorksheetTitle { get { return "WorkSheetTitle"; } }
	}
}
