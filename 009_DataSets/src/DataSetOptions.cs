/*
 * Stores report descriptions and report options in a DataSetVi, and maps report IDs to report-type
 * GUIDs. Each per-report writer builds a ReportInfo and passes it to ReportInfoToDataSet, which
 * fills DataTableReports and DataTableTypes. Single options are name/value rows in
 * DataTableCommonInformation, written by CommonRecordToDataSet and read back by
 * GetCommonRecordFromDataSet. GetReportType first looks for a "<id>_Type" row in that table, such
 * as one added by CustomReportToDataSet. If there is none, it searches the static ReportSets list,
 * which InitReportSets fills once, under a lock, on first use. Getters turn a missing option into
 * a default such as false, 0, an empty string, null or the current time, depending on the option.
 */
using System;
using System.Collections.Generic;

namespace DataSets
{
    /// <summary>
    /// Statiс class for getting/setting options to DataSet
    /// </summary>
    public static class DataSetOptions
    {
        #region public class

        // Assiciation to DataRow from DataTableReports with field ReportID
        public class ReportSet
        {
            #region .ctors

            /// <exception cref="ArgumentNullException">IDs is null</exception>
            public ReportSet(Guid reportTyp, string name, IEnumerable<string> reportIds)
            {
                // Both constructors assign Name even when null is passed, so the "UnknownReport"
                // default never survives construction; AddRange throws ArgumentNullException when
                // reportIds is null.
                Name = name;
                ReportType = reportTyp;
                ReportIDs.AddRange(reportIds);
            }

            /// <exception cref="ArgumentNullException">IDs is null</exception>
            public ReportSet(Guid id, Guid reportTyp, string name, IEnumerable<string> reportIds)
            {
                // The property initializer first gives ID a fresh Guid, and this overload then
                // overwrites it with the caller's value.
                ID = id;
                Name = name;
                ReportType = reportTyp;
                ReportIDs.AddRange(reportIds);
            }

            #endregion

            #region properties

            /// <summary>
            /// GetReportType returns this GUID for every ID listed in ReportIDs.
            /// </summary>
            public Guid ReportType { get; }

            public Guid ID { get; } = Guid.NewGuid();

            public string Name { get; set; } = "UnknownReport";

            /// <summary>
            /// The property is getter-only, but the list itself can be changed; GetReportType
            /// matches entries by exact, case-sensitive string equality.
            /// </summary>
            public List<string> ReportIDs { get; } = new List<string>();

            #endregion
        }

        // Report information
        private class ReportInfo
        {
            /// <summary>
            /// Key of the DataTableReports row; ReportInfoToDataSet adds a report row only when no
            /// row with this key exists yet.
            /// </summary>
            public string ReportId;
            public string ReportLabel;
            public string LayoutStyle;
            /// <summary>
            /// Each entry becomes one DataTableTypes row paired with ReportId; null adds no type
            /// rows.
            /// </summary>
            public string[] Filter;
            /// <summary>
            /// Written as the fourth value of the report row; writers that leave it unset store
            /// false.
            /// </summary>
            public bool UseCoefficient;
        }

        /// <summary>
        /// Type rows are written before the existence check, so a second call for the same ID with
        /// a filter adds its filter rows again, while the report row is added only once. Example:
        /// ReportId "VisioReportNetwork" with Filter {"a","b"} adds (VisioReportNetwork, a) and
        /// (VisioReportNetwork, b), then one report row if none exists.
        /// </summary>
        private static void ReportInfoToDataSet(DataSetVi dsVi, ReportInfo repInfo)
        {
            DataSetVi.DataTableTypesDataTable dtTypes = dsVi.DataTableTypes;
            if (repInfo.Filter != null)
            {
                foreach (string typewFilter in repInfo.Filter)
                    dtTypes.Rows.Add(new object[] { repInfo.ReportId, typewFilter });
            }

            // Rows.Find searches the table's primary key with ReportId, the first value of the row
            // added below; an existing row keeps its label, layout and coefficient unchanged.
            if (dsVi.DataTableReports.Rows.Find(repInfo.ReportId) == null)
                dsVi.DataTableReports.Rows.Add(new object[] { repInfo.ReportId, repInfo.ReportLabel, repInfo.LayoutStyle, repInfo.UseCoefficient });
        }

        // All avaible report sets
        public static List<ReportSet> ReportSets { get; private set; }

        // Do not init report's set in static ctor. To increase perfomance this method should be used.
        private static void InitReportSets()
        {
            // Because the null check is inside the lock, the list is built once even when several
            // threads call GetReportType first at the same moment; code that reads ReportSets
            // before any GetReportType call sees null.
            lock (_mSyncLock)
            {
                if (ReportSets == null)
                {
                    // Assigned before the Init methods run, because they add straight to
                    // ReportSets.
                    ReportSets = new List<ReportSet>();
                    // Reporter sets are added before configurator sets, so List.Find in
                    // GetReportType meets them first; the IDs listed in this file are all
                    // distinct, so the order matters only if a shared ID is added.
                    InitReporterSets();
                    InitConfiguratorSets();
                }
            }
        }

