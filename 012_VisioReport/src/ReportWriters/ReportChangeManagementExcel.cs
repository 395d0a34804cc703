/*
 * Builds a change-management spreadsheet from a DataSetVi and saves it as an Excel XML workbook
 * through CarlosAg.ExcelXmlWriter. GenerateImpl checks the report ids and hands the loaded data
 * set to Generate. Generate builds a fresh mContext holding per-root object counts taken from
 * DataTableObjectTypeSummary. DoGenerate then has ReportHistory.AnalyzeDataSet turn the data set
 * into a list of CMObject entries, and writes the Summary, Virtual Machines, Storage and Data
 * worksheets in that order from that one list, reporting progress through the Notificator. The
 * shared mContext must be filled before DoGenerate runs, because the title, analysis and summary
 * helpers in ReportHistory all receive it.
 */
namespace ReportWriters
{
    using DataSets;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using ReportWriters;

    /// <summary>
    /// Report formatter that writes change-management results as a multi-sheet workbook; the
    /// Write*Objects helpers and WriteObjectSummaryTable append rows below whatever the worksheet
    /// already holds, so the order of calls sets the layout of each sheet.
    /// </summary>
    internal class ReportChangeManagementExcel : ReportFormatterBase
    {
        /// <summary>
        /// Per-run analysis state, replaced on every Generate call and then shared with the
        /// ReportHistory helpers and every worksheet builder; anything that reads it before
        /// Generate has run sees null.
        /// </summary>
        private ReportHistory.Context mContext;

        /// <summary>
        /// Entry point from the base class; it needs at least one report id, then always renders
        /// VmrFile.DataSet into targetFileName.
        /// </summary>
        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            // A null ReportIds and an empty ReportIds are rejected the same way, before any file
            // or context work starts.
            if (ReportIds == null || ReportIds.Count == 0)
            {
                throw new InvalidOperationException("Failed in generating report because report ids array is null or empty.");
            }
            Generate(notificator, VmrFile.DataSet, targetFileName);
        }

        /// <summary>
        /// Exposes the formatter's type identifier, taken from DataSetOptions, so callers can match
        /// this formatter without creating an instance.
        /// </summary>
        public static Guid GetFormatterType()
        {
            return DataSetOptions.ChangeManagementExcelGuid;
        }

        /// <summary>
        /// The workbook is written as SpreadsheetML text by CarlosAg.ExcelXmlWriter, so the saved
        /// file carries an xml extension rather than a binary Excel one.
        /// </summary>
        protected override string GetFileExtension()
        {
            return "xml";
        }

        // Methods
        private void Generate(Notificator notificator, DataSetVi ds, string fileName)
        {
            // The file name is checked before mContext is replaced, so a bad name leaves the
            // previous context untouched.
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("Failed in generate Change Management report because file name is null or empty.");
            }
            // A new context per run keeps counts from an earlier report from mixing into this one.
            this.mContext = new ReportHistory.Context();
            // Only a starting value; each summary row overwrites it before use.
            VIObjectType objectType = VIObjectType.HostSystem;
            // Each summary row carries a root key and name, an object type and a count. The first
            // row for a root creates its CMObjectSummary; the first row for a given root and type
            // stores the count as the "before" figure and an empty counter as the "after" figure.
            // A later row with the same root and type is ignored, so rows (R1, VM, 5) then (R1,
            // VM, 7) leave Before[VM] at 5.
            foreach (DataSetVi.DataTableObjectTypeSummaryRow item in (TypedTableBase<DataSetVi.DataTableObjectTypeSummaryRow>)ds.DataTableObjectTypeSummary)
            {
                try
                {
                    objectType = (VIObjectType)item.ObjectType;
                    // ContainsKey guards Add, which would throw on a root key that is already
                    // present; the guard is what lets several rows share one root.
                    if (!this.mContext.ObjectTypeCount.ContainsKey(item.RootKey))
                    {
                        this.mContext.ObjectTypeCount.Add(item.RootKey, new ReportHistory.CMObjectSummary());
                        this.mContext.ObjectTypeCount[item.RootKey].ObjectKey = item.RootKey;
                        this.mContext.ObjectTypeCount[item.RootKey].ObjectName = item.RootName;
                    }
                    // Before and After are filled together, so they always hold the same set of
                    // object types for a root.
                    if (!this.mContext.ObjectTypeCount[item.RootKey].ObjectTypeCountBefore.ContainsKey(objectType))
                    {
                        this.mContext.ObjectTypeCount[item.RootKey].ObjectTypeCountBefore.Add(objectType, item.Count);
                        this.mContext.ObjectTypeCount[item.RootKey].ObjectTypeCountAfter.Add(objectType, new ReportHistory.CMObjectCounter());
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading a summary row stops the whole report, wrapped so
                    // callers see one exception type with the cause kept as InnerException.
                    throw new InvalidOperationException("Failed in generating Change Management report.", ex);
                }
            }

            // DoGenerate depends on the mContext that the loop above just filled.
            DoGenerate(notificator, ds, fileName);
        }

