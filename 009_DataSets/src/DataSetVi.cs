// Typed data set of the VI report data, written in the style of the designer's typed data sets: one
// typed table and one typed row class per table, columns made in each table's InitClass. It holds the
// tables, columns and members that the suite's callers use.
using System;
using System.Data;

namespace DataSets
{
    public partial class DataSetVi : DataSet
    {
        /// <summary>
        /// The constructor builds every table, column and relation.
        /// </summary>
        public DataSetVi()
        {
            InitClass();
        }
        /// <summary>
        /// These are set only by InitClass and, after a clone, by InitVars.
        /// </summary>
        public DataTableObjectsDataTable DataTableObjects { get; private set; }
        public DataTablePropertiesDataTable DataTableProperties { get; private set; }
        public DataTableConnectorsDataTable DataTableConnectors { get; private set; }
        public DataTableDatesDataTable DataTableDates { get; private set; }
        public DataTableObjectsHistoryDataTable DataTableObjectsHistory { get; private set; }
        public DataTablePropertiesHistoryDataTable DataTablePropertiesHistory { get; private set; }
        public DataTableCommonInformationDataTable DataTableCommonInformation { get; private set; }
        public DataTableExtendsDataTable DataTableExtends { get; private set; }
        public DataTableReportsDataTable DataTableReports { get; private set; }
        public DataTableTypesDataTable DataTableTypes { get; private set; }
        public DataTableObjectTypeSummaryDataTable DataTableObjectTypeSummary { get; private set; }
        /// <summary>
        /// InitVars finds each table by its TableName, not by this property name.
        /// </summary>
        public ObjectAuditDataTable ObjectAudit { get; private set; }
        public ObjectAuditPropertyMapDataTable ObjectAuditPropertyMap { get; private set; }
        public ChainDataTable Chain { get; private set; }
        public ObjectPerformanceDataTable ObjectPerformance { get; private set; }
        public ObjectPerformanceDataDataTable ObjectPerformanceData { get; private set; }

        public override DataSet Clone()
        {
            var cln = (DataSetVi)base.Clone();
            // This must run before the clone is returned, since its typed table and column
            // accessors are not bound to its own tables until then.
            cln.InitVars();
            return cln;
        }

        // Binds the typed table properties to the tables of this set (after a clone they are new ones).
        private void InitVars()
        {
            // A name missing from Tables leaves the property null, and a table of another class
            // under that name fails the cast. Each name must equal the TableName its constructor
            // sets.
            DataTableObjects = (DataTableObjectsDataTable)Tables["DataTableObjects"];
            DataTableProperties = (DataTablePropertiesDataTable)Tables["DataTableProperties"];
            DataTableConnectors = (DataTableConnectorsDataTable)Tables["DataTableConnectors"];
            DataTableDates = (DataTableDatesDataTable)Tables["DataTableDates"];
            DataTableObjectsHistory = (DataTableObjectsHistoryDataTable)Tables["DataTableObjectsHistory"];
            DataTablePropertiesHistory = (DataTablePropertiesHistoryDataTable)Tables["DataTablePropertiesHistory"];
            DataTableCommonInformation = (DataTableCommonInformationDataTable)Tables["DataTableCommonInformation"];
            DataTableExtends = (DataTableExtendsDataTable)Tables["DataTableExtends"];
            DataTableReports = (DataTableReportsDataTable)Tables["DataTableReports"];
            DataTableTypes = (DataTableTypesDataTable)Tables["DataTableTypes"];
            DataTableObjectTypeSummary = (DataTableObjectTypeSummaryDataTable)Tables["DataTableObjectTypeSummary"];
            ObjectAudit = (ObjectAuditDataTable)Tables["ObjectAudit"];
            ObjectAuditPropertyMap = (ObjectAuditPropertyMapDataTable)Tables["ObjectAuditPropertyMap"];
            Chain = (ChainDataTable)Tables["Chain"];
            ObjectPerformance = (ObjectPerformanceDataTable)Tables["ObjectPerformance"];
            ObjectPerformanceData = (ObjectPerformanceDataDataTable)Tables["ObjectPerformanceData"];
            // This covers every table in the set, so each typed table gets its column properties
            // rebound after a clone.
            foreach (DataTable table in Tables)
            {
                InitColumns(table);
            }
        }

        // Binds a typed table's column properties (NameColumn for "Name") to its columns: a cloned table holds
        // copies of the columns, not the ones its InitClass made.
        private static void InitColumns(DataTable table)
        {
            foreach (var property in table.GetType().GetProperties())
            {
                // Only properties of type DataColumn whose names end in "Column" are rebound. The
                // int Count properties fail the type test and are skipped.
                if (property.PropertyType == typeof(DataColumn) && property.Name.EndsWith("Column", StringComparison.Ordinal))
                {
                    // The name is cut before the "Column" suffix to find the column: PropKeyColumn
                    // gives "PropKey", and ObjectPerformanceColumn gives "ObjectPerformance". A
                    // property and its column must keep matching names, RerformanceCounterColumn
                    // and "RerformanceCounter" included.
                    var column = table.Columns[property.Name.Substring(0, property.Name.Length - "Column".Length)];
                    // A property whose name matches no column keeps whatever column it held
                    // before.
                    if (column != null)
                    {
                        property.SetValue(table, column);
                    }
                }
            }
        }