        /// <summary>
        /// Builds the DataTableCommonInformation property name that holds a report's type; for
        /// example, "PDFReport" becomes "PDFReport_Type".
        /// </summary>
        private static string GetReportTypePropertyName(string iReporttId)
        {
            var resBuilder = new System.Text.StringBuilder();
            resBuilder.Append(iReporttId);
            resBuilder.Append("_Type");

            return resBuilder.ToString();
        }

        // Get file GUID from xml file
        /// <exception cref="System.Exception">ambiguous report type.</exception>
        /// <exception cref="System.InvalidOperationException">Not found report with such ID.</exception>
        public static Guid GetReportType(DataSetVi iDataSet, string iReportId)
        {
            // Makes sure the static ReportSets list exists before the fallback search below.
            InitReportSets();

            // Builds a DataTable.Select filter expression in which single quotes in the ID are
            // doubled so they stay inside the string literal; for example, ID "a'b" gives
            // Property='a''b_Type'.
            var resBuilder = new System.Text.StringBuilder();
            resBuilder.Append("Property='");
            resBuilder.Append(GetReportTypePropertyName(iReportId).Replace("'", "''"));
            resBuilder.Append('\'');

            // A type stored in the dataset, such as one written by CustomReportToDataSet, takes
            // precedence over the built-in ReportSets mapping.
            var findItems = iDataSet.DataTableCommonInformation.Select(resBuilder.ToString());
            if (findItems.Length > 0)
            {
                // Two rows with the same property name are rejected instead of one being picked.
                if (findItems.Length > 1)
                    throw new Exception("Unable to resolve ambiguity in getting report type for report id: '" + iReportId + "'.");

                // The Guid constructor throws FormatException when the stored Value is not a GUID
                // string.
                return new Guid(((DataSetVi.DataTableCommonInformationRow)findItems[0]).Value);
            }

            // Falls back to the first report set whose ReportIDs contains the exact ID; for
            // example, "WordReport" resolves to InventoryWordGuid through InventoryWordReportSet.
            var reportSet = ReportSets.Find(s => s.ReportIDs.FindIndex(i => i == iReportId) >= 0);
            if (reportSet != null)
                return reportSet.ReportType;

            // Reached when the ID is neither stored in the dataset nor listed in any report set.
            throw new InvalidOperationException("Incompatible Cyleno Report Viewer version. Later version is required.");
        }

        /// <summary>
        /// The result is "CustomReport_" followed by the 36-character hyphenated GUID in lower
        /// case.
        /// </summary>
        private static string MakeCustomReportName(Guid iCustomReportGuid)
        {
            return "CustomReport_" + iCustomReportGuid.ToString().ToLower();
        }

        // Write custom report description to dataset
        public static string CustomReportToDataSet(DataSetVi iDataSet, string iName, Guid iCustomReportType)
        {
            // Each call makes a new GUID, so every call registers a distinct report ID, even for
            // the same name and type.
            var customGuid = Guid.NewGuid();
            // Only the label and ID are set: with no filter no DataTableTypes rows are written,
            // LayoutStyle stays null and UseCoefficient stays false.
            var repInf = new ReportInfo
            {
                ReportLabel = iName,
                ReportId = MakeCustomReportName(customGuid)
            };

            ReportInfoToDataSet(iDataSet, repInf);
            // Stores the type under "<reportId>_Type" so that GetReportType can resolve this ID,
            // which no static ReportSet lists; the row is added directly rather than through
            // CommonRecordToDataSet.
            iDataSet.DataTableCommonInformation.AddDataTableCommonInformationRow(GetReportTypePropertyName(repInf.ReportId), iCustomReportType.ToString());
            // AcceptChanges is applied to DataTableCommonInformation only, marking its rows
            // Unchanged; the rows just added to the report table keep their Added state.
            iDataSet.DataTableCommonInformation.AcceptChanges();

            // Returns the generated report ID, which the caller cannot learn any other way.
            return repInf.ReportId;
        }

        // Write custom report info to dataset
        /// <exception cref="System.Data.ConstraintException">already exist.</exception>
        public static void WriteCustomReportInfo(DataSetVi iDataSet, string iReportId, long iType, long iSize, string iName)
        {
            // NewDataTableExtendsRow creates a detached row with the table's schema; the row joins
            // the table only at AddDataTableExtendsRow.
            var row = iDataSet.DataTableExtends.NewDataTableExtendsRow();
            row.Type = iType;
            row.Size = iSize;
            row.ReportId = iReportId;
            // A null name is stored as an empty string.
            row.Name = iName ?? String.Empty;

            // As the doc comment states, a row that breaks a table constraint makes this call
            // throw ConstraintException.
            iDataSet.DataTableExtends.AddDataTableExtendsRow(row);
            iDataSet.DataTableExtends.AcceptChanges();
        }

