/*
 * Builds the Excel storage report by running Excel through COM interop. CreateStorageReport first
 * converts the XML storage matrix into a workbook file and closes it. It then opens the
 * Storage_Report.xlsx template and points the template's pivot tables at that file through one
 * shared workbook connection. Next it writes the path, date, title and optional license text into
 * named cells, saves the result, and then shows Excel or shuts it down according to Utils.Hidden.
 * Around several interop calls the thread culture is set to en-US and then restored from m_oldCI.
 * On any failure, Excel is destroyed, output files are deleted and the exception is raised again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.IO;

using Microsoft.Office.Interop.Excel;

namespace ReportWriters
{
	/// <summary>
	/// Summary description for StorageExcelObjectModelEngine.
	/// </summary>
	public class StorageExcelObjectModelEngine : ExcelObjectModelEngine
	{
		private const string TEMPLATE_NAME = "Storage_Report.xlsx";
		/// <summary>
		/// Category titles whose names, when they match a pivot field, turn that field into a page
		/// filter.
		/// </summary>
		private List<BusinessViewHelper.Category> m_Categories;

		public StorageExcelObjectModelEngine(List<BusinessViewHelper.Category> categories)
		{
			m_Categories = categories;
		}
		#region support methods
		private WorkbookConnection CreateWorkbookConnection(Microsoft.Office.Interop.Excel.Workbook pivot_wrk_book, string StorageMatrixFileName)
		{
			// The culture is set to en-US only for the Connections.Add call and is restored right
			// after it.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			string connectionString = GetConnectionString(StorageMatrixFileName);
			Logger.LogString("Connection String: " + connectionString);
			// The connection reads the "Data$" sheet of the matrix file as a table (command type
			// 3).
			WorkbookConnection wrk_book_connection = pivot_wrk_book.Connections.Add("Storage Report Sheet1$"/*Name*/, ""/*Description*/,
				connectionString, "Data$" /*source*/, 3/*xlCmdTable*/);
			Thread.CurrentThread.CurrentCulture = m_oldCI;
			return wrk_book_connection;
		}

		private void AddCustomInfo(Microsoft.Office.Interop.Excel.Worksheet wrk_sheet, ExcelReportCustomInfo custom_info)
		{
			// The sheet must define the named ranges PathDate and Title; they receive text through
			// FormulaLocal.
			wrk_sheet.get_Range("PathDate", "PathDate").FormulaLocal = custom_info.CollectionPathAndDate;
			wrk_sheet.get_Range("Title", "Title").FormulaLocal = custom_info.ReportCaption;
			// The license line is optional; when present, its message is both the cell text and
			// the hyperlink's display text.
			if (custom_info.LicenseInformation != null)
			{
				Microsoft.Office.Interop.Excel.Range range = wrk_sheet.get_Range("LicenseInfo", "LicenseInfo");
				range.FormulaLocal = custom_info.LicenseInformation.Message;
				wrk_sheet.Hyperlinks.Add(range, custom_info.LicenseInformation.Link, Type.Missing, Type.Missing, custom_info.LicenseInformation.Message);
			}
		}

		private void AddCustomInfo(Microsoft.Office.Interop.Excel.Workbook wrk_book, ExcelReportCustomInfo cust_info)
		{
			// All three sheets must exist in the template under these exact names.
			AddCustomInfo((Microsoft.Office.Interop.Excel.Worksheet)wrk_book.Worksheets["Datastores"], cust_info);
			AddCustomInfo((Microsoft.Office.Interop.Excel.Worksheet)wrk_book.Worksheets["Virtual Disks"], cust_info);
			AddCustomInfo((Microsoft.Office.Interop.Excel.Worksheet)wrk_book.Worksheets["Logical Disks"], cust_info);
		}
		#endregion support methods

		#region public methods
		// Connects Pivot Tables to data from Excel Xml Reports
		public void AttachRealData( Microsoft.Office.Interop.Excel.Workbook StorageReportWrkBook, string StorageMatrixFileName)
		{


			// One connection is created and shared by all three pivot tables.
			WorkbookConnection wrk_book_connection = this.CreateWorkbookConnection(StorageReportWrkBook,
				StorageMatrixFileName);

            PivotTable pt;
            pt = this.GetPivotTable(StorageReportWrkBook,
                "Datastores",
                "Datastores");            
            // The Datastores pivot is only re-pointed; it gets no filters and no collapse.
            pt.ChangeConnection(wrk_book_connection);

            pt = this.GetPivotTable(StorageReportWrkBook,
                "Virtual Disks",
                "Virtual Disks");
            pt.ChangeConnection(wrk_book_connection);
            // Fields are searched after the connection change, so the search sees the fields of
            // the new data.
            AddCustomAttributesToFilter(pt);
            try
            {
                // Failure to collapse is ignored, so the report is still produced when the field
                // is absent or cannot be collapsed.
                this.CollapseEntireField(pt, "Virtual Machine");
            }
            catch (SystemException)
            {
            }
            pt = this.GetPivotTable(StorageReportWrkBook,
                "Logical Disks",
                "Logical Disks");
            pt.ChangeConnection(wrk_book_connection);
            AddCustomAttributesToFilter(pt);
            try
            {
                this.CollapseEntireField(pt, "Virtual Machine");
            }
            catch (SystemException)
            {
            }
        }

        #region Custom Attributes
        /// <summary>
        /// The culture is set to en-US around the whole probe and restored at the end.
        /// </summary>
        private void AddCustomAttributesToFilter(PivotTable pt)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Fields are probed by index from 1 to 49. An index past the pivot's field count
            // throws, and the catch skips it, so at most 49 fields are examined.
            for (int index = 1; index < 50; ++index)
            {
                try
                {
                    PivotField pageField = (PivotField)pt.PivotFields(index);
                    // The match is an exact, case-sensitive comparison of each category Title with
                    // the field name. A null m_Categories throws here, is caught, and leaves the
                    // field unchanged.
                    if (m_Categories.Find(delegate(BusinessViewHelper.Category cat) { return cat.Title == pageField.Name; }) != null)
                    {
                        // Matching fields become page (filter) fields of the pivot.
                        pageField.Orientation = XlPivotFieldOrientation.xlPageField;
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }
            Thread.CurrentThread.CurrentCulture = m_oldCI;
        }
        #endregion
        //=========================================================
        // Section: Methods to create Excel Storage Report

        //=========================================================
        // Method: ConvertXmlToXlsAndShowInExcel
        public void ConvertXmlToXlsAndShowInExcel(string ExcelXmlFileName, ReportFormatters.Reporter.Visio.Utils.ReportsPathInfo rep_path_info)
        {
            Microsoft.Office.Interop.Excel.Application r_appExcel = null;

            try
            {
                // Init Excel
                r_appExcel = ExcelObjectModelEngine.CreateExcel2007();
                // The inventory workbook is written to InventoryReport_FileName, and Excel is then
                // shown to the user.
                ExcelObjectModelEngine.ConvertXmlFileToXlsAndGetWorkbook(r_appExcel,
                    ExcelXmlFileName,
                    rep_path_info.InventoryReport_FileName);

                r_appExcel.Visible = true;
            }
            catch (Exception ex)
            {
                ExcelObjectModelEngine.DestroyExcelApplication(r_appExcel);
                // A partly written inventory file is removed before the exception is raised again.
                if (File.Exists(rep_path_info.InventoryReport_FileName))
                {
                    File.Delete(rep_path_info.InventoryReport_FileName);
                }
                Thread.CurrentThread.CurrentCulture = m_oldCI;
                throw ex;
            }
        }
        private void CollapseEntireField(PivotTable pt, string FieldName)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            ((PivotField)pt.PivotFields(FieldName)).ShowDetail = false;
            Thread.CurrentThread.CurrentCulture = m_oldCI;
        }

        public void CreateStorageReport(string ExcelXmlStorageMatrix, ExcelReportCustomInfo custom_info)
        {
            // PathInfo must be set, because its file names are used both for output and for
            // cleanup.
            ReportFormatters.Reporter.Visio.Utils.ReportsPathInfo rep_path_info = custom_info.PathInfo;

            Microsoft.Office.Interop.Excel.Application r_appExcel = null;
            try
            {
                // Init Excel
                r_appExcel = ExcelObjectModelEngine.CreateExcel2007();
                Microsoft.Office.Interop.Excel.Workbook wrkBookStorageMatrix = ExcelObjectModelEngine.ConvertXmlFileToXlsAndGetWorkbook(
                    r_appExcel,
                    ExcelXmlStorageMatrix,
                    rep_path_info.StorageMatrix_FileName
                    );
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // The matrix workbook is closed without saving. The pivot connection later reads
                // the matrix from its file on disk.
                wrkBookStorageMatrix.Close(false, Type.Missing, false);
                Thread.CurrentThread.CurrentCulture = m_oldCI;

                // The template comes from the templates location under the fixed name
                // Storage_Report.xlsx.
                string templateFilePath = ExcelObjectModelEngine.GetTemplateFileName(TEMPLATE_NAME);
                Microsoft.Office.Interop.Excel.Workbook wrkBookStorageReport = OpenWorkbook(r_appExcel, templateFilePath);

                // Must run before AddCustomInfo and SaveWorkbook, so that the saved report holds
                // the re-pointed pivots.
                this.AttachRealData(wrkBookStorageReport, rep_path_info.StorageMatrix_FileName);

                // add custom info
                AddCustomInfo(wrkBookStorageReport, custom_info);

                SaveWorkbook(wrkBookStorageReport, rep_path_info.StorageReport_FileName);

                // When Hidden is set, the report is saved, closed and Excel is released. Otherwise
                // Excel stays open with the workbook visible.
                if (!ReportFormatters.Reporter.Visio.Utils.Hidden)
                    r_appExcel.Visible = true;
                else
                {
                    ExcelObjectModelEngine.SaveAndCloseWorkbook(wrkBookStorageReport);
                    ExcelObjectModelEngine.DestroyExcelApplication(r_appExcel);
                }
            }
            catch (Exception ex)
            {
                ExcelObjectModelEngine.DestroyExcelApplication(r_appExcel);
                // Both the matrix and the report files are deleted so a failed run leaves no
                // output behind.
                if (File.Exists(rep_path_info.StorageMatrix_FileName))
                {
                    File.Delete(rep_path_info.StorageMatrix_FileName);
                }
                if (File.Exists(rep_path_info.StorageReport_FileName))
                {
                    File.Delete(rep_path_info.StorageReport_FileName);
                }
                Thread.CurrentThread.CurrentCulture = m_oldCI;
                throw ex;
            }
        }
        #endregion
    }
}