        /// <summary>
        /// Tables are added before the relations, because each relation needs its columns to be in
        /// this set's tables already.
        /// </summary>
        private void InitClass()
        {
            // The DataSet uses this name as the root element of its XML.
            DataSetName = "DataSetVi";
            DataTableObjects = new DataTableObjectsDataTable();
            Tables.Add(DataTableObjects);
            DataTableProperties = new DataTablePropertiesDataTable();
            Tables.Add(DataTableProperties);
            DataTableConnectors = new DataTableConnectorsDataTable();
            Tables.Add(DataTableConnectors);
            DataTableDates = new DataTableDatesDataTable();
            Tables.Add(DataTableDates);
            DataTableObjectsHistory = new DataTableObjectsHistoryDataTable();
            Tables.Add(DataTableObjectsHistory);
            DataTablePropertiesHistory = new DataTablePropertiesHistoryDataTable();
            Tables.Add(DataTablePropertiesHistory);
            DataTableCommonInformation = new DataTableCommonInformationDataTable();
            Tables.Add(DataTableCommonInformation);
            DataTableExtends = new DataTableExtendsDataTable();
            Tables.Add(DataTableExtends);
            DataTableReports = new DataTableReportsDataTable();
            Tables.Add(DataTableReports);
            DataTableTypes = new DataTableTypesDataTable();
            Tables.Add(DataTableTypes);
            DataTableObjectTypeSummary = new DataTableObjectTypeSummaryDataTable();
            Tables.Add(DataTableObjectTypeSummary);
            ObjectAudit = new ObjectAuditDataTable();
            Tables.Add(ObjectAudit);
            ObjectAuditPropertyMap = new ObjectAuditPropertyMapDataTable();
            Tables.Add(ObjectAuditPropertyMap);
            Chain = new ChainDataTable();
            Tables.Add(Chain);
            ObjectPerformance = new ObjectPerformanceDataTable();
            Tables.Add(ObjectPerformance);
            ObjectPerformanceData = new ObjectPerformanceDataDataTable();
            Tables.Add(ObjectPerformanceData);
            // This relation is created with constraints. Key becomes unique, and while constraints
            // are enforced a property row's ObjectKey must match an object Key or be DBNull, so
            // objects must be added first.
            Relations.Add("DataTableObjects_DataTableProperties", DataTableObjects.KeyColumn, DataTableProperties.ObjectKeyColumn);
            // The same rule applies here: each properties history ObjectID must be an existing
            // objects history ID.
            Relations.Add("DataTableObjectsHistory_DataTablePropertiesHistory", DataTableObjectsHistory.IDColumn, DataTablePropertiesHistory.ObjectIDColumn);
            // Each data row points, through ObjectPerformance, at the auto-numbered Id of its
            // performance row, and that row must exist first.
            Relations.Add("ObjectPerformance_ObjectPerformanceData", ObjectPerformance.IdColumn, ObjectPerformanceData.ObjectPerformanceColumn);
            // Passing false creates no constraints. The relation only navigates, and a type row's
            // ReportId need not match any report.
            Relations.Add("DataTableReports_DataTableTypes", DataTableReports.ReportIdColumn, DataTableTypes.ReportIdColumn, false);
            // No constraints are made, so a connector whose Key matches no object is allowed.
            Relations.Add("DataTableObjects_DataTableConnectors", DataTableObjects.KeyColumn, DataTableConnectors.KeyColumn, false);
            // Here the connector is the parent: its child rows are the objects whose Key equals
            // its ChildKey. With constraints, a unique constraint on ChildKey would reject two
            // connectors that share a ChildKey.
            Relations.Add("DataTableConnectors_DataTableObjects", DataTableConnectors.ChildKeyColumn, DataTableObjects.KeyColumn, false);
        }

        public partial class DataTableObjectsDataTable : TypedTableBase<DataTableObjectsRow>
        {
            public DataTableObjectsDataTable()
            {
                // This must equal the name InitVars looks up; the same holds for every table
                // below.
                TableName = "DataTableObjects";
                InitClass();
            }
            public DataColumn KeyColumn { get; private set; }
            public DataColumn TypeColumn { get; private set; }
            public DataColumn ValueColumn { get; private set; }
            /// <summary>
            /// This is the same as Rows.Count; it is an int, so InitColumns skips it.
            /// </summary>
            public int Count => Rows.Count;
            public DataTableObjectsRow NewDataTableObjectsRow() => (DataTableObjectsRow)NewRow();
            /// <summary>
            /// This finds by the primary key and returns null when no row has that Key.
            /// </summary>
            public DataTableObjectsRow FindByKey(string Key) => (DataTableObjectsRow)Rows.Find(new object[] { Key });
            /// <summary>
            /// Clone and Copy create the new table through this method. A plain DataTable here
            /// would fail the typed casts in InitVars.
            /// </summary>
            protected override DataTable CreateInstance() => new DataTableObjectsDataTable();
            protected override Type GetRowType() => typeof(DataTableObjectsRow);
            /// <summary>
            /// Every row this table creates or loads comes through here. That makes each row the
            /// typed class, so the casts in NewDataTableObjectsRow and FindByKey hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableObjectsRow(builder);

            private void InitClass()
            {
                Columns.Add(KeyColumn = new DataColumn("Key", typeof(string)));
                Columns.Add(TypeColumn = new DataColumn("Type", typeof(string)));
                Columns.Add(ValueColumn = new DataColumn("Value", typeof(string)));
                // The primary key makes Key unique and non-null. FindByKey depends on it, and
                // adding a row with a duplicate Key throws ConstraintException.
                PrimaryKey = new[] { KeyColumn };
            }
        }

        public partial class DataTableObjectsRow : DataRow
        {
            private readonly DataTableObjectsDataTable table;

            internal DataTableObjectsRow(DataRowBuilder rb) : base(rb)
            {
                // The row caches its typed table but reads the column properties on each access,
                // so its accessors follow columns rebound by InitColumns.
                table = (DataTableObjectsDataTable)Table;
            }

            /// <summary>
            /// Type and Value have no IsNull test, so reading either one while empty throws
            /// StrongTypingException.
            /// </summary>
            public string Key { get => Get<string>(this, table.KeyColumn); set => this[table.KeyColumn] = value; }
            public string Type { get => Get<string>(this, table.TypeColumn); set => this[table.TypeColumn] = value; }
            public string Value { get => Get<string>(this, table.ValueColumn); set => this[table.ValueColumn] = value; }
            /// <summary>
            /// The array cast holds because the child table's GetRowType sets the element type of
            /// the array GetChildRows builds. With no child rows the array is empty.
            /// </summary>
            public DataTablePropertiesRow[] GetDataTablePropertiesRows() => (DataTablePropertiesRow[])GetChildRows("DataTableObjects_DataTableProperties");
            public DataTableConnectorsRow[] GetDataTableConnectorsRows() => (DataTableConnectorsRow[])GetChildRows("DataTableObjects_DataTableConnectors");
        }