        /// <summary>
        /// Returns the ASCII bytes of a fixed braced GUID string, 38 bytes, as a new array on each
        /// call.
        /// </summary>
        public static byte[] GetCustomReportSectionMark()
        {
            return System.Text.Encoding.ASCII.GetBytes("{1662F454-BA53-43dd-A7D0-3AC873C5F564}");
        }

        /// <summary>
        /// Thrown by GetRootObjectKeyFromDatatable when no RootObjectKey entry exists; MRootObj
        /// carries the stored RootObject name, which may itself be null.
        /// </summary>
        public class RootObjectKeyNotExist : Exception
        {
            private const string Defaultmessage = "RootObjectKey value does not exist in DataTableCommonInformation of VMR";
            public string MRootObj { get; }

            public RootObjectKeyNotExist(string rootObj):base(Defaultmessage)
            {
                MRootObj = rootObj;
            }
        }

        /// <summary>
        /// Shared report type of VisioReportSet and both configurator sets, so GetReportType
        /// returns this GUID for all of their IDs; static initializers run in textual order, so
        /// this property must stay above the ReportSet fields that read it.
        /// </summary>
        public static Guid VisioReportGuid { get; } = new Guid("{BD68A174-3FC4-4192-8826-1011609DB2C9}");

        #endregion

        #region private parts

        /// <summary>
        /// Keys of DataTableCommonInformation rows; renaming one leaves values written under the
        /// old name unreadable through these methods.
        /// </summary>
        private const string VersionProp = "Version";
        private const string ReportCaption = "ReportCaption";
        private const string UseCallouts = "UseCallouts";
        private const string ShowLocalStorages = "ShowLocalStorage";
        private const string VisioPaperSize = "VisioPaperSize";
        private const string ShowVm = "ShowVM";
        private const string CollectionPath = "CollectionPath";
        private const string BusinessViewGroups = "BusinessViewGroups";
        private const string BusinessViewEnabled = "BusinessViewEnabled";
        private const string RootObject = "RootObject";
        private const string RootObjectKey = "RootObjectKey";
        private const string ServerName = "ServerName";
        private const string MultipleRootObjectKey = "MultipleRootObjectKey";
        private const string MultipleRootObjectReport = "MultipleRootObjectReport";
        private const string RawDataAnalysisAttributes = "RawDataAnalysisAttributes";
        private const string RawDataAnalysisAttributesProperties = "RawDataAnalysisAttributesProperties";
        private const string WithBusinessView = "WithBusinessView";
        private const string IsFreeEdition = "IsFreeEdition";
        private const string CollectionDate = "CollectionDate";
        private const string EnableSensitiveContentBanner = "EnableSensitiveContentBanner";
        private const string SensitiveContentBannerText = "SensitiveContentBannerText";
        private const string SensitiveContentBannerColor = "SensitiveContentBannerColor";
        /// <summary>
        /// Lock object taken by InitReportSets around the one-time fill of ReportSets.
        /// </summary>
        private static volatile object _mSyncLock = new object();
        #endregion

        /// <summary>
        /// Static field initializers run in textual order, so these IDs must stay above the
        /// configurator ReportSet fields below; declared underneath them, the sets would capture
        /// null IDs.
        /// </summary>
        public static string VisioReportFistPageId = "VisioReportFistPage";
        public static string VisioReportSecondPageId = "VisioReportSecondPage";

        public static string VisioNetworkReport = "VisioConfiguratorReportNetwork";

        public static string VisioNetworkConfigurationReport = "VisioConfiguratorReportConfiguration";

        /// <summary>
        /// This same instance is added to ReportSets by InitConfiguratorSets, so later changes to
        /// its ReportIDs also change what GetReportType returns.
        /// </summary>
        public static ReportSet VisioConfiguratorStorageSet = new ReportSet(
            reportTyp: VisioReportGuid,
            name: "Storage Configuration Report (Microsoft Visio)",
            reportIds: new[]
            {
                VisioReportFistPageId,
                VisioReportSecondPageId
            });

        public static ReportSet VisioConfiguratorNetworkSet = new ReportSet(
            reportTyp: VisioReportGuid,
            name: "Network Configuration Report (Microsoft Visio)",
            reportIds: new[]
            {
                VisioNetworkReport,
                VisioNetworkConfigurationReport
            });

        /// <summary>
        /// Called only from InitReportSets while its lock is held.
        /// </summary>
        private static void InitConfiguratorSets()
        {
            ReportSets.Add(VisioConfiguratorNetworkSet);
            ReportSets.Add(VisioConfiguratorStorageSet);
        }

        #region public parts

        #region Сonstants

        // String combining terms
        public const string SeparatingString = ";";

        // Visio report
        public const string VisioReportStorageId = "VisioReportStorage";

        // Visio report
        public const string VisioReportNetworkId = "VisioReportNetwork";

        // Visio report
        public const string VisioReportConfigurationId = "VisioReportConfiguration";

        // Visio report
        public const string VisioReportVMotionId = "VisioReportVMotion";

