/*
 * Drives Excel through COM interop to turn Excel XML spreadsheets into Open XML workbooks and to
 * open, edit and save template workbooks. Every interop call runs with the thread culture switched
 * to en-US and switched back afterwards. Static methods restore the culture saved on entry, and
 * instance methods restore m_oldCI. A conversion runs in this order: CreateExcel2007 starts Excel
 * and checks its version, ConvertXmlFileToXlsAndGetWorkbook opens the XML and saves it,
 * SaveAndCloseWorkbook closes it, and DestroyExcelApplication closes any leftover books and ends
 * the process. If any step throws, the output file is deleted.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;

using Excel = Microsoft.Office.Interop.Excel;
using ExcelData = ReportWriters.ReportFormatters.Reporter.Excel.ExcelData;
using ChartType = ReportWriters.ReportFormatters.Reporter.Excel.ChartType;
using XlsSheet = ReportWriters.ReportFormatters.Reporter.Excel.XlsSheet;
using DataSetUtilities;
using ReportWriters.ReportFormatters.Reporter.Visio;
using System.Threading;

namespace ReportWriters
{
	/// <summary>
	/// Thrown by CheckVersion when the running Excel reports a version below the one required; the
	/// message includes the installed version.
	/// </summary>
	public class WrongExcelVersionException : Exception
	{
		public WrongExcelVersionException(string message) : base(message)
		{
		}
	}


	public class ExcelObjectModelEngine
	{
		#region public members

		public const string OpenXmlExcelFormatExtension = "xlsx";

		/// <summary>
		/// 2^20 rows, checked by the conversion methods against the longest sheet's row count.
		/// </summary>
		public const int MaxAvailableRowsPerSheetForExcel2007 = 1048576;

		/// <summary>
		/// 2^16 rows.
		/// </summary>
		public const int MaxAvailableRowsPerSheetForExcel2003 = 65536;

		/// <summary>
		/// Compared by value with Version.Parse of Application.Version, so "12.0" equals it and
		/// "14.0" does not.
		/// </summary>
		public static readonly Version Excel2007Version = new Version(12, 0); // v12.0

		#endregion


		#region private fields

		readonly CultureInfo defaultCulture = new CultureInfo("en-US");

		#endregion

		#region protected fields

		/// <summary>
		/// Captured by the field initializer when the instance is constructed, so instance helpers
		/// restore the culture of that moment, not the culture current at each call.
		/// </summary>
		protected CultureInfo m_oldCI = Thread.CurrentThread.CurrentCulture;

		#endregion

		#region constructors

		public ExcelObjectModelEngine()
		{
		}

		#endregion

		#region windows dll import members

		/// <summary>
		/// Maps Excel's main window handle to its process id, so DestroyExcelApplication can find
		/// and kill the process.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		private static extern uint GetWindowThreadProcessId(int hWnd, ref int lpdwProcessId);

		#endregion


		#region protected methods

		const string Provider = "OLEDB;Provider=Microsoft.ACE.OLEDB.12.0;";
		const string JetInfo = "Jet OLEDB:Engine Type=35;";
		protected static string GetConnectionString(string sourceFileName)
		{
			// The file name is inserted as given, between the ACE 12.0 provider and the Jet engine
			// type; the result is logged before it is returned.
			string connectionString = Provider + "Data Source=" + sourceFileName + ";" + JetInfo;
			Logger.LogString("GetConnectionString result: " + connectionString);
			return connectionString;
		}

		protected static string GetTemplateFileName(string templateName)
		{
			// A custom copy wins if present: for "report.xlsx" the method returns
			// "<folder>/report_custom.xlsx" when that file exists, else "<folder>/report.xlsx".
			string dirName = Utils.GetTemplateFolderPath();
			string templateFileNameNoExt = Path.GetFileNameWithoutExtension(templateName);
			string templateFileExt = Path.GetExtension(templateName);
			string customTemplate = dirName + Path.DirectorySeparatorChar + templateFileNameNoExt + "_custom" + templateFileExt;
			if (File.Exists(customTemplate))
				return customTemplate;
			return dirName + Path.DirectorySeparatorChar + templateName;
		}

		#region excel interop helpers

		#region create/destroy xml-converted Excel sets

		public static Excel.Workbook ConvertXmlFileToXlsAndGetWorkbook(Excel.Application excelApp,
			string excelXmlFileName, string xlsFile)
		{
			Logger.LogString("ConvertXmlFileToXlsAndGetWorkbook");

			// Thread.CurrentThread.CurrentCulture has to be set only there
			CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
			// Forced to en-US for the Open and SaveAs calls; the finally block puts the saved
			// culture back even when either call throws.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				Logger.LogString("Opening Xml " + excelXmlFileName + "...");
				// UpdateLinks is 1 and ReadOnly is false, so the opened workbook can be saved
				// under a new name.
				Excel.Workbook wrk_book = excelApp.Workbooks.Open(excelXmlFileName, 1, false,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing);
				Logger.LogString("Opened. Saving Xls...");
				// Saves in Open XML (xlsx) format with exclusive access whatever the extension of
				// xlsFile. The workbook stays open and is returned, so the caller must close it,
				// as ConvertXmlToXls does with SaveAndCloseWorkbook.
				wrk_book.SaveAs(xlsFile, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive,
					Excel.XlSaveConflictResolution.xlLocalSessionChanges,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				Logger.LogString("Saved.");
				return wrk_book;
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = oldCI;
			}
		}

		protected Excel.Workbook OpenWorkbook(Excel.Application excelApp, string fileName)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			Logger.LogString("Open Workbook.");
			Excel.Workbook wrk_book = excelApp.Workbooks.Open(fileName, 1, false, Type.Missing, Type.Missing,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
				Type.Missing, Type.Missing, Type.Missing);
			Thread.CurrentThread.CurrentCulture = m_oldCI;
			return wrk_book;
		}

		protected void SaveWorkbook(Excel.Workbook wrk_book, string fileName)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			wrk_book.SaveAs(fileName, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing,
				Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive,
				Excel.XlSaveConflictResolution.xlLocalSessionChanges,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing);
			Thread.CurrentThread.CurrentCulture = m_oldCI;
		}

		protected void SaveWorkbook(Excel.Workbook wrk_book)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			wrk_book.Save();
			Thread.CurrentThread.CurrentCulture = m_oldCI;
		}

		protected Excel.PivotTable GetPivotTable(Excel.Workbook pivot_wrk_book, String WorkSheetName,
			String PivotTableName)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			// Worksheet and pivot table are both looked up by name in the workbook's collections.
			Excel.PivotTable pivot_table = (Excel.PivotTable)(pivot_wrk_book.Worksheets[WorkSheetName]
				as Excel.Worksheet).PivotTables(PivotTableName);
			Thread.CurrentThread.CurrentCulture = m_oldCI;
			return pivot_table;
		}

		protected Excel.Worksheet GetWorkSheet(Excel.Workbook pivot_wrk_book, String WorkSheetName)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			Excel.Worksheet pivot_excel_sheet = (Excel.Worksheet)pivot_wrk_book.Worksheets[WorkSheetName];
			Thread.CurrentThread.CurrentCulture = m_oldCI;
			return pivot_excel_sheet;
		}

		protected void ChangeChartTitle(Excel.Workbook pivot_wrk_book, String WorkSheetName, int chartIndex, String chartTitle)
		{
			Excel.Worksheet ws = GetWorkSheet(pivot_wrk_book, WorkSheetName);

			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			// ChartObjects takes a 1-based index, as Excel collections do, so chartIndex 1 is the
			// first chart on the sheet.
			Excel.Chart pivot_chart = (Excel.Chart)((Excel.ChartObject)ws.ChartObjects(chartIndex)).Chart;
			pivot_chart.ChartTitle.Text = chartTitle;
			Thread.CurrentThread.CurrentCulture = m_oldCI;
		}

		/// <summary>
		/// Deletes the surplus charts and the given columns of a worksheet
		/// </summary>
		protected void DeleteWorkSheetColumns(Excel.Workbook pivot_wrk_book, String WorkSheetName,
			int categoriesCount, String range)
		{
			Excel.Worksheet ws = GetWorkSheet(pivot_wrk_book, WorkSheetName);

			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			// Deletes chart objects from index 25 down to categoriesCount + 1, keeping charts
			// 1..categoriesCount; with categoriesCount 3, charts 25 through 4 go. Going downward
			// keeps the lower indices unchanged while deleting.
			for (int i = 25; i >= categoriesCount + 1; i--)
			{
				Excel.ChartObject objChart = (Excel.ChartObject)ws.ChartObjects(i);
				objChart.Delete();
			}
			// range is a column address such as "D:F"; remaining columns shift left into the gap.
			Excel.Range r = (Excel.Range)ws.Columns[range, Type.Missing];
			r.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);
			Thread.CurrentThread.CurrentCulture = m_oldCI;
		}
		#endregion

		#endregion


		#region create/destroy

		public static void SaveAndCloseWorkbook(Excel.Workbook wrk_book)
		{
			if (wrk_book != null)
			{
				// Thread.CurrentThread.CurrentCulture has to be set only there
				CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				try
				{
					// Close with SaveChanges true saves any changes before closing; a null
					// workbook is ignored, so callers can pass a workbook that was never opened.
					wrk_book.Close(true, Type.Missing, Type.Missing);
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = oldCI;
				}
			}
		}

		public static void DestroyExcelApplication(Excel.Application excelApp)
		{
			if (excelApp != null)
			{
				// Thread.CurrentThread.CurrentCulture has to be set only there
				CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				try
				{
					// Each open workbook is closed without saving before Excel quits.
					foreach (Excel.Workbook book in excelApp.Workbooks)
					{
						if (book != null)
						{
							book.Close(false, Type.Missing, false);
						}
					}


					int hwnd = excelApp.Hwnd;
					int pid = -1;
					GetWindowThreadProcessId(hwnd, ref pid);

					Process excelProcess = null;
					try
					{
						// ArgumentException means no process has that id any more; it is logged
						// and only Quit runs.
						excelProcess = Process.GetProcessById(pid);
					}
					catch (ArgumentException argumentEx)
					{
						Logger.LogException(argumentEx);
						// for some reason, Excel application closed itself.
					}
					excelApp.Quit();
					if (excelProcess != null)
					{
						// Kill after Quit ends the Excel process even if Quit leaves it running.
						excelProcess.Kill();
						excelProcess.Dispose();
					}
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = oldCI;
				}
			}
		}

		#region create Excel2007

		protected static Excel.Application CreateExcel2007(string notSupportedMsg)
		{
			CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			Excel.Application excelApp;
			try
			{
				try
				{
					excelApp = new Excel.ApplicationClass();
				}
				catch (Exception)
				{
					// Any failure to create the COM object becomes a plain Exception carrying
					// notSupportedMsg.
					throw new Exception(notSupportedMsg);
				}
				if (excelApp == null)
					throw new Exception(notSupportedMsg);
				// Runs outside the inner try, so a WrongExcelVersionException reaches the caller
				// unwrapped.
				CheckVersion(excelApp, Excel2007Version, notSupportedMsg);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = oldCI;
			}
			return excelApp;
		}

		public static Excel.Application CreateExcel2007()
		{
			return CreateExcel2007(Properties.Resources.Excel2007Supported + ".");
		}

		#endregion

		private static void CheckVersion(Excel.Application app, Version correctVersion, string notSupportedMsg)
		{
			// Parses Application.Version, for example "11.0", which is below 12.0 and throws;
			// "12.0" or higher passes.
			if (Version.Parse(app.Version) < correctVersion)
				throw new WrongExcelVersionException("You have Excel " + app.Version + " installed on the computer. " +
					notSupportedMsg);
		}

		#endregion

		#region converts

		public static void ConvertXmlToXls(string sourceXmlFileName, string destXlsFileName, int longestSheetRowCount)
		{
			Excel.Application excelApp = null;
			try
			{
				excelApp = CreateExcel2007();
				// check rows count only for Excel 2007
				if (GetVersion(excelApp) == Excel2007Version &&
					longestSheetRowCount > MaxAvailableRowsPerSheetForExcel2007)
					throw new WarningException("Report is too large to be opened.");
				Excel.Workbook wrk_book = null;
				try
				{
					wrk_book = ConvertXmlFileToXlsAndGetWorkbook(excelApp, sourceXmlFileName, destXlsFileName);
				}
				finally
				{
					// Runs even if conversion throws, and ignores a null workbook when Open itself
					// failed.
					SaveAndCloseWorkbook(wrk_book);
				}
				DestroyExcelApplication(excelApp);
			}
			catch (Exception)
			{
				// On any failure Excel is shut down and a partly written output file is removed
				// before the exception is rethrown.
				DestroyExcelApplication(excelApp);
				if (File.Exists(destXlsFileName))
					File.Delete(destXlsFileName);
				throw;
			}
		}

		public static void ConvertXmlToXlsAndShowInExcel(string sourceXmlFileName, string destXlsFileName,
			int longestSheetRowCount)
		{
			Excel.Application excelApp = null;
			try
			{
				excelApp = CreateExcel2007();
				// check rows count only for Excel 2007
				if (GetVersion(excelApp) == Excel2007Version &&
					longestSheetRowCount > MaxAvailableRowsPerSheetForExcel2007)
					throw new WarningException("Report is too large to be opened.");
				Excel.Workbook wrk_book = ConvertXmlFileToXlsAndGetWorkbook(excelApp, sourceXmlFileName, destXlsFileName);
				// On success Excel is left running and visible with the converted workbook open,
				// so the user gets it; cleanup happens only in the catch block.
				excelApp.Visible = true;
			}
			catch (Exception)
			{
				DestroyExcelApplication(excelApp);
				if (File.Exists(destXlsFileName))
					File.Delete(destXlsFileName);
				throw;
			}
		}

		#endregion

		#endregion

		public static Version GetVersion(Excel.Application excelApp)
		{
			// Throws if Application.Version is not in major.minor form.
			return Version.Parse(excelApp.Version);
		}

	}

}