        public partial class DataTablePropertiesDataTable : TypedTableBase<DataTablePropertiesRow>
        {
            public DataTablePropertiesDataTable()
            {
                TableName = "DataTableProperties";
                InitClass();
            }
            public DataColumn IDColumn { get; private set; }
            public DataColumn ObjectKeyColumn { get; private set; }
            public DataColumn PropKeyColumn { get; private set; }
            public DataColumn PropNameBaseColumn { get; private set; }
            public DataColumn LabelColumn { get; private set; }
            public DataColumn ValueColumn { get; private set; }
            public DataColumn ShowInCalloutColumn { get; private set; }
            public DataColumn PropertyIDColumn { get; private set; }
            public DataColumn IntValueColumn { get; private set; }
            public DataColumn DateTimeValueColumn { get; private set; }
            public int Count => Rows.Count;
            public DataTablePropertiesRow NewDataTablePropertiesRow() => (DataTablePropertiesRow)NewRow();
            protected override DataTable CreateInstance() => new DataTablePropertiesDataTable();
            protected override Type GetRowType() => typeof(DataTablePropertiesRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTablePropertiesRow(builder);

            private void InitClass()
            {
                // ID is a string key here, while the history tables use numeric IDs.
                Columns.Add(IDColumn = new DataColumn("ID", typeof(string)));
                Columns.Add(ObjectKeyColumn = new DataColumn("ObjectKey", typeof(string)));
                Columns.Add(PropKeyColumn = new DataColumn("PropKey", typeof(string)));
                Columns.Add(PropNameBaseColumn = new DataColumn("PropNameBase", typeof(string)));
                Columns.Add(LabelColumn = new DataColumn("Label", typeof(string)));
                Columns.Add(ValueColumn = new DataColumn("Value", typeof(string)));
                Columns.Add(ShowInCalloutColumn = new DataColumn("ShowInCallout", typeof(bool)));
                Columns.Add(PropertyIDColumn = new DataColumn("PropertyID", typeof(int)));
                Columns.Add(IntValueColumn = new DataColumn("IntValue", typeof(long)));
                Columns.Add(DateTimeValueColumn = new DataColumn("DateTimeValue", typeof(DateTime)));
                // A second row with the same ID throws when it is added.
                PrimaryKey = new[] { IDColumn };
            }
        }

        public partial class DataTablePropertiesRow : DataRow
        {
            private readonly DataTablePropertiesDataTable table;

            internal DataTablePropertiesRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTablePropertiesDataTable)Table;
            }

            public string ID { get => Get<string>(this, table.IDColumn); set => this[table.IDColumn] = value; }
            public string ObjectKey { get => Get<string>(this, table.ObjectKeyColumn); set => this[table.ObjectKeyColumn] = value; }
            public string PropKey { get => Get<string>(this, table.PropKeyColumn); set => this[table.PropKeyColumn] = value; }
            /// <summary>
            /// Test this before reading PropKey, because the getter throws on an empty cell.
            /// </summary>
            public bool IsPropKeyNull() => IsNull(table.PropKeyColumn);
            public void SetPropKeyNull() => this[table.PropKeyColumn] = Convert.DBNull;
            public string PropNameBase { get => Get<string>(this, table.PropNameBaseColumn); set => this[table.PropNameBaseColumn] = value; }
            public string Label { get => Get<string>(this, table.LabelColumn); set => this[table.LabelColumn] = value; }
            public bool IsLabelNull() => IsNull(table.LabelColumn);
            public void SetLabelNull() => this[table.LabelColumn] = Convert.DBNull;
            public string Value { get => Get<string>(this, table.ValueColumn); set => this[table.ValueColumn] = value; }
            public bool IsValueNull() => IsNull(table.ValueColumn);
            public void SetValueNull() => this[table.ValueColumn] = Convert.DBNull;
            public bool ShowInCallout { get => Get<bool>(this, table.ShowInCalloutColumn); set => this[table.ShowInCalloutColumn] = value; }
            /// <summary>
            /// PropertyID, ID, ObjectKey and ShowInCallout have no null test and throw when read
            /// unset.
            /// </summary>
            public int PropertyID { get => Get<int>(this, table.PropertyIDColumn); set => this[table.PropertyIDColumn] = value; }
            public long IntValue { get => Get<long>(this, table.IntValueColumn); set => this[table.IntValueColumn] = value; }
            public bool IsIntValueNull() => IsNull(table.IntValueColumn);
            public void SetIntValueNull() => this[table.IntValueColumn] = Convert.DBNull;
            public DateTime DateTimeValue { get => Get<DateTime>(this, table.DateTimeValueColumn); set => this[table.DateTimeValueColumn] = value; }
            public bool IsDateTimeValueNull() => IsNull(table.DateTimeValueColumn);
            public void SetDateTimeValueNull() => this[table.DateTimeValueColumn] = Convert.DBNull;
            /// <summary>
            /// This is null when no object has this row's ObjectKey.
            /// </summary>
            public DataTableObjectsRow DataTableObjectsRow => (DataTableObjectsRow)GetParentRow("DataTableObjects_DataTableProperties");
        }

        public partial class DataTableConnectorsDataTable : TypedTableBase<DataTableConnectorsRow>
        {
            public DataTableConnectorsDataTable()
            {
                TableName = "DataTableConnectors";
                InitClass();
            }
            /// <summary>
            /// This table has no primary key, so duplicate connectors are kept.
            /// </summary>
            public DataColumn KeyColumn { get; private set; }
            public DataColumn ChildKeyColumn { get; private set; }
            public DataColumn TypeColumn { get; private set; }
            public DataColumn PurposeColumn { get; private set; }
            public int Count => Rows.Count;
            public DataTableConnectorsRow NewDataTableConnectorsRow() => (DataTableConnectorsRow)NewRow();
            public void AddDataTableConnectorsRow(DataTableConnectorsRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new DataTableConnectorsDataTable();
            protected override Type GetRowType() => typeof(DataTableConnectorsRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableConnectorsRow(builder);

            private void InitClass()
            {
                Columns.Add(KeyColumn = new DataColumn("Key", typeof(string)));
                Columns.Add(ChildKeyColumn = new DataColumn("ChildKey", typeof(string)));
                Columns.Add(TypeColumn = new DataColumn("Type", typeof(string)));
                Columns.Add(PurposeColumn = new DataColumn("Purpose", typeof(string)));
            }
        }

        public partial class DataTableConnectorsRow : DataRow
        {
            private readonly DataTableConnectorsDataTable table;

            internal DataTableConnectorsRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableConnectorsDataTable)Table;
            }