        // Visio report
        public const string VisioReportStorageFreeSpaceId = "VisioReportStorageFreeSpace";

        // Visio report
        public const string VisioReportPermissionsId = "VisioReportPermissions";

        // Visio report
        public const string VisioReportHyperVConfigId = "VisioReportHyperV_Config";

        // Visio report
        public const string VisioReportHyperVStorageId = "VisioReportHyperV_Storage";

        // Inventory report
        public const string InventoryExcelReportId = "InventoryExcelReport";

        // Storage Capacity report
        public const string StorageCapacityExcelReportId = "StorageCapacityExcelReport";

        // Change/Backup Management report
        public const string ChangeManagementExcelReportId = "ExcelChangeBackManagementReport";

        // Inventory report
        public const string InventoryWordReportId = "WordReport";

        // Inventory report
        public const string InventoryPdfReportId = "PDFReport";

        // Raw Data Analysis report
        public const string RowDataExcelReportId = "RowDataExcelReport";

        // Permissions report
        public const string PermissionsExcelReportId = "PermissionsMultipathreport";

        // Multipath report
        public const string MultipathExcelReportId = "MultipathExcelReport";

        // Multipath report
        public const string MultipathVisioReportId = "VisioMultipathReport";

        #endregion

        // XML GUIDs
        public static Guid InventoryExcelGuid = new Guid("{15A266B1-ACFF-4030-95FE-6C2C04B4A7F7}");

        /// <summary>
        /// Like InventoryExcelGuid, each GUID here is read once when its report set below is
        /// initialized, so assigning the field later does not change that set's ReportType.
        /// </summary>
        public static Guid StorageCapacityExcelGuid = new Guid("{DBEEDAA9-11C9-47a6-AB69-00CF6C5967EB}");

        public static Guid ChangeManagementExcelGuid = new Guid("{A8289067-9056-4c5d-91D5-EFC53FAA7F8C}");

        public static Guid InventoryWordGuid = new Guid("{C0B06D9D-B050-4b53-A63F-EA6E6700C7C5}");

        public static Guid InventoryPdfGuid = new Guid("{C3DC8883-39A2-4589-B35E-4947AED3054D}");

        public static Guid RowDataExcelGuid = new Guid("{80571954-8FBD-44e5-903C-40DD4DB8CA93}");

        public static Guid PermissionsExcelGuid = new Guid("{192f62c5-b4af-4ad0-88fd-ea8afea03244}");

        public static Guid MultipathExcelGuid = new Guid("{678cff78-d4fc-4730-ad2c-8787abae3039}");

        public static Guid MultipathVisioGuid = new Guid("{f91add77-f380-4b24-a1cc-482356b4e14e}");

        #region ReportSets

        // Combine scattered repots. Coherency guarantee for you
        public static readonly ReportSet VisioReportSet = new ReportSet(
            reportTyp: VisioReportGuid,
            name: "Infrastructure Report (Microsoft Visio)",
            reportIds: new[]
            {
                VisioReportStorageId,
                VisioReportNetworkId,
                VisioReportConfigurationId,
                VisioReportVMotionId,
                VisioReportStorageFreeSpaceId,
                VisioReportPermissionsId,
                VisioReportHyperVConfigId,
                VisioReportHyperVStorageId
            });

        // Combine scattered repots. Coherency guarantee for you
        public static readonly ReportSet InventoryExcelReportSet = new ReportSet(
            reportTyp: InventoryExcelGuid,
            name: "Inventory Report (Microsoft Excel)",
            reportIds: new[]
            {
                InventoryExcelReportId
            });

        /// <summary>
        /// Each remaining set maps exactly one report ID to one type GUID.
        /// </summary>
        public static readonly ReportSet StorageCapacityExcelReportSet = new ReportSet(
            reportTyp: StorageCapacityExcelGuid,
            name: "Storage Capacity Report (Microsoft Excel)",
            reportIds: new[]
            {
                StorageCapacityExcelReportId
            });

        public static readonly ReportSet ChangeManagementExcelReportSet = new ReportSet(
            reportTyp: ChangeManagementExcelGuid,
            name: "Change Management Report (Microsoft Excel)",
            reportIds: new[]
            {
                ChangeManagementExcelReportId
            });

        public static readonly ReportSet InventoryWordReportSet = new ReportSet(
            reportTyp: InventoryWordGuid,
            name: "Inventory Report (Microsoft Word)",
            reportIds: new[]
            {
                InventoryWordReportId
            });

        public static readonly ReportSet InventoryPdfReportSet = new ReportSet(
            reportTyp: InventoryPdfGuid,
            name: "Inventory Report (PDF)",
            reportIds: new[]
            {
                InventoryPdfReportId
            });

        public static readonly ReportSet RowDataExcelReportSet = new ReportSet(
            reportTyp: RowDataExcelGuid,
            name: "Raw Data Analysis Report (Microsoft Excel)",
            reportIds: new[]
            {
                RowDataExcelReportId
            });

