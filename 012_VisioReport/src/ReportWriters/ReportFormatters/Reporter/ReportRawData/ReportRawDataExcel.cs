/*
 * Produces a raw-data Excel report. For each matching template workbook, it exports the history
 * dataset to an intermediate SpreadsheetML data-source file, then hands that file to
 * RawDataExcelObjectModelEngine to fill the template. GenerateImpl drives the run. Generate seeds
 * the shared _context with per-root object-type counts, and DoGenerate filters and analyzes a copy
 * of the dataset and writes a Summary worksheet and a Data worksheet. The filter read from the
 * template decides which object types and properties appear and whether properties are also laid
 * out as extra columns (transposed). If filling the template fails, the data-source file is moved
 * to the target name and opened instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CarlosAg.ExcelXmlWriter;
using DataSets;
using DataSetLib.Vmr;
using Microsoft.Office.Interop.Excel;
using ReportWriters.Properties;
using ReportWriters.ReportFormatters.Reporter.Visio;
using Utilities;
using DataTable = System.Data.DataTable;
using Exception = System.Exception;
using Workbook = CarlosAg.ExcelXmlWriter.Workbook;
using Worksheet = CarlosAg.ExcelXmlWriter.Worksheet;

namespace ReportWriters.ReportFormatters.Reporter.ReportRawData
{
    #region Classes
    public class ReportRawDataExcel : ReportFormatterBase
    {
        #region Constructors
        #endregion

        #region Public methods
        #region Implementation of IReportFormatter
        #endregion

        #region Overrides of ReportFormatterBase
        public override bool Supported => true;

        #endregion
        #endregion

        #region Protected methods
        #region Overrides of ReportFormatterBase

        /// <summary>
        /// Semicolon-separated list of property names that get business-view category values in
        /// non-transposed mode. DoGenerate overwrites it from the dataset before
        /// CreateDataWorksheet splits it.
        /// </summary>
        private string _properties = "Name;";
        private const string Raw_Data_Analysis_Report_datasource = "Raw data analysis report_datasource";
        /// <summary>
        /// Set at the start of GenerateImpl and used by every private step afterwards, so those
        /// steps must not run before it is assigned.
        /// </summary>
        private Notificator _notificator;
        /// <summary>
        /// Rebuilt by each Generate call and then read by the summary-writing and analysis steps
        /// within the same run.
        /// </summary>
        private ReportHistory.Context _context;

        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            // Without report ids there is nothing to report on, so the run stops before any
            // license, Excel or file checks.
            if (ReportIds == null || ReportIds.Count == 0)
            {
                throw new InvalidOperationException("Failed in generating report because report ids array is null or empty.");
            }

            _notificator = notificator;

            // The free edition only warns and returns before any template lookup or file is
            // written.
            if (IsFreeEdition)
            {
                _notificator.FireWarning(Resources.FreeEditionMessage);
                return;
            }

            if (!ExcelInstalled)
            {
                _notificator.FireError("Excel report generation failed: Excel not installed");
                return;
            }

            // Searches the template folder and all its subfolders for custom templates. Each match
            // produces its own report in the loop below.
            string[] validFilenames = System.IO.Directory.GetFiles(Utils.GetTemplateFolderPath(), "Raw_Data_Custom*.xlsx", System.IO.SearchOption.AllDirectories);

            // The stock Raw_Data.xlsx is used only when no custom template exists. If neither is
            // found, the loop runs zero times and no success or error is fired.
            if (validFilenames.Length == 0)
            {
                validFilenames = System.IO.Directory.GetFiles(Utils.GetTemplateFolderPath(), "Raw_Data.xlsx", System.IO.SearchOption.AllDirectories);
            }

            // Declared outside the try so that the general catch can still find the data-source
            // file to move.
            string dataSrcFileName = String.Empty;

            try
            {
                foreach (string filename in validFilenames)
                {
                    string targetFilePath = Path.GetDirectoryName(targetFileName);
                    // The intermediate data-source workbook is named separately from the final
                    // report and placed in the target's folder.
                    dataSrcFileName = Utils.GenerateReportFileName(targetFilePath, Raw_Data_Analysis_Report_datasource, GetFileExtension(), "xlsx");

                    // Derives a name suffix from the template name. For example,
                    // Raw_Data_CustomSales.xlsx becomes Sales, giving reportName + "Sales". The
                    // stock Raw_Data.xlsx does not match the pattern, so only its extension is
                    // removed and the suffix is Raw_Data.
                    string targetFileNm = Regex.Replace(Path.GetFileName(filename), @"Raw_Data_Custom", String.Empty, RegexOptions.IgnoreCase);
                    targetFileNm = targetFileNm.Replace(Path.GetExtension(filename), String.Empty);

                    targetFileName = Utils.GenerateReportFileName(targetFilePath, reportName + targetFileNm, "xlsx");

                    Logger.LogString("Raw Data Source File: " + dataSrcFileName);

                    Logger.LogString("Creating RawDataExcelObjectModelEngine object.");
                    var targetWorkbook = new RawDataExcelObjectModelEngine(
                        ReportName,
                        filename,
                        _notificator,
                        DataSetOptions.GetDataSetClassifiedDataBannerSettings(VmrFile.DataSet));

                    Logger.LogString("Getting report filter.");
                    // The filter comes from the template workbook and drives the type removal in
                    // DoGenerate and the row and column choices in CreateDataWorksheet.
                    RawDataExcelObjectModelEngine.RawDataReportFilter filter = targetWorkbook.GetReportFilter();

                    bool isBusinessView = false;

                    Logger.LogString("Getting Business View categories.");
                    string strBusinessViewCategories = DataSetOptions.GetBusinessViewGroupsFromDatatable(VmrFile.DataSet);
                    bool isBusinessViewEnabled = DataSetOptions.GetBusinessViewEnabledFromDatatable(VmrFile.DataSet);
                    List<BusinessViewHelper.Category> categories = new List<BusinessViewHelper.Category>();

                    // An explicit group definition string both supplies the categories and sets
                    // isBusinessView. That flag later removes VMs that do not match the
                    // categories.
                    if (!String.IsNullOrEmpty(strBusinessViewCategories))
                    {
                        categories = BusinessViewHelper.BusinessViewGetCategories(strBusinessViewCategories);
                        isBusinessView = true;
                    }
                    else if (isBusinessViewEnabled)
                    {
                        categories = BusinessViewHelper.GetBusinessViewCategoriesFromDataset(VmrFile.DataSet);
                    }

                    Logger.LogString("Starting to generate report.");
                    // Passes a copy of the dataset, so the row removals and corrections in
                    // DoGenerate leave VmrFile.DataSet untouched for later templates.
                    Generate((DataSetVi)VmrFile.DataSet.Copy(), dataSrcFileName, filter, categories, isBusinessView);

                    Logger.LogString("Creating raw data report.");
                    // Reads the data-source file just saved by Generate. The order of these two
                    // calls is required.
                    targetWorkbook.CreateRawDataReport(dataSrcFileName, targetFileName, categories, isBusinessView);

                    _notificator.FireSuccess();
                }
            }
            catch (CancelException e)
            {
                Logger.LogException(e);
                throw;
            }
            catch (FileNotFoundException ex)
            {
                Logger.LogException(ex);
                _notificator.FireError(Resources.Excel2007Supported);
            }
            catch (FileLoadException fx)
            {
                Logger.LogException(fx);
                _notificator.FireError(Resources.Excel2007Supported);
            }
            catch (Exception e)
            {
                Logger.LogException(e);

                // Exception populating the objectmodel workbook, move the data export xls onto the target name and render it with legacy engine
                if (File.Exists(dataSrcFileName)) File.Move(dataSrcFileName, targetFileName);

                try
                {
                    Logger.LogString("Trying to open file: " + targetFileName);
                    // Opens the file with the shell's default handler for its extension.
                    Process.Start(targetFileName);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    Logger.LogException(ex);
                    _notificator.FireWarning(ex.Message);
                }

                _notificator.FireWarning("Some problem with your Excel application. Unable to leverage the custom raw data report template. Details: " + e.Message);
            }
        }

        #endregion
        #endregion

        #region Public static methods
        public static Guid GetFormatterType()
        {
            return DataSetOptions.RowDataExcelGuid;
        }
        #endregion

        #region Overrides of ReportFormatterBase
        protected override string GetFileExtension()
        {
            return "xls";
        }

        /// <summary>
        /// Places the report in the reports folder created under ReportFolder, named after
        /// ReportName.
        /// </summary>
        protected override string GenerateReportFileName()
        {
            return Utils.GenerateReportFileName(
                Utils.CreateReportsFolder(ReportFolder),
                ReportName,
                GetFileExtension(), "xlsx");
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Проверяет установлен ли Excel.
        /// </summary>
        private static bool ExcelInstalled
        {
            get
            {
                try
                {
                    // A null type means no COM registration for the Excel ProgID on this machine.
                    return Type.GetTypeFromProgID("Excel.Application") != null;
                }
                catch (NotImplementedException)
                {
                    // Mono has no activation by ProgID: Excel is then the one CreateExcel2007 starts, and its
                    // failure to start is reported there.
                    return true;
                }
            }
        }

        private void Generate(DataSetVi ds, string fileName, RawDataExcelObjectModelEngine.RawDataReportFilter filter, List<BusinessViewHelper.Category> categories, bool isBusinessView)
        {
            // Rejects an empty target before any progress or context work is done.
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("Failed in generate Change Management report because file name is null or empty.");
            }

            _notificator.FireRunning("Initializing.", "Initializing.", 0);
            
            // A fresh context per call, so counts from a previous template or run do not
            // accumulate.
            _context = new ReportHistory.Context();
            
            // Builds, per root key, a map from object type to its count before, plus an empty
            // counter for after. For a repeated root and type pair, only the first summary row's
            // count is kept.
            foreach (DataSetVi.DataTableObjectTypeSummaryRow summaryRow in ds.DataTableObjectTypeSummary)
            {
                try
                {
                    if (!_context.ObjectTypeCount.ContainsKey(summaryRow.RootKey))
                    {
                        _context.ObjectTypeCount.Add(summaryRow.RootKey, new ReportHistory.CMObjectSummary());
                        _context.ObjectTypeCount[summaryRow.RootKey].ObjectKey = summaryRow.RootKey;
                        _context.ObjectTypeCount[summaryRow.RootKey].ObjectName = summaryRow.RootName;
                    }

                    var type = (VIObjectType)summaryRow.ObjectType;

                    if (!_context.ObjectTypeCount[summaryRow.RootKey].ObjectTypeCountBefore.ContainsKey(type))
                    {
                        _context.ObjectTypeCount[summaryRow.RootKey].ObjectTypeCountBefore.Add(
                            type, summaryRow.Count);
                        _context.ObjectTypeCount[summaryRow.RootKey].ObjectTypeCountAfter.Add(
                            type, new ReportHistory.CMObjectCounter());
                    }
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("Failed in generating Change Management report.", e);
                }
            }

            // Initialization progress goes from 0 straight to 100, and then generation starts its
            // own 0-based progress.
            _notificator.FireRunning(100);

            DoGenerate(ds, fileName, filter, categories, isBusinessView);
        }

        void DoGenerate(DataSetVi dataset, string fileName, RawDataExcelObjectModelEngine.RawDataReportFilter filter, List<BusinessViewHelper.Category> categories, bool isBusinessView)
        {
            string title = "Generating " + ReportName;
            _notificator.FireRunning(title, title, 0);

            var workbook = new Workbook();
            // Registers the change-management style set on the workbook, so that the style names
            // used for cells below resolve.
            CellStyles.AddStyles(workbook, new CellStylesLibChangeManagement());

            // Removes every history row whose Type is neither one of the filter's object types nor
            // CustomAttribute. For example, objects {VirtualMachine} builds "Type <>
            // 'VirtualMachine' AND Type <> 'CustomAttribute'", and each selected row is deleted.
            if (filter.objects.Count > 0)
            {
                string[] rowfilters = filter.objects.Select(objType =>
                        {
                            return "Type <> '" + objType + "'";
                        }).Append("Type <> 'CustomAttribute'").ToArray();


                DataRow[] resultRows = dataset.DataTableObjectsHistory.Select(string.Join(" AND ", rowfilters));
                DataRow[] copiedRows = new DataRow[resultRows.Length];
                resultRows.CopyTo(copiedRows, 0);

                // Rows are removed by iterating a separate array of the matches, not the table's
                // Rows collection itself.
                foreach (DataRow resultRow in copiedRows)
                {
                    dataset.DataTableObjectsHistory.Rows.Remove(resultRow);
                }
            }

            if (isBusinessView)
            {
                ReportHistory.RemoveNotMatchingVMs(dataset, categories);
            }

            List<ReportHistory.CMObject> cmObjects = new List<ReportHistory.CMObject>();
            // Populates cmObjects from the filtered dataset using the context built in Generate.
            // CorrectDataSet then uses that list, so the two calls must stay in this order.
            ReportHistory.AnalyzeDataSet(dataset, _context, cmObjects, false);
            ReportHistory.CorrectDataSet(dataset, cmObjects);

            // Read after filtering and analysis; CreateDataWorksheet uses the result to decide
            // which properties get category values.
            _properties = DataSetOptions.GetRawDataAnalysisCustomAttributesPropertiesFromDatatable(dataset);
            string root = DataSetOptions.GetRootNameFromDatatable(dataset);

            CreateSummaryWorksheet(cmObjects, workbook, root);
            CreateDataWorksheet(cmObjects, dataset.DataTableDates, workbook, filter, categories);

            // Removes any earlier file of the same name before saving.
            if(File.Exists(fileName)) { File.Delete(fileName); }
            workbook.Save(fileName);
        }

        private void WriteObjectsSummaryTable(Worksheet worksheet, ReportHistory.Context context)
        {
            var row = worksheet.Table.Rows.Add();
            // The section heading cell is merged across six further cells.
            row.Cells.Add("Objects", DataType.String, CellStylesLibChangeManagement.BoldCalibri).MergeAcross = 6;

            // The header shows the context end date, formatted with the current culture.
            var date = context.EndDate.ToString(DateTimeFormatInfo.CurrentInfo);
            row = worksheet.Table.Rows.Add();
            row.Cells.Add("Type", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Count as of " + date, DataType.String, CellStylesLibChangeManagement.Bottom2Border);

            var summaryCnts = new Dictionary<VIObjectType, int>();

            // Sums before-counts across all roots per object type. For example, VirtualMachine 3
            // under root A and 5 under root B gives one row: VirtualMachine 8.
            foreach (var itemPair in context.ObjectTypeCount)
            {
                foreach (KeyValuePair<VIObjectType, int> pair in itemPair.Value.ObjectTypeCountBefore)
                {
                    if (!summaryCnts.ContainsKey(pair.Key))
                    {
                        summaryCnts.Add(pair.Key, 0);
                    }

                    summaryCnts[pair.Key] += pair.Value;
                }
            }

            foreach (KeyValuePair<VIObjectType, int> pair in summaryCnts)
            {
                row = worksheet.Table.Rows.Add();
                row.Cells.Add(pair.Key.ToString(), DataType.String, CellStylesLibChangeManagement.Default);
                row.Cells.Add(pair.Value.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
            }
        }

        private void CreateSummaryWorksheet(List<ReportHistory.CMObject> cmObjects, Workbook workBook, string root)
        {
            var worksheet = workBook.Worksheets.Add("Summary");

            // The title is added first, then the location analysis updates _context, and only then
            // is the counts table written from it.
            ReportHistory.AddWorksheetTitle(worksheet, _context, "Raw Data Analysis Report", root, false);

            ReportHistory.AnalyzeObjectByLocation(cmObjects, _context);

            WriteObjectsSummaryTable(worksheet, _context);
        }

        void CreateDataWorksheet(List<ReportHistory.CMObject> cmObjects, DataSetVi.DataTableDatesDataTable datesTable, Workbook workBook, RawDataExcelObjectModelEngine.RawDataReportFilter filter, List<BusinessViewHelper.Category> categories)
        {
            // Splits the property list and drops blank entries. The default "Name;" yields just
            // ["Name"].
            List<string> relevantProperties = _properties.Split(';').Where(s => !String.IsNullOrWhiteSpace(s)).ToList();

            var worksheet = workBook.Worksheets.Add("Data");
            var row = worksheet.Table.Rows.Add();
            row.Cells.Add("Root", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Location", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("ObjectType", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Name", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Property name", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Property index", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Date", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Value", DataType.String, CellStylesLibChangeManagement.Bottom2Border);

            // One extra header column per business-view category, after the eight fixed columns.
            foreach (BusinessViewHelper.Category category in categories)
            {
                row.Cells.Add(category.Title, DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            }

            // In transposed mode, each filtered property also gets its own column after the
            // category columns.
            if (filter.transpose)
            {
                foreach (string property in filter.properties)
                {
                    row.Cells.Add(property, DataType.String, CellStylesLibChangeManagement.Bottom2Border);
                }
            }


            bool applyObjFilter = filter.objects.Count > 0;
            bool applyPropFilter = filter.properties.Count > 0;


            // Counts the header as row 1 and is incremented once per data row. The final value is
            // the last row of the AutoFilter range.
            int rowCnt = 1;

            foreach (ReportHistory.CMObject cmObject in cmObjects)
            {
                // With no object filter, every object is included.
                if (!applyObjFilter || filter.objects.Contains(cmObject.HistoryObjectRow.Type))
                {
                    bool addPropsPrefix = false;
                    // addPropsPrefix is true when any of this object's property names starts with
                    // any base group prefix. It widens the transposed row selection below.
                    if (filter.basePropertyGroupPrefixes.Count > 0)
                    {
                        
                        foreach (string pref in filter.basePropertyGroupPrefixes)
                        {
                            if (0 < cmObject.PropertyDetails.FindAll(item => item.FriendlyName_.StartsWith(pref)).Count)
                            {
                                addPropsPrefix = true;
                                break;
                            }
                        }
                    }

                    foreach (ReportHistory.CMObject.PropertyDetail propDetail in cmObject.PropertyDetails)
                    {
                        // With a property filter, a non-transposed row needs the property listed
                        // in filter.properties. A transposed row needs a base property, or, when
                        // prefixes exist, either addPropsPrefix or the property name "Type".
                        if (!applyPropFilter || ((filter.transpose || filter.properties.Contains(propDetail.FriendlyName_)) && (!filter.transpose || filter.baseProperties.Contains(propDetail.FriendlyName_) || (filter.basePropertyGroupPrefixes.Count != 0 &&
                            filter.basePropertyGroupPrefixes.Count > 0 && ((!addPropsPrefix && propDetail.FriendlyName_ == "Type") || addPropsPrefix)))))
                        {
                            row = worksheet.Table.Rows.Add();

                            row.Cells.Add(cmObject.RootName, DataType.String, CellStylesLibChangeManagement.Default);
                            row.Cells.Add(cmObject.LocationName, DataType.String, CellStylesLibChangeManagement.Default);
                            row.Cells.Add(cmObject.HistoryObjectRow.Type, DataType.String, CellStylesLibChangeManagement.Default);
                            row.Cells.Add(cmObject.Name_, DataType.String, CellStylesLibChangeManagement.Default);
                            row.Cells.Add(propDetail.FriendlyName_, DataType.String, CellStylesLibChangeManagement.Default);
                            // An index of zero or less leaves an empty cell, so Date stays in the
                            // seventh column.
                            if (propDetail.propertyIndex > 0)
                            {
                                row.Cells.Add(propDetail.propertyIndex.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                            }
                            else
                            {
                                row.Cells.Add();
                            }

                            var modificationDateRow = datesTable.FindByID(propDetail.ModificationID);
                            // A missing date row aborts the whole worksheet, and GenerateImpl's
                            // general catch handles it.
                            if (modificationDateRow == null)
                            {
                                throw new InvalidOperationException($"Failed in getting modification date by id: '{propDetail.ModificationID}'.");
                            }
                            row.Cells.Add(modificationDateRow.Date.ToString("s"), DataType.DateTime, CellStylesLibChangeManagement.DateTime);

                            string strValue;
                            DataType type;
                            ReportHistory.ConvertXmlValue(propDetail.Value.Value, out strValue, out type);

                            string style;
                            ReportHistory.GetXmlCellStyle(type, out style);

                            // This is DateTime.MinValue in sortable format; it is shown as "not
                            // set" text instead of a date.
                            if (strValue == "0001-01-01T00:00:00")
                            {
                                strValue = "not set";
                                type = DataType.String;
                            }

                            row.Cells.Add(strValue, type, style);
                            // Category values are filled only for VirtualMachine and HostSystem
                            // rows of a relevant property. That means a listed property in normal
                            // mode, or a base property in transposed mode.
                            if ((cmObject.HistoryObjectRow.Type == "VirtualMachine" || cmObject.HistoryObjectRow.Type == "HostSystem") &&
                                ((!filter.transpose && relevantProperties.Contains(propDetail.FriendlyName_)) || (filter.transpose && filter.baseProperties.Contains(propDetail.FriendlyName_))))
                            {
                                foreach (BusinessViewHelper.Category category in categories)
                                {
                                    string value = "Uncategorized";
                                    try
                                    {
                                        ReportHistory.CMObject.PropertyDetail entry = cmObject.PropertyDetails.Find(item => item.FriendlyName_ == "Business View Value" && item.Value.PropKey == category.Name);
                                        // A missing "Business View Value" entry or a group lookup
                                        // that throws leaves the value as "Uncategorized".
                                        value = category.Groups[entry.Value.Value];
                                    }
                                    catch { }

                                    row.Cells.Add(value, DataType.String, CellStylesLibChangeManagement.Default);
                                }
                            }
                            else
                            {
                                // Other rows get one blank cell per category, so the transposed
                                // columns stay aligned with the header.
                                for (int i = 0; i < categories.Count; i++)
                                {
                                    row.Cells.Add();
                                }
                            }

                            string propPrefix = string.Empty;
                            List<string> altProfPrefixes = new List<string>();
                            // propPrefix becomes the last prefix this property name starts with,
                            // and the non-matching prefixes are collected for the lookup below.
                            foreach (string pref in filter.basePropertyGroupPrefixes)
                            {
                                if (propDetail.FriendlyName_.StartsWith(pref))
                                {
                                    propPrefix = pref;
                                }
                                else
                                {
                                    altProfPrefixes.Add(pref);
                                }
                            }

                            if (filter.transpose)
                            {
                                foreach (var filterProperty in filter.properties)
                                {
                                    string strValueToAdd = string.Empty;
                                    try
                                    {
                                        ReportHistory.CMObject.PropertyDetail detail;
                                        // With prefixes, a transposed value is taken from the
                                        // property that shares this row's prefix and index, or
                                        // from one matching none of the other prefixes. An empty
                                        // propPrefix matches every name, so then only index
                                        // equality decides the first branch.
                                        if (filter.basePropertyGroupPrefixes.Count > 0 & addPropsPrefix)
                                        {
                                            detail = cmObject.PropertyDetails.Find(item => item.FriendlyName_ == filterProperty && 
                                                                                            ((item.FriendlyName_.StartsWith(propPrefix) && item.propertyIndex == propDetail.propertyIndex) ||
                                                                                            (item.FriendlyName_.StartsWith(propPrefix) == false && altProfPrefixes.Exists((locPref) => { return item.FriendlyName_.StartsWith(locPref); }) == false)
                                                                                            ));
                                        }
                                        else
                                        {
                                            detail = cmObject.PropertyDetails.Find(item => item.FriendlyName_ == filterProperty);
                                        }

                                        if (detail.Value != null && string.IsNullOrEmpty(detail.Value.Value) == false)
                                        {
                                            ReportHistory.ConvertXmlValue(detail.Value.Value, out strValueToAdd, out type);
                                            ReportHistory.GetXmlCellStyle(type, out style);

                                            row.Cells.Add(strValueToAdd, type, style);
                                        }
                                        // A non-empty raw value means a cell was already added. A
                                        // failed lookup leaves strValueToAdd empty, so a blank
                                        // cell fills the column instead.
                                        strValueToAdd = detail.Value.Value;
                                    }
                                    catch
                                    {
                                    }

                                    if (string.IsNullOrEmpty(strValueToAdd))
                                    {
                                        row.Cells.Add();
                                    }

                                }
                            }

                            rowCnt++;
                        }
                    }
                }
            }

            // Covers the header and all data rows across 8 fixed columns, the category columns and
            // any transposed columns. For example, 3 data rows, 2 categories and no transpose give
            // R1C1:R4C10.
            worksheet.AutoFilter.Range = string.Format("R1C1:R{0}C{1}", rowCnt, 8 + categories.Count + (filter.transpose ? filter.properties.Count : 0));

            worksheet.Options.Selected = true;
            // Freezes the pane below row 1, so the header stays visible while scrolling.
            worksheet.Options.FreezePanes = true;
            worksheet.Options.SplitHorizontal = 1;
            worksheet.Options.TopRowBottomPane = 1;
            worksheet.Options.ActivePane = 2;
        }
        #endregion
    }
    #endregion
}