            public string Key { get => Get<string>(this, table.KeyColumn); set => this[table.KeyColumn] = value; }
            public string ChildKey { get => Get<string>(this, table.ChildKeyColumn); set => this[table.ChildKeyColumn] = value; }
            public string Type { get => Get<string>(this, table.TypeColumn); set => this[table.TypeColumn] = value; }
            public string Purpose { get => Get<string>(this, table.PurposeColumn); set => this[table.PurposeColumn] = value; }
        }

        public partial class DataTableDatesDataTable : TypedTableBase<DataTableDatesRow>
        {
            public DataTableDatesDataTable()
            {
                TableName = "DataTableDates";
                InitClass();
            }
            public DataColumn IDColumn { get; private set; }
            public DataColumn DateColumn { get; private set; }
            public DataTableDatesRow NewDataTableDatesRow() => (DataTableDatesRow)NewRow();
            public void AddDataTableDatesRow(DataTableDatesRow row) => Rows.Add(row);
            /// <summary>
            /// This finds by the int ID primary key and returns null when no row matches.
            /// </summary>
            public DataTableDatesRow FindByID(int ID) => (DataTableDatesRow)Rows.Find(new object[] { ID });
            protected override DataTable CreateInstance() => new DataTableDatesDataTable();
            protected override Type GetRowType() => typeof(DataTableDatesRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableDatesRow(builder);

            private void InitClass()
            {
                Columns.Add(IDColumn = new DataColumn("ID", typeof(int)));
                Columns.Add(DateColumn = new DataColumn("Date", typeof(DateTime)));
                PrimaryKey = new[] { IDColumn };
            }
        }

        public partial class DataTableDatesRow : DataRow
        {
            private readonly DataTableDatesDataTable table;

            internal DataTableDatesRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableDatesDataTable)Table;
            }