        public static readonly ReportSet PermissionsExcelReportSet = new ReportSet(
            reportTyp: PermissionsExcelGuid,
            name: "Permissions Report (Microsoft Excel)",
            reportIds: new[]
            {
                PermissionsExcelReportId
            });

        public static readonly ReportSet MultipathExcelReportSet = new ReportSet(
            reportTyp: MultipathExcelGuid,
            name: "Multipath Report (Microsoft Excel)",
            reportIds: new[]
            {
                MultipathExcelReportId
            });

        public static readonly ReportSet MultipathVisioReportSet = new ReportSet(
            reportTyp: MultipathVisioGuid,
            name: "Multipath Report (Microsoft Visio)",
            reportIds: new[]
            {
                MultipathVisioReportId
            });

        /// <summary>
        /// Adds ten sets in a fixed order; called only from InitReportSets while its lock is held.
        /// </summary>
        private static void InitReporterSets()
        {
            // Place report sets
            ReportSets.Add(VisioReportSet);
            ReportSets.Add(InventoryExcelReportSet);
            ReportSets.Add(StorageCapacityExcelReportSet);
            ReportSets.Add(ChangeManagementExcelReportSet);
            ReportSets.Add(InventoryWordReportSet);
            ReportSets.Add(InventoryPdfReportSet);
            ReportSets.Add(RowDataExcelReportSet);
            ReportSets.Add(PermissionsExcelReportSet);
            ReportSets.Add(MultipathExcelReportSet);
            ReportSets.Add(MultipathVisioReportSet);
        }

        #endregion

        #region Get/Set to DataSet of specified report parameters