        /// <summary>
        /// Writes the flat "Data" sheet with one row per property detail of every CMObject, in list
        /// order; an object without property details adds no row. Every value row has ten cells in
        /// the same order as the header row.
        /// </summary>
        private void CreateDataWorksheet(List<ReportHistory.CMObject> lsCMObjects, DataSetVi.DataTableDatesDataTable datesTable, CarlosAg.ExcelXmlWriter.Workbook workBook)
        {
            // Starts at 1 for the header row and grows by one per data row, so after the loop it
            // is the number of the last written row.
            var rowIndex = 1; // Index for rows numeration
            var columnCount = 11; // Total columnns counter
            CarlosAg.ExcelXmlWriter.Worksheet worksheet = workBook.Worksheets.Add("Data");
            CarlosAg.ExcelXmlWriter.WorksheetRow row = null;
            row = worksheet.Table.Rows.Add();
            row.Cells.Add("Action", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Root", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Location", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("ObjectType", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Property name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Property index", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Previous value", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Date", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("New value", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);

            foreach (var currentObject in lsCMObjects)
            {
                foreach (var property in currentObject.PropertyDetails)
                {
                    row = worksheet.Table.Rows.Add();

                    // Cells are added positionally, so this order must stay in step with the
                    // header cells above.
                    row.Cells.Add(property.Action.ToString(), CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    row.Cells.Add(currentObject.RootName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    row.Cells.Add(currentObject.LocationName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    row.Cells.Add(currentObject.HistoryObjectRow.Type, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    row.Cells.Add(currentObject.Name_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    row.Cells.Add(property.FriendlyName_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    // Only a positive index is written as a number; zero or a negative index
                    // leaves the cell as an empty string.
                    if (property.propertyIndex > 0)
                    {
                        row.Cells.Add(property.propertyIndex.ToString(), CarlosAg.ExcelXmlWriter.DataType.Number, CellStylesLibChangeManagement.Default);
                    }
                    else
                    {
                        row.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    }

                    // Previous value
                    var outputValue = "";
                    CarlosAg.ExcelXmlWriter.DataType outputXmlType = CarlosAg.ExcelXmlWriter.DataType.String;
                    var styleName = "";
                    // A missing previous value gives an empty text cell. Otherwise
                    // ReportHistory.ConvertXmlValue picks both the cell text and its XML data
                    // type, and GetXmlCellStyle chooses a style name that suits that type, so
                    // numbers and dates are typed in the sheet.
                    if (property.PrevValue != null)
                    {
                        ReportHistory.ConvertXmlValue(property.PrevValue.Value, out outputValue, out outputXmlType);
                        ReportHistory.GetXmlCellStyle(outputXmlType, out styleName);
                        row.Cells.Add(outputValue, outputXmlType, styleName);
                    }
                    else
                    {
                        row.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    }

                    // Date of modification
                    DataSetVi.DataTableDatesRow dtRow = datesTable.FindByID(property.ModificationID);
                    // Every property detail must reference an existing row in DataTableDates; a
                    // single missing id aborts the report, and no file is saved because the save
                    // comes later in DoGenerate.
                    if (dtRow == null)
                    {
                        throw new InvalidOperationException("Failed in getting modification date by id: '" + property.ModificationID.ToString() + "'.");
                    }
                    // The "s" pattern gives the sortable ISO 8601 form, for example
                    // 2020-01-02T03:04:05, which is what a DateTime cell in this XML format holds.
                    row.Cells.Add(dtRow.Date.ToString("s"), CarlosAg.ExcelXmlWriter.DataType.DateTime, CellStylesLibChangeManagement.DateTime);

                    // New value
                    if (property.NewValue != null)
                    {
                        ReportHistory.ConvertXmlValue(property.NewValue.Value, out outputValue, out outputXmlType);
                        ReportHistory.GetXmlCellStyle(outputXmlType, out styleName);
                        row.Cells.Add(outputValue, outputXmlType, styleName);
                    }
                    else
                    {
                        row.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    }

                    rowIndex += 1;
                }
            }

            // The range uses R1C1 notation; for example, 6 data rows give rowIndex 7 and the
            // filter range "R1C1:R7C11", so the filter reaches from the header down to the last
            // data row.
            worksheet.AutoFilter.Range = "R1C1:R" + rowIndex + "C" + columnCount;
            // These options make the sheet selected and freeze the first row, so the header stays
            // visible while scrolling.
            worksheet.Options.Selected = true;
            worksheet.Options.FreezePanes = true;
            worksheet.Options.SplitHorizontal = 1;
            worksheet.Options.TopRowBottomPane = 1;
            worksheet.Options.ActivePane = 2;
        }

        /// <summary>
        /// Fills the "Storage" sheet: a title, then added, deleted and modified storage objects,
        /// then a table showing for each storage object how many virtual-machine links were added
        /// or removed. Unlike the virtual-machine sheet it has no moved section.
        /// </summary>
        private void CreateStorageWorksheet(List<ReportHistory.CMObject> lsCMObjects, CarlosAg.ExcelXmlWriter.Workbook workBook, string root)
        {
            CarlosAg.ExcelXmlWriter.Worksheet worksheet = workBook.Worksheets.Add("Storage");

            VIObjectType[] objectTypes = new VIObjectType[]
            {
                VIObjectType.Storage
        };

            // The title is written first so the sections below it come after it; mContext is
            // passed to the title helper.
            ReportHistory.AddWorksheetTitle(worksheet, mContext, "Storage Change Management Report", root, true);
            this.WriteAddedObjects(lsCMObjects, objectTypes, worksheet);
            this.WriteDeletedObjects(lsCMObjects, objectTypes, worksheet);
            this.WriteModifiedObjects(lsCMObjects, objectTypes, worksheet);
            // Storage objects make up the rows of this table, while only virtual-machine objects
            // are scanned for link changes that point at them.
            this.WriteObjectSummaryTable("Virtual Machines", lsCMObjects, objectTypes, new VIObjectType[]
            {
            VIObjectType.VirtualMachine
            }, worksheet);

        }

        /// <summary>
        /// Fills the "Summary" sheet. ReportHistory.AnalyzeObjectByLocation runs on the list and
        /// mContext before the virtual-machine and storage summary tables are written, and both
        /// tables receive the same list and context.
        /// </summary>
        private void CreateSummaryWorksheet(List<ReportHistory.CMObject> lsCMObjects, CarlosAg.ExcelXmlWriter.Workbook workBook, string root)
        {
            CarlosAg.ExcelXmlWriter.Worksheet worksheet = workBook.Worksheets.Add("Summary");

            ReportHistory.AddWorksheetTitle(worksheet, mContext, "Change Management Report", root, true);
            ReportHistory.AnalyzeObjectByLocation(lsCMObjects, mContext);
            ReportHistory.WriteVirtualMachineSummaryTable(lsCMObjects, worksheet, mContext);
            ReportHistory.WriteStorageSummaryTable(lsCMObjects, worksheet, mContext);
        }

        /// <summary>
        /// Fills the "Virtual Machines" sheet with a title and then the added, deleted, modified
        /// and moved sections, in that order and stacked vertically, each limited to objects of
        /// type VirtualMachine.
        /// </summary>
        private void CreateVMWorksheet(List<ReportHistory.CMObject> lsCMObjects, CarlosAg.ExcelXmlWriter.Workbook workBook, string root)
        {
            CarlosAg.ExcelXmlWriter.Worksheet worksheet = workBook.Worksheets.Add("Virtual Machines");

            VIObjectType[] objectTypes = new VIObjectType[]
            {
                VIObjectType.VirtualMachine
            };

            ReportHistory.AddWorksheetTitle(worksheet, mContext, "Virtual Machines Change Management Report", root, true);
            this.WriteAddedObjects(lsCMObjects, objectTypes, worksheet);
            this.WriteDeletedObjects(lsCMObjects, objectTypes, worksheet);
            this.WriteModifiedObjects(lsCMObjects, objectTypes, worksheet);
            this.WriteMovedObjects(lsCMObjects, objectTypes, worksheet);
        }

        /// <summary>
        /// Runs the whole pipeline: register styles, analyze the data set into CMObject entries,
        /// write the four sheets, replace any existing file, save, optionally open it, and report
        /// success. Progress goes out at 10, 30, 50, 70 and 90 percent before FireSuccess.
        /// </summary>
        private void DoGenerate(Notificator notificator, DataSetVi ds, string fileName)
        {
            CarlosAg.ExcelXmlWriter.Workbook workBook = new CarlosAg.ExcelXmlWriter.Workbook();

            // Render cell styles
            CellStyles.AddStyles(workBook, new CellStylesLibChangeManagement());

            // Analyze diff
            List<ReportHistory.CMObject> ls_cm = new List<ReportHistory.CMObject>();

            notificator.FireRunning("Analysis data", "Analysis data", 10);
            // The only place the CMObject list is filled; it reads mContext and the data set, and
            // every worksheet below is built from this one list.
            ReportHistory.AnalyzeDataSet(ds, mContext, ls_cm, true);

            // The root name is read once and passed to each titled sheet.
            string root = DataSetOptions.GetRootNameFromDatatable(ds);


            // Worksheets appear in the workbook in the order they are added: Summary, Virtual
            // Machines, Storage, then Data.
            notificator.FireRunning("Creating Summary worksheet", "Creating Summary worksheet", 30);
            // Create summary page
            CreateSummaryWorksheet(ls_cm, workBook, root);

            notificator.FireRunning("Creating Virtual Machines worksheet", "Creating Virtual Machines worksheet", 50);
            // Create VMs page
            CreateVMWorksheet(ls_cm, workBook, root);

            notificator.FireRunning("Creating Storage worksheet", "Creating Storage worksheet", 70);
            // Create storage page
            CreateStorageWorksheet(ls_cm, workBook, root);

            notificator.FireRunning("Creating Data worksheet", "Creating Data worksheet", 90);
            // Create data page
            ReportHistory.CorrectDataSet(ds, ls_cm);
            // CreateDataWorksheet follows ReportHistory.CorrectDataSet on the data set and the
            // list, and the three earlier sheets are written before that call, so it is the only
            // sheet built from the data after that call.
            CreateDataWorksheet(ls_cm, ds.DataTableDates, workBook);

            // An existing target is removed before saving; if the file is locked by another
            // process, File.Delete throws and nothing is saved.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            workBook.Save(fileName);
            // Unless Utils.Hidden is set, the saved file is passed to Process.Start so it opens
            // once it has been written.
            if (!global::ReportWriters.ReportFormatters.Reporter.Visio.Utils.Hidden)
            {
                Process.Start(fileName);
            }

            // Reached only when every step above succeeded; any exception leaves the method before
            // success is reported.
            notificator.FireSuccess();
        }

        /// <summary>
        /// This formatter reports itself as not supported; the getter always returns false.
        /// </summary>
        public override bool Supported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Appends an "Added" section: a caption, a four-column header, one row per object whose
        /// Action includes the Added flag and whose type is in objectTypes, and a blank row. With a
        /// null list or null type array only the caption, header and blank row are written.
        /// </summary>
        private void WriteAddedObjects(List<ReportHistory.CMObject> lsCMObjects, VIObjectType[] objectTypes, CarlosAg.ExcelXmlWriter.Worksheet worksheet)
        {
            // Only a starting value; Enum.Parse replaces it for each object.
            VIObjectType currentType = VIObjectType.HostSystem;

            // Added
            worksheet.Table.Rows.Add().Cells.Add("Added", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCambria).MergeAcross = 3;
            CarlosAg.ExcelXmlWriter.WorksheetRow row = worksheet.Table.Rows.Add();
            row.Cells.Add("Root", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Location", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Date", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            if ((lsCMObjects != null) && (objectTypes != null))
            {
                foreach (ReportHistory.CMObject obj in lsCMObjects)
                {
                    try
                    {
                        // Enum.Parse throws ArgumentException for an unknown type name. That
                        // exception and InvalidCastException are swallowed, so such an object is
                        // skipped.
                        currentType = (VIObjectType)Enum.Parse(typeof(VIObjectType), obj.HistoryObjectRow.Type, true);
                        // Action is tested as a bit flag, so an object that is also marked
                        // Modified or Moved still appears here as well as in those sections.
                        if ((obj.Action & ReportHistory.CMObject.ObjectAction.Added) == ReportHistory.CMObject.ObjectAction.Added)
                        {
                            // Each match writes one row, so a type listed twice in objectTypes
                            // writes the same object twice.
                            foreach (VIObjectType objType in objectTypes)
                            {
                                if (currentType == objType)
                                {
                                    row = worksheet.Table.Rows.Add();
                                    row.Cells.Add(obj.RootName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    row.Cells.Add(obj.LocationName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    row.Cells.Add(obj.Name_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    // CreationDate is written in the same sortable form as the
                                    // Data sheet, as a typed DateTime cell.
                                    row.Cells.Add(obj.CreationDate.ToString("s"), CarlosAg.ExcelXmlWriter.DataType.DateTime, CellStylesLibChangeManagement.DateTime);
                                }
                            }
                        }
                    }
                    catch (InvalidCastException)
                    {
                        // don't process
                    }
                    catch (ArgumentException)
                    {
                        // don't process
                    }
                }
            }
            // empty row
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalEmpty = worksheet.Table.Rows.Add();
            // The blank row has as many cells as the header above it and keeps the next section
            // visually separate.
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
        }

        /// <summary>
        /// Appends a "Deleted" section built the same way as the added one, selecting on the
        /// Deleted flag and writing DeletionDate in the date column.
        /// </summary>
        private void WriteDeletedObjects(List<ReportHistory.CMObject> lsCMObjects, VIObjectType[] objectTypes, CarlosAg.ExcelXmlWriter.Worksheet worksheet)
        {
            VIObjectType currentType = VIObjectType.HostSystem;

            // Deleted
            worksheet.Table.Rows.Add().Cells.Add("Deleted", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCambria).MergeAcross = 3;
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalDeleted = worksheet.Table.Rows.Add();
            rowLocalDeleted.Cells.Add("Root", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalDeleted.Cells.Add("Location", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalDeleted.Cells.Add("Name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalDeleted.Cells.Add("Date", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            if ((lsCMObjects != null) && (objectTypes != null))
            {
                foreach (ReportHistory.CMObject obj in lsCMObjects)
                {
                    try
                    {
                        // A type name that does not parse makes this object skip the section, the
                        // same as in WriteAddedObjects.
                        currentType = (VIObjectType)Enum.Parse(typeof(VIObjectType), obj.HistoryObjectRow.Type, true);
                        // A flag test rather than equality, so an object carrying other action
                        // flags as well is still listed as deleted.
                        if ((obj.Action & ReportHistory.CMObject.ObjectAction.Deleted) == ReportHistory.CMObject.ObjectAction.Deleted)
                        {
                            foreach (VIObjectType objType in objectTypes)
                            {
                                if (objType == currentType)
                                {
                                    CarlosAg.ExcelXmlWriter.WorksheetRow rowLocal = worksheet.Table.Rows.Add();
                                    rowLocal.Cells.Add(obj.RootName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.LocationName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.Name_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.DeletionDate.ToString("s"), CarlosAg.ExcelXmlWriter.DataType.DateTime, CellStylesLibChangeManagement.DateTime);
                                }
                            }
                        }
                    }
                    catch (InvalidCastException)
                    {
                        // don't process
                    }
                    catch (ArgumentException)
                    {
                        // don't process
                    }
                }
            }
            // empty row
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalEmpty = worksheet.Table.Rows.Add();
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
        }

        /// <summary>
        /// Appends a "Modified" section that selects on the Modified flag and adds a fifth column
        /// with the object's modification count as a typed number.
        /// </summary>
        private void WriteModifiedObjects(List<ReportHistory.CMObject> lsCMObjects, VIObjectType[] objectTypes, CarlosAg.ExcelXmlWriter.Worksheet worksheet)
        {
            VIObjectType currentType = VIObjectType.HostSystem;

            // Modified
            worksheet.Table.Rows.Add().Cells.Add("Modified", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCambria).MergeAcross = 3;
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalModified = worksheet.Table.Rows.Add();
            rowLocalModified.Cells.Add("Root", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalModified.Cells.Add("Location", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalModified.Cells.Add("Name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalModified.Cells.Add("Date", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalModified.Cells.Add("Modifications", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            if ((lsCMObjects != null) && (objectTypes != null))
            {
                foreach (ReportHistory.CMObject obj in lsCMObjects)
                {
                    try
                    {
                        currentType = (VIObjectType)Enum.Parse(typeof(VIObjectType), obj.HistoryObjectRow.Type, true);
                        if ((obj.Action & ReportHistory.CMObject.ObjectAction.Modified) == ReportHistory.CMObject.ObjectAction.Modified)
                        {
                            foreach (VIObjectType objType in objectTypes)
                            {
                                if (currentType == objType)
                                {
                                    CarlosAg.ExcelXmlWriter.WorksheetRow rowLocal = worksheet.Table.Rows.Add();
                                    rowLocal.Cells.Add(obj.RootName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.LocationName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.Name_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.ModificationDate.ToString("s"), CarlosAg.ExcelXmlWriter.DataType.DateTime, CellStylesLibChangeManagement.DateTime);
                                    // ModificationsCount is converted to text and written as a
                                    // Number cell, so it sorts numerically in the sheet.
                                    rowLocal.Cells.Add(obj.ModificationsCount.ToString(), CarlosAg.ExcelXmlWriter.DataType.Number, CellStylesLibChangeManagement.Default);
                                }
                            }
                        }
                    }
                    catch (InvalidCastException)
                    {
                        // don't process
                    }
                    catch (ArgumentException)
                    {
                        // don't process
                    }
                }
            }
            // empty row
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalEmpty = worksheet.Table.Rows.Add();
            // Five empty cells here, one more than the other sections, matching this section's
            // five-column header.
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
        }

        /// <summary>
        /// Appends a "Moved" section that selects on the Moved flag and writes MoveDate; of the
        /// sheets built here only the virtual-machine sheet calls it.
        /// </summary>
        private void WriteMovedObjects(List<ReportHistory.CMObject> lsCMObjects, VIObjectType[] objectTypes, CarlosAg.ExcelXmlWriter.Worksheet worksheet)
        {
            VIObjectType currentType = VIObjectType.HostSystem;

            // Moved
            worksheet.Table.Rows.Add().Cells.Add("Moved", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCambria).MergeAcross = 3;
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalMoved = worksheet.Table.Rows.Add();
            rowLocalMoved.Cells.Add("Root", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalMoved.Cells.Add("Location", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalMoved.Cells.Add("Name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            rowLocalMoved.Cells.Add("Date", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            if ((lsCMObjects != null) && (objectTypes != null))
            {
                foreach (ReportHistory.CMObject obj in lsCMObjects)
                {
                    try
                    {
                        currentType = (VIObjectType)Enum.Parse(typeof(VIObjectType), obj.HistoryObjectRow.Type, true);
                        if ((obj.Action & ReportHistory.CMObject.ObjectAction.Moved) == ReportHistory.CMObject.ObjectAction.Moved)
                        {
                            foreach (VIObjectType objType in objectTypes)
                            {
                                if (currentType == objType)
                                {
                                    CarlosAg.ExcelXmlWriter.WorksheetRow rowLocal = worksheet.Table.Rows.Add();
                                    rowLocal.Cells.Add(obj.RootName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.LocationName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    rowLocal.Cells.Add(obj.Name_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                                    // The same sortable date form and DateTime cell type as the
                                    // other sections.
                                    rowLocal.Cells.Add(obj.MoveDate.ToString("s"), CarlosAg.ExcelXmlWriter.DataType.DateTime, CellStylesLibChangeManagement.DateTime);
                                }
                            }
                        }
                    }
                    catch (InvalidCastException)
                    {
                        // don't process
                    }
                    catch (ArgumentException)
                    {
                        // don't process
                    }
                }
            }
            // empty row
            CarlosAg.ExcelXmlWriter.WorksheetRow rowLocalEmpty = worksheet.Table.Rows.Add();
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowLocalEmpty.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
        }

        /// <summary>
        /// Builds a per-object balance table in two passes. The first pass collects the ObjectKey
        /// of every object whose type is in objectTypes. The second pass scans objects whose type
        /// is in statisticObjTypes and counts their link properties that point at a collected key.
        /// Then one row is written per collected object in list order, followed by a total.
        /// </summary>
        private void WriteObjectSummaryTable(string tableCaption, List<ReportHistory.CMObject> lsCMObjects, VIObjectType[] objectTypes, VIObjectType[] statisticObjTypes, CarlosAg.ExcelXmlWriter.Worksheet worksheet)
        {
            // Signed running sum of added minus deleted across all written rows; only its size is
            // shown, and its sign chooses the word.
            int totalBalance = 0;

            // Keyed by ObjectKey with fresh zero counters, so each object's counts start at zero
            // and ContainsKey keeps the first entry for a repeated key.
            Dictionary<string, ReportHistory.CMObjectCounter> dicLocalObjects = new Dictionary<string, ReportHistory.CMObjectCounter>();
            foreach (ReportHistory.CMObject current in lsCMObjects)
            {
                foreach (VIObjectType objectType in objectTypes)
                {
                    // The type comparison ignores case, so a stored type string such as "storage"
                    // still matches the Storage enum name.
                    if (string.Compare(current.HistoryObjectRow.Type, objectType.ToString(), true) == 0 && !dicLocalObjects.ContainsKey(current.HistoryObjectRow.ObjectKey))
                    {
                        dicLocalObjects.Add(current.HistoryObjectRow.ObjectKey, new ReportHistory.CMObjectCounter());
                    }
                }
            }

            foreach (ReportHistory.CMObject current2 in lsCMObjects)
            {
                foreach (VIObjectType current3 in statisticObjTypes)
                {
                    if (string.Compare(current2.HistoryObjectRow.Type, current3.ToString(), true) == 0)
                    {
                        foreach (ReportHistory.CMObject.PropertyDetail current4 in current2.PropertyDetails)
                        {
                            // Only link properties whose Value.Value is one of the collected keys
                            // are counted; links to anything else are ignored.
                            if (current4.IsLink() && dicLocalObjects.ContainsKey(current4.Value.Value))
                            {
                                // A link counts as deleted when the property itself was deleted or
                                // when its owning object was deleted, even if the property action
                                // is added; only added links on objects that are not deleted count
                                // as added, and other actions are not counted.
                                if (current4.Action == ReportHistory.CMObject.PropertyAction.deleted || (current2.Action & ReportHistory.CMObject.ObjectAction.Deleted) == ReportHistory.CMObject.ObjectAction.Deleted)
                                {
                                    dicLocalObjects[current4.Value.Value].objectDeleted++;
                                }
                                else if (current4.Action == ReportHistory.CMObject.PropertyAction.added)
                                {
                                    dicLocalObjects[current4.Value.Value].objectAdded++;
                                }
                            }
                        }
                    }
                }
            }

            // Caption
            worksheet.Table.Rows.Add().Cells.Add(tableCaption, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCambria).MergeAcross = 7;
            // The caption above spans eight columns; this header holds Root, Location, Name and a
            // delta heading merged over the two cells that follow.
            CarlosAg.ExcelXmlWriter.WorksheetRow row = worksheet.Table.Rows.Add();
            row.Cells.Add("Root", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Location", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add("Name", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border);
            row.Cells.Add(tableCaption + " delta", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Bottom2Border).MergeAcross = 1;

            // Reused for each object row and again for the total row; always set before it is
            // written.
            string toDelta = "";
            for (var counter = 0; counter < lsCMObjects.Count; counter++)
            {
                if (dicLocalObjects.ContainsKey(lsCMObjects[counter].HistoryObjectRow.ObjectKey))
                {
                    CarlosAg.ExcelXmlWriter.WorksheetRow objRow = worksheet.Table.Rows.Add();
                    objRow.Cells.Add(lsCMObjects[counter].RootName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    objRow.Cells.Add(lsCMObjects[counter].LocationName, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    objRow.Cells.Add(lsCMObjects[counter].Name_, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    // Only the size of the difference is written; for example 3 added and 1
                    // deleted gives 2 here and "added" in the next cell.
                    objRow.Cells.Add(Math.Abs(dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectAdded - dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectDeleted).ToString(), CarlosAg.ExcelXmlWriter.DataType.Number, CellStylesLibChangeManagement.Default);
                    // Equal counts, including zero for both, give "not changed".
                    if (dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectDeleted > dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectAdded)
                    {
                        toDelta = "deleted";
                    }
                    else if (dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectDeleted < dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectAdded)
                    {
                        toDelta = "added";
                    }
                    else
                    {
                        toDelta = "not changed";
                    }
                    objRow.Cells.Add(toDelta, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
                    // The signed difference for this object is folded into the running total, so
                    // opposite changes on different objects cancel out.
                    totalBalance += dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectAdded;
                    totalBalance -= dicLocalObjects[lsCMObjects[counter].HistoryObjectRow.ObjectKey].objectDeleted;
                }
            }

            // Total
            if (totalBalance > 0)
            {
                toDelta = "added";
            }
            else if (totalBalance < 0)
            {
                toDelta = "deleted";
            }
            else
            {
                toDelta = "not changed";
            }
            // For example, rows with +1 and -3 give a balance of -2, so the total row shows 2 and
            // "deleted".
            CarlosAg.ExcelXmlWriter.WorksheetRow rowTotal = worksheet.Table.Rows.Add();
            rowTotal.Cells.Add("Total", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCalibri);
            rowTotal.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            rowTotal.Cells.Add("", CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.Default);
            // Like the object rows, the total shows the magnitude only; the word in the next cell
            // carries the direction.
            rowTotal.Cells.Add(Math.Abs(totalBalance).ToString(), CarlosAg.ExcelXmlWriter.DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
            rowTotal.Cells.Add(toDelta, CarlosAg.ExcelXmlWriter.DataType.String, CellStylesLibChangeManagement.BoldCalibri);
        }
    }
}
