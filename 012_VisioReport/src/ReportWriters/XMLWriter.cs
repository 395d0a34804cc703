/*
 * Turns a DataSetVi object graph into Excel XML spreadsheets with CarlosAg.ExcelXmlWriter: an
 * inventory workbook and a storage workbook, each saved as temporary XML and passed to an engine
 * class for conversion. GenerateReport runs the builders that the configuration enables, and it
 * turns their exceptions into warnings or errors on the Notificator, which also receives progress.
 * The inventory path writes property blocks to an object sheet and records each object's first row
 * in a shared map. It then writes relationship tables on the contents sheet that link into those
 * rows, and resolves at the end the links whose target rows were unknown or could still move. The
 * storage path walks datacenters, folders, clusters and hosts down to datastores, disks, files and
 * VMs, and writes one flat row per item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Threading;
using CarlosAg.ExcelXmlWriter;
using DataSets;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Utilities;
using ReportWriters.ReportFormatters.Reporter.Visio;

namespace ReportWriters
{
    /// <summary>
    /// Entry class. The constructor captures the dataset, the notifier and the report
    /// configuration, and GenerateReport drives whichever of the two workbook builders the
    /// configuration enables. The nested creator classes get this instance so they can report
    /// progress through its Notificator.
    /// </summary>
    public class XMLWriter
    {
        private const string INVENTORY_REPORT = "Excel report (Inventory)";
        private const string STORAGE_REPORT = "Excel report (Storage)";
        private const string EXCEL_REPORT = "Excel report";

        /// <summary>
        /// Report title. It is used for the workbook's Title property, for the first row of the
        /// table of contents and for the storage engine's custom info, and it is fixed at
        /// construction.
        /// </summary>
        private string m_ReportCaption;
        private DataSets.DataSetVi m_DataSetVi;
        private ReportWriters.ReportFormatters.Reporter.Visio.Utils.ReportsPathInfo m_rep_path_info;
        private ExcelReportConfig m_rep_config;
        private Notificator m_Notificator;
        public Notificator Notificator { get { return m_Notificator; } }
        public XMLWriter(DataSetVi dsVi, Notificator notificator, ExcelReportConfig rep_config)
        {
            m_Notificator = notificator;
            m_DataSetVi = dsVi;
            m_rep_config = rep_config;
            // PathInfo supplies the report folder for the temporary XML files and the final file
            // names for both reports.
            m_rep_path_info = m_rep_config.PathInfo;
            string reportCaption = "Cyleno ONE Reporter";
            // Rows.Find looks up the row whose primary key is "ReportCaption". The default caption
            // is kept when that row is missing or its Value is empty, so an empty setting never
            // produces a blank title.
            System.Data.DataRow reportCaptionRow = m_DataSetVi.DataTableCommonInformation.Rows.Find("ReportCaption");
            if (reportCaptionRow != null && !string.IsNullOrEmpty(reportCaptionRow["Value"].ToString()))
                reportCaption = reportCaptionRow["Value"].ToString();
            m_ReportCaption = reportCaption;
        }
        /// <summary>
        /// Init Workbook
        /// </summary>
        /// <param name="book"></param>
        private void InitBook(Workbook book)
        {
            // Both report builders call this before the workbook is saved, so every output carries
            // the same title, author and company properties.
            book.Properties.Title = m_ReportCaption;
            book.Properties.Author = "Cyleno ONE Reporter";
            book.Properties.Company = "Cyleno Software";
        }

        /// <summary>
        /// Describes one extra row under an object's property block. mLinkObjKey is the
        /// DataTableObjects key of the connected object: its Value is shown, and its block is the
        /// later link target. mLinkObjName is the fixed label written in the left column, such as
        /// "Host".
        /// </summary>
        class LinkInfo
        {
            public string mLinkObjKey = "";
            public string mLinkObjName = "";
            public LinkInfo(string linkObjKey, string linkObjName)
            {
                mLinkObjKey = linkObjKey;
                mLinkObjName = linkObjName;
            }
        }

        /// <summary>
        /// Common base of the three sheet builders. It only stores the owning writer (used for
        /// progress notifications), the source dataset, and the shared workbook that every builder
        /// adds sheets to.
        /// </summary>
        private class TableCreator
        {
            protected Workbook m_MainBook;
            protected DataSetVi m_DataSetVi;
            protected XMLWriter m_parent;
            public TableCreator(XMLWriter parent, DataSetVi dsVi, Workbook book)
            {
                m_parent = parent;
                m_MainBook = book;
                m_DataSetVi = dsVi;
            }
        }

        /// <summary>
        /// Builds the inventory workbook's three sheets. Property blocks go onto the object sheet,
        /// which only ever has rows appended, so links into it can be computed at once.
        /// Relationship tables and section entries go onto the table of contents, where rows are
        /// also inserted in the middle. Links to rows on that sheet, and links to blocks that may
        /// not exist yet, are recorded and resolved by InitLinks after all tables are written.
        /// </summary>
        private class CommonTableCreator : TableCreator
        {
            private Worksheet m_TableOfContentSheet;
            private Worksheet m_CylenoReporterSheet;
            private Worksheet m_OsSummarySheet;

            private const string TABLE_OF_CONTENTS_SHEET_CAPTION = "Table of Contents";
            private const string CYLENO_REPORTER_SHEET_CAPTION = "Cyleno ONE Reporter";
            private const string OS_SUMMARY_SHEET_CAPTION = "OS Summary";

            /// <summary>
            /// The three sections of the table of contents. Each keeps one caption row and inserts
            /// one entry per table directly beneath it.
            /// </summary>
            private CObjectsContent m_ObjectsContent;
            private CObjectsContent m_RelashionshipsContent;
            private CObjectsContent m_OSSummaryContent;

            public Worksheet CylenoReporterSheet { get { return m_CylenoReporterSheet; } }

            /// <summary>
            /// Case-sensitive linear search that returns false for an empty array. It tests a label
            /// against the include and exclude lists of a TableContentInfo.
            /// </summary>
            private bool IsExist(string[] arr, string s)
            {
                foreach (string s0 in arr)
                {
                    if (s0 == s)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Maps an object key to the first row of its block on the object sheet, or to its
            /// single row in a one-column table. Entries go in with Dictionary.Add, so an object
            /// can own only one block across all tables. Relationship tables read this map by key,
            /// so the target object's block must be written before the relationship table.
            /// </summary>
            private Dictionary<string, WorksheetRow> m_ObjectsRows = new Dictionary<string, WorksheetRow>();
            /// <summary>
            /// Cells whose link target is known only by object key. InitLinks resolves them against
            /// m_ObjectsRows once every block exists.
            /// </summary>
            private List<ExcelLink> m_ExcelLinks = new List<ExcelLink>();

            public CommonTableCreator(XMLWriter parent, DataSetVi dsVi, Workbook book)
                : base(parent, dsVi, book)
            {
                // Sheets are added in this order, which is also their tab order: contents, object
                // blocks, OS summary.
                m_TableOfContentSheet = m_MainBook.Worksheets.Add(TABLE_OF_CONTENTS_SHEET_CAPTION);
                m_CylenoReporterSheet = m_MainBook.Worksheets.Add(CYLENO_REPORTER_SHEET_CAPTION);
                m_OsSummarySheet = m_MainBook.Worksheets.Add(OS_SUMMARY_SHEET_CAPTION);

                {
                    // The two 200-wide columns on the contents sheet hold the two-cell rows that
                    // every relationship table writes; merged captions span both.
                    WorksheetColumn ws_col1 = new WorksheetColumn();
                    WorksheetColumn ws_col2 = new WorksheetColumn();
                    ws_col1.Width = 200;
                    ws_col2.Width = 200;
                    m_TableOfContentSheet.Table.Columns.Add(ws_col1);
                    m_TableOfContentSheet.Table.Columns.Add(ws_col2);
                }
                
                {
                    WorksheetColumn ws_col1 = new WorksheetColumn();
                    WorksheetColumn ws_col2 = new WorksheetColumn();
                    ws_col1.Width = 200;
                    ws_col2.Width = 200;
                    m_CylenoReporterSheet.Table.Columns.Add(ws_col1);
                    m_CylenoReporterSheet.Table.Columns.Add(ws_col2);
                }
                
                {
                    WorksheetColumn ws_col1 = new WorksheetColumn();
                    WorksheetColumn ws_col2 = new WorksheetColumn();
                    // The OS summary has one wide name column and two narrow count columns, for
                    // running VMs and total VMs.
                    WorksheetColumn ws_col3 = new WorksheetColumn();
                    ws_col1.Width = 300;
                    ws_col2.Width = 50;
                    ws_col3.Width = 50;
                    m_OsSummarySheet.Table.Columns.Add(ws_col1);
                    m_OsSummarySheet.Table.Columns.Add(ws_col2);
                    m_OsSummarySheet.Table.Columns.Add(ws_col3);
                }
            }

            /// <summary>
            /// Add captions row
            /// </summary>
            public void AddTitleCaption(string sCaption)
            {
                // Writes the first four rows of the contents sheet: title, collection path and
                // date, company line, and an empty row. SetContent inserts its section captions at
                // the fixed indexes 4, 6 and 8, so this must run first and must keep adding
                // exactly four rows.
                WorksheetRow wsRowTitle = m_TableOfContentSheet.Table.Rows.Add();
                WorksheetCell wsCelltitle = new WorksheetCell(sCaption, DataType.String, CellStylesLibDefault.TitleCaption);
                wsCelltitle.MergeAcross = 1;
                wsCelltitle.HRef = "http://www.vendor.example/reporter.asp";
                wsRowTitle.Cells.Add(wsCelltitle);

                // add row for dates and login names
                WorksheetRow wsRowDate = m_TableOfContentSheet.Table.Rows.Add();
                // The second row shows the collection path and date text that Utils builds from
                // the dataset. The storage report passes the same text to its engine.
                wsCelltitle = new WorksheetCell(ReportWriters.ReportFormatters.Reporter.Visio.Utils.FormatCollectionPathAndDateString(m_DataSetVi));
                wsRowDate.Cells.Add(wsCelltitle);

                WorksheetRow wsRowCompanyInfo = m_TableOfContentSheet.Table.Rows.Add();
                wsCelltitle = new WorksheetCell("Cyleno Software", CellStylesLibDefault.LinkStyle);
                wsCelltitle.MergeAcross = 1;
                wsCelltitle.HRef = "http://www.vendor.example/";
                wsRowCompanyInfo.Cells.Add(wsCelltitle);

                m_TableOfContentSheet.Table.Rows.Add(); // add empty row
            }

            public void SetContent()
            {
                // Lays out three sections below the four title rows. Relationships goes to index 4
                // with an empty row at 5, Objects to 6 with an empty row at 7, and Summary to 8
                // with an empty row at 9. Later entries are inserted under each caption and push
                // the following sections down, so these fixed indexes hold only because this runs
                // before any table is written.
                m_RelashionshipsContent = new CObjectsContent(m_TableOfContentSheet);
                m_RelashionshipsContent.AddCaption("Relationships", 4);

                m_ObjectsContent = new CObjectsContent(m_TableOfContentSheet);
                m_ObjectsContent.AddCaption("Objects", 6);

                m_OSSummaryContent = new CObjectsContent(m_TableOfContentSheet);
                m_OSSummaryContent.AddCaption("Summary", 8);
            }

            /// <summary>
            /// Create links for all links objects
            /// </summary>
            public void InitLinks(bool isBusinessView)
            {
                // In business view the relationship tables are never written, so the relationships
                // section has no entries to link.
                if (!isBusinessView)
                    m_RelashionshipsContent.LinkCells();
                
                // The OS summary caption was registered with AddCellForLinking, so its href is
                // computed here from the row's current position.
                m_OSSummaryContent.LinkCells();

                // The VM table records host links even in business view, but host blocks are not
                // written in that mode. Resolving those links would find no row for their keys, so
                // they are left without hrefs.
                if (!isBusinessView)
                {
                    foreach (ExcelLink el in m_ExcelLinks)
                    {
                        el.CreateLink(m_ObjectsRows, m_CylenoReporterSheet, CYLENO_REPORTER_SHEET_CAPTION);
                    }
                }
            }

            /// <summary>
            /// Set Property to sheet
            /// </summary>
            public void SetPropertyToSheet(string sKey, string sLabel, string sValue, Worksheet sheet, bool bFirstRow)
            {
                WorksheetCell wsCell;
                // Writes one label/value row. The value becomes a Number cell when the label
                // contains "numeric" or when int.TryParse accepts it; otherwise it is a String
                // cell. For example, "1024" is stored as a number, while "1,024" and "12.5" stay
                // text, because TryParse with the default integer styles rejects separators and
                // decimals.
                WorksheetRow wsRow = sheet.Table.Rows.Add();
                wsCell = wsRow.Cells.Add(sLabel, DataType.String, CellStylesLibDefault.NormalLeft);
                int num = 0;
                System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                // The thread culture is switched to en-US for the row and restored in the finally
                // block, even if adding a cell throws.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                try
                {
                    WorksheetCell vmDiskValueWSCell = null;

                    if (sLabel.Contains("numeric"))
                    {
                        wsRow.Cells.Add(sValue, DataType.Number, CellStylesLibDefault.NormalRight);
                    }
                    else if (int.TryParse(sValue, out num))
                    {
                        vmDiskValueWSCell = wsRow.Cells.Add(sValue, DataType.Number, CellStylesLibDefault.NormalRight);
                    }
                    else
                    {
                        vmDiskValueWSCell = wsRow.Cells.Add(sValue, DataType.String, CellStylesLibDefault.NormalRight);
                    }

                    // Only the first row written for an object becomes its link target and gets
                    // the first-row styles. The key goes in with Dictionary.Add, so a second first
                    // row for the same key throws.
                    if (bFirstRow)
                    {
                        m_ObjectsRows.Add(sKey, wsRow);

                        wsCell.StyleID = CellStylesLibDefault.NormalFirstLeft;
                        vmDiskValueWSCell.StyleID = CellStylesLibDefault.NormalFirstRight;
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = ci;
                }
            }

            /// <summary>
            /// Create table for objects with their parameters
            /// </summary>
            public void CreateObjectTable(List<string> TableObjects, TableContentInfo tcInfo)
            {
                // An empty key list writes nothing at all, not even the caption or a contents
                // entry.
                if (TableObjects.Count == 0) return;
                DataTable dt = m_DataSetVi.DataTableObjects;
                WorksheetRow wsRow;
                WorksheetCell wsCmnCell;

                wsRow = m_CylenoReporterSheet.Table.Rows.Add();
                wsCmnCell = new WorksheetCell(tcInfo.sCaption, DataType.String, CellStylesLibDefault.CaptionStyle);
                wsCmnCell.MergeAcross = 1;
                // The object sheet only has rows appended, so the caption's index is final and
                // AddLink can compute the href at once. A caption at index 0 links to A1.
                m_ObjectsContent.AddLink(tcInfo.sCaption, m_CylenoReporterSheet.Table.Rows.IndexOf(wsRow), CYLENO_REPORTER_SHEET_CAPTION);
                wsRow.Cells.Add(wsCmnCell);

                foreach (string sObj in TableObjects)
                {
                    DataRow objectRow;
                    // Every key must exist in DataTableObjects. The properties are its child rows
                    // through the properties relation.
                    objectRow = dt.Rows.Find(sObj);

                    DataRow[] dataProperties = objectRow.GetChildRows("DataTableObjects_DataTableProperties"); // get properties

                    // Swaps the "Name" row into slot 0 and the "Type" row into slot 1. For labels
                    // [CPU, Type, Name, Memory]: at i=1 Type swaps with itself, and at i=2 Name
                    // swaps with CPU, giving [Name, Type, CPU, Memory].
                    for (int i = 0; i < dataProperties.Length; i++)
                    {
                        if (dataProperties[i]["Label"].ToString() == "Name")
                        {
                            DataRow tmp = dataProperties[0];
                            dataProperties[0] = dataProperties[i];
                            dataProperties[i] = tmp;
                        }
                        else if (dataProperties[i]["Label"].ToString() == "Type")
                        {
                            DataRow tmp = dataProperties[1];
                            dataProperties[1] = dataProperties[i];
                            dataProperties[i] = tmp;
                        }
                    }

                    // Rebuilds the order from that array. All Name and Type rows are removed, the
                    // rest are sorted by label with the current culture, and slots 0 and 1 are put
                    // back in front. Continuing the example, [CPU, Memory] stays as it is and the
                    // result is [Name, Type, CPU, Memory].
                    List<DataRow> dataPropertiesList = new List<DataRow>(dataProperties);

                    dataPropertiesList.RemoveAll(rowToDelete => rowToDelete["Label"].ToString() == "Type" || rowToDelete["Label"].ToString() == "Name");
                    dataPropertiesList.Sort(new DataRowComparer());
                    dataPropertiesList.Insert(0, dataProperties[0]);
                    dataPropertiesList.Insert(1, dataProperties[1]);

                    dataProperties = dataPropertiesList.ToArray();

                    // Stays true until the first property row of this object is written, so only
                    // that row is registered as the object's link target.
                    bool bLinkCells = true;
                    int progr = 0;
                    for (int i = 0; i < dataProperties.Length; i++)
                    {
                        DataRow row = dataProperties[i];
                        string sLabel = (string)row["Label"];
                        string sValue = (string)row["Value"];

                        // A non-null sProps acts as an include list and takes precedence.
                        // Otherwise sWithoutProps, if set, excludes labels. In both cases the rows
                        // keep the sorted order above, not the order of the lists.
                        if (tcInfo.sProps != null) // only for listed menu item
                        {
                            if (IsExist(tcInfo.sProps, sLabel))
                            {
                                SetPropertyToSheet(sObj, sLabel, sValue, m_CylenoReporterSheet, bLinkCells);
                                bLinkCells = false;
                            }
                        }
                        else
                        {
                            if (tcInfo.sWithoutProps != null && IsExist(tcInfo.sWithoutProps, sLabel))
                                continue;
                            SetPropertyToSheet(sObj, sLabel, sValue, m_CylenoReporterSheet, bLinkCells);
                            bLinkCells = false;
                        }
                        // Progress is reported per property. IncRate gets the property count, the
                        // current index and the last value it returned, which is kept in progr for
                        // the next call.
                        m_parent.Notificator.FireRunning(progr = Utils.IncRate(dataProperties.Length, i, progr, 100)); // for properties iterator
                    }

                    // A separator row spanning both columns closes each object block, and one
                    // empty row follows the whole table.
                    WorksheetRow lastrow = m_CylenoReporterSheet.Table.Rows.Add();
                    WorksheetCell wsCell = new WorksheetCell("", CellStylesLibDefault.SeparatorStyle);
                    wsCell.MergeAcross = 1;
                    lastrow.Cells.Add(wsCell);
                }
                m_CylenoReporterSheet.Table.Rows.Add(); // add empty row
            }

            /// <summary>
            /// Get key of host from network key
            /// </summary>
            public string GetHostKeyFromNetworkKey(DataSetVi.DataTableObjectsRow networkRow)
            {
                // Returns the key of the first HostSystem object (type compared
                // case-insensitively) connected above this network. It returns an empty string
                // when the row is null or no host is found, and callers treat that as "no host".
                // The first relation yields the connectors that point at this object; the second
                // yields the object that owns each connector.
                string key = "";
                if (networkRow != null)
                {
                    System.Data.DataRow[] networkConnectorRows = networkRow.GetParentRows("DataTableConnectors_DataTableObjects");

                    DataSetVi.DataTableObjectsRow objRow = null;
                    if (networkConnectorRows != null)
                    {
                        foreach (DataSetVi.DataTableConnectorsRow ntwConnRow in networkConnectorRows)
                        {
                            objRow = (DataSetVi.DataTableObjectsRow)ntwConnRow.GetParentRow("DataTableObjects_DataTableConnectors");
                            if ( (objRow != null) && (string.Compare(objRow.Type, "HostSystem", true) == 0) )
                            {
                                key = objRow.Key;
                                break;
                            }
                        }
                    }
                }
                return key;
            }

            /// <summary>
            /// Moves the first "Name" row to index 0 with a single swap and stops. The array is
            /// changed in place and left untouched when no row has that label.
            /// </summary>
            private void SetNamePropertyOnTop(DataRow[] props)
            {
                for (int i = 0; i < props.Length; i++)
                {
                    if (props[i]["Label"].ToString() == "Name")
                    {
                        DataRow tmp = props[0];
                        props[0] = props[i];
                        props[i] = tmp;
                        return;
                    }
                }
            }

            public void CreateObjectsTableWithEsxAndLinks(List<string> ObjectKeys, TableContentInfo tcInfo)
            {
                // Shorthand for the host-linked table with no filter and no value rewriting.
                CreateObjectsTableWithEsxAndLinks(ObjectKeys, tcInfo, null, null);
            }

            /// <summary>
            /// Hooks for the block writer. The predicate gets an object's row and its unsorted
            /// property rows and decides whether its block is written. The value function gets all
            /// properties of the object and returns the text shown for one of them.
            /// </summary>
            public delegate bool CreateObjectsTablePred(DataRow obj_row, DataRow[] props);
            public delegate string CreateObjectsTableValueFunc(DataRow[] props, DataRow prop);

            public void CreateObjectsTableWithEsxAndLinks(List<string> ObjectKeys, TableContentInfo tcInfo, CreateObjectsTablePred crPred, CreateObjectsTableValueFunc valFunc)
            {
                // Each pair maps a type to match on connected objects to the label written on the
                // link row. Here, connected HostSystem objects become rows labelled "Host".
                CreateObjectsTableWithLinks(ObjectKeys, tcInfo, crPred, valFunc, new KeyValuePair<string, string>[] { new KeyValuePair<string, string>(VIObjectType.HostSystem.ToString(), "Host") });
            }

            public void CreateObjectsTableWithLinks(List<string> ObjectKeys, TableContentInfo tcInfo, CreateObjectsTablePred crPred,
                CreateObjectsTableValueFunc valFunc, KeyValuePair<string, string>[] linkObjects)
            {
                // Collects, for each key, the connected owners whose Type equals any pair's key,
                // in connector order. Keys absent from DataTableObjects are dropped, and an object
                // connected to two hosts gets two link rows. Keys go in with Dictionary.Add, so a
                // key listed twice throws.
                Dictionary<string, List<LinkInfo>> Objects = new Dictionary<string, List<LinkInfo>>();
                foreach (string sObj in ObjectKeys)
                {
                    DataRow objRow = m_DataSetVi.DataTableObjects.Rows.Find(sObj);
                    if (objRow != null)
                    {
                        Objects.Add(sObj, new List<LinkInfo>());

                        foreach (DataRow connRow in objRow.GetParentRows("DataTableConnectors_DataTableObjects"))
                        {
                            DataRow objRow2 = connRow.GetParentRow("DataTableObjects_DataTableConnectors");
                            if (objRow2 != null)
                            {
                                foreach (KeyValuePair<string, string> p in linkObjects)
                                {
                                    if (objRow2["Type"].ToString() == p.Key)
                                    {
                                        string objKey = objRow2["Key"].ToString();
                                        Objects[sObj].Add(new LinkInfo(objKey, p.Value));
                                    }
                                }
                            }
                        }
                    }
                }
                CreateObjectsTableWithLinks(Objects, tcInfo, crPred, valFunc);
            }

            /// <summary>
            /// Writes one block per object: its properties, an extra MB row for each virtual disk
            /// summary, one link row per LinkInfo, and then a separator.
            /// </summary>
            public void CreateObjectsTableWithLinks(Dictionary<string, List<LinkInfo>> Objects, TableContentInfo tcInfo, CreateObjectsTablePred crPred,
                CreateObjectsTableValueFunc valFunc)
            {
                // With no objects nothing is written. The caption and its contents entry are
                // written before crPred runs, so a predicate that rejects every object still
                // leaves a captioned table with no blocks.
                if (Objects.Count == 0) return;
                                
                DataTable dt = m_DataSetVi.DataTableObjects;
                WorksheetRow wsRow;
                WorksheetCell wsCmnCell;

                wsRow = m_CylenoReporterSheet.Table.Rows.Add();
                wsCmnCell = new WorksheetCell(tcInfo.sCaption, DataType.String, CellStylesLibDefault.CaptionStyle);
                wsCmnCell.MergeAcross = 1;
                m_ObjectsContent.AddLink(tcInfo.sCaption, m_CylenoReporterSheet.Table.Rows.IndexOf(wsRow), CYLENO_REPORTER_SHEET_CAPTION);
                wsRow.Cells.Add(wsCmnCell);
                
                // The message resets the progress display to 0 before the per-object updates.
                string mess = "Creating table " + tcInfo.sCaption;
                this.m_parent.Notificator.FireRunning(mess, mess, 0);
                int progr = 0;
                int i = 0;

                foreach (string sObj in Objects.Keys)
                {
                    // Progress advances before crPred is applied, so objects that the predicate
                    // skips still count towards completion.
                    m_parent.Notificator.FireRunning(progr = Utils.IncRate(Objects.Count, i, progr, 100));
                    i++;

                    DataRow objectRow;
                    objectRow = dt.Rows.Find(sObj);
                    DataRow[] dataProperties = objectRow.GetChildRows("DataTableObjects_DataTableProperties"); // get properties
                    if (crPred != null && !crPred(objectRow, dataProperties)) continue;
                    SetNamePropertyOnTop(dataProperties);
                    // Sorts with Name first and the rest by label using string.CompareTo, which
                    // follows the current culture. For [Speed, Name, Duplex] the result is [Name,
                    // Duplex, Speed]. Array.Sort is not stable, so rows with equal labels may
                    // change order.
                    Array.Sort<DataRow>(dataProperties, (x, y) =>
                    {
                        DataSetVi.DataTablePropertiesRow xRow = x as DataSetVi.DataTablePropertiesRow;
                        DataSetVi.DataTablePropertiesRow yRow = y as DataSetVi.DataTablePropertiesRow;
                        if (yRow.Label.ToString() == xRow.Label.ToString())
                            return 0;
                        else if (xRow.Label.ToString() == "Name")
                            return -1;
                        else if (yRow.Label.ToString() == "Name")
                            return 1;
                        return xRow.Label.CompareTo(yRow.Label);
                    });

                    // All objects of type BV_Category. They are handed to BusinessViewHelper when
                    // a property row with PropertyID 567 is met.
                    DataRow[] categories = m_DataSetVi.DataTableObjects.Select("Type = 'BV_Category'");

                    bool bLinkCells = true;
                    foreach (System.Data.DataRow row in dataProperties)
                    {
                        string sLabel = row["Label"].ToString();
                        var val = row["Value"].ToString();
                        // The shown value starts as the raw Value. For a row with PropertyID 567
                        // it becomes the business-view text, and then valFunc's result if a
                        // function was given, so valFunc overrides that text.
                        if (!row.IsNull("PropertyID") && Convert.ToInt32(row["PropertyID"]) == 567) // CustomValue
                            val = BusinessViewHelper.GetBusinessViewCategoryAndGroup(categories, row);
                        if (valFunc != null)
                            val = valFunc(dataProperties, row);

                        WorksheetRow lastrow = m_CylenoReporterSheet.Table.Rows.Add();
                        WorksheetCell wsCell = lastrow.Cells.Add(sLabel, DataType.String, CellStylesLibDefault.NormalLeft);
                        WorksheetCell vmDiskValueWSCell = null;
                        // Labels containing "numeric" are written as Number cells. All other
                        // values stay String, with no parse attempt as in SetPropertyToSheet.
                        if (sLabel.Contains("numeric"))
                        {
                            lastrow.Cells.Add(val, DataType.Number, CellStylesLibDefault.NormalRight);
                        }
                        else
                        {
                            vmDiskValueWSCell = lastrow.Cells.Add(val, DataType.String, CellStylesLibDefault.NormalRight);
                        }
                        // A virtual disk summary value in KB gets an extra "(MB) numeric" row. "
                        // KB", commas and apostrophes are stripped, the number is divided by 1024,
                        // rounded to 3 places and printed with the invariant culture. For
                        // "2,097,152 KB" the extra value is "2048"; for "1,536 KB" it is "1.5".
                        // The parse itself uses the current culture.
                        if (sLabel.Contains("Virtual Disk") || sLabel.Contains("Virtual Disc"))
                        {
                            if (sLabel.Contains("summary"))
                            {
                                WorksheetRow vDiskRow = m_CylenoReporterSheet.Table.Rows.Add();
                                vDiskRow.Cells.Add(sLabel + "(MB) numeric", DataType.String, CellStylesLibDefault.NormalLeft);
                                string tmp = val.Replace(" KB", string.Empty);
                                tmp = tmp.Replace(",", string.Empty);
                                tmp = tmp.Replace("'", string.Empty);
                                tmp = Math.Round(Convert.ToDouble(tmp) / 1024, 3).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                vDiskRow.Cells.Add(tmp, DataType.Number, CellStylesLibDefault.NormalRight);
                            }
                        }
                        // The first property row becomes the object's link target, registered with
                        // Dictionary.Add, and gets the first-row styles.
                        if (bLinkCells)
                        {
                            m_ObjectsRows.Add(sObj, lastrow);
                            wsCell.StyleID = CellStylesLibDefault.NormalFirstLeft;
                            vmDiskValueWSCell.StyleID = CellStylesLibDefault.NormalFirstRight;
                            bLinkCells = false;
                        }
                    }

                    // CREATE LINKS FOR ESX
                    
                    foreach (var p in Objects[sObj])
                    {
                        // Each link row shows the label and the connected object's Value. Its href
                        // is not known yet, so an ExcelLink keeps the cell and the target key for
                        // InitLinks.
                        DataRow row = dt.Rows.Find(p.mLinkObjKey);
                        WorksheetRow lastrow = m_CylenoReporterSheet.Table.Rows.Add();
                        lastrow.Cells.Add(p.mLinkObjName, DataType.String, CellStylesLibDefault.NormalLeft);
                        string val = (string)(row["Value"]);
                        ExcelLink el = new ExcelLink(lastrow.Cells.Add(val, DataType.String, CellStylesLibDefault.LinkRight), p.mLinkObjKey);
                        m_ExcelLinks.Add(el);
                    }

                    // A separator spanning both columns follows each object, and one empty row
                    // follows the whole table.
                    WorksheetRow lastrow1 = m_CylenoReporterSheet.Table.Rows.Add();
                    WorksheetCell wsCell1 = new WorksheetCell("", CellStylesLibDefault.SeparatorStyle);
                    wsCell1.MergeAcross = 1;
                    lastrow1.Cells.Add(wsCell1);
                }
                m_CylenoReporterSheet.Table.Rows.Add(); // add empty row
            }

            private static bool CheckValueIsNumber(string value)
            {
                return Regex.IsMatch(value.Replace(" ", ""), @"^\d*[\.,\,]?\d*$");
            }

            /// <summary>
            /// Create table for objects with their names
            /// </summary>
            public void CreateOneColumnTable(List<string> ObjKeys, TableContentInfo tcInfo)
            {
                // Writes a caption, a grey "Name" header and one merged row per object. Each row
                // is registered as the object's link target so that relationship tables can point
                // at it.
                if (ObjKeys.Count == 0) return;
                DataTable dt = m_DataSetVi.DataTableObjects;

                WorksheetRow wsRow;
                WorksheetCell wsCell;

                // for all tables
                wsRow = m_CylenoReporterSheet.Table.Rows.Add();
                wsCell = new WorksheetCell(tcInfo.sCaption, DataType.String, CellStylesLibDefault.CaptionStyle);
                wsCell.MergeAcross = 1;
                wsRow.Cells.Add(wsCell);
                m_ObjectsContent.AddLink(tcInfo.sCaption, m_CylenoReporterSheet.Table.Rows.IndexOf(wsRow), CYLENO_REPORTER_SHEET_CAPTION);
                
                // name row
                WorksheetRow nameRow;
                nameRow = m_CylenoReporterSheet.Table.Rows.Add();
                wsCell = new WorksheetCell("Name", DataType.String, CellStylesLibDefault.GrayNormalCenter);
                wsCell.MergeAcross = 1;
                nameRow.Cells.Add(wsCell);

                foreach (string sObj in ObjKeys)
                {
                    DataRow objectRow;
                    objectRow = dt.Rows.Find(sObj);
                    // The displayed name is the object's Value after
                    // Protection.ReportProtector.EncodePropName, which gets that Value for both
                    // arguments.
                    string valueStr = Protection.ReportProtector.EncodePropName(objectRow["Value"].ToString(), objectRow["Value"].ToString());

                    wsRow = m_CylenoReporterSheet.Table.Rows.Add();
                    wsCell = new WorksheetCell(valueStr, DataType.String, CellStylesLibDefault.NormalCenter);
                    wsCell.MergeAcross = 1;
                    wsRow.Cells.Add(wsCell);

                    m_ObjectsRows.Add(sObj, wsRow);
                }
                m_CylenoReporterSheet.Table.Rows.Add(); // add empty row
            }

            /// <summary>
            /// Create table from one object to other
            /// </summary>
            public void CreateObjectToObjectTable(List<string>[] firstObjectsKeys, string[] secObjTypes, string sCaption)
            {
                // Writes a two-column relationship table on the contents sheet with one row per
                // first object, paired with the first connected owner whose type is in
                // secObjTypes. Nothing is written when every key list is empty.
                bool isEmpty = true;
                foreach (List<string> keys in firstObjectsKeys)
                    if (keys.Count != 0)
                    {
                        isEmpty = false;
                        break;
                    }
                if (isEmpty)
                    return;
                DataTable dt = m_DataSetVi.DataTableObjects;
                WorksheetRow wsRow;
                WorksheetCell wsCmnCell;
                wsRow = m_TableOfContentSheet.Table.Rows.Add();
                wsCmnCell = new WorksheetCell(sCaption, DataType.String, CellStylesLibDefault.CaptionStyle);
                wsCmnCell.MergeAcross = 1;
                // The caption lives on the contents sheet, whose rows keep moving as section
                // entries are inserted above it. Its contents entry is therefore registered for
                // linking in InitLinks instead of getting an href now.
                m_RelashionshipsContent.AddCellForLinking(m_TableOfContentSheet, wsRow, sCaption);
                wsRow.Cells.Add(wsCmnCell);
                foreach (List<string> objKeys in firstObjectsKeys)
                    foreach (string s in objKeys)
                    {
                        DataRow objRow = dt.Rows.Find(s);
                        DataRow[] parentRows = objRow.GetParentRows("DataTableConnectors_DataTableObjects");
                        DataRow Objrow = null;
                        bool bLinkExist = false;
                        // Scans the connectors above the object and stops at the first owner whose
                        // Type matches any entry of secObjTypes. After the break, Objrow holds
                        // that owner.
                        foreach (DataRow row in parentRows)
                        {
                            Objrow = row.GetParentRow("DataTableObjects_DataTableConnectors");
                            if (Objrow == null)
                                continue;
                            string objType = Objrow["Type"].ToString();
                            foreach (string tmp in secObjTypes)
                            {
                                if (objType == tmp)
                                {
                                    bLinkExist = true;
                                    break;
                                }
                            }
                            if (bLinkExist)
                                break;
                        }
                        if (bLinkExist)
                        {
                            // Both cells link to object-sheet blocks through AddCell, so the first
                            // object and the matched owner must each already have a block.
                            WorksheetRow nRow = m_TableOfContentSheet.Table.Rows.Add();
                            AddCell(objRow, nRow, CellStylesLibDefault.LinkLeft);
                            AddCell(Objrow, nRow, CellStylesLibDefault.LinkRightFirstCell);
                        }
                        else
                        {
                            System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                            try
                            {
                                // Without a match an "N/A" row is written, except when the first
                                // target type is ResourcePool or VirtualApp; then the object is
                                // left out of the table. Only secObjTypes[0] decides this.
                                if (string.Compare(secObjTypes[0], VIObjectType.ResourcePool.ToString()) != 0 &&
                                    string.Compare(secObjTypes[0], VIObjectType.VirtualApp.ToString()) != 0) // they can be empty
                                {
                                    WorksheetRow nRow = m_TableOfContentSheet.Table.Rows.Add();
                                    AddCell(objRow, nRow, CellStylesLibDefault.LinkLeft);
                                    nRow.Cells.Add("N/A", DataType.String, CellStylesLibDefault.NormalRight);
                                }
                            }
                            finally
                            {
                                Thread.CurrentThread.CurrentCulture = ci;
                            }
                        }
                    }
                // Closing separator and empty row, as for every contents-sheet table.
                WorksheetRow lastrow = m_TableOfContentSheet.Table.Rows.Add();
                WorksheetCell wsCell = new WorksheetCell("", CellStylesLibDefault.SeparatorStyle);
                wsCell.MergeAcross = 1;
                lastrow.Cells.Add(wsCell);
                m_TableOfContentSheet.Table.Rows.Add(); // add empty row
            }

            private void AddCell(DataRow obj_row, WorksheetRow new_row, string cellStyles)
            {
                // Reads the object's display Value and its key. m_ObjectsRows must hold the key,
                // or the indexer throws KeyNotFoundException.
                string objName = obj_row["Value"].ToString();
                string objKey = obj_row["Key"].ToString();
                int sheetIndex = m_CylenoReporterSheet.Table.Rows.IndexOf(m_ObjectsRows[objKey]);
                WorksheetCell nCell = new_row.Cells.Add(objName, DataType.String, cellStyles);
                // Gives a hyperlink inside the workbook. Example: a row at index 9 links to
                // "#'Cyleno ONE Reporter'!A10".
                nCell.HRef = string.Format("#'{0}'!A{1}", CYLENO_REPORTER_SHEET_CAPTION, sheetIndex + 1);
            }

            /// <summary>
            /// Create table netvorks to hosts
            /// </summary>
            public void CreateNetworksToHostsTable(List<string> NetKeys)
            {
                // Pairs each network with its host, both linked to their object-sheet blocks.
                // Every network, and every host found, needs a block before this runs.
                if (NetKeys.Count == 0) return;
                WorksheetRow wsRow = m_TableOfContentSheet.Table.Rows.Add();
                WorksheetCell wsCell = new WorksheetCell("Network to Host", DataType.String, CellStylesLibDefault.CaptionStyle);
                wsCell.MergeAcross = 1;
                // As in the other contents-sheet tables, the caption's entry is linked late
                // because its own row may move.
                m_RelashionshipsContent.AddCellForLinking(m_TableOfContentSheet, wsRow, "Network to Host");
                wsRow.Cells.Add(wsCell);

                DataTable dt = m_DataSetVi.DataTableObjects;
                foreach (string s in NetKeys)
                {
                    DataRow objRow = dt.Rows.Find(s);
                    string objName = objRow["Value"].ToString();
                    string objKey = objRow["Key"].ToString();

                    WorksheetRow nRow = m_TableOfContentSheet.Table.Rows.Add();
                    WorksheetCell nCell = nRow.Cells.Add(objName, DataType.String, CellStylesLibDefault.LinkLeft);

                    int sheetIndex = m_CylenoReporterSheet.Table.Rows.IndexOf(m_ObjectsRows[objKey]);
                    string href = string.Format("#'{0}'!A{1}", CYLENO_REPORTER_SHEET_CAPTION, sheetIndex + 1);
                    nCell.HRef = href;

                    string esxKey = GetHostKeyFromNetworkKey(objRow as DataSetVi.DataTableObjectsRow);
                    // A network without a host gets "N/A", as a missing link does in the other
                    // relationship tables.
                    if (string.IsNullOrEmpty(esxKey))
                    {
                        nRow.Cells.Add("N/A", DataType.String, CellStylesLibDefault.NormalRight);
                        continue;
                    }
                    string hostName = dt.Rows.Find(esxKey)["Value"].ToString();

                    WorksheetCell nCell1 = nRow.Cells.Add(hostName, DataType.String, CellStylesLibDefault.LinkRightFirstCell);

                    sheetIndex = m_CylenoReporterSheet.Table.Rows.IndexOf(m_ObjectsRows[esxKey]);
                    href = string.Format("#'{0}'!A{1}", CYLENO_REPORTER_SHEET_CAPTION, sheetIndex + 1);
                    nCell1.HRef = href;
                }
                WorksheetRow lastrow = m_TableOfContentSheet.Table.Rows.Add();
                WorksheetCell lastCell = new WorksheetCell("", CellStylesLibDefault.SeparatorStyle);
                lastCell.MergeAcross = 1;
                lastrow.Cells.Add(lastCell);
                m_TableOfContentSheet.Table.Rows.Add(); // add empty row
            }

            /// <summary>
            /// Get ApplyValueFunc to Name property
            /// </summary>
            private string ApplyValueFuncToName(DataSetVi.DataTableObjectsRow dtObjRow, CreateObjectsTableValueFunc valFunc)
            {
                // Returns the object's Value unless valFunc is given. In that case the function's
                // result for the property labelled "name" (any case) replaces it, and the last
                // such property wins. With the LUN value function, Vendor "VEND ", Model " MOD"
                // and name "disk1" give "VEND:MOD:disk1".
                var res = dtObjRow.Value;

                if (valFunc != null)
                {
                    DataRow[] props = dtObjRow.GetChildRows("DataTableObjects_DataTableProperties");
                    foreach (DataRow prop in props)
                    {
                        if (((DataSetVi.DataTablePropertiesRow)prop).Label.ToLower() == "name")
                        {
                            res = valFunc(props, prop);
                        }
                    }
                }

                return res;
            }

            public void CreateObjectToManyObjectsTable(List<string>[] firstObjectsKeys, string[] secObjTypes, string sCaption)
            {
                CreateObjectToManyObjectsTable(firstObjectsKeys, secObjTypes, sCaption, null);
            }

            /// <summary>
            /// Writes one group of rows per first object. Its cell in column A is merged down over
            /// one row per linked object found, each in column B. Linked objects are connected
            /// owners whose type is in secObjTypes and that have a block. Owners without a block
            /// are skipped, and an "N/A" cell takes their place when none remain.
            /// </summary>
            public void CreateObjectToManyObjectsTable(List<string>[] firstObjectsKeys, string[] secObjTypes, string sCaption, CreateObjectsTableValueFunc valFunc)
            {
                bool isEmpty = true;

                foreach (List<string> keys in firstObjectsKeys)
                {
                    if (keys.Count != 0)
                    {
                        isEmpty = false;
                        break;
                    }    
                }
                    
                if (isEmpty)
                    return;

                DataTable dt = m_DataSetVi.DataTableObjects;

                // MergeAcross 1 spans both contents columns, and the entry is linked in InitLinks.
                DrawCaptionRow(sCaption, m_TableOfContentSheet, m_RelashionshipsContent, 1);
                foreach (List<string> objKeys in firstObjectsKeys)
                {
                    foreach (string s in objKeys)
                    {
                        DataRow firstObjRow = dt.Rows.Find(s);
                        string objName = firstObjRow["Value"].ToString();
                        string objKey = firstObjRow["Key"].ToString();

                        WorksheetRow wsRow = m_TableOfContentSheet.Table.Rows.Add();
                        WorksheetCell nCell = new WorksheetCell(objName, DataType.String, CellStylesLibDefault.LinkLeft);

                        // The first object must have a block, or the indexer throws. Linked
                        // objects are looked up below with TryGetValue instead.
                        int sheetIndex = m_CylenoReporterSheet.Table.Rows.IndexOf(m_ObjectsRows[objKey]);
                        string href = string.Format("#'{0}'!A{1}", CYLENO_REPORTER_SHEET_CAPTION, sheetIndex + 1);
                        nCell.HRef = href;
                        DataRow[] objRows = firstObjRow.GetParentRows("DataTableConnectors_DataTableObjects");
                        int linkNumber = 0;
                        var linksObjCells = new List<WorksheetCell>();
                        bool hasLink = false;
                        foreach (DataRow objRow in objRows)
                        {
                            DataRow secondObjRow = objRow.GetParentRow("DataTableObjects_DataTableConnectors");

                            if (secondObjRow != null)
                            {
                                string secondObjType = secondObjRow["Type"].ToString();

                                foreach (string secObjType in secObjTypes)
                                {
                                    if (secondObjType == secObjType)
                                    {
                                        string secObjKey = secondObjRow["Key"].ToString();
                                        string secObjName = ApplyValueFuncToName(secondObjRow as DataSetVi.DataTableObjectsRow, valFunc);
                                        WorksheetRow linksObjrow = null;

                                        if (m_ObjectsRows.TryGetValue(secObjKey, out linksObjrow))
                                        {
                                            hasLink = true;
                                            ++linkNumber;
                                            // The first linked cell takes the first-cell link
                                            // style; later ones take the plain link style.
                                            var linksObjHrefCellStyle = (linkNumber == 1) ? CellStylesLibDefault.LinkRightFirstCell : CellStylesLibDefault.LinkRight;
                                            WorksheetCell secondObjCell = new WorksheetCell(secObjName, DataType.String, linksObjHrefCellStyle);
                                            int sheetIndex1 = m_CylenoReporterSheet.Table.Rows.IndexOf(linksObjrow);
                                            secondObjCell.HRef = string.Format("#'{0}'!A{1}", CYLENO_REPORTER_SHEET_CAPTION, sheetIndex1 + 1);
                                            linksObjCells.Add(secondObjCell);
                                        }
                                    }
                                }
                            }
                        }
                        // When no linked block was found, one "N/A" cell is added, so linkNumber
                        // is at least 1 from here on.
                        if (!hasLink)
                        {
                            var secondObjCell = new WorksheetCell("N/A", DataType.String, CellStylesLibDefault.NormalRight);
                            linksObjCells.Add(secondObjCell);
                            ++linkNumber;
                            
                        }
                        // MergeDown counts the extra rows. For three links MergeDown is 2, so the
                        // name cell covers the group's three rows.
                        if (linkNumber != 0)
                            nCell.MergeDown = linkNumber - 1;
                        wsRow.Cells.Add(nCell);
                        // The first linked cell shares the name row. With more than one link,
                        // every cell is placed at Index 2 (column B), because the merged cell
                        // covers column A of the following rows. A new row is added only between
                        // cells, so no empty row trails the group. With one link no Index is set,
                        // and the cell simply follows the name.
                        for (int currLink = 0; currLink < linkNumber; ++currLink)
                        {
                            var cell = linksObjCells[currLink];
                            if(linkNumber > 1)
                                cell.Index = 2;
                            wsRow.Cells.Add(cell);
                            if(currLink != linkNumber - 1)
                                wsRow = m_TableOfContentSheet.Table.Rows.Add();
                        }
                    }
                }
                WorksheetRow lastrow = m_TableOfContentSheet.Table.Rows.Add();
                WorksheetCell lastCell = new WorksheetCell("", CellStylesLibDefault.SeparatorStyle);
                lastCell.MergeAcross = 1;
                lastrow.Cells.Add(lastCell);
                m_TableOfContentSheet.Table.Rows.Add(); // add empty row
            }

            private bool CheckForLocalStor(DataSetVi.DataTableObjectsRow dt_obj_row)
            {
                bool res = true;
                DataSetUtils.for_each_parent(dt_obj_row, obj_row => 
                { 
                    if (obj_row["Type"].ToString() == VIObjectType.HostParallelScsiHba.ToString())
                    {
                        res = false;
                        return false;
                    }
                    return true;
                });
                return res;
                
            }

            /// <summary>
            /// Drow caption row
            /// </summary>
            private void DrawCaptionRow(string sCaprion, Worksheet MainSheet, CObjectsContent ObjContent, int iMergeAcross)
            {
                // Writes a caption cell spanning iMergeAcross + 1 columns and registers it in the
                // given contents section; its href is computed in InitLinks. DrawOSTable passes 2
                // for its three columns, and the contents tables pass 1 for their two.
                WorksheetRow wsRow = MainSheet.Table.Rows.Add();
                WorksheetCell wsCell = new WorksheetCell(sCaprion, DataType.String, CellStylesLibDefault.CaptionStyle);
                wsCell.MergeAcross = iMergeAcross;
                ObjContent.AddCellForLinking(MainSheet, wsRow, sCaprion);
                wsRow.Cells.Add(wsCell);
            }

            /// <summary>
            /// Drow last empty row
            /// </summary>
            private void DrawLastRow(Worksheet MainSheet)
            {
                WorksheetRow wsRow = MainSheet.Table.Rows.Add();
                for (int i = 0; i < 5; i++ )
                {
                    WorksheetCell wsCell = wsRow.Cells.Add(String.Empty, DataType.String, CellStylesLibDefault.Top2BorderStyle);
                }
            }

            /// <summary>
            /// Drow microsoft operating systems summary tanle
            /// </summary>
            private void DrawOSTable(Dictionary<string, OSCount> MicrosoftOS, Dictionary<string, OSCount> OtherOS)
            {
                // Writes the caption, a grey header, then one row per OS name, with the
                // MicrosoftOS rows before the OtherOS rows. Both counts are Number cells, and a
                // separator over the three columns closes the table.
                DrawCaptionRow("Operating System Summary", m_OsSummarySheet, m_OSSummaryContent, 2);
                // name row
                WorksheetRow nameRow;
                nameRow = m_OsSummarySheet.Table.Rows.Add();
                nameRow.Cells.Add("Operating System", DataType.String, CellStylesLibDefault.GrayLeft);
                nameRow.Cells.Add("Running", DataType.String, CellStylesLibDefault.GrayCenter);
                nameRow.Cells.Add("Total", DataType.String, CellStylesLibDefault.GrayRight);

                foreach (KeyValuePair<string, OSCount> kv in MicrosoftOS)
                {
                    string OSName = kv.Key;
                    string Total = kv.Value.iTotal.ToString();
                    string Running = kv.Value.iRunning.ToString();

                    WorksheetRow wsRow = m_OsSummarySheet.Table.Rows.Add();
                    wsRow.Cells.Add(OSName, DataType.String, CellStylesLibDefault.NormalLeft);
                    wsRow.Cells.Add(Running, DataType.Number, CellStylesLibDefault.NormalStyle);
                    wsRow.Cells.Add(Total, DataType.Number, CellStylesLibDefault.NormalRight);
                }

                foreach (KeyValuePair<string, OSCount> kv in OtherOS)
                {
                    string OSName = kv.Key;
                    string Total = kv.Value.iTotal.ToString();
                    string Running = kv.Value.iRunning.ToString();

                    WorksheetRow wsRow = m_OsSummarySheet.Table.Rows.Add();
                    wsRow.Cells.Add(OSName, DataType.String, CellStylesLibDefault.NormalLeft);
                    wsRow.Cells.Add(Running, DataType.Number, CellStylesLibDefault.NormalStyle);
                    wsRow.Cells.Add(Total, DataType.Number, CellStylesLibDefault.NormalRight);
                }

                WorksheetRow lastrow = m_OsSummarySheet.Table.Rows.Add();
                WorksheetCell wsCell = new WorksheetCell("", CellStylesLibDefault.SeparatorStyle);
                wsCell.MergeAcross = 2;
                lastrow.Cells.Add(wsCell);
                m_OsSummarySheet.Table.Rows.Add(); // add empty row
            }

            /// <summary>
            /// Per-OS counters. iTotal counts the VMs reporting that OS name, and iRunning counts
            /// those whose power state is poweredOn.
            /// </summary>
            private class OSCount
            {
                public int iTotal;
                public int iRunning;
            }

            public void CreateOSTable(List<string> VmKeys)
            {
                // Counts VMs per guest OS name in two buckets: names containing "Microsoft" go to
                // MicrosoftOS, all others to OtherOS. A VM with no "Guest OS" property is counted
                // under the empty name. For VMs A ("Microsoft Windows Server", poweredOn), B (same
                // name, poweredOff) and C ("Other Linux", poweredOn), the table shows 1 running of
                // 2 for the first name and 1 of 1 for the second.
                Dictionary<string, OSCount> MicrosoftOS = new Dictionary<string, OSCount>();
                Dictionary<string, OSCount> OtherOS = new Dictionary<string, OSCount>();

                DataTable dt = m_DataSetVi.DataTableObjects;

                foreach (string sObj in VmKeys)
                {
                    DataRow[] objrows = dt.Rows.Find(sObj).GetChildRows("DataTableObjects_DataTableProperties");
                    string OSName = "";
                    string PowerState = "";
                    int iFoundProps = 0;
                    // Scans the VM's properties for labels containing "Guest OS" and "Power
                    // State", and leaves the loop once two matches have been counted.
                    foreach (DataRow objrow in objrows)
                    {
                        string label = objrow["Label"].ToString();
                        if (label.Contains("Guest OS"))
                        {
                            iFoundProps++;
                            OSName = objrow["Value"].ToString();
                        }
                        if (iFoundProps >= 2)
                            break;
                        if (label.Contains("Power State"))
                        {
                            iFoundProps++;
                            PowerState = objrow["Value"].ToString();
                        }
                        if (iFoundProps >= 2)
                            break;
                    }

                    Dictionary<string, OSCount> SelectDict = OtherOS;

                    if (OSName.Contains("Microsoft"))
                        SelectDict = MicrosoftOS;

                    if (SelectDict.ContainsKey(OSName))
                    {
                        SelectDict[OSName].iTotal++;
                        if (PowerState.Contains("poweredOn"))
                            SelectDict[OSName].iRunning++;
                    }
                    else
                    {
                        OSCount tmpcount = new OSCount();
                        tmpcount.iTotal = 1;
                        tmpcount.iRunning = 0;
                        if (PowerState == "poweredOn")
                            tmpcount.iRunning = 1;
                        SelectDict.Add(OSName, tmpcount);
                    }
                }
                // The table is drawn even for an empty key list, which gives a caption and a
                // header with no data rows.
                DrawOSTable(MicrosoftOS, OtherOS);
            }

            /// <summary>
            /// A link from a cell that is already written to the block of an object known by key.
            /// CreateLink looks up the key at resolve time, so it must run after the target's block
            /// exists; a missing key throws KeyNotFoundException. The row index is zero-based, so a
            /// block starting at index 4 gives A5.
            /// </summary>
            private class ExcelLink
            {
                private WorksheetCell m_from;
                private string m_to;

                public ExcelLink(WorksheetCell from, string to)
                {
                    m_from = from;
                    m_to = to;
                }

                public void CreateLink(Dictionary<string, WorksheetRow> ObjectRows, Worksheet toSheet, string sToSheetName)
                {
                    int iColumn = toSheet.Table.Rows.IndexOf(ObjectRows[m_to]);

                    string href = string.Format("#'" + sToSheetName + "'!A{0}", iColumn + 1);
                    m_from.HRef = href;
                }
            }

            /// <summary>
            /// One section of the contents sheet: a caption row followed by entries inserted in
            /// call order. m_count counts the entries, so each new one goes at caption index +
            /// m_count + 1. With the caption at index 6 and two entries, they land at 7 and 8, and
            /// the empty row that was at 7 moves to 9. Every insertion pushes later rows down,
            /// including later sections and relationship tables, so their links are resolved late.
            /// </summary>
            private class CObjectsContent
            {
                /// <summary>
                /// Holds a target row by reference. RowIndex asks the sheet for the row's position
                /// on each access, so the href reflects the layout at the moment LinkCells runs.
                /// </summary>
                private class CellForLinking
                {
                    public Worksheet sheet = null;
                    public WorksheetRow row = null;
                    public string name = null;
                    public WorksheetCell cell_for_link = null;
                    public int RowIndex { get { return sheet.Table.Rows.IndexOf(row); } }
                    public string SheetName { get { return sheet.Name; } }
                    public CellForLinking()
                    { }
                }

                private Worksheet m_ContentWorkSheet;
                private int m_count = 0;
                /// <summary>
                /// Set by AddCaption, which must run before any entry is added so that the
                /// insertion point can be found.
                /// </summary>
                private WorksheetRow m_capt_row = null;// caption 

                private List<CellForLinking> m_LinkCells = new List<CellForLinking>();

                public CObjectsContent(Worksheet ContentWorksheet)
                {
                    m_ContentWorkSheet = ContentWorksheet;
                    m_count = 0;
                }

                public void AddCellForLinking(Worksheet sheet, WorksheetRow row, string name)
                {
                    // Adds a contents entry whose target row may still move. Only the cell is
                    // created now; LinkCells fills in its href.
                    int InsIndex = m_ContentWorkSheet.Table.Rows.IndexOf(m_capt_row) + m_count + 1;
                    WorksheetRow new_row = new WorksheetRow();
                    m_ContentWorkSheet.Table.Rows.Insert(InsIndex, new_row);
                    m_count++;

                    WorksheetCell new_cell = new WorksheetCell(name, DataType.String, CellStylesLibDefault.LinkStyle);
                    new_row.Cells.Add(new_cell);

                    CellForLinking c = new CellForLinking();
                    c.sheet = sheet;
                    c.row = row;
                    c.name = name;
                    c.cell_for_link = new_cell;
                    m_LinkCells.Add(c);
                }

                /// <summary>
                /// Computes every recorded href from the target row's current position. It must run
                /// after the last row has been inserted into the target sheets, as InitLinks does.
                /// </summary>
                public void LinkCells()
                {
                    foreach (CellForLinking c in m_LinkCells)
                    {
                        string href = string.Format("#'" + c.SheetName + "'!A{0}", c.RowIndex + 1);
                        c.cell_for_link.HRef = href;
                    }
                }

                public void AddLink(string sName, int IndexRow, string sSheet)
                {
                    // Builds the href at once from a known row index, for targets on the object
                    // sheet whose position is final. Index 0 gives A1 on the named sheet.
                    string sLink = string.Format("#'" + sSheet + "'!A{0}", IndexRow + 1);

                    WorksheetCell wsCell = new WorksheetCell(sName, DataType.String, CellStylesLibDefault.LinkStyle);
                    wsCell.HRef = sLink;

                    int InsIndex = m_ContentWorkSheet.Table.Rows.IndexOf(m_capt_row) + m_count + 1;
                    WorksheetRow Row = new WorksheetRow();
                    m_ContentWorkSheet.Table.Rows.Insert(InsIndex, Row);
                    m_count++;
                    Row.Cells.Add(wsCell);
                }

                /// <summary>
                /// create caption row in table of content
                /// </summary>
                public void AddCaption(string sCaption, int iLastRow)
                {
                    // Inserts the caption and then an empty row at iLastRow, pushing the rows from
                    // that index onward down by two.
                    WorksheetRow wsCapRow = new WorksheetRow();
                    WorksheetRow wsEmptyRow = new WorksheetRow();
                    m_ContentWorkSheet.Table.Rows.Insert(iLastRow, wsCapRow);
                    m_ContentWorkSheet.Table.Rows.Insert(iLastRow + 1, wsEmptyRow);
                    wsCapRow.Cells.Add(sCaption, DataType.String, CellStylesLibDefault.ContentCaption);
                    m_capt_row = wsCapRow;
                }

                public void AddCaption(string sCaption)
                {
                    WorksheetRow wsCapRow = new WorksheetRow();
                    WorksheetRow wsEmptyRow = new WorksheetRow();
                    m_ContentWorkSheet.Table.Rows.Add(wsCapRow);
                    m_ContentWorkSheet.Table.Rows.Add(wsEmptyRow);
                    wsCapRow.Cells.Add(sCaption, DataType.String, CellStylesLibDefault.ContentCaption);
                    m_capt_row = wsCapRow;
                }

                public void AddAndLinkCaption(string sCaption, CObjectsContent obj_content)
                {
                    AddCaption(sCaption);
                    obj_content.AddCellForLinking(m_ContentWorkSheet, m_capt_row, sCaption);
                }

                public void AddAndLinkCaption(string sCaption, int iLastRow, CObjectsContent obj_content)
                {
                    AddCaption(sCaption, iLastRow);
                    obj_content.AddCellForLinking(m_ContentWorkSheet, m_capt_row, sCaption);
                }
            }

            /// <summary>
            /// Orders property rows by Label using the current culture's string comparison;
            /// CreateObjectTable uses it.
            /// </summary>
            private class DataRowComparer : IComparer<DataRow>
            {
                public int Compare(DataRow x, DataRow y)
                {
                    return StringComparer.CurrentCulture.Compare(x["Label"], y["Label"]);
                }
            }
        }

        /// <summary>
        /// Inventory-specific tables built on a private CommonTableCreator, whose constructor
        /// creates the common sheets. The LUN and network tables here supply filters, value
        /// functions or precomputed links to the shared block writer.
        /// </summary>
        private class InventoryTableCreator : TableCreator
        {
            private CommonTableCreator mCommonTableCreator;

            public CommonTableCreator GetCommonTableCreator()
            {
                return mCommonTableCreator;
            }

            /// <summary>
            /// Keeps only HostScsiDisk objects, and among them drops any whose "Device Type"
            /// property is exactly "cdrom".
            /// </summary>
            private bool CreateLUNTablePred(DataRow obj_row, DataRow[] props)
            {
                if (((DataSetVi.DataTableObjectsRow)obj_row).Type != VIObjectType.HostScsiDisk.ToString())
                    return false;

                foreach (DataSetVi.DataTablePropertiesRow prop in props)
                {
                    if (prop.Label == "Device Type" && prop.Value == "cdrom")
                        return false;
                }

                return true;
            }

            /// <summary>
            /// Returns the values for the given labels by position, with null where a label is
            /// absent. If a label occurs more than once, the last occurrence wins.
            /// </summary>
            private string[] GetLunValues(DataRow[] props, string[] names)
            {
                string[] vals = new string[names.Length];
                foreach (DataSetVi.DataTablePropertiesRow prop in props)
                {
                    for (int idx = 0; idx < names.Length; ++idx)
                    {
                        if (prop.Label == names[idx])
                        {
                            vals[idx] = prop.Value;
                        }
                    }
                }
                return vals;
            }

            /// <summary>
            /// Rewrites the Name property as "Vendor:Model:Name", with vendor and model trimmed and
            /// left empty when missing. For example, a disk named "disk1" with Model "MOD" and no
            /// vendor shows ":MOD:disk1". Every other property keeps its Value.
            /// </summary>
            private string CreateLUNTableValueFunc(DataRow[] props, DataRow prop)
            {
                DataSetVi.DataTablePropertiesRow propRow = (DataSetVi.DataTablePropertiesRow)prop;
                if (propRow.Label.ToLower() == "name")
                {
                    string[] valsStr = GetLunValues(props, new string[] { "Vendor", "Model" });
                    return (valsStr[0] != null ? valsStr[0].Trim() : "") + ":" + (valsStr[1] != null ? valsStr[1].Trim() : "") + ":" + propRow.Value;
                }
                return propRow.Value;
            }

            public void CreateLUNTable(ReportObjectKeys ObjectKeys, TableContentInfo tcInfo)
            {
                CommonTableCreator.CreateObjectsTablePred predFunc = new CommonTableCreator.CreateObjectsTablePred(CreateLUNTablePred);
                CommonTableCreator.CreateObjectsTableValueFunc valFunc = new CommonTableCreator.CreateObjectsTableValueFunc(CreateLUNTableValueFunc);
                List<string> keys = ObjectKeys.ObjectKeysDict[VIObjectType.HostScsiDisk];
                // The LUN block table links each disk to its hosts and shows Name through
                // CreateLUNTableValueFunc.
                mCommonTableCreator.CreateObjectsTableWithEsxAndLinks(keys, tcInfo, predFunc, valFunc);
            }

            public void CreateVSwitchTable(ReportObjectKeys ObjectKeys, TableContentInfo tcInfo)
            {
                List<string> vSwitchKeys = ObjectKeys.ObjectKeysDict[VIObjectType.HostVirtualSwitch];
                // Virtual switch blocks link to the hosts connected above them.
                mCommonTableCreator.CreateObjectsTableWithEsxAndLinks(vSwitchKeys, tcInfo);
            }

            public void CreateServiceConsolesTable(ReportObjectKeys ObjectKeys, TableContentInfo tcInfo)
            {
                List<string> vSwitchKeys = ObjectKeys.ObjectKeysDict[VIObjectType.HostConsole];
                // Service console blocks link both to hosts and to virtual switches connected
                // above them.
                mCommonTableCreator.CreateObjectsTableWithLinks(vSwitchKeys, tcInfo, null, null, new KeyValuePair<string, string>[] { new KeyValuePair<string, string>(VIObjectType.HostSystem.ToString(), "Host"), new KeyValuePair<string, string>(VIObjectType.HostVirtualSwitch.ToString(), "Virtual Switch") });
            }

            public void CreateVMKernelsTable(ReportObjectKeys ObjectKeys, TableContentInfo tcInfo)
            {
                List<string> vSwitchKeys = ObjectKeys.ObjectKeysDict[VIObjectType.HostVmkernel];
                // VMkernel blocks get the same two kinds of link rows as service consoles.
                mCommonTableCreator.CreateObjectsTableWithLinks(vSwitchKeys, tcInfo, null, null, new KeyValuePair<string, string>[] { new KeyValuePair<string, string>(VIObjectType.HostSystem.ToString(), "Host"), new KeyValuePair<string, string>(VIObjectType.HostVirtualSwitch.ToString(), "Virtual Switch") });
            }

            public void CreateNetworksTable(ReportObjectKeys ObjectKeys, TableContentInfo tcInfo)
            {
                // Builds the link lists directly instead of by type matching. Each network gets at
                // most one host link, taken from GetHostKeyFromNetworkKey, and at most one virtual
                // switch link: the first connected owner of that type.
                Dictionary<string, List<LinkInfo>> Objects = new Dictionary<string, List<LinkInfo>>();
                foreach (string sObj in ObjectKeys.ObjectKeysDict[VIObjectType.HostNetwork])
                {
                    bool bVirtualSwitchAlreadyAdded = false;
                    // The entry is added before the row lookup, so a key missing from
                    // DataTableObjects still gets an entry with no links.
                    Objects.Add(sObj, new List<LinkInfo>());

                    DataRow objRow = m_DataSetVi.DataTableObjects.Rows.Find(sObj);
                    if (objRow != null)
                    {
                        string esxKey = mCommonTableCreator.GetHostKeyFromNetworkKey(objRow as DataSetVi.DataTableObjectsRow);
                        if (!string.IsNullOrEmpty(esxKey))
                        {
                            Objects[sObj].Add(new LinkInfo(esxKey, "Host"));
                        }

                        foreach (DataRow connRow in objRow.GetParentRows("DataTableConnectors_DataTableObjects"))
                        {
                            DataRow objRow2 = connRow.GetParentRow("DataTableObjects_DataTableConnectors");
                            if (objRow2 != null && objRow2["Type"].ToString() == VIObjectType.HostVirtualSwitch.ToString() && !bVirtualSwitchAlreadyAdded)
                            {
                                bVirtualSwitchAlreadyAdded = true;
                                string objKey = objRow2["Key"].ToString();
                                Objects[sObj].Add(new LinkInfo(objKey, "Virtual Switch"));
                            }
                        }
                    }
                }

                // The precomputed link lists go straight to the block writer, with no filter and
                // no value function.
                mCommonTableCreator.CreateObjectsTableWithLinks(Objects, tcInfo, null, null);
            }

            public void CreateLUNToDatastoresTable(ReportObjectKeys ObjectKeys)
            {
                // Uses the same value function as the LUN table, so the LUN names in this
                // relationship table match the Name shown in the LUN blocks.
                CommonTableCreator.CreateObjectsTableValueFunc valFunc = new CommonTableCreator.CreateObjectsTableValueFunc(CreateLUNTableValueFunc);
                mCommonTableCreator.CreateObjectToManyObjectsTable( new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.Storage] }, new string[] { VIObjectType.HostScsiDisk.ToString() }, "Datastore to LUN", valFunc);
            }

            public void CreateLUNToVMsTable(ReportObjectKeys ObjectKeys)
            {
                // VM-to-LUN rows show the LUN names in the same formatted form.
                CommonTableCreator.CreateObjectsTableValueFunc valFunc = new CommonTableCreator.CreateObjectsTableValueFunc(CreateLUNTableValueFunc);
                mCommonTableCreator.CreateObjectToManyObjectsTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine] }, new string[] { VIObjectType.HostScsiDisk.ToString() }, "VM to LUN", valFunc);
            }

            public InventoryTableCreator(XMLWriter parent, DataSetVi dsVi, Workbook book)
                : base(parent, dsVi, book)
            {
                mCommonTableCreator = new CommonTableCreator(parent, dsVi, book);
            }
        }

        /// <summary>
        /// Builds the flat "Data" sheet of the storage report. It writes one header row, then
        /// summary rows for datastores, virtual disks and VMs, and detail rows for logical disks.
        /// Each row starts with the root, datacenter, cluster, host and datastore names. The same
        /// datastore or VM can be reached by several walks, so three lists record what has been
        /// printed and keep each summary row to the first walk that reaches it.
        /// </summary>
        private class StorageDataTableCreator : TableCreator
        {
            private Worksheet m_StorageDataSheet;
            private const string STORAGE_DATA_SHEET_CAPTION = "Data";

            private string m_RootName;
            /// <summary>
            /// VMX file paths, virtual disk locations and datastore names already printed in this
            /// run.
            /// </summary>
            private List<string> m_VM_Summary = new List<string>();
            private List<string> m_VDISK_Summary = new List<string>();
            private List<string> m_Store_Summary = new List<string>();
            /// <summary>
            /// Business view categories. Each one adds a column after the fixed ones, matched by
            /// Title.
            /// </summary>
            private List<BusinessViewHelper.Category> m_Categories = new List<BusinessViewHelper.Category>();

            public StorageDataTableCreator(XMLWriter parent, DataSetVi dsVi, Workbook book, List<BusinessViewHelper.Category> categories)
                : base(parent, dsVi, book)
            {
                m_StorageDataSheet = m_MainBook.Worksheets.Add(STORAGE_DATA_SHEET_CAPTION);
                // BusinessView
                m_Categories = categories;
            }
            class EsxInfo
            {
                public string DatacenterName = null;
                public string ClusterName = null;
                public string HostName = null;
            }
            /// <summary>
            /// Values gathered for one datastore and repeated at the start of every row written
            /// under it. Capacity and FreeSpace default to "0", which the summary row writes as an
            /// empty cell.
            /// </summary>
            class StorageInfo
            {
                public EsxInfo ESX_info = null;
                public string StorageName = null;
                public string LUN_Name = null;
                public string StorageType = null;
                public string Summary = null;
                public string Capacity = "0";
                public string FreeSpace = "0";
                public string State = "";
                public Dictionary<string, string> CustomAttributes = new Dictionary<string, string>();
            }

            class VmInfo
            {
                public string Name = null;
                public string HasSnapshot = null;
                public string State = "";
                public Dictionary<string, string> CustomAttributes = new Dictionary<string, string>();
                public VmInfo(string name)
                {
                    Name = name;
                }
            }
            /// <summary>
            /// One virtual disk or snapshot file. Size holds the capacity text in GB, and Location
            /// is the file path used both for the Files column and for deduplicating disk summary
            /// rows.
            /// </summary>
            class VMsFileInfo
            {
                public string VMsFileName = null;
                public bool bSnapshot = false;
                public string Size = "0";
                public string Location = null;
            }

            class VMLogicalDiskInfo
            {
                public string ldName = null;
                public string ldCapacity = "0";
                public string ldFreeSpace = "0";
            }

            private void CreateCaptionRow()
            {
                // Writes a header of 21 fixed columns followed by one column per category title.
                // The column definitions use the style that GenerateStorageReport registers with a
                // six-decimal number format.
                WorksheetRow row = m_StorageDataSheet.Table.Rows.Add();
                for (int i = 0; i < 19; i++)
                {
                    WorksheetColumn Column = new WorksheetColumn();
                    Column.StyleID = "Cyleno-s62";
                    m_StorageDataSheet.Table.Columns.Add(Column);
                }
                row.Cells.Add("Root");
                row.Cells.Add("Datacenter");
                row.Cells.Add("Cluster");
                row.Cells.Add("Host");
                row.Cells.Add("Datastore");
                row.Cells.Add("LUN");
                row.Cells.Add("File System");
                row.Cells.Add("DS Summary");
                row.Cells.Add("DS Capacity (GB)");
                row.Cells.Add("DS Free (GB)");
                row.Cells.Add("Virtual Machine");
                row.Cells.Add("VMs");
                row.Cells.Add("Virtual Disk");
                row.Cells.Add("Virtual Disk Capacity (GB)");
                row.Cells.Add("Files");
                row.Cells.Add("Logical Disk");
                row.Cells.Add("Logical Disk Capacity (GB)");
                row.Cells.Add("Logical Disk Free (GB)");
                row.Cells.Add("VM Has Snapshot");
                row.Cells.Add("State");
                row.Cells.Add("VM Storage Type");

                // BusinessView
                foreach (var category in m_Categories)
                {
                    row.Cells.Add(category.Title);
                }
            }

            /// <summary>
            /// Writes one cell per category, in m_Categories order: the attribute stored under the
            /// category Title, or an empty cell. This keeps category values under their headers.
            /// </summary>
            private void printCustomAttributes(WorksheetRow row, Dictionary<string, string> attrs)
            {
                foreach (var category in m_Categories)
                {
                    if (attrs.ContainsKey(category.Title))
                        row.Cells.Add(attrs[category.Title]);
                    else
                        row.Cells.Add();
                }
            }

            /// <summary>
            /// VM summary row. The VMs column holds 1, so summing that column counts VMs, while the
            /// disk and logical disk columns stay empty. Every row printer writes the 21 fixed
            /// columns in header order and pads the rest with empty cells.
            /// </summary>
            private void printVmSummaryRow(VmInfo vm, StorageInfo stor_info)
            {
                WorksheetRow row = m_StorageDataSheet.Table.Rows.Add();
                row.Cells.Add(m_RootName);
                row.Cells.Add(stor_info.ESX_info.DatacenterName);
                row.Cells.Add(stor_info.ESX_info.ClusterName);
                row.Cells.Add(stor_info.ESX_info.HostName);
                row.Cells.Add(stor_info.StorageName);
                row.Cells.Add(stor_info.LUN_Name);
                row.Cells.Add(stor_info.StorageType);
                row.Cells.Add(stor_info.Summary);
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add(vm.Name);
                WorksheetCell cell = new WorksheetCell("1", DataType.Number);
                row.Cells.Add(cell);
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add();
                cell = new WorksheetCell(vm.HasSnapshot);
                row.Cells.Add(cell);
                row.Cells.Add(vm.State);
                row.Cells.Add();

                // BusinessView
                printCustomAttributes(row, vm.CustomAttributes);
            }

            /// <summary>
            /// Virtual disk summary row. It holds the disk name, the capacity as a number and the
            /// location under Files. Logical Disk shows "[summary]", and the storage type column
            /// shows "Snapshot File" or "Virtual Disk".
            /// </summary>
            private void printVirtualDiskSummaryRow(VmInfo vm, VMsFileInfo vdisk_info, StorageInfo stor_info)
            {
                WorksheetRow row = m_StorageDataSheet.Table.Rows.Add();
                row.Cells.Add(m_RootName);
                row.Cells.Add(stor_info.ESX_info.DatacenterName);
                row.Cells.Add(stor_info.ESX_info.ClusterName);
                row.Cells.Add(stor_info.ESX_info.HostName);
                row.Cells.Add(stor_info.StorageName);
                row.Cells.Add(stor_info.LUN_Name);
                row.Cells.Add(stor_info.StorageType);
                row.Cells.Add(stor_info.Summary);
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add(vm.Name);
                WorksheetCell cell = new WorksheetCell();
                row.Cells.Add(cell);
                row.Cells.Add(vdisk_info.VMsFileName);
                cell = new WorksheetCell(vdisk_info.Size, DataType.Number);
                row.Cells.Add(cell);
                row.Cells.Add(vdisk_info.Location);
                row.Cells.Add("[summary]");
                row.Cells.Add();
                row.Cells.Add();
                cell = new WorksheetCell(vm.HasSnapshot);
                row.Cells.Add(cell);
                row.Cells.Add(vm.State);
                row.Cells.Add(vdisk_info.bSnapshot ? "Snapshot File" : "Virtual Disk");

                // BusinessView
                printCustomAttributes(row, vm.CustomAttributes);
            }

            /// <summary>
            /// Detail row for one logical disk of a VM: partition name, capacity and free space as
            /// numbers, beside the disk's name and location.
            /// </summary>
            private void printCommonRow(VMLogicalDiskInfo log_disk_info, VmInfo vm, VMsFileInfo vdisk_info, StorageInfo stor_info)
            {
                WorksheetRow row = m_StorageDataSheet.Table.Rows.Add();
                row.Cells.Add(m_RootName);
                row.Cells.Add(stor_info.ESX_info.DatacenterName);
                row.Cells.Add(stor_info.ESX_info.ClusterName);
                row.Cells.Add(stor_info.ESX_info.HostName);
                row.Cells.Add(stor_info.StorageName);
                row.Cells.Add(stor_info.LUN_Name);
                row.Cells.Add(stor_info.StorageType);
                row.Cells.Add(stor_info.Summary);
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add(vm.Name);
                WorksheetCell cell = new WorksheetCell();
                row.Cells.Add(cell);
                row.Cells.Add(vdisk_info.VMsFileName);
                row.Cells.Add(cell);
                row.Cells.Add(vdisk_info.Location);
                row.Cells.Add(log_disk_info.ldName);
                cell = new WorksheetCell(log_disk_info.ldCapacity, DataType.Number);
                row.Cells.Add(cell);
                cell = new WorksheetCell(log_disk_info.ldFreeSpace, DataType.Number);
                row.Cells.Add(cell);
                row.Cells.Add(vm.HasSnapshot);
                row.Cells.Add(vm.State);
                row.Cells.Add();

                // BusinessView
                printCustomAttributes(row, vm.CustomAttributes);
            }

            /// <summary>
            /// Datastore summary row. Capacity and free space are written as numbers unless they
            /// are still "0", and zeros fill the disk capacity and logical disk capacity and free
            /// columns.
            /// </summary>
            private void printStorageSummaryRow(StorageInfo stor_info)
            {
                WorksheetRow row = m_StorageDataSheet.Table.Rows.Add();
                row.Cells.Add(m_RootName);
                row.Cells.Add(stor_info.ESX_info.DatacenterName);
                row.Cells.Add(stor_info.ESX_info.ClusterName);
                row.Cells.Add(stor_info.ESX_info.HostName);
                row.Cells.Add(stor_info.StorageName);
                row.Cells.Add(stor_info.LUN_Name);
                row.Cells.Add(stor_info.StorageType);
                row.Cells.Add(stor_info.Summary);
                if (stor_info.Capacity != "0")
                {
                    WorksheetCell cell = new WorksheetCell(stor_info.Capacity, DataType.Number);
                    row.Cells.Add(cell);
                }
                else
                {
                    row.Cells.Add();
                }
                if (stor_info.FreeSpace != "0")
                {
                    WorksheetCell cell = new WorksheetCell(stor_info.FreeSpace, DataType.Number);
                    row.Cells.Add(cell);
                }
                else
                {
                    row.Cells.Add();
                }
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add();
                WorksheetCell cell1 = new WorksheetCell("0", DataType.Number);
                row.Cells.Add(cell1);
                row.Cells.Add();
                row.Cells.Add();
                WorksheetCell cell2 = new WorksheetCell("0", DataType.Number);
                row.Cells.Add(cell2);
                WorksheetCell cell3 = new WorksheetCell("0", DataType.Number);
                row.Cells.Add(cell3);
                row.Cells.Add();
                row.Cells.Add();
                row.Cells.Add();

                // BusinessView
                printCustomAttributes(row, stor_info.CustomAttributes);
            }

            /// <summary>
            /// Display name of the first HostSystem connected above the VM, or null if there is
            /// none.
            /// </summary>
            private string getVmsHost(DataRow vm)
            {
                foreach (DataRow row in vm.GetParentRows("DataTableConnectors_DataTableObjects"))
                {
                    DataRow host = row.GetParentRow("DataTableObjects_DataTableConnectors");
                    if (host != null && host["Type"].ToString() == VIObjectType.HostSystem.ToString())
                        return host["Value"].ToString();
                }
                return null;
            }

            /// <summary>
            /// A VM is exported under a host only when its own host's name equals that host's name,
            /// ignoring case. A VM with no host never matches.
            /// </summary>
            private bool compareVmsHost(DataRow vm, string host_name)
            {
                string vm_host_name = getVmsHost(vm);
                if (vm_host_name == null)
                    return false;
                return vm_host_name.ToLowerInvariant() == host_name.ToLowerInvariant();
            }

            /// <summary>
            /// Exports one VM as seen from one virtual disk or snapshot file on one datastore. It
            /// reads the power state, VMX path, snapshot flag, custom fields and partitions from
            /// the VM's properties. It then writes the disk summary row once per disk location on
            /// this datastore. If this call is the first to see the VMX file on this datastore, it
            /// also writes a VM summary row and one row per logical disk.
            /// </summary>
            private void exportVirtualMachine(DataRow vm, VMsFileInfo vdisk_info, StorageInfo stor_info)
            {
                if (compareVmsHost(vm, stor_info.ESX_info.HostName) == false)
                    return;

                string vm_name = vm["Value"].ToString();
                List<VMLogicalDiskInfo> vm_log_disks_info = new List<VMLogicalDiskInfo>();
                DataRow[] props = vm.GetChildRows("DataTableObjects_DataTableProperties");

                VmInfo vm_info = new VmInfo(vm_name);
                bool vm_file_in_stor_exist = false;

                // BusinessView
                Dictionary<string, string> customFields = new Dictionary<string, string>();
                Dictionary<string, string> customFieldsValues = new Dictionary<string, string>();

                foreach (DataRow prop in props)
                {
                    string label = prop["Label"].ToString();
                    if (label.ToLower() == "power state")
                    {
                        vm_info.State = prop["Value"].ToString();
                    }
                    if (label.ToLower() == "vmx file") //vm.vmx
                    {
                        // The VMX file is claimed once per run, and only when its path starts with
                        // the bracketed datastore name, compared in lower case. "[DS1]
                        // vm1/vm1.vmx" matches datastore "ds1".
                        if (m_VM_Summary.Contains(prop["Value"].ToString()) == false && prop["Value"].ToString().ToLower().StartsWith("[" + stor_info.StorageName.ToLower() + "]"))
                        {
                            m_VM_Summary.Add(prop["Value"].ToString());
                            vm_file_in_stor_exist = true;
                        }
                        // For snapshot files, the location becomes the VMX file's folder plus the
                        // file name, and the name column shows "Snapshot File". With VMX "[ds1]
                        // vm1/vm1.vmx" and file "vm1-000001.vmdk", Location becomes "[ds1]
                        // vm1/vm1-000001.vmdk". A VMX path without "/" leaves both unchanged. The
                        // change is made on the VMsFileInfo passed in.
                        if (vdisk_info.bSnapshot)
                        {
                            string location = "";
                            string[] ary = prop["Value"].ToString().Split('/');
                            if (ary.Length > 1)
                            {
                                for (int i = 0; i < ary.Length - 1; i++)
                                    location += ary[i] + "/";

                                vdisk_info.Location = location + vdisk_info.VMsFileName;
                                vdisk_info.VMsFileName = "Snapshot File";
                            }
                        }
                    }
                    // BusinessView
                    var matchCustomFieldName = Regex.Match(prop["Label"].ToString(), @"Custom Field (?<cfName>\d+) Name", RegexOptions.IgnoreCase);
                    // Custom fields come as numbered pairs. "Custom Field N Name" maps the field
                    // name to N here, and "Custom Field N Value" maps N to its value below.
                    if (matchCustomFieldName.Success)
                    {
                        string key = matchCustomFieldName.Groups["cfName"].Value;
                        if (!customFields.ContainsValue(key))
                        {
                            customFields.Add(prop["Value"].ToString(), key);
                        }
                    }

                    var matchCustomFieldValue = Regex.Match(prop["Label"].ToString(), @"Custom Field (?<cfValue>\d+) Value", RegexOptions.IgnoreCase);
                    if (matchCustomFieldValue.Success)
                    {
                        // Only the first value seen for each field number is kept.
                        string key = matchCustomFieldValue.Groups["cfValue"].Value;
                        if (!customFieldsValues.ContainsKey(key))
                        {
                            customFieldsValues.Add(key, prop["Value"].ToString());
                        }
                    }


                    if (label == "Has snapshot(s)")
                    {
                        vm_info.HasSnapshot = prop["Value"].ToString();
                    }
                    
                    if (label.StartsWith("Vmdk File "))
                    {
                        Console.WriteLine(prop["Value"].ToString());
                    }

                    if (label.StartsWith("Partition ") && !label.EndsWith("Total") && !label.EndsWith("Total Summary"))
                    {
                        Utilities.BaseLog.WriteInfo(label);
                        // Partition labels look like "Partition N Name", "Partition N Capacity
                        // numeric" or "Partition N Free Space numeric". N is 1-based, and a new
                        // entry is appended when N exceeds the count, so partition 2 must not come
                        // before partition 1. Capacity and free space are taken only from the
                        // numeric variants.
                        string[] paths = label.Split(' ');
                        int disk_iterator = Int32.Parse(paths[1]);
                        if (disk_iterator > vm_log_disks_info.Count)
                        {
                            VMLogicalDiskInfo vmldi = new VMLogicalDiskInfo();
                            vm_log_disks_info.Add(vmldi);
                        }
                        if (paths[2] == "Name")
                        {
                            vm_log_disks_info[disk_iterator - 1].ldName = prop["Value"].ToString();
                        }
                        else if (paths[2] == "Capacity")
                        {
                            if (paths.Length > 3 && paths[3] == "numeric")
                                vm_log_disks_info[disk_iterator - 1].ldCapacity = prop["Value"].ToString();
                        }
                        else if (paths[2] == "Free")
                        {
                            if (paths.Length > 4 && paths[4] == "numeric")
                                vm_log_disks_info[disk_iterator - 1].ldFreeSpace = prop["Value"].ToString();
                        }
                    }
                }
                // BusinessView

                foreach (var pair in m_Categories)
                {
                    // A category applies when the VM has a custom field named after the category's
                    // Name, with a non-empty value that is a key of the category's Groups. For
                    // field "Owner" with value "F" and Groups {F → "Dept A"}, the column headed by
                    // that category's Title shows "Dept A".
                    if (customFields.ContainsKey(pair.Name))
                    {
                        var fieldNumber = customFields[pair.Name];
                        if (customFieldsValues.ContainsKey(fieldNumber) && !String.IsNullOrEmpty(customFieldsValues[fieldNumber]) && pair.Groups.ContainsKey(customFieldsValues[fieldNumber]))
                        {
                            vm_info.CustomAttributes.Add(pair.Title, pair.Groups[customFieldsValues[fieldNumber]]);
                        }
                    }
                }

                // The disk summary row is written once per disk location across the run, and only
                // when the location is on this datastore.
                if (m_VDISK_Summary.Contains(vdisk_info.Location) == false && vdisk_info.Location.ToLower().StartsWith("[" + stor_info.StorageName.ToLower() + "]"))
                {
                    m_VDISK_Summary.Add(vdisk_info.Location);
                    printVirtualDiskSummaryRow(vm_info, vdisk_info, stor_info);
                }

                // VM and logical disk rows follow only when this call claimed the VMX file. They
                // therefore appear once per VM, under the first disk through which its VMX file
                // was reached.
                if (vm_file_in_stor_exist)
                {
                    printVmSummaryRow(vm_info, stor_info);

                    foreach (VMLogicalDiskInfo vmld_info in vm_log_disks_info)
                    {
                        printCommonRow(vmld_info, vm_info, vdisk_info, stor_info);
                    }
                }
            }

            /// <summary>
            /// Builds a VMsFileInfo from one of two sources. A "vmfile" object is treated as a
            /// snapshot file and read through its "vmfile ... name" and "vmfile ... capacity (gb)"
            /// labels. A virtual disk is read through labels starting with "name", "capacity (gb)"
            /// and "location". The file is then exported under every VirtualMachine or
            /// OrphanedVirtualMachine that owns it.
            /// </summary>
            private void exportVMsFile(DataRow vdisk, StorageInfo stor_info)
            {
                VMsFileInfo mfile_info = new VMsFileInfo();
                DataRow[] props = vdisk.GetChildRows("DataTableObjects_DataTableProperties");
                if (vdisk["Type"].ToString().ToLower() == "vmfile")//vdisk.vmdk
                {
                    mfile_info.bSnapshot = true;
                    // Placeholder until exportVirtualMachine rebuilds the location from the VMX
                    // folder.
                    mfile_info.Location = "snapshot";

                    foreach (DataRow prop in props)
                    {
                        string label = prop["Label"].ToString();
                        if (label.ToLower().StartsWith("vmfile") && label.ToLower().EndsWith("name"))
                        {
                            mfile_info.VMsFileName = prop["Value"].ToString();
                        }
                        if (label.ToLower().StartsWith("vmfile") && label.ToLower().EndsWith("capacity (gb)"))
                        {
                            mfile_info.Size = prop["Value"].ToString();
                        }
                    }
                }
                else
                {
                    foreach (DataRow prop in props)
                    {
                        string label = prop["Label"].ToString();
                        if (label.ToLower().StartsWith("name"))
                        {
                            mfile_info.VMsFileName = prop["Value"].ToString();
                        }
                        if (label.ToLower().StartsWith("capacity (gb)"))
                        {
                            mfile_info.Size = prop["Value"].ToString();
                        }
                        // Location is taken only from a row whose PropertyID is 34 or that has no
                        // PropertyID.
                        bool withoutSnapshot = prop["PropertyID"] != System.DBNull.Value ? ((int) prop["PropertyID"]) == 34 : true;
                        if (label.ToLower().StartsWith("location") & withoutSnapshot) //summary
                        {
                            mfile_info.Location = prop["Value"].ToString();
                        }
                    }
                }
                foreach (DataRow row in vdisk.GetParentRows("DataTableConnectors_DataTableObjects"))
                {
                    DataRow parent = row.GetParentRow("DataTableObjects_DataTableConnectors");
                    if (parent == null)
                        continue;
                    string type = parent["Type"].ToString();
                    if (type == VIObjectType.VirtualMachine.ToString() || type == VIObjectType.OrphanedVirtualMachine.ToString())
                        exportVirtualMachine(parent, mfile_info, stor_info);
                }
            }

            /// <summary>
            /// Turns a VM's snapshot and file properties into VMFile objects with a connector from
            /// the VM. Each one is then exported through exportVMsFile, which finds the VM again
            /// through that connector. Rows with PropertyID 8 are handled as the size source and
            /// rows with 6 as the name, keyed by PropKey. Rows without an ID are recognised by
            /// "Snapshot file ... Size (MB) numeric" and "Snapshot file ... Name" labels.
            /// </summary>
            private void ExportVMFilesFromVM(DataSetVi.DataTableObjectsRow vmRow, StorageInfo stor_info)
            {
                if (vmRow != null)
                {
                    DataSetVi.DataTablePropertiesRow[] vmProps = vmRow.GetDataTablePropertiesRows();
                    if (vmProps != null)
                    {
                        DataSetCreator dsCreator = new DataSetCreator(m_DataSetVi);
                        List<string> vmFileKeys = new List<string>();

                        foreach (DataSetVi.DataTablePropertiesRow vmProp in vmProps)
                        {
                            bool isRootFolderPath = false;
                            bool isVmFileName = false;
                            string vmFileKey = null;

                            if (!vmProp.IsNull("PropertyID"))
                            {
                                isRootFolderPath = vmProp.PropertyID == 8;
                                isVmFileName = vmProp.PropertyID == 6;
                                vmFileKey = vmProp.IsNull("PropKey") ? null : vmProp.PropKey;
                            }
                            else
                            {
                                isRootFolderPath = vmProp.Label.StartsWith("Snapshot file") && vmProp.Label.EndsWith("Size (MB) numeric");
                                isVmFileName = vmProp.Label.StartsWith("Snapshot file") && vmProp.Label.EndsWith("Name");
                                // Without a property ID, the key is the VM's key and the label
                                // with letters and parentheses removed. Example: "Snapshot file 3
                                // Name" of vm-12 becomes "vm-12_3".
                                vmFileKey = vmRow.Key + "_" + Regex.Replace(vmProp.Label, "[a-zA-Z()]+", string.Empty).Trim();
                            }
                            
                            if (vmFileKey != null && (isRootFolderPath || isVmFileName))
                            {
                                // Each key gets one object and one connector per call, even when
                                // both its size and its name rows are present.
                                if (!vmFileKeys.Contains(vmFileKey))
                                {
                                    vmFileKeys.Add(vmFileKey);
                                    dsCreator.AddObject(vmFileKey, VIObjectType.VMFile.ToString(), vmProp.Value);
                                    dsCreator.AddConnector(vmRow.Key, vmFileKey, "VMVMFile");
                                }
                                if (isRootFolderPath)
                                {
                                    // Converts MB to GB, rounded to 4 places and formatted under
                                    // the invariant culture so the decimal separator is a point:
                                    // 1536 MB becomes "1.5". The property label matches what
                                    // exportVMsFile reads for vmfile sizes.
                                    double valInMb = Utilities.Conversion.Converter.ToDouble(vmProp.Value);
                                    System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                                    string valInGbStr = Math.Round(valInMb / 1024, 4).ToString();
                                    System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                                    dsCreator.AddProperty(vmFileKey, 29, "vmfile capacity (gb)", valInGbStr, false);
                                }
                                else if (isVmFileName)
                                {
                                    // The name label likewise matches exportVMsFile's "vmfile ...
                                    // name" test.
                                    dsCreator.AddProperty(vmFileKey, 6, "vmfile name", vmProp.Value, false);
                                }
                            }
                        }

                        // Only keys that are then found in DataTableObjects are exported.
                        foreach (string vmFileKey in vmFileKeys)
                        {
                            DataSetVi.DataTableObjectsRow vmFileRow = m_DataSetVi.DataTableObjects.FindByKey(vmFileKey);
                            if (vmFileRow != null)
                            {
                                exportVMsFile(vmFileRow, stor_info);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Exports one datastore under one host. The LUN is the first HostScsiDisk connected
            /// above it, or "N/A"; file system type, summary, capacity and free space come from
            /// labels. The summary row is printed once per datastore name. Then every object the
            /// datastore's connectors point at is exported: virtual disks and VMFile objects
            /// directly, and VMs through their file properties.
            /// </summary>
            private void exportDatastore(DataSetVi.DataTableObjectsRow stor, EsxInfo Esx_Info)
            {
                StorageInfo csv_stor_info = new StorageInfo();
                csv_stor_info.ESX_info = Esx_Info;
                csv_stor_info.StorageName = stor["Value"].ToString();
                csv_stor_info.LUN_Name = "N/A";

                foreach (DataRow row in stor.GetParentRows("DataTableConnectors_DataTableObjects"))
                {
                    DataRow parent = row.GetParentRow("DataTableObjects_DataTableConnectors");
                    if (parent != null && parent["Type"].ToString() == VIObjectType.HostScsiDisk.ToString())
                    {
                        csv_stor_info.LUN_Name = parent["Value"].ToString();
                        break;
                    }
                }
                foreach (DataRow prop in stor.GetChildRows("DataTableObjects_DataTableProperties"))
                {
                    string label = prop["Label"].ToString();
                    if (label.Contains("FS type"))
                    {
                        csv_stor_info.StorageType = prop["Value"].ToString();
                    }
                    if (label.Contains("Summary"))
                    {
                        csv_stor_info.Summary = prop["Value"].ToString();
                    }
                    if (label.ToLower().StartsWith("capacity (gb) numeric"))
                    {
                        csv_stor_info.Capacity = prop["Value"].ToString();
                    }
                    if (label.ToLower().StartsWith("free space (gb) numeric"))
                    {
                        csv_stor_info.FreeSpace = prop["Value"].ToString();
                    }
                }
                if (!m_Store_Summary.Contains(csv_stor_info.StorageName))
                {
                    m_Store_Summary.Add(csv_stor_info.StorageName);
                    printStorageSummaryRow(csv_stor_info);
                }
                // get objects connected with storage
                foreach (DataRow row in stor.GetChildRows("DataTableObjects_DataTableConnectors"))
                {
                    // Each connector owned by the datastore leads to the objects it points at;
                    // only the first of them is used.
                    DataRow[] rows = row.GetChildRows("DataTableConnectors_DataTableObjects");
                    if (rows.Length != 0)
                    {
                        DataRow ObjInfo = rows[0];
                        string type = ObjInfo["Type"].ToString();
                        if (type == VIObjectType.VirtualDisk.ToString() || type == "VMFile")
                            exportVMsFile(ObjInfo, csv_stor_info);
                        if (string.Compare(type, VIObjectType.VirtualMachine.ToString(), true) == 0)
                        {
                            ExportVMFilesFromVM(ObjInfo as DataSetVi.DataTableObjectsRow, csv_stor_info);
                        }
                    }
                }
            }

            private void exportHost(DataRow host, string DatacenterName, string ClusterName)
            {
                EsxInfo Esx_Info = new EsxInfo();
                Esx_Info.HostName = host["Value"].ToString();
                Esx_Info.DatacenterName = DatacenterName;
                Esx_Info.ClusterName = ClusterName;
                // Exports each datastore reached through a host connector whose Type contains
                // "Storage", using the first object that connector points at.
                DataRow[] hostConnectors = host.GetChildRows("DataTableObjects_DataTableConnectors");
                List<DataRow> hostStorageRows = new List<DataRow>();
                List<DataRow> hostVmRows = new List<DataRow>();
                foreach (DataRow row in hostConnectors)
                {
                    if (row["Type"].ToString().Contains("Storage"))
                    {
                        DataRow[] storageRows = row.GetChildRows("DataTableConnectors_DataTableObjects");
                        if (storageRows.Length != 0)
                        {
                            exportDatastore((DataSetVi.DataTableObjectsRow)storageRows[0], Esx_Info);
                        }
                    }
                }
            }

            private void exportCluster(DataRow cluster, string DatacenterName)
            {
                string ClusterName = string.Empty;
                // The cluster name is its "Name" property, with the last one winning, or empty if
                // there is none. Each host reached through connectors whose Type contains
                // "HostSystem" is exported with that name.
                foreach (DataRow prop in cluster.GetChildRows("DataTableObjects_DataTableProperties"))
                {
                    if (prop["Label"].ToString() == "Name")
                    {
                        ClusterName = prop["Value"].ToString();
                    }
                }
                foreach (DataRow row in cluster.GetChildRows("DataTableObjects_DataTableConnectors"))
                {
                    if (row["Type"].ToString().Contains("HostSystem"))
                    {
                        DataRow[] hostRows = row.GetChildRows("DataTableConnectors_DataTableObjects");
                        if (hostRows.Length != 0)
                        {
                            exportHost(hostRows[0], DatacenterName, ClusterName);
                        }
                    }
                }
            }

            private DataRow[] getAllHostsAndClustersFromTree(DataRow root)
            {
                // Collects the hosts and clusters below a node, descending through Folder and
                // Datacenter objects. The shared list gathers the results from every level of the
                // recursion.
                return getAllHostsAndClustersFromTree(root, new List<DataRow>());
            }

            private DataRow[] getAllHostsAndClustersFromTree(DataRow node, List<DataRow> hosts_and_clusters)
            {
                DataSetUtils.for_each_child(node, obj =>
                {
                    string type = obj["Type"].ToString();
                    if (type == VIObjectType.Folder.ToString() || type == VIObjectType.Datacenter.ToString())
                        getAllHostsAndClustersFromTree(obj, hosts_and_clusters);
                    if (type == VIObjectType.HostSystem.ToString() || type == VIObjectType.ClusterComputeResource.ToString())
                        hosts_and_clusters.Add(obj);
                    return true;
                });
                return hosts_and_clusters.ToArray();
            }

            private void exportDatacenter(DataRow datacenter)
            {
                string DatacenterName = datacenter["Value"].ToString();
                // Exports every host and cluster found below the datacenter, hosts with cluster
                // "N/A", and reports progress per item.
                DataRow[] hosts_and_clusters_rows = getAllHostsAndClustersFromTree(datacenter);
                string mess = "Exporting datacenter " + DatacenterName;
                this.m_parent.Notificator.FireRunning(mess, mess, 0);
                int progr = 0;
                for (int i = 0; i < hosts_and_clusters_rows.Length; i++)
                {
                    DataRow tmp_row = hosts_and_clusters_rows[i];
                    m_parent.Notificator.FireRunning(progr = Utils.IncRate(hosts_and_clusters_rows.Length, i, progr, 100));
                    string tmp_row_type = tmp_row["Type"].ToString();
                    if (tmp_row_type == VIObjectType.ClusterComputeResource.ToString())
                    {
                        exportCluster(tmp_row, DatacenterName);
                    }
                    if (tmp_row_type == VIObjectType.HostSystem.ToString())
                    {
                        exportHost(tmp_row, DatacenterName, "N/A");
                    }
                }
            }

            private void exportFolder(DataRow folder)
            {
                int progr = 1;
                // Exports the clusters and hosts directly connected to the folder, with datacenter
                // "N/A".
                DataRow[] childRows = folder.GetChildRows("DataTableObjects_DataTableConnectors");
                string mess = "Exporting clusters";
                this.m_parent.Notificator.FireRunning(mess, mess, 0);
                foreach (DataRow row in childRows)
                {
                    string type = row["Type"].ToString();
                    if (type.Contains("ClusterComputeResource"))
                    {
                        DataRow[] clusterRows = row.GetChildRows("DataTableConnectors_DataTableObjects");
                        if (clusterRows.Length == 0)
                            continue;
                        exportCluster(clusterRows[0], "N/A");
                    }
                    if (type.Contains(VIObjectType.HostSystem.ToString()))
                    {
                        DataRow[] hostRows = row.GetChildRows("DataTableConnectors_DataTableObjects");
                        if (hostRows.Length == 0)
                            continue;
                        exportHost(hostRows[0], "N/A", "N/A");
                    }
                    progr++;
                }
            }

            public void CreateStorageDataTable()
            {
                // Writes the header, then walks datacenters, folders, all clusters and finally all
                // hosts. Later passes revisit objects already exported, but the summary lists keep
                // each row from the first pass that printed it. A datastore reached through its
                // datacenter therefore shows that datacenter's name rather than "N/A".
                CreateCaptionRow();
                string rootName = DataSetOptions.GetRootNameFromDatatable(m_DataSetVi);
                // A missing root name is shown as "N/A" in the first column of every row.
                m_RootName = string.IsNullOrEmpty(rootName) ? "N/A" : rootName;
                DataRow[] dataCenters = m_DataSetVi.DataTableObjects.Select("Type = '" + VIObjectType.Datacenter.ToString()+ "'");
                if ((dataCenters != null) && (dataCenters.Length != 0))
                    Array.ForEach(dataCenters, this.exportDatacenter);

                DataRow[] folders = m_DataSetVi.DataTableObjects.Select("Type = '" + VIObjectType.Folder.ToString() + "'");
                if ((folders != null) && (folders.Length != 0))
                    Array.ForEach(folders, this.exportFolder);

                DataRow[] clusters = m_DataSetVi.DataTableObjects.Select("Type = '" + VIObjectType.ClusterComputeResource.ToString() + "'");
                if ((clusters != null) && (clusters.Length != 0))
                {
                    string mess = "Exporting clusters.";
                    this.m_parent.Notificator.FireRunning(mess, mess, 0);
                    int progr = 0;
                    for (int i = 0; i < clusters.Length; i++)
                    {
                        DataRow cluster_row = clusters[i];
                        m_parent.Notificator.FireRunning(progr = Utils.IncRate(clusters.Length, i, progr, 100));
                        exportCluster(cluster_row, "N/A");
                    }
                }

                DataRow[] hosts = m_DataSetVi.DataTableObjects.Select("Type = '" + VIObjectType.HostSystem.ToString() + "'");
                if ((hosts != null) && (hosts.Length != 0))
                {
                    string mess = "Exporting hosts.";
                    this.m_parent.Notificator.FireRunning(mess, mess, 0);
                    int progr = 0;
                    for (int j = 0; j < hosts.Length; j++)
                    {
                        DataRow host_row = hosts[j];
                        m_parent.Notificator.FireRunning(progr = Utils.IncRate(hosts.Length, j, progr, 100));
                        exportHost(host_row, "N/A", "N/A");
                    }
                }
            }
        }

        private void GenerateInventoryReport()
        {
            // Builds the inventory workbook and converts it, in an order that matters. Object and
            // one-column tables register the blocks that relationship tables link to, so they come
            // first; InitLinks runs after all tables; only then is the XML saved. In business view
            // only the filtered VM table and the OS summary are written.
            DataTable dt = m_DataSetVi.DataTableObjects;
            ReportObjectKeys ObjectKeys;
            Workbook book;
            InventoryTableCreator tc;
            CommonTableCreator ct;

            Logger.LogString("MAX_VMS: " + Utilities.ReportViewerRegistrySettings.MAX_VMS.ToString());
            // Refuses datasets with more VMs than MAX_VMS before any work is done. GenerateReport
            // reports this ApplicationException as an error.
            if (((DataSetVi.DataTableObjectsDataTable)dt).Select("Type='" + VIObjectType.VirtualMachine.ToString() + "'").Length > Utilities.ReportViewerRegistrySettings.MAX_VMS)
                throw new System.ApplicationException(String.Format("Offline report pack´s Inventory Report cannot contain more than {0} VMs. Please select different scope when creating report, or use Infrastructure Report from Base report pack.", Utilities.ReportViewerRegistrySettings.MAX_VMS));

            ObjectKeys = new ReportObjectKeys(m_DataSetVi);

            book = new Workbook();
            // Init Workbook properties
            InitBook(book);

            // Init Styles
            CellStyles.AddStyles(book, new CellStylesLibDefault());

            // Creating the inventory creator adds the three common sheets to the book through its
            // CommonTableCreator.
            tc = new InventoryTableCreator(this, m_DataSetVi, book);
            ct = tc.GetCommonTableCreator();

            // Title rows come first, then the section captions at their fixed indexes.
            ct.AddTitleCaption(this.m_ReportCaption);
            ct.SetContent();

            bool isBusinessView = false;

            // A non-empty business view setting switches to the filtered report and yields the
            // object keys that pass the filter.
            string businessView = DataSetOptions.GetBusinessViewGroupsFromDatatable(m_DataSetVi);
            List<string> businessViewKeys = null;

            if (!String.IsNullOrEmpty(businessView))
            {
                isBusinessView = true;

                businessViewKeys = BusinessViewHelper.GetObjectKeyListAccordingToBusinessViewFilter(businessView, m_DataSetVi);
            }

            if (!isBusinessView)
            {
                // CreateCustomAttributeTable
                ct.CreateOneColumnTable(ObjectKeys.ObjectKeysDict[VIObjectType.CustomAttribute], TableContentInfoGenerator.GetCustomAttributeContentInfo());

                // CreateDatacenterTable
                ct.CreateOneColumnTable(ObjectKeys.ObjectKeysDict[VIObjectType.Datacenter], TableContentInfoGenerator.GetDatacenterTableContentInfo());

                // CreateEsxHostTable
                {
                    // Each of these types gets a property block table with no link rows. The host
                    // blocks written here are the targets of the VM, LUN, switch and relationship
                    // links.
                    VIObjectType[] objTypes = {
                                                VIObjectType.ClusterComputeResource,
                                                VIObjectType.ComputeResource,
                                                VIObjectType.Storage,
                                                VIObjectType.Template,
                                                VIObjectType.HostSystem,
                                                VIObjectType.ResourcePool,
                                                VIObjectType.VirtualApp,
                                                VIObjectType.DistributedVirtualSwitch,
                                                VIObjectType.DistributedVirtualPortgroup,
                                                VIObjectType.DistributedVirtualPort,
                                                VIObjectType.HostProfile,
                                                VIObjectType.License
                    };
                    foreach (VIObjectType objType in objTypes)
                    {
                        ct.CreateObjectTable(ObjectKeys.ObjectKeysDict[objType], TableContentInfoGenerator.GetTableContentInfoByObjectType(objType));
                    } // forech objType
                }

                // Create[Virtual]DiskTable
                tc.CreateLUNTable(ObjectKeys, TableContentInfoGenerator.GetTableContentInfoByObjectType(VIObjectType.HostScsiDisk));

                // CreatevSwitchTable
                tc.CreateVSwitchTable(ObjectKeys, TableContentInfoGenerator.GetVSwitchTableContentInfo());

                // CreateEsxHostTableWithLinks
                ct.CreateObjectsTableWithEsxAndLinks(ObjectKeys.ObjectKeysDict[VIObjectType.HostPnic], TableContentInfoGenerator.GetPNicTableContentInfo());

                // CreateFolderTable
                ct.CreateOneColumnTable(ObjectKeys.ObjectKeysDict[VIObjectType.Folder], TableContentInfoGenerator.GetFolderTableContentInfo());

                // CreateServiceConsolesTable
                tc.CreateServiceConsolesTable(ObjectKeys, TableContentInfoGenerator.GetServiceConsoleTableContentInfo());

                // CreateVMKernelsTable
                tc.CreateVMKernelsTable(ObjectKeys, TableContentInfoGenerator.GetVMKernelTableContentInfo());
                
                // CreateNetworksTable
                tc.CreateNetworksTable(ObjectKeys, TableContentInfoGenerator.GetNetworksTableContentInfo());
            }

            //BusinessView
            List<string> vmKeyObjects = new List<string>();
            if (isBusinessView)
            {
                // Keeps the VM keys in ObjectKeys order, dropping those not in the business view
                // key list.
                foreach (var key in ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine])
                {
                    if (businessViewKeys.Contains(key))
                        vmKeyObjects.Add(key);
                }
            }
            else
            {
                vmKeyObjects = ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine];
            }
            // CreateVMTable
            ct.CreateObjectsTableWithEsxAndLinks(vmKeyObjects, TableContentInfoGenerator.GetVMTableContentInfo());

            if (!isBusinessView)
            {
                // Relationship tables go on the contents sheet and link into the blocks written
                // above. Each one skips itself when its first-object list is empty.
                ct.CreateObjectToManyObjectsTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.Storage] }, new string[] { VIObjectType.HostSystem.ToString() }, "Datastore to Host");
                tc.CreateLUNToDatastoresTable(ObjectKeys);
                ct.CreateObjectToManyObjectsTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine] }, new string[] { VIObjectType.Storage.ToString() }, "VM to Datastore");
                tc.CreateLUNToVMsTable(ObjectKeys);
                // Single-owner relationships use CreateObjectToObjectTable, which shows only the
                // first match. The resource pool and virtual application tables leave out VMs
                // without a match instead of writing N/A.
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine] }, new string[] { VIObjectType.HostSystem.ToString() }, "VM to Host");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine] }, new string[] { VIObjectType.ResourcePool.ToString() }, "VM to Resource Pool");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine] }, new string[] { VIObjectType.VirtualApp.ToString() }, "VM to Virtual Application");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.DistributedVirtualSwitch] }, new string[] { VIObjectType.Datacenter.ToString() }, "Distributed Virtual Switch to Datacenter");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.DistributedVirtualPortgroup] }, new string[] { VIObjectType.DistributedVirtualSwitch.ToString() }, "Distributed Virtual Portgroup to Distributed Virtual Switch");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.DistributedVirtualPort] }, new string[] { VIObjectType.DistributedVirtualPortgroup.ToString() }, "Distributed Virtual Port to Distributed Virtual Portgroup");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.HostSystem] }, new string[] { VIObjectType.DistributedVirtualPort.ToString() }, "Host to Distributed Virtual Port");
                ct.CreateObjectToManyObjectsTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.License] }, new string[] { VIObjectType.HostSystem.ToString() }, "License to Host");
                ct.CreateObjectToObjectTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.HostSystem] }, new string[] { VIObjectType.HostProfile.ToString() }, "Host to Host Profile");

                // CreateHostToNetworkTable
                ct.CreateObjectToManyObjectsTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.VirtualMachine] }, new string[] { VIObjectType.HostNetwork.ToString() }, "VM to Network");
                // CreateNetworksToHostsTable
                ct.CreateNetworksToHostsTable(ObjectKeys.ObjectKeysDict[VIObjectType.HostNetwork]);
                // CreateNetworkToVirtualSwitchTable
                ct.CreateObjectToManyObjectsTable(new List<string>[] { ObjectKeys.ObjectKeysDict[VIObjectType.HostNetwork] }, new string[] { VIObjectType.HostVirtualSwitch.ToString() }, "Network to Virtual Switch");
            }

            // CreateOSTable
            ct.CreateOSTable(vmKeyObjects);
            // Runs last among the table steps, after every contents row is in place, so the
            // contents hrefs point at final positions.
            ct.InitLinks(isBusinessView);

            // Save Workbook to temp XML file

            string sTempXMLPath;
            // The temporary XML file sits in the report folder, with any trailing separator
            // trimmed before joining. An old copy is deleted before saving.
            sTempXMLPath = m_rep_path_info.ReportFolder_Path.TrimEnd(Path.DirectorySeparatorChar) +
                Path.DirectorySeparatorChar.ToString() + "inventory_temp_xml.xml";
            
            if (File.Exists(sTempXMLPath))
            {
                File.Delete(sTempXMLPath);
            }

            // Logs the row count and list capacity of each sheet before saving.
            StringBuilder sb = new StringBuilder();
            foreach (Worksheet ws in book.Worksheets)
            {
                sb.AppendLine("Worksheet: " + ws.Name);
                sb.AppendLine("Rows count: " + ws.Table.Rows.Count.ToString());
                sb.AppendLine("Rows capacity: " + ws.Table.Rows.Capacity.ToString());
            }
            Logger.LogString(sb.ToString());

            this.Notificator.FireRunning("Saving data", "Saving data", 0);
            book.Save(sTempXMLPath);

            this.Notificator.FireRunning("Opening report", "Opening report", 0);
            try
            {
                // Hidden chooses between converting silently and converting then showing the
                // result. The object sheet's row count is passed along, and on success the
                // temporary XML is deleted.
                if (ReportWriters.ReportFormatters.Reporter.Visio.Utils.Hidden)
                {
                    ExcelObjectModelEngine.ConvertXmlToXls(sTempXMLPath, m_rep_path_info.InventoryReport_FileName, ct.CylenoReporterSheet.Table.Rows.Count);
                }
                else
                {
                    ExcelObjectModelEngine.ConvertXmlToXlsAndShowInExcel(sTempXMLPath, m_rep_path_info.InventoryReport_FileName, ct.CylenoReporterSheet.Table.Rows.Count);
                }
                File.Delete(sTempXMLPath);
            }
            catch (Exception excp)
            {
                // On any conversion failure the saved XML is moved to the final report name so the
                // data is kept. A WarningException is then rethrown. A WrongExcelVersionException
                // becomes a size warning when the object sheet has more rows than
                // MaxAvailableRowsPerSheetForExcel2003. Otherwise the file is opened with the
                // shell unless Hidden is set, and a Win32Exception from that becomes a warning.
                // Falling through still fires success.
                File.Move(sTempXMLPath, m_rep_path_info.InventoryReport_FileName);

                if (excp is WarningException)
                {
                    throw;
                }
                if (excp is WrongExcelVersionException)
                {
                    if (ct.CylenoReporterSheet.Table.Rows.Count > ExcelObjectModelEngine.MaxAvailableRowsPerSheetForExcel2003)
                    {
                        throw new WarningException("Report is too large to be opened.");
                    }
                }

                try
                {
                    if (!ReportWriters.ReportFormatters.Reporter.Visio.Utils.Hidden)
                    {
                        System.Diagnostics.Process.Start(m_rep_path_info.InventoryReport_FileName);
                    }
                }
                catch (System.ComponentModel.Win32Exception ex1)
                {
                    throw new WarningException(ex1.Message);
                }
            }

            m_Notificator.FireSuccess();
        }

        private void GenerateStorageReport()
        {
            // Builds the storage workbook, saves it as temporary XML and hands it to
            // StorageExcelObjectModelEngine. An Excel application is created and destroyed first.
            // If CreateExcel2007 throws, the finally block still runs the destroy call and the
            // exception reaches GenerateReport before any file is written.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                excelApp = ExcelObjectModelEngine.CreateExcel2007();
            }
            finally
            {
                ExcelObjectModelEngine.DestroyExcelApplication(excelApp);
            }

            Workbook book = new Workbook();
            // CreateCaptionRow assigns this style ID to its columns. With six decimals, a GB value
            // of 1.5 is shown as 1.500000.
            WorksheetStyle style = new WorksheetStyle("Cyleno-s62");
            style.NumberFormat = "0.000000";
            book.Styles.Add(style);

            string tmp_xml_file = m_rep_path_info.ReportFolder_Path + Path.DirectorySeparatorChar + "storage_temp_xml.xml";

            string businessView = DataSetOptions.GetBusinessViewGroupsFromDatatable(m_DataSetVi);
            List<BusinessViewHelper.Category> categories = new List<BusinessViewHelper.Category>();

            // Categories are loaded only when a business view setting exists; without them the
            // Data sheet has no category columns.
            if (!String.IsNullOrEmpty(businessView))
            {
                categories = BusinessViewHelper.BusinessViewGetCategories(businessView);
                BusinessViewHelper.GetObjectKeyListAccordingToBusinessViewFilter(businessView, m_DataSetVi);
            }

            // Init Workbook properties
            InitBook(book);

            try
            {
                StorageDataTableCreator sdtc = new StorageDataTableCreator(this, m_DataSetVi,
                    book, categories);

                m_Notificator.FireRunning("Excel", "StorageReport", 0);

                sdtc.CreateStorageDataTable();
                

                if (File.Exists(tmp_xml_file))
                    File.Delete(tmp_xml_file);
                book.Save(tmp_xml_file);
                
                
                // The engine gets the categories, and the same caption and path-and-date text as
                // the inventory report.
                StorageExcelObjectModelEngine ex_engine = new StorageExcelObjectModelEngine(categories);
                ExcelReportCustomInfo rep_cust_info = new ExcelReportCustomInfo();
                rep_cust_info.PathInfo = this.m_rep_path_info;
                rep_cust_info.CollectionPathAndDate = ReportWriters.ReportFormatters.Reporter.Visio.Utils.FormatCollectionPathAndDateString(m_DataSetVi);
                rep_cust_info.ReportCaption = this.m_ReportCaption;
                ex_engine.CreateStorageReport(tmp_xml_file, rep_cust_info);
                File.Delete(tmp_xml_file);
            }
            catch (CancelException cExcp)
            {
                // Cancellation is rethrown so that GenerateReport reports it as a warning, without
                // the fallback below.
                throw cExcp;
            }
            catch (Exception excp)
            {
                 // rename storage_xml file
                try
                {
                    // The fallback keeps the raw XML under the storage matrix file name, ignoring
                    // errors from the move, and opens it unless Hidden is set. It always ends with
                    // a WarningException carrying the original message.
                    File.Move(tmp_xml_file, m_rep_path_info.StorageMatrix_FileName);
                }
                catch
                {
                }

                {
                    try
                    {
                        if (!ReportWriters.ReportFormatters.Reporter.Visio.Utils.Hidden)
                        {
                            Process.Start(m_rep_path_info.StorageMatrix_FileName);
                        }
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }

                    throw new WarningException("Some problem with your Excel application. Storage capacity report was not created. Details: " + excp.Message);
                }
            }
            m_Notificator.FireSuccess();
        }

        public bool GenerateReport()
        {
            try
            {
                // Runs the inventory report and then the storage report, as the configuration
                // flags ask; a failure in the first stops the second. Cancellations and warnings
                // go to FireWarning, and any other exception goes to FireError with a prefix; each
                // of these returns false. True means every requested report ran without an
                // exception, and each builder has fired its own success notice.
                string collection_path = DataSetOptions.GetCollectionPathFromDatatable(m_DataSetVi);

                if (m_rep_config.bInventoryReport)
                {
                    GenerateInventoryReport();
                }
                if (m_rep_config.bStorageReport)
                {
                    GenerateStorageReport();
                }
            }
            catch (CancelException cExcp)
            {
                m_Notificator.FireWarning(cExcp.Message);
                return false;
            }
            catch (WarningException wExcp)
            {
                m_Notificator.FireWarning(wExcp.Message);
                return false;
            }
            catch (Exception exception)
            {
                m_Notificator.FireError("Excel report generation failed: " + exception.Message);
                return false;
            }
            return true;
        }

    }
}