        /// <summary>
        /// The Visio writers differ only in ID, label, layout style, filter and coefficient flag;
        /// this writer and the storage writer are the only ones that set UseCoefficient to true.
        /// </summary>
        public static void VisioStorageReportFreeSpaceToDataSet(DataSetVi dsVi, string[] filter)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportStorageFreeSpaceId,
                ReportLabel = "EvteTo Datastore Utilization",
                LayoutStyle = "compact_tree",
                Filter = filter,
                UseCoefficient = true
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void VisioStorageReportToDataSet(DataSetVi dsVi, string[] filter)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportStorageId,
                ReportLabel = "EvteTo Storage",
                LayoutStyle = "radial_center_to_center",
                Filter = filter,
                UseCoefficient = true
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        /// <summary>
        /// The filter array is read at call time: each element becomes a type row, and a null
        /// filter adds none.
        /// </summary>
        public static void VisioNetworkReportToDataSet(DataSetVi dsVi, string[] filter)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportNetworkId,
                ReportLabel = "EvteTo Network",
                LayoutStyle = "tree_left_to_right",
                Filter = filter,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void VisioConfigurationReportToDataSet(DataSetVi dsVi, string[] filter)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportConfigurationId,
                ReportLabel = "EvteTo Configuration",
                LayoutStyle = "compact_tree",
                Filter = filter,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        /// <summary>
        /// Writers without a filter parameter pass null, so no DataTableTypes rows are written for
        /// these reports.
        /// </summary>
        public static void VisioReportHyperV_ConfigReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportHyperVConfigId,
                ReportLabel = "Hyper-V Configuration",
                LayoutStyle = "compact_tree",
                Filter = null,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void VisioReportHyperV_StorageReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportHyperVStorageId,
                ReportLabel = "Hyper-V Storage",
                LayoutStyle = "compact_tree",
                Filter = null,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void VisioVMotionReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportVMotionId,
                ReportLabel = "EvteTo VMotion",
                LayoutStyle = "radial_center_to_center",
                Filter = null,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void VisioPermissionsReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = VisioReportPermissionsId,
                ReportLabel = "Permissions",
                LayoutStyle = "compact_tree",
                Filter = null,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        /// <summary>
        /// The Excel, Word and PDF writers set only ReportId, so their report row gets a null label
        /// and layout and a false coefficient.
        /// </summary>
        public static void InventoryExcelReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = InventoryExcelReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void StorageCapacityExcelReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = StorageCapacityExcelReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void ChangeManagementExcelReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = ChangeManagementExcelReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void RawDataExcelReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = RowDataExcelReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void InventoryWordReportToDataSet(DataSetVi dsVi)
        {

            var repInf = new ReportInfo
            {
                ReportId = InventoryWordReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void InventoryPdfReportToDataSet(DataSetVi dsVi)
        {

            var repInf = new ReportInfo
            {
                ReportId = InventoryPdfReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void PermissionsExcelReportToDataSet(DataSetVi dsVi)
        {

            var repInf = new ReportInfo
            {
                ReportId = PermissionsExcelReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        public static void MultipathExcelReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = MultipathExcelReportId
            };

            ReportInfoToDataSet(dsVi, repInf);
        }

        /// <summary>
        /// Like the Hyper-V writers, this one uses a fixed label, the compact_tree layout and no
        /// filter.
        /// </summary>
        public static void MultipathVisioReportToDataSet(DataSetVi dsVi)
        {
            var repInf = new ReportInfo
            {
                ReportId = MultipathVisioReportId,
                ReportLabel = "EvteTo Multipath",
                LayoutStyle = "compact_tree",
                Filter = null,
                UseCoefficient = false
            };

            ReportInfoToDataSet(dsVi, repInf);

        }

        /// <summary>
        /// Version.ToString(3) keeps major.minor.build, so 9.5.1234.0 becomes "9.5.1234"; it throws
        /// ArgumentException when the version has no build component, as with new Version(9, 5).
        /// </summary>
        public static void AddVersionToDataSet(DataSetVi dsVi, Version version)
        {
            if (version == null)
                throw new ArgumentNullException(nameof(version));

            CommonRecordToDataSet(dsVi, VersionProp, version.ToString(3));
        }

        public static Version GetVersionFromDataSet(DataSetVi dsVi)
        {
            // A missing row and an empty string both give null; otherwise the Version constructor
            // parses the stored text and throws on a malformed string.
            string resStr = (string)GetCommonRecordFromDataSet(dsVi, VersionProp);
            if (String.IsNullOrEmpty(resStr))
                return null;

            return new Version(resStr);
        }

        /// <summary>
        /// Writes the three banner values only when the banner is enabled; otherwise the call
        /// leaves DataTableCommonInformation unchanged.
        /// </summary>
        public static void AddDataSetClassifiedDataBannerSettings(DataSetVi dataset, DataSetLib.DataSetModels.DataSetClassifiedDataBanner bannerSettings)
        {
            if (bannerSettings.EnabledSensitiveContentBanner)
            {
                CommonRecordToDataSet(dataset, EnableSensitiveContentBanner, bannerSettings.EnabledSensitiveContentBanner);
                CommonRecordToDataSet(dataset, SensitiveContentBannerText, bannerSettings.SensitiveContentBannerText);
                CommonRecordToDataSet(dataset, SensitiveContentBannerColor, bannerSettings.SensitiveContentBannerColor);
            }
        }

        public static DataSetLib.DataSetModels.DataSetClassifiedDataBanner GetDataSetClassifiedDataBannerSettings(DataSetVi dataset)
        {
            // The stored flag counts as enabled only if bool.TryParse reads it as true, as with
            // "True" or "true"; a missing row, "1" or "yes" give false. Color and text are
            // returned as stored, or null when missing.
            string sensitiveDataEnabled = (string)GetCommonRecordFromDataSet(dataset, EnableSensitiveContentBanner);
            bool parseResult;

            return new DataSetLib.DataSetModels.DataSetClassifiedDataBanner(
                    enabled: !string.IsNullOrEmpty(sensitiveDataEnabled) && bool.TryParse(sensitiveDataEnabled, out parseResult) && parseResult,
                    bannerColor: (string)GetCommonRecordFromDataSet(dataset, SensitiveContentBannerColor),
                    bannerText: (string)GetCommonRecordFromDataSet(dataset, SensitiveContentBannerText));
        }

        /// <summary>
        /// Insert-or-update keyed by property name: a new row holds the name first and the value
        /// second, and an existing row has only its value replaced, so names written only through
        /// this method get a single row each.
        /// </summary>
        private static void CommonRecordToDataSet(DataSetVi dsVi, string sPropName, object propValue)
        {
            if (dsVi == null)
                throw new ArgumentNullException(nameof(dsVi));

            // Rows.Find needs a primary key on the table and throws MissingPrimaryKeyException
            // otherwise.
            var row = dsVi.DataTableCommonInformation.Rows.Find(sPropName);
            if (row == null)
                dsVi.DataTableCommonInformation.Rows.Add(new object[] { sPropName, propValue });
            else
                row[1] = propValue;
        }

        /// <returns>null if not found</returns>
        private static object GetCommonRecordFromDataSet(DataSetVi dsVi, string sPropName)
        {
            // Returns the raw stored value without conversion; each public getter converts it, so
            // Convert.ToString gives "" and Convert.ToBoolean gives false for a missing row.
            var row = dsVi.DataTableCommonInformation.Rows.Find(sPropName);
            if (row == null)
                return null;

            // ItemArray copies the row's values into a new array; index 1 is the value column
            // written by CommonRecordToDataSet.
            return row.ItemArray[1];
        }

        /// <summary>
        /// Both strings are stored as given; the matching getters return "" when an entry is
        /// missing.
        /// </summary>
        public static void RawDataAnalysisOptionsToDataTable(DataSetVi dsVi, string customAttributes, string properties)
        {
            CommonRecordToDataSet(dsVi, RawDataAnalysisAttributes, customAttributes);
            CommonRecordToDataSet(dsVi, RawDataAnalysisAttributesProperties, properties);
        }
        public static string GetRawDataAnalysisCustomAttributesFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToString(GetCommonRecordFromDataSet(dsVi, RawDataAnalysisAttributes));
        }
        public static string GetRawDataAnalysisCustomAttributesPropertiesFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToString(GetCommonRecordFromDataSet(dsVi, RawDataAnalysisAttributesProperties));
        }

        public static void ReportCaptionToDatatable(DataSetVi dsVi, string reportCaption)
        {
            CommonRecordToDataSet(dsVi, ReportCaption, reportCaption);
        }
        public static string GetReportCaptionFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToString(GetCommonRecordFromDataSet(dsVi, ReportCaption));
        }

        /// <summary>
        /// The boolean is stored as an object value; the matching getter converts it back with
        /// Convert.ToBoolean, which yields false when the row is missing.
        /// </summary>
        public static void UseCalloutsToDatatable(DataSetVi dsVi, bool bUseCallouts)
        {
            CommonRecordToDataSet(dsVi, UseCallouts, bUseCallouts);
        }

        public static void ShowLocalStoragesToDatatable(DataSetVi dsVi, bool bShowLocalStorages)
        {
            CommonRecordToDataSet(dsVi, ShowLocalStorages, bShowLocalStorages);
        }

        public static bool GetUseCalloutsFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToBoolean(GetCommonRecordFromDataSet(dsVi, UseCallouts));
        }