            public int ID { get => Get<int>(this, table.IDColumn); set => this[table.IDColumn] = value; }
            public DateTime Date { get => Get<DateTime>(this, table.DateColumn); set => this[table.DateColumn] = value; }
        }

        public partial class DataTableObjectsHistoryDataTable : TypedTableBase<DataTableObjectsHistoryRow>
        {
            public DataTableObjectsHistoryDataTable()
            {
                TableName = "DataTableObjectsHistory";
                InitClass();
            }
            public DataColumn IDColumn { get; private set; }
            public DataColumn ObjectKeyColumn { get; private set; }
            public DataColumn TypeColumn { get; private set; }
            public DataColumn CreationIDColumn { get; private set; }
            public DataColumn DeletionIDColumn { get; private set; }
            public DataColumn NameColumn { get; private set; }
            public int Count => Rows.Count;
            /// <summary>
            /// The index is a position in Rows, not an ID; an index outside 0 to Count - 1 throws.
            /// </summary>
            public DataTableObjectsHistoryRow this[int index] => (DataTableObjectsHistoryRow)Rows[index];
            public DataTableObjectsHistoryRow NewDataTableObjectsHistoryRow() => (DataTableObjectsHistoryRow)NewRow();
            public void AddDataTableObjectsHistoryRow(DataTableObjectsHistoryRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new DataTableObjectsHistoryDataTable();
            protected override Type GetRowType() => typeof(DataTableObjectsHistoryRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableObjectsHistoryRow(builder);

            private void InitClass()
            {
                Columns.Add(IDColumn = new DataColumn("ID", typeof(int)));
                Columns.Add(ObjectKeyColumn = new DataColumn("ObjectKey", typeof(string)));
                Columns.Add(TypeColumn = new DataColumn("Type", typeof(string)));
                Columns.Add(CreationIDColumn = new DataColumn("CreationID", typeof(int)));
                Columns.Add(DeletionIDColumn = new DataColumn("DeletionID", typeof(int)));
                Columns.Add(NameColumn = new DataColumn("Name", typeof(string)));
                PrimaryKey = new[] { IDColumn };
            }
        }

        public partial class DataTableObjectsHistoryRow : DataRow
        {
            private readonly DataTableObjectsHistoryDataTable table;

            internal DataTableObjectsHistoryRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableObjectsHistoryDataTable)Table;
            }

            public int ID { get => Get<int>(this, table.IDColumn); set => this[table.IDColumn] = value; }
            public string ObjectKey { get => Get<string>(this, table.ObjectKeyColumn); set => this[table.ObjectKeyColumn] = value; }
            public string Type { get => Get<string>(this, table.TypeColumn); set => this[table.TypeColumn] = value; }
            public int CreationID { get => Get<int>(this, table.CreationIDColumn); set => this[table.CreationIDColumn] = value; }
            /// <summary>
            /// CreationID and DeletionID have no null test, so reading a DeletionID that was never
            /// set throws.
            /// </summary>
            public int DeletionID { get => Get<int>(this, table.DeletionIDColumn); set => this[table.DeletionIDColumn] = value; }
            public string Name { get => Get<string>(this, table.NameColumn); set => this[table.NameColumn] = value; }
            public DataTablePropertiesHistoryRow[] GetDataTablePropertiesHistoryRows() => (DataTablePropertiesHistoryRow[])GetChildRows("DataTableObjectsHistory_DataTablePropertiesHistory");
        }

        public partial class DataTablePropertiesHistoryDataTable : TypedTableBase<DataTablePropertiesHistoryRow>
        {
            public DataTablePropertiesHistoryDataTable()
            {
                TableName = "DataTablePropertiesHistory";
                InitClass();
            }
            public DataColumn IDColumn { get; private set; }
            public DataColumn ObjectIDColumn { get; private set; }
            public DataColumn PropKeyColumn { get; private set; }
            public DataColumn CreationIDColumn { get; private set; }
            public DataColumn ModificationIDColumn { get; private set; }
            public DataColumn IsDeletedColumn { get; private set; }
            public DataColumn PropertyIDColumn { get; private set; }
            public DataColumn ReportNameColumn { get; private set; }
            public DataColumn ReportNameSuffixColumn { get; private set; }
            public DataColumn ValueColumn { get; private set; }
            public DataColumn ParentIDColumn { get; private set; }
            public DataTablePropertiesHistoryRow NewDataTablePropertiesHistoryRow() => (DataTablePropertiesHistoryRow)NewRow();
            public void AddDataTablePropertiesHistoryRow(DataTablePropertiesHistoryRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new DataTablePropertiesHistoryDataTable();
            protected override Type GetRowType() => typeof(DataTablePropertiesHistoryRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTablePropertiesHistoryRow(builder);

            private void InitClass()
            {
                // ID is long here, while ObjectID is int to match the objects history ID it points
                // at.
                Columns.Add(IDColumn = new DataColumn("ID", typeof(long)));
                Columns.Add(ObjectIDColumn = new DataColumn("ObjectID", typeof(int)));
                Columns.Add(PropKeyColumn = new DataColumn("PropKey", typeof(string)));
                Columns.Add(CreationIDColumn = new DataColumn("CreationID", typeof(int)));
                Columns.Add(ModificationIDColumn = new DataColumn("ModificationID", typeof(int)));
                Columns.Add(IsDeletedColumn = new DataColumn("IsDeleted", typeof(bool)));
                Columns.Add(PropertyIDColumn = new DataColumn("PropertyID", typeof(int)));
                Columns.Add(ReportNameColumn = new DataColumn("ReportName", typeof(string)));
                Columns.Add(ReportNameSuffixColumn = new DataColumn("ReportNameSuffix", typeof(string)));
                Columns.Add(ValueColumn = new DataColumn("Value", typeof(string)));
                Columns.Add(ParentIDColumn = new DataColumn("ParentID", typeof(int)));
                PrimaryKey = new[] { IDColumn };
            }
        }

        public partial class DataTablePropertiesHistoryRow : DataRow
        {
            private readonly DataTablePropertiesHistoryDataTable table;

            internal DataTablePropertiesHistoryRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTablePropertiesHistoryDataTable)Table;
            }

            public long ID { get => Get<long>(this, table.IDColumn); set => this[table.IDColumn] = value; }
            public int ObjectID { get => Get<int>(this, table.ObjectIDColumn); set => this[table.ObjectIDColumn] = value; }
            public string PropKey { get => Get<string>(this, table.PropKeyColumn); set => this[table.PropKeyColumn] = value; }
            public bool IsPropKeyNull() => IsNull(table.PropKeyColumn);
            public void SetPropKeyNull() => this[table.PropKeyColumn] = Convert.DBNull;
            public int CreationID { get => Get<int>(this, table.CreationIDColumn); set => this[table.CreationIDColumn] = value; }
            public int ModificationID { get => Get<int>(this, table.ModificationIDColumn); set => this[table.ModificationIDColumn] = value; }
            public bool IsDeleted { get => Get<bool>(this, table.IsDeletedColumn); set => this[table.IsDeletedColumn] = value; }
            public int PropertyID { get => Get<int>(this, table.PropertyIDColumn); set => this[table.PropertyIDColumn] = value; }
            public string ReportName { get => Get<string>(this, table.ReportNameColumn); set => this[table.ReportNameColumn] = value; }
            public string ReportNameSuffix { get => Get<string>(this, table.ReportNameSuffixColumn); set => this[table.ReportNameSuffixColumn] = value; }
            public string Value { get => Get<string>(this, table.ValueColumn); set => this[table.ValueColumn] = value; }
            public int ParentID { get => Get<int>(this, table.ParentIDColumn); set => this[table.ParentIDColumn] = value; }
        }

        public partial class DataTableCommonInformationDataTable : TypedTableBase<DataTableCommonInformationRow>
        {
            public DataTableCommonInformationDataTable()
            {
                TableName = "DataTableCommonInformation";
                InitClass();
            }
            public DataColumn PropertyColumn { get; private set; }
            public DataColumn ValueColumn { get; private set; }
            public DataTableCommonInformationRow NewDataTableCommonInformationRow() => (DataTableCommonInformationRow)NewRow();
            public DataTableCommonInformationRow AddDataTableCommonInformationRow(string Property, string Value)
            {
                var row = (DataTableCommonInformationRow)NewRow();
                // The order must follow the column order: Property, then Value.
                row.ItemArray = new object[] { Property, Value };
                // Property is the primary key, so a duplicate Property makes this throw and the
                // row is not added.
                Rows.Add(row);
                return row;
            }
            protected override DataTable CreateInstance() => new DataTableCommonInformationDataTable();
            protected override Type GetRowType() => typeof(DataTableCommonInformationRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableCommonInformationRow(builder);

            private void InitClass()
            {
                Columns.Add(PropertyColumn = new DataColumn("Property", typeof(string)));
                Columns.Add(ValueColumn = new DataColumn("Value", typeof(string)));
                PrimaryKey = new[] { PropertyColumn };
            }
        }

        public partial class DataTableCommonInformationRow : DataRow
        {
            private readonly DataTableCommonInformationDataTable table;

            internal DataTableCommonInformationRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableCommonInformationDataTable)Table;
            }

            public string Property { get => Get<string>(this, table.PropertyColumn); set => this[table.PropertyColumn] = value; }
            public string Value { get => Get<string>(this, table.ValueColumn); set => this[table.ValueColumn] = value; }
        }

        public partial class DataTableExtendsDataTable : TypedTableBase<DataTableExtendsRow>
        {
            public DataTableExtendsDataTable()
            {
                TableName = "DataTableExtends";
                InitClass();
            }
            public DataColumn ReportIdColumn { get; private set; }
            public DataColumn TypeColumn { get; private set; }
            public DataColumn SizeColumn { get; private set; }
            public DataColumn NameColumn { get; private set; }
            public DataTableExtendsRow NewDataTableExtendsRow() => (DataTableExtendsRow)NewRow();
            public void AddDataTableExtendsRow(DataTableExtendsRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new DataTableExtendsDataTable();
            protected override Type GetRowType() => typeof(DataTableExtendsRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableExtendsRow(builder);

            private void InitClass()
            {
                Columns.Add(ReportIdColumn = new DataColumn("ReportId", typeof(string)));
                // Type holds a number here, unlike the string Type columns of other tables.
                Columns.Add(TypeColumn = new DataColumn("Type", typeof(long)));
                Columns.Add(SizeColumn = new DataColumn("Size", typeof(long)));
                Columns.Add(NameColumn = new DataColumn("Name", typeof(string)));
                // Each ReportId has one extends row.
                PrimaryKey = new[] { ReportIdColumn };
            }
        }

        public partial class DataTableExtendsRow : DataRow
        {
            private readonly DataTableExtendsDataTable table;

            internal DataTableExtendsRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableExtendsDataTable)Table;
            }

            public string ReportId { get => Get<string>(this, table.ReportIdColumn); set => this[table.ReportIdColumn] = value; }
            public long Type { get => Get<long>(this, table.TypeColumn); set => this[table.TypeColumn] = value; }
            public long Size { get => Get<long>(this, table.SizeColumn); set => this[table.SizeColumn] = value; }
            public string Name { get => Get<string>(this, table.NameColumn); set => this[table.NameColumn] = value; }
        }

        public partial class DataTableReportsDataTable : TypedTableBase<DataTableReportsRow>
        {
            public DataTableReportsDataTable()
            {
                TableName = "DataTableReports";
                InitClass();
            }
            public DataColumn ReportIdColumn { get; private set; }
            public DataColumn LabelColumn { get; private set; }
            public DataColumn LayoutStyleColumn { get; private set; }
            public DataColumn UseCoefficientColumn { get; private set; }
            public DataTableReportsRow NewDataTableReportsRow() => (DataTableReportsRow)NewRow();
            protected override DataTable CreateInstance() => new DataTableReportsDataTable();
            protected override Type GetRowType() => typeof(DataTableReportsRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableReportsRow(builder);

            private void InitClass()
            {
                Columns.Add(ReportIdColumn = new DataColumn("ReportId", typeof(string)));
                Columns.Add(LabelColumn = new DataColumn("Label", typeof(string)));
                Columns.Add(LayoutStyleColumn = new DataColumn("LayoutStyle", typeof(string)));
                Columns.Add(UseCoefficientColumn = new DataColumn("UseCoefficient", typeof(bool)));
                // ReportId is unique here; this table is the parent side of the unconstrained
                // relation to types.
                PrimaryKey = new[] { ReportIdColumn };
            }
        }

        public partial class DataTableReportsRow : DataRow
        {
            private readonly DataTableReportsDataTable table;

            internal DataTableReportsRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableReportsDataTable)Table;
            }

            public string ReportId { get => Get<string>(this, table.ReportIdColumn); set => this[table.ReportIdColumn] = value; }
            public string Label { get => Get<string>(this, table.LabelColumn); set => this[table.LabelColumn] = value; }
            public string LayoutStyle { get => Get<string>(this, table.LayoutStyleColumn); set => this[table.LayoutStyleColumn] = value; }
            public bool UseCoefficient { get => Get<bool>(this, table.UseCoefficientColumn); set => this[table.UseCoefficientColumn] = value; }
            public DataTableTypesRow[] GetDataTableTypesRows() => (DataTableTypesRow[])GetChildRows("DataTableReports_DataTableTypes");
        }

        public partial class DataTableTypesDataTable : TypedTableBase<DataTableTypesRow>
        {
            public DataTableTypesDataTable()
            {
                TableName = "DataTableTypes";
                InitClass();
            }
            public DataColumn ReportIdColumn { get; private set; }
            public DataColumn TypeColumn { get; private set; }
            public DataTableTypesRow NewDataTableTypesRow() => (DataTableTypesRow)NewRow();
            protected override DataTable CreateInstance() => new DataTableTypesDataTable();
            protected override Type GetRowType() => typeof(DataTableTypesRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableTypesRow(builder);

            private void InitClass()
            {
                // Types has no primary key, so a report may have several type rows and duplicates
                // are kept.
                Columns.Add(ReportIdColumn = new DataColumn("ReportId", typeof(string)));
                Columns.Add(TypeColumn = new DataColumn("Type", typeof(string)));
            }
        }

        public partial class DataTableTypesRow : DataRow
        {
            private readonly DataTableTypesDataTable table;

            internal DataTableTypesRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableTypesDataTable)Table;
            }

            public string ReportId { get => Get<string>(this, table.ReportIdColumn); set => this[table.ReportIdColumn] = value; }
            public string Type { get => Get<string>(this, table.TypeColumn); set => this[table.TypeColumn] = value; }
        }

        public partial class DataTableObjectTypeSummaryDataTable : TypedTableBase<DataTableObjectTypeSummaryRow>
        {
            public DataTableObjectTypeSummaryDataTable()
            {
                TableName = "DataTableObjectTypeSummary";
                InitClass();
            }
            public DataColumn RootKeyColumn { get; private set; }
            public DataColumn RootNameColumn { get; private set; }
            public DataColumn ObjectTypeColumn { get; private set; }
            public DataColumn CountColumn { get; private set; }
            public DataTableObjectTypeSummaryRow NewDataTableObjectTypeSummaryRow() => (DataTableObjectTypeSummaryRow)NewRow();
            protected override DataTable CreateInstance() => new DataTableObjectTypeSummaryDataTable();
            protected override Type GetRowType() => typeof(DataTableObjectTypeSummaryRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DataTableObjectTypeSummaryRow(builder);

            /// <summary>
            /// This table has no primary key; ObjectType is an int here, though most type columns
            /// elsewhere are strings.
            /// </summary>
            private void InitClass()
            {
                Columns.Add(RootKeyColumn = new DataColumn("RootKey", typeof(string)));
                Columns.Add(RootNameColumn = new DataColumn("RootName", typeof(string)));
                Columns.Add(ObjectTypeColumn = new DataColumn("ObjectType", typeof(int)));
                Columns.Add(CountColumn = new DataColumn("Count", typeof(int)));
            }
        }

        public partial class DataTableObjectTypeSummaryRow : DataRow
        {
            private readonly DataTableObjectTypeSummaryDataTable table;

            internal DataTableObjectTypeSummaryRow(DataRowBuilder rb) : base(rb)
            {
                table = (DataTableObjectTypeSummaryDataTable)Table;
            }

            public string RootKey { get => Get<string>(this, table.RootKeyColumn); set => this[table.RootKeyColumn] = value; }
            public string RootName { get => Get<string>(this, table.RootNameColumn); set => this[table.RootNameColumn] = value; }
            public int ObjectType { get => Get<int>(this, table.ObjectTypeColumn); set => this[table.ObjectTypeColumn] = value; }
            public int Count { get => Get<int>(this, table.CountColumn); set => this[table.CountColumn] = value; }
        }

        public partial class ObjectAuditDataTable : TypedTableBase<ObjectAuditRow>
        {
            public ObjectAuditDataTable()
            {
                TableName = "ObjectAudit";
                InitClass();
            }
            public DataColumn NameColumn { get; private set; }
            public DataColumn StatusColumn { get; private set; }
            public DataColumn IsEventColumn { get; private set; }
            public DataColumn UserByColumn { get; private set; }
            public DataColumn CompleteTimeColumn { get; private set; }
            public DataColumn ObjectKeyColumn { get; private set; }
            public DataColumn DescriptionColumn { get; private set; }
            public DataColumn ObjectIDColumn { get; private set; }
            public ObjectAuditRow NewObjectAuditRow() => (ObjectAuditRow)NewRow();
            public void AddObjectAuditRow(ObjectAuditRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new ObjectAuditDataTable();
            protected override Type GetRowType() => typeof(ObjectAuditRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ObjectAuditRow(builder);

            /// <summary>
            /// ObjectAudit has no primary key, and no relation links its ObjectKey or ObjectID.
            /// </summary>
            private void InitClass()
            {
                Columns.Add(NameColumn = new DataColumn("Name", typeof(string)));
                Columns.Add(StatusColumn = new DataColumn("Status", typeof(string)));
                Columns.Add(IsEventColumn = new DataColumn("IsEvent", typeof(bool)));
                Columns.Add(UserByColumn = new DataColumn("UserBy", typeof(string)));
                Columns.Add(CompleteTimeColumn = new DataColumn("CompleteTime", typeof(DateTime)));
                Columns.Add(ObjectKeyColumn = new DataColumn("ObjectKey", typeof(string)));
                Columns.Add(DescriptionColumn = new DataColumn("Description", typeof(string)));
                Columns.Add(ObjectIDColumn = new DataColumn("ObjectID", typeof(int)));
            }
        }

        public partial class ObjectAuditRow : DataRow
        {
            private readonly ObjectAuditDataTable table;

            internal ObjectAuditRow(DataRowBuilder rb) : base(rb)
            {
                table = (ObjectAuditDataTable)Table;
            }

            public string Name { get => Get<string>(this, table.NameColumn); set => this[table.NameColumn] = value; }
            public string Status { get => Get<string>(this, table.StatusColumn); set => this[table.StatusColumn] = value; }
            public bool IsEvent { get => Get<bool>(this, table.IsEventColumn); set => this[table.IsEventColumn] = value; }
            public string UserBy { get => Get<string>(this, table.UserByColumn); set => this[table.UserByColumn] = value; }
            public DateTime CompleteTime { get => Get<DateTime>(this, table.CompleteTimeColumn); set => this[table.CompleteTimeColumn] = value; }
            public string ObjectKey { get => Get<string>(this, table.ObjectKeyColumn); set => this[table.ObjectKeyColumn] = value; }
            public string Description { get => Get<string>(this, table.DescriptionColumn); set => this[table.DescriptionColumn] = value; }
            public int ObjectID { get => Get<int>(this, table.ObjectIDColumn); set => this[table.ObjectIDColumn] = value; }
        }

        public partial class ObjectAuditPropertyMapDataTable : TypedTableBase<ObjectAuditPropertyMapRow>
        {
            public ObjectAuditPropertyMapDataTable()
            {
                TableName = "ObjectAuditPropertyMap";
                InitClass();
            }
            public DataColumn IDColumn { get; private set; }
            public DataColumn ObjectAuditDescriptionColumn { get; private set; }
            public DataColumn PropertyIDColumn { get; private set; }
            public DataColumn ObjectTypeIDColumn { get; private set; }
            public ObjectAuditPropertyMapRow NewObjectAuditPropertyMapRow() => (ObjectAuditPropertyMapRow)NewRow();
            public void AddObjectAuditPropertyMapRow(ObjectAuditPropertyMapRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new ObjectAuditPropertyMapDataTable();
            protected override Type GetRowType() => typeof(ObjectAuditPropertyMapRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ObjectAuditPropertyMapRow(builder);

            private void InitClass()
            {
                Columns.Add(IDColumn = new DataColumn("ID", typeof(int)));
                Columns.Add(ObjectAuditDescriptionColumn = new DataColumn("ObjectAuditDescription", typeof(string)));
                Columns.Add(PropertyIDColumn = new DataColumn("PropertyID", typeof(int)));
                Columns.Add(ObjectTypeIDColumn = new DataColumn("ObjectTypeID", typeof(int)));
                PrimaryKey = new[] { IDColumn };
            }
        }

        public partial class ObjectAuditPropertyMapRow : DataRow
        {
            private readonly ObjectAuditPropertyMapDataTable table;

            internal ObjectAuditPropertyMapRow(DataRowBuilder rb) : base(rb)
            {
                table = (ObjectAuditPropertyMapDataTable)Table;
            }

            public int ID { get => Get<int>(this, table.IDColumn); set => this[table.IDColumn] = value; }
            public string ObjectAuditDescription { get => Get<string>(this, table.ObjectAuditDescriptionColumn); set => this[table.ObjectAuditDescriptionColumn] = value; }
            public int PropertyID { get => Get<int>(this, table.PropertyIDColumn); set => this[table.PropertyIDColumn] = value; }
            public int ObjectTypeID { get => Get<int>(this, table.ObjectTypeIDColumn); set => this[table.ObjectTypeIDColumn] = value; }
        }

        public partial class ChainDataTable : TypedTableBase<ChainRow>
        {
            public ChainDataTable()
            {
                TableName = "Chain";
                InitClass();
            }
            public DataColumn ChainIDColumn { get; private set; }
            public DataColumn ParentTypeColumn { get; private set; }
            public DataColumn ChildTypeColumn { get; private set; }
            public int Count => Rows.Count;
            public ChainRow NewChainRow() => (ChainRow)NewRow();
            public void AddChainRow(ChainRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new ChainDataTable();
            protected override Type GetRowType() => typeof(ChainRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ChainRow(builder);

            private void InitClass()
            {
                Columns.Add(ChainIDColumn = new DataColumn("ChainID", typeof(int)));
                Columns.Add(ParentTypeColumn = new DataColumn("ParentType", typeof(int)));
                Columns.Add(ChildTypeColumn = new DataColumn("ChildType", typeof(int)));
                // ChainID is unique, while ParentType and ChildType may repeat.
                PrimaryKey = new[] { ChainIDColumn };
            }
        }

        public partial class ChainRow : DataRow
        {
            private readonly ChainDataTable table;

            internal ChainRow(DataRowBuilder rb) : base(rb)
            {
                table = (ChainDataTable)Table;
            }

            public int ChainID { get => Get<int>(this, table.ChainIDColumn); set => this[table.ChainIDColumn] = value; }
            public int ParentType { get => Get<int>(this, table.ParentTypeColumn); set => this[table.ParentTypeColumn] = value; }
            public int ChildType { get => Get<int>(this, table.ChildTypeColumn); set => this[table.ChildTypeColumn] = value; }
        }

        public partial class ObjectPerformanceDataTable : TypedTableBase<ObjectPerformanceRow>
        {
            public ObjectPerformanceDataTable()
            {
                TableName = "ObjectPerformance";
                InitClass();
            }
            public DataColumn IdColumn { get; private set; }
            public DataColumn ObjectKeyColumn { get; private set; }
            public DataColumn RerformanceCounterColumn { get; private set; }
            public DataColumn InstanceColumn { get; private set; }
            public ObjectPerformanceRow NewObjectPerformanceRow() => (ObjectPerformanceRow)NewRow();
            public void AddObjectPerformanceRow(ObjectPerformanceRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new ObjectPerformanceDataTable();
            protected override Type GetRowType() => typeof(ObjectPerformanceRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ObjectPerformanceRow(builder);

            private void InitClass()
            {
                Columns.Add(IdColumn = new DataColumn("Id", typeof(int)));
                // Ids count up from 1 by the default step of 1: 1, 2, 3.
                IdColumn.AutoIncrement = true;
                IdColumn.AutoIncrementSeed = 1;
                Columns.Add(ObjectKeyColumn = new DataColumn("ObjectKey", typeof(string)));
                Columns.Add(RerformanceCounterColumn = new DataColumn("RerformanceCounter", typeof(int)));
                Columns.Add(InstanceColumn = new DataColumn("Instance", typeof(string)));
                // Id is the key here and the parent column of the performance data relation.
                PrimaryKey = new[] { IdColumn };
            }
        }

        public partial class ObjectPerformanceRow : DataRow
        {
            private readonly ObjectPerformanceDataTable table;

            internal ObjectPerformanceRow(DataRowBuilder rb) : base(rb)
            {
                table = (ObjectPerformanceDataTable)Table;
            }

            public int Id { get => Get<int>(this, table.IdColumn); set => this[table.IdColumn] = value; }
            public string ObjectKey { get => Get<string>(this, table.ObjectKeyColumn); set => this[table.ObjectKeyColumn] = value; }
            public int RerformanceCounter { get => Get<int>(this, table.RerformanceCounterColumn); set => this[table.RerformanceCounterColumn] = value; }
            public string Instance { get => Get<string>(this, table.InstanceColumn); set => this[table.InstanceColumn] = value; }
        }

        public partial class ObjectPerformanceDataDataTable : TypedTableBase<ObjectPerformanceDataRow>
        {
            public ObjectPerformanceDataDataTable()
            {
                TableName = "ObjectPerformanceData";
                InitClass();
            }
            public DataColumn DateColumn { get; private set; }
            public DataColumn ValueColumn { get; private set; }
            public DataColumn IntervalColumn { get; private set; }
            public DataColumn ObjectPerformanceColumn { get; private set; }
            public ObjectPerformanceDataRow NewObjectPerformanceDataRow() => (ObjectPerformanceDataRow)NewRow();
            public void AddObjectPerformanceDataRow(ObjectPerformanceDataRow row) => Rows.Add(row);
            protected override DataTable CreateInstance() => new ObjectPerformanceDataDataTable();
            protected override Type GetRowType() => typeof(ObjectPerformanceDataRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ObjectPerformanceDataRow(builder);

            /// <summary>
            /// This table has no primary key, so a performance row may have many data rows.
            /// </summary>
            private void InitClass()
            {
                Columns.Add(DateColumn = new DataColumn("Date", typeof(DateTime)));
                Columns.Add(ValueColumn = new DataColumn("Value", typeof(long)));
                Columns.Add(IntervalColumn = new DataColumn("Interval", typeof(int)));
                // This holds the Id of the owning ObjectPerformance row.
                Columns.Add(ObjectPerformanceColumn = new DataColumn("ObjectPerformance", typeof(int)));
            }
        }

        public partial class ObjectPerformanceDataRow : DataRow
        {
            private readonly ObjectPerformanceDataDataTable table;

            internal ObjectPerformanceDataRow(DataRowBuilder rb) : base(rb)
            {
                table = (ObjectPerformanceDataDataTable)Table;
            }

            public DateTime Date { get => Get<DateTime>(this, table.DateColumn); set => this[table.DateColumn] = value; }
            public long Value { get => Get<long>(this, table.ValueColumn); set => this[table.ValueColumn] = value; }
            public int Interval { get => Get<int>(this, table.IntervalColumn); set => this[table.IntervalColumn] = value; }
            public int ObjectPerformance { get => Get<int>(this, table.ObjectPerformanceColumn); set => this[table.ObjectPerformanceColumn] = value; }
        }

        // Reads a typed value; an empty (DBNull) cell throws as the designer's typed rows do.
        private static T Get<T>(DataRow row, DataColumn column)
        {
            // This reads the current version of the row, so reading a deleted row throws here.
            object value = row[column];
            // Empty cells never come back as null. Callers test with the matching IsXNull method
            // where one exists; a column without one throws here when it is unset.
            if (value is DBNull)
                throw new StrongTypingException("The value for column '" + column.ColumnName + "' in table '" + row.Table.TableName + "' is DBNull.", null);
            // The cast unboxes, so T must be the column's exact type. IntValue is a long column
            // and is read as Get<long>; Get<int> on it would throw InvalidCastException.
            return (T)value;
        }
    }
}
