/*
 * Builds a raw-data Excel report through COM interop. CreateRawDataReport converts the source XML
 * to an Open XML workbook; LinkTemplate then opens the template, points its ordered OLE DB
 * connections at that file, refreshes them and the pivot caches, and fits the Storage Allocated
 * sheet to the categories before the workbook is saved. GetReportFilter opens the same template
 * only to read its filter sheet. Interop steps are separated by polls of CalculationState that
 * retry on busy-server COM errors. Thread culture is set to en-US around some calls and restored
 * to the inherited m_oldCI, also on failure paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Linq;

namespace ReportWriters
{
    public class RawDataExcelObjectModelEngine : ExcelObjectModelEngine
    {
        /// <summary>
        /// COM HRESULTs checked by the wait loops: the retry-later code makes both loops sleep and
        /// try again, and in WaitForExcel the first two request-failure codes make it retry at
        /// once.
        /// </summary>
        private const uint RPC_E_SERVERCALL_RETRYLATER = 0x8001010A;
        private const uint RPC_E_SERVERCALL_COUDNTMAKEREQUEST = 0x800706BA;
        private const uint RPC_E_SERVERCALL_COUDNTMAKEREQUEST2 = 0x800706BF;
        private const uint RPC_E_SERVERCALL_COUDNTMAKEREQUEST3 = 0x800706BE;
        /// <summary>
        /// Category count at or above which no columns are deleted; it equals the number of entries
        /// in rangeLimit, so any count below it is a valid index there.
        /// </summary>
        private const int MAX_BUSINESS_VIEW_CATEGORY_COUNT = 25;
        /// <summary>
        /// Upper bound on polls in both wait loops; WaitForExcel also sends it as a progress value.
        /// </summary>
        private const int MaxRetry = 50;
        /// <summary>
        /// Worksheet name GetReportFilter reads, matched case-sensitively.
        /// </summary>
        private const string SHEET_FILTER = "filter";
        /// <summary>
        /// LinkTemplate applies the category handling only to templates whose path ends with this
        /// name, compared case-insensitively.
        /// </summary>
        public const string TEMPLATE_NAME = "Raw_Data.xlsx";

        private readonly string _reportName;
        /// <summary>
        /// Recomputed on each read from the resource text and the report name, then passed to
        /// CreateExcel2007 by both public entry points.
        /// </summary>
        private string SupportString { get { return GetSupportString(_reportName); } }
        private static string GetSupportString(string reportName)
        {
            return Properties.Resources.Excel2007Supported + " for " + reportName;
        }

        private readonly string _rawDataTemplateName;
        private readonly Notificator _notificator;
        private readonly DataSetLib.DataSetModels.DataSetClassifiedDataBanner _bannerSettings;

        /// <summary>
        /// The template name is used by both GetReportFilter and CreateRawDataReport;
        /// bannerSettings is read each time AppendClassifiedBanners runs.
        /// </summary>
        public RawDataExcelObjectModelEngine(string reportName, string rawDataTemplateName, Notificator notificator, DataSetLib.DataSetModels.DataSetClassifiedDataBanner bannerSettings)
        {
            _reportName = reportName;
            _rawDataTemplateName = rawDataTemplateName;
            _notificator = notificator;
            _bannerSettings = bannerSettings;
        }

        /// <summary>
        /// Reads a connection's sort key from its Description, which must start with source_data
        /// (any case), then a single space, then order=N. For example, "source_data order=3" yields
        /// 3. Anything else, including a non-numeric N or a doubled space, yields -1, and
        /// LinkTemplate skips such connections.
        /// </summary>
        private static int GetConnectionOrder(Microsoft.Office.Interop.Excel.WorkbookConnection connection)
        {
            var descriptionElements = connection.Description.Split(' ');
            if (descriptionElements.Length > 1 && string.Equals(descriptionElements[0], "source_data", StringComparison.OrdinalIgnoreCase))
            {
                var idPair = descriptionElements[1].Split('=');
                if (idPair.Length > 1 && string.Equals(idPair[0], "order", StringComparison.OrdinalIgnoreCase))
                {
                    if (int.TryParse(idPair[1], out int id))
                    {
                        return id;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Opens the template and rebinds it to datasourceFileName, returning the still-open
        /// workbook for the caller to add banners and save.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook LinkTemplate(Microsoft.Office.Interop.Excel.Application excelApp, string templateFileName, string datasourceFileName, List<BusinessViewHelper.Category> categories, bool isBusinessView)
        {
            Microsoft.Office.Interop.Excel.Workbook templateWrkbook = OpenTemplate(excelApp, templateFileName);
            _notificator.FireRunning("Linking Data.", "Linking Data.", 0);
            Logger.LogString("Getting source connections...");
            // Only connections with an order tag are rebound, in ascending order value, so they
            // refresh one after another in the order the template defines; untagged connections
            // keep their original source.
            foreach (var connection in templateWrkbook.Connections.Cast<Microsoft.Office.Interop.Excel.WorkbookConnection>().Select(c => new { Key = GetConnectionOrder(c), Value = c }).Where(c => c.Key != -1).OrderBy(k => k.Key).Select(v => v.Value))
            {
                Logger.LogString("Change connection string.");
                // Both the connection string and SourceDataFile are replaced before Refresh, so
                // the refresh reads the converted workbook.
                connection.OLEDBConnection.Connection = GetConnectionString(datasourceFileName);

                Logger.LogString("Change source file." +
                                 Environment.NewLine + "Current source file: " + connection.OLEDBConnection.SourceDataFile,
                                 Environment.NewLine);
                connection.OLEDBConnection.SourceDataFile = datasourceFileName;
                connection.Refresh();

                Logger.LogString("Changed. Refresh connection.");
                _notificator.FireRunning(2);

                // Waits before and after CalculateUntilAsyncQueriesDone so that background query
                // results are in place before the next connection is rebound.
                WaitForExcelCalculation(excelApp);
                excelApp.CalculateUntilAsyncQueriesDone();
                WaitForExcelCalculation(excelApp);
            }

            _notificator.FireRunning(60);
            Logger.LogString("Refresh Pivot Caches.");
            // Pivot caches are refreshed after all connections so they pick up the newly loaded
            // data.
            var pivotCaches = templateWrkbook.PivotCaches();
            WaitForExcelCalculation(excelApp);
            if (pivotCaches != null)
            {
                foreach (Microsoft.Office.Interop.Excel.PivotCache pivotCache in pivotCaches)
                {
                    pivotCache.Refresh();
                    WaitForExcelCalculation(excelApp);
                }
            }

            if (templateFileName.ToUpper().EndsWith(TEMPLATE_NAME.ToUpper()))
            {
                ProcessCustomAttributes(templateWrkbook, categories, isBusinessView);
            }

            Logger.LogString("Linking completed.");
            _notificator.FireRunning(100);

            return templateWrkbook;
        }

        /// <summary>
        /// Adjusts the layout to the Business View categories. Depending on the mode it hides one
        /// sheet, trims unused category columns, makes each category title a row field of its own
        /// pivot table, and retitles the matching chart.
        /// </summary>
        private void ProcessCustomAttributes(Microsoft.Office.Interop.Excel.Workbook templateWrkBook, List<BusinessViewHelper.Category> categories, bool isBusinessView)
        {
            // In Business View mode the Storage sheet is hidden; otherwise Storage Allocated is
            // hidden when there are no categories.
            if (isBusinessView)
            {
                var sheet = this.GetWorkSheet(templateWrkBook, "Storage");
                // Culture is switched to en-US only for the Visible assignment and is put back
                // right after.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
                sheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                Thread.CurrentThread.CurrentCulture = m_oldCI;
            }
            else if (categories.Count == 0)
            {
                var sheet = this.GetWorkSheet(templateWrkBook, "Storage Allocated");
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
                sheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                Thread.CurrentThread.CurrentCulture = m_oldCI;
            }

            // Business View Data
            if (categories.Count > 0)
            {
                // Holds one entry per possible category count. Category blocks start three columns
                // apart (A, D, G, ...), so the entry at index Count begins at the first block past
                // the used ones; for example, 2 categories give "G:BV".
                var rangeLimit = new List<string>() { "A:BV", "D:BV", "G:BV", "J:BV", "M:BV", "P:BV", "S:BV", "V:BV", "Y:BV", "AB:BV", "AE:BV", "AH:BV", "AK:BV", "AN:BV", "AQ:BV", "AT:BV", "AW:BV", "AZ:BV", "BC:BV", "BF:BV", "BI:BV", "BL:BV", "BO:BV", "BR:BV", "BU:BV" };
                // At 25 or more categories no columns are deleted, and any smaller count is a
                // valid index into the 25-entry list.
                if (categories.Count < MAX_BUSINESS_VIEW_CATEGORY_COUNT)
                {
                    this.DeleteWorkSheetColumns(templateWrkBook, "Storage Allocated", categories.Count, rangeLimit[categories.Count]);
                }

                // catIndex is 1-based to match the pivot names SAPT1, SAPT2, ... and the chart
                // indices, while categories is 0-based.
                for (var catIndex = 1; catIndex <= categories.Count; catIndex++)
                {
                    var pivot = this.GetPivotTable(templateWrkBook, "Storage Allocated", "SAPT" + catIndex.ToString());
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
                    try
                    {
                        // A lookup that throws lands in the catch; the name check keeps the
                        // orientation change to exact, case-sensitive matches.
                        var pivotField = (Microsoft.Office.Interop.Excel.PivotField)pivot.PivotFields(categories[catIndex - 1].Title);
                        if (string.Equals(categories[catIndex - 1].Title, pivotField.Name, StringComparison.Ordinal))
                        {
                            pivotField.Orientation = Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlRowField;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure is reported as a warning and logged, and the loop goes on; the
                        // chart title below is still changed for this category.
                        string logString =
                            "Unable to attach data chart to Business View category " +
                            categories[catIndex - 1].Title + " due to unsupported characters in the category name. ";

                        _notificator.FireWarning(logString);
                        Logger.LogString(logString);
                        Logger.LogException(e);
                    }
                    finally
                    {
                        // Restores the culture whether or not the lookup failed.
                        Thread.CurrentThread.CurrentCulture = m_oldCI;
                    }

                    this.ChangeChartTitle(templateWrkBook, "Storage Allocated", catIndex, "Virtual Disk by " + categories[catIndex - 1].Title);
                }
            }
        }

        /// <summary>
        /// Opens a workbook and waits until Excel has finished calculating and answers calls,
        /// reporting progress 0 and then 80.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook OpenTemplate(Microsoft.Office.Interop.Excel.Application excelApp, string templateFileName)
        {
            var message = "Opening template.";
            _notificator.FireRunning(message, message, 0);
            Logger.LogString(message);
            var templateWrkBook = OpenWorkbook(excelApp, templateFileName);
            WaitForExcelCalculation(excelApp);
            WaitForExcel(excelApp);
            _notificator.FireRunning(80);
            return templateWrkBook;
        }

        /// <summary>
        /// Polls CalculationState up to MaxRetry times and returns as soon as it is xlDone. A
        /// pending state is logged and polled again at once, while a retry-later COM error first
        /// sleeps 5 seconds; any other COM error is rethrown. After 50 polls that do not reach
        /// xlDone it returns without error, so the caller continues.
        /// </summary>
        private void WaitForExcelCalculation(Microsoft.Office.Interop.Excel.Application excelApp)
        {
            for (var i = 0; i < MaxRetry; ++i)
            {
                try
                {
                    if (excelApp.CalculationState != Microsoft.Office.Interop.Excel.XlCalculationState.xlDone)
                    {
                        Logger.LogString("Opened. CalculationState: " + excelApp.CalculationState.ToString());
                    }
                    else
                    {
                        break;
                    }
                }
                catch (COMException comModelExceptionInner)
                {
                    Logger.LogString(comModelExceptionInner.Message);
                    var hResult = (uint)comModelExceptionInner.ErrorCode;
                    if (hResult == RPC_E_SERVERCALL_RETRYLATER)
                    {
                        Thread.Sleep(5000);
                    }
                    else
                    {
                        Logger.LogString("ComException with HRESULT: " + hResult.ToString("x"));
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Confirms that Excel answers a CalculationState call, retrying up to MaxRetry times.
        /// Retry-later sleeps 3 seconds, the first two request-failure codes retry at once, and
        /// other COM errors are rethrown. A failure of the progress notification is held, a stop
        /// message is sent, and that exception is rethrown only after the polling.
        /// </summary>
        private void WaitForExcel(Microsoft.Office.Interop.Excel.Application excelApp)
        {
            Exception exce = null;
            try
            {
                _notificator.FireRunning(MaxRetry);
            }
            catch (Exception excep)
            {
                Logger.LogString(excep.Message);
                exce = excep;
                int stopProgress;
                _notificator.FireRunning("Stopping... Please wait.", "Stopping.", 0, out stopProgress);
            }

            for (var i = 0; i < MaxRetry; ++i)
            {
                try
                {
                    // A null application returns at once, before the held-exception check at the
                    // end.
                    if (excelApp != null)
                    {
                        Logger.LogString("Opened. CalculationState: " + excelApp.CalculationState.ToString());
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
                catch (COMException comModelExceptionInner)
                {
                    Logger.LogString(comModelExceptionInner.Message);
                    var hResult = (uint)comModelExceptionInner.ErrorCode;
                    if (hResult == RPC_E_SERVERCALL_RETRYLATER)
                    {
                        Thread.Sleep(3000);
                    }
                    else if (hResult == RPC_E_SERVERCALL_COUDNTMAKEREQUEST || hResult == RPC_E_SERVERCALL_COUDNTMAKEREQUEST2)
                    {
                        continue;
                    }
                    else
                    {
                        Logger.LogString("ComException with HRESULT: " + hResult.ToString("x"));
                        throw comModelExceptionInner;
                    }
                }
            }

            if (exce != null)
            {
                throw exce;
            }
        }

        /// <summary>
        /// Starts Excel, opens the template, reads its filter sheet into a RawDataReportFilter and
        /// shuts Excel down. On failure Excel is destroyed, the culture is restored and the
        /// exception is rethrown.
        /// </summary>
        public RawDataReportFilter GetReportFilter()
        {
            var reportFilter = new RawDataReportFilter();

            Logger.LogString("Creating Excel...", Environment.NewLine);

            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                excelApp = CreateExcel2007(this.SupportString);

                var wrkBook = this.OpenTemplate(excelApp, _rawDataTemplateName);

                foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in wrkBook.Sheets)
                {
                    if (sheet.Name == SHEET_FILTER)
                    {
                        // The row-1 values of columns A, B, D and E only decide whether the loop
                        // starts; they are not stored.
                        var cellA1 = (Microsoft.Office.Interop.Excel.Range)sheet.Cells[1, 1];
                        var cellB1 = (Microsoft.Office.Interop.Excel.Range)sheet.Cells[1, 2];
                        var cellC1 = (Microsoft.Office.Interop.Excel.Range)sheet.Cells[2, 3];
                        var cellD1 = (Microsoft.Office.Interop.Excel.Range)sheet.Cells[1, 4];
                        var cellE1 = (Microsoft.Office.Interop.Excel.Range)sheet.Cells[1, 5];

                        var strA1 = cellA1.FormulaLocal.ToString();
                        var strB1 = cellB1.FormulaLocal.ToString();
                        var strC1 = cellC1.FormulaLocal.ToString();
                        var strD1 = cellD1.FormulaLocal.ToString();
                        var strE1 = cellE1.FormulaLocal.ToString();

                        // The transpose flag comes from row 2, column 3, and is set only by the
                        // exact text TRUE.
                        reportFilter.transpose = strC1.Equals("TRUE");
                        // Reads rows from 2 downward, adding each row's non-empty A, B, D and E
                        // values to their lists, and stops after a row where all four are empty.
                        // For example, with row 1 non-blank, rows 2 and 3 filled and row 4 blank,
                        // rows 2 and 3 are collected and row 4 ends the loop. Column C is not read
                        // here.
                        for (var i = 2; !string.IsNullOrEmpty(strA1) || !string.IsNullOrEmpty(strB1) || !string.IsNullOrEmpty(strD1) || !string.IsNullOrEmpty(strE1); i++)
                        {
                            strA1 = ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[i, 1]).FormulaLocal.ToString();
                            if (strA1 != string.Empty)
                            {
                                reportFilter.objects.Add(strA1);
                            }
                            strB1 = ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[i, 2]).FormulaLocal.ToString();
                            if (strB1 != string.Empty)
                            {
                                reportFilter.properties.Add(strB1);
                            }
                            strD1 = ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[i, 4]).FormulaLocal.ToString();
                            if (strD1 != string.Empty)
                            {
                                reportFilter.baseProperties.Add(strD1);
                            }
                            strE1 = ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[i, 5]).FormulaLocal.ToString();
                            if (strE1 != string.Empty)
                            {
                                reportFilter.basePropertyGroupPrefixes.Add(strE1);
                            }
                        }
                    }
                }

                WaitForExcelCalculation(excelApp);
                DestroyExcelApplication(excelApp);
            }
            catch (Exception exception)
            {
                Logger.LogString(exception.Message);
                DestroyExcelApplication(excelApp);
                Thread.CurrentThread.CurrentCulture = m_oldCI;
                throw;
            }
            return reportFilter;
        }

        /// <summary>
        /// Converts the source XML, links the template to it, adds banners, saves under the target
        /// name with the Open XML extension, and leaves Excel visible with the report open. On
        /// failure Excel is destroyed, any target file is deleted, the culture is restored and the
        /// exception is rethrown.
        /// </summary>
        public void CreateRawDataReport(string sourceDataFile, string targetFile, List<BusinessViewHelper.Category> categories, bool isBusinessView)
        {
            var sbExceptionMesssage = new StringBuilder();
            sbExceptionMesssage.AppendLine("Creating Template Report.");
            sbExceptionMesssage.AppendLine("Target File Name: ").Append(targetFile);
            sbExceptionMesssage.AppendLine("Template File Name: ").Append(_rawDataTemplateName);

            sbExceptionMesssage.AppendLine("Creating Excel...");

            Logger.LogString(sbExceptionMesssage.ToString(), Environment.NewLine);

            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                excelApp = CreateExcel2007(this.SupportString);

                Logger.LogString("Created. Link Template.");

                // The returned path of the converted workbook becomes the data source the
                // template's connections are bound to.
                var cvsLocation = ConvertXmlToExcelFormat(excelApp, sourceDataFile);

                WaitForExcelCalculation(excelApp);
                var templateWorkbook = LinkTemplate(excelApp, _rawDataTemplateName, cvsLocation, categories, isBusinessView);

                this.AppendClassifiedBanners(templateWorkbook, RawDataAnalyseReportSheetColumnsRanges);

                Logger.LogString("Saving Report.");

                Logger.LogString("Changing extension for target file.");
                _notificator.FireRunning("Saving Report.", "Saving Report.", 0);
                // The extension is forced to the inherited Open XML extension. Because targetFile
                // is reassigned, a later failure deletes the saved path, while a failure before
                // this line deletes the name as passed.
                targetFile = Path.ChangeExtension(targetFile, OpenXmlExcelFormatExtension);

                WaitForExcelCalculation(excelApp);
                Logger.LogString("New target file: " + targetFile);

                SaveWorkbook(templateWorkbook, targetFile);

                WaitForExcelCalculation(excelApp);
                Logger.LogString("Saved.");
                _notificator.FireRunning(100);
                // Excel is left running and visible for the user instead of being destroyed.
                excelApp.Visible = true;
            }
            catch (Exception exception)
            {
                Logger.LogString(exception.Message);
                ExcelObjectModelEngine.DestroyExcelApplication(excelApp);
                // After destroying, WaitForExcel still polls the same reference; with a null
                // application it returns at once.
                WaitForExcel(excelApp);

                if (File.Exists(targetFile))
                {
                    File.Delete(targetFile);
                }

                Thread.CurrentThread.CurrentCulture = m_oldCI;

                throw;
            }
        }

        /// <summary>
        /// Opens the XML source in Excel, adds banners, and saves it beside the source as an Open
        /// XML workbook with the same base name. It then closes it without saving again and deletes
        /// the XML file. For example, data.xml gives data.xlsx when the inherited extension is
        /// .xlsx.
        /// </summary>
        private string ConvertXmlToExcelFormat(Microsoft.Office.Interop.Excel.Application excelApp, string sourceFile)
        {
            var newFileName = Path.ChangeExtension(sourceFile, OpenXmlExcelFormatExtension);
            Logger.LogString("Converting xml from " + sourceFile + " to excel format " + newFileName);

            Logger.LogString("Opening Xml " + sourceFile + "...");
            // The arguments are UpdateLinks 1 and ReadOnly false.
            var rawDataWrkBook = excelApp.Workbooks.Open(sourceFile, 1, false);
            Logger.LogString("Opened. Saving Xls...");

            this.AppendClassifiedBanners(rawDataWrkBook, RawDataAnalyseDataSourceSheetColumnsRanges);
            rawDataWrkBook.SaveAs(newFileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                Microsoft.Office.Interop.Excel.XlSaveConflictResolution.xlLocalSessionChanges,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            Logger.LogString("Saved.");

            Logger.LogString("Closing Workbook...");
            rawDataWrkBook.Close(false);
            Logger.LogString("Closed.");

            Logger.LogString("Delete xml file...");
            // The source XML is deleted only after a successful save and close; a failure before
            // this point keeps it.
            File.Delete(sourceFile);
            Logger.LogString("Deleted.");

            return newFileName;
        }

        /// <summary>
        /// Only when the banner setting is enabled, draws a text banner over the first row of each
        /// worksheet whose name is a key in worksheetsRanges (case-insensitive), then doubles that
        /// row's height.
        /// </summary>
        private void AppendClassifiedBanners(Microsoft.Office.Interop.Excel.Workbook workbook,
            IDictionary<string, KeyValuePair<string, string>> worksheetsRanges)
        {
            if (!_bannerSettings.EnabledSensitiveContentBanner || workbook == null) return;

            // Converts the HTML color string to the OLE color value that the shape fill takes.
            var color = System.Drawing.ColorTranslator.ToOle(System.Drawing.ColorTranslator.FromHtml(
                _bannerSettings.SensitiveContentBannerColor));

            foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in workbook.Worksheets)
            {
                KeyValuePair<string, string> ranges;
                if (worksheetsRanges.TryGetValue(sheet.Name, out ranges))
                {
                    var range = sheet.Range[ranges.Key, ranges.Value];
                    var rowHeight = (double)range.RowHeight;
                    // Banner width is the sum of the column widths in the range (A1:O1, for
                    // example, covers 15 columns), and its height equals the current row height.
                    var rangeWidthSum = range.Columns.Cast<Microsoft.Office.Interop.Excel.Range>().Sum(column => (double)column.Width);

                    var shape = sheet.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 0, 0, (float)rangeWidthSum,(float) rowHeight);
                    // xlMove keeps the banner tied to its cells when they move.
                    shape.Placement = Microsoft.Office.Interop.Excel.XlPlacement.xlMove;
                    shape.TextFrame.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    shape.TextFrame.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    shape.Fill.ForeColor.RGB = color;

                    var characters = shape.TextFrame.Characters();
                    characters.Font.Name = "Segoe UI";
                    characters.Font.FontStyle = "Semi Bold";
                    characters.Font.Color = Color.White;
                    characters.Font.Size = 11;
                    characters.Insert(_bannerSettings.SensitiveContentBannerText);

                    shape.Locked = true;
                    // Doubles the first row, for example from 15 to 30 points, while the banner
                    // keeps its original height at the top.
                    range.RowHeight = rowHeight * 2;
                }
            }
        }

        /// <summary>
        /// Banner ranges for the report template's sheets, keyed by sheet name case-insensitively;
        /// each value gives the first and last cell of row 1 to cover.
        /// </summary>
        private static readonly IDictionary<string, KeyValuePair<string, string>> RawDataAnalyseReportSheetColumnsRanges =
            new Dictionary<string, KeyValuePair<string, string>>(StringComparer.InvariantCultureIgnoreCase)
                {
                    {"data", new KeyValuePair<string, string>("A1", "O1")},
                    {"storage", new KeyValuePair<string, string>("A1", "I1")},
                    {"guest os", new KeyValuePair<string, string>("A1", "G1")},
                    {"constants", new KeyValuePair<string, string>("A1", "D1")},
                    {"storage allocated", new KeyValuePair<string, string>("A1", "BV1")},
                };

        /// <summary>
        /// Banner ranges for the converted source workbook, applied before that workbook is saved.
        /// </summary>
        private static readonly IDictionary<string, KeyValuePair<string, string>> RawDataAnalyseDataSourceSheetColumnsRanges =
            new Dictionary<string, KeyValuePair<string, string>>(StringComparer.InvariantCultureIgnoreCase)
                {
                    {"data", new KeyValuePair<string, string>("A1", "H1")},
                    {"summary", new KeyValuePair<string, string>("A1", "K1")},
                };

        /// <summary>
        /// Filter settings read from the template's filter sheet. Columns A, B, D and E of rows 2
        /// onward fill objects, properties, baseProperties and basePropertyGroupPrefixes, and
        /// transpose comes from row 2, column 3. All lists start empty, not null.
        /// </summary>
        public class RawDataReportFilter
        {
            public List<string> properties;
            public List<string> objects;
            public bool transpose;
            public List<string> baseProperties;
            public List<string> basePropertyGroupPrefixes;

            public RawDataReportFilter()
            {
                properties = new List<string>();
                objects = new List<string>();
                baseProperties = new List<string>();
                basePropertyGroupPrefixes = new List<string>();
            }
        }
    }
}