        public static bool GetShowLocalStoragesFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToBoolean(GetCommonRecordFromDataSet(dsVi, ShowLocalStorages));
        }
        /// <summary>
        /// Height and width are written under literal keys that have no constant and no getter
        /// here.
        /// </summary>
        public static void VisioPageSizeToDatatable(DataSetVi dsVi, double height, double width)
        {
            CommonRecordToDataSet(dsVi, "VisioPageHeight", height);
            CommonRecordToDataSet(dsVi, "VisioPageWidth", width);
        }
        public static void VisioPaperSizeToDatatable(DataSetVi dsVi, int paperSize)
        {
            CommonRecordToDataSet(dsVi, VisioPaperSize, paperSize);
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 when no paper size was stored.
        /// </summary>
        public static int GetVisioPaperSizeFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToInt32(GetCommonRecordFromDataSet(dsVi, VisioPaperSize));
        }

        /// <summary>
        /// Writing a single root key sets MultipleRootObjectReport to false, and
        /// MultipleRootObjectKeyToDatatable sets it to true, so whichever of the two runs last
        /// decides IsMultipleRootObjectReport; the other key's row is not removed.
        /// </summary>
        public static void RootObjectKeyToDatatable(DataSetVi dsVi, string objectKey)
        {
            CommonRecordToDataSet(dsVi, RootObjectKey, objectKey);
            CommonRecordToDataSet(dsVi, MultipleRootObjectReport, false);
        }

        public static void MultipleRootObjectKeyToDatatable(DataSetVi dsVi, string objectKeys)
        {
            CommonRecordToDataSet(dsVi, MultipleRootObjectKey, objectKeys);
            CommonRecordToDataSet(dsVi, MultipleRootObjectReport, true);
        }

        /// <summary>
        /// A missing flag gives false; otherwise the value's string form goes through
        /// bool.TryParse, so "True" gives true and unparsable text gives false.
        /// </summary>
        public static bool IsMultipleRootObjectReport(DataSetVi dsVi)
        {
            bool mulipleRootObjectReport = false;

            object multipleRootObjectReport = GetCommonRecordFromDataSet(dsVi, MultipleRootObjectReport);
            if (multipleRootObjectReport == null)
                return false;

            if (bool.TryParse(multipleRootObjectReport.ToString(), out var parseResult))
                mulipleRootObjectReport = parseResult;

            return mulipleRootObjectReport;
        }

        /// <exception cref="RootObjectKeyNotExist">object not found.</exception>
        public static string GetRootObjectKeyFromDatatable(DataSetVi dsVi)
        {
            // A missing RootObjectKey row throws RootObjectKeyNotExist with the RootObject name
            // attached; an empty stored key is returned as it is.
            var rootobjkey = (string)GetCommonRecordFromDataSet(dsVi, RootObjectKey);
            if (rootobjkey == null)
                throw new RootObjectKeyNotExist((string)GetCommonRecordFromDataSet(dsVi, RootObject));

            return rootobjkey;
        }

        /// <summary>
        /// Unlike the single-key getter, a missing entry returns null here instead of throwing.
        /// </summary>
        public static string GetMultipleRootObjectKeysFromDatatable(DataSetVi dsVi)
        {
            return (string)GetCommonRecordFromDataSet(dsVi, MultipleRootObjectKey);
        }

        public static void RootNameToDatatable(DataSetVi dsVi, string rootName)
        {
            CommonRecordToDataSet(dsVi, RootObject, rootName);
        }

        /// <summary>
        /// A direct string cast returns null for a missing row, whereas the getters that use
        /// Convert.ToString return an empty string.
        /// </summary>
        public static string GetRootNameFromDatatable(DataSetVi dsVi)
        {
            return (string)GetCommonRecordFromDataSet(dsVi, RootObject);
        }

        public static void ServerNameToDatatable(DataSetVi dsVi, string serverName)
        {
            CommonRecordToDataSet(dsVi, ServerName, serverName);
        }

        public static string GetServerNameFromDatatable(DataSetVi dsVi)
        {
            return (string)GetCommonRecordFromDataSet(dsVi, ServerName);
        }

        public static void CollectionPathToDatatable(DataSetVi dsVi, string colPath)
        {
            CommonRecordToDataSet(dsVi, CollectionPath, colPath);
        }

        public static string GetCollectionPathFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToString(GetCommonRecordFromDataSet(dsVi, CollectionPath));
        }

        public static void BusinessViewGroupsToDatatable(DataSetVi dsVi, string businessViewGroups)
        {
            CommonRecordToDataSet(dsVi, BusinessViewGroups, businessViewGroups);
        }

        public static string GetBusinessViewGroupsFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToString(GetCommonRecordFromDataSet(dsVi, BusinessViewGroups));
        }

        public static void BusinessViewEnabledToDatatable(DataSetVi dsVi, bool enabled)
        {
            CommonRecordToDataSet(dsVi, BusinessViewEnabled, enabled);
        }

        public static bool GetBusinessViewEnabledFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToBoolean(GetCommonRecordFromDataSet(dsVi, BusinessViewEnabled));
        }

        public static void CollectionDateToDatatable(DataSetVi dsVi, string colDate)
        {
            CommonRecordToDataSet(dsVi, CollectionDate, colDate);
        }

        public static string GetCollectionDateFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToString(GetCommonRecordFromDataSet(dsVi, CollectionDate));
        }

        public static void FreeEditionToDatatable(DataSetVi dsVi, bool isFree)
        {
            CommonRecordToDataSet(dsVi, IsFreeEdition, isFree);
        }

        public static bool GetFreeEditionFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToBoolean(GetCommonRecordFromDataSet(dsVi, IsFreeEdition));
        }

        public static void ShowVmToDatatable(DataSetVi dsVi, bool bShowVm)
        {
            CommonRecordToDataSet(dsVi, ShowVm, bShowVm);
        }
        public static bool GetShowVmFromDatatable(DataSetVi dsVi)
        {
            return Convert.ToBoolean(GetCommonRecordFromDataSet(dsVi, ShowVm));
        }
        /// <summary>
        /// The thread culture is set to en-US only for the write and is restored in finally, even
        /// if the write throws. The stored value is ToFileTime's long: the local time converted to
        /// UTC, counted in 100-nanosecond intervals.
        /// </summary>
        public static void HistoryStartDateToDatatable(DataSetVi dsVi, DateTime colDate)
        {
            var oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                CommonRecordToDataSet(dsVi, "HistoryStartDate", colDate.ToFileTime());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }

        public static DateTime GetHistoryStartDateFromDatatable(DataSetVi dsVi)
        {
            var oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // A missing row yields the current local time rather than an error.
                var row = dsVi.DataTableCommonInformation.Rows.Find("HistoryStartDate");
                if (row == null)
                    return DateTime.Now;

                // The value is read as a string and parsed; if parsing fails, filetTime stays 0
                // and FromFileTime returns the earliest file time it represents, converted to
                // local time.
                long.TryParse((string)row["Value"], out long filetTime);
                return DateTime.FromFileTime(filetTime);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }
        /// <summary>
        /// Same culture handling and storage format as HistoryStartDateToDatatable, under the key
        /// "HistoryEndDate".
        /// </summary>
        public static void HistoryEndDateToDatatable(DataSetVi dsVi, DateTime colDate)
        {
            var oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                CommonRecordToDataSet(dsVi, "HistoryEndDate", colDate.ToFileTime());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }

        /// <summary>
        /// Works like GetHistoryStartDateFromDatatable: a missing row returns DateTime.Now and an
        /// unparsable value gives the zero file time.
        /// </summary>
        public static DateTime GetHistoryEndDateFromDatatable(DataSetVi dsVi)
        {
            var oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                var row = dsVi.DataTableCommonInformation.Rows.Find("HistoryEndDate");
                if (row == null)
                    return DateTime.Now;

                long.TryParse((string)row["Value"], out long filetTime);
                return DateTime.FromFileTime(filetTime);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }

        public static void WithBusinessViewToDataTable(DataSetVi dsVi, bool withBusinessView)
        {
            CommonRecordToDataSet(dsVi, WithBusinessView, withBusinessView);
        }

        /// <summary>
        /// A missing entry gives false without calling Convert; a stored value goes through
        /// Convert.ToBoolean, so "True" or a boxed true give true.
        /// </summary>
        public static bool GetWithBusinessViewFromDataTable(DataSetVi dsVi)
        {
            bool withBusinessView = false;
            object withBusinessViewObj = GetCommonRecordFromDataSet(dsVi, WithBusinessView);
            if (withBusinessViewObj != null)
                withBusinessView = Convert.ToBoolean(withBusinessViewObj);
            return withBusinessView;
        }

        #endregion


        #endregion

    }
}
