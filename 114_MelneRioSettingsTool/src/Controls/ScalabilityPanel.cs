using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DBReporter.DataObjects.Common;
using Microsoft.Data.SqlClient;
using MelneRio.Enums;
using MelneRio.SettingsTool.Annotations;
using MelneRio.SettingsTool.Properties;
using MelneRio.SettingsTool.SettingsTracker;
using System.Text;

namespace MelneRio.SettingsTool.Controls
{
    public partial class ScalabilityPanel : UserControl
    {
        #region Nested

        private class BoxItem
        {
            #region Fields

            private readonly int? _id;

            #endregion

            #region Properties

            public string Name { get; }

            #endregion

            #region Constructors

            /// <summary>
            /// A null id marks a group header; any value makes it a counter type under the
            /// preceding header.
            /// </summary>
            public BoxItem(string name, int? id = null)
            {
                _id = id;
                Name = name;
            }

            #endregion

            #region Object overrides

            [CanBeNull]
            public override string ToString()
            {
                // Non-group items are indented with dashes so they read as children of the header
                // above them in CounterBox.
                if (!IsGroup())
                    return " - - - - " + Name;
                return Name;
            }

            #endregion

            #region Methods

            public bool IsGroup() => !_id.HasValue;

            public int GetId()
            {
                if (!IsGroup())
                    return _id.Value;
                // Groups have no type id, so -1 is returned; FilterByItem handles groups before
                // calling this.
                return -1;
            }

            #endregion
        }

        private class CounterType
        {
            #region Properties

            public int Id { get; }

            public string Name { get; }

            public string[] Origin { get; }

            #endregion

            #region Constructors

            public CounterType(int id, string name, string[] origin)
            {
                // Every type must belong to at least one group, because the group map is built
                // from this array.
                if (origin == null || origin.Length == 0)
                    throw new ArgumentException(null, nameof(origin));

                Id = id;
                Name = name;
                Origin = origin;
            }

            #endregion
        }

        private static class CounterTypeGroups
        {
            public const string caldeRex = "caldeRex counters";
            public const string HyperV = "Hyper-V counters";
            public const string Backup = "Backup counters";
            public const string vCloud = "Cloud Director counters";
        }

        #endregion

        #region Fields

        private bool _firstInitialized;
        private bool _initialized;
        private readonly bool _isVaoDetected;
        private readonly Dictionary<string, string> Id2N = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> _pendingChanges = new Dictionary<string, bool>();

        private SettingsTracker.SettingsTracker _settingsTracker;

        private Counters _counters;
        private ScalabilityMode _scalabilityMode;
        private DataTable _table;

        private static readonly List<CounterType> CounterTypes = new List<CounterType>(49)
        {
            new CounterType(0, "Cyleno Backup & Replication Objects", new[] {CounterTypeGroups.Backup}),
            new CounterType(1, "ESX(i) Host", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(2, "caldeRex Resource Pool", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(3, "caldeRex vCenter Server", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(4, "caldeRex Virtual Machine", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(5, "caldeRex Cluster", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(6, "caldeRex Datacenter", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(7, "caldeRex Folder", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(8, "caldeRex Compute Resource", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(9, "caldeRex Datastore", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(10, "caldeRex Datastore Folder", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(11, "caldeRex vApp", new[] {CounterTypeGroups.caldeRex}),
            new CounterType(19, "Hyper-V Host", new[] {CounterTypeGroups.HyperV}),
            new CounterType(20, "Hyper-V Virtual Machine", new[] {CounterTypeGroups.HyperV}),
            new CounterType(21, "Hyper-V Cluster", new[] {CounterTypeGroups.HyperV}),
            new CounterType(22, "Hyper-V Host Group", new[] {CounterTypeGroups.HyperV}),
            new CounterType(23, "Hyper-V SCVMM Server", new[] {CounterTypeGroups.HyperV}),
            new CounterType(36, "Hyper-V Datastore Cluster", new[] {CounterTypeGroups.HyperV}),
            new CounterType(37, "Hyper-V Datastore Folder", new[] {CounterTypeGroups.HyperV}),
            new CounterType(38, "Hyper-V Physical Disk", new[] {CounterTypeGroups.HyperV}),
            new CounterType(39, "Hyper-V CSV 2008", new[] {CounterTypeGroups.HyperV}),
            new CounterType(40, "Hyper-V Cluster Resources", new[] {CounterTypeGroups.HyperV}),
            new CounterType(41, "Hyper-V CSV Folder", new[] {CounterTypeGroups.HyperV}),
            new CounterType(58, "Hyper-V CSV", new[] {CounterTypeGroups.HyperV}),
            new CounterType(59, "Hyper-V CSV Folder2", new[] {CounterTypeGroups.HyperV}),
            new CounterType(60, "Hyper-V Share", new[] {CounterTypeGroups.HyperV}),
            new CounterType(61, "Hyper-V Share Host", new[] {CounterTypeGroups.HyperV}),
            new CounterType(62, "Hyper-V Share Folder", new[] {CounterTypeGroups.HyperV}),
            new CounterType(70, "Backup Enterprise Manager", new[] {CounterTypeGroups.Backup}),
            new CounterType(71, "Backup Server", new[] {CounterTypeGroups.Backup}),
            new CounterType(72, "Backup Repository", new[] {CounterTypeGroups.Backup}),
            new CounterType(73, "Backup Repository Folder", new[] {CounterTypeGroups.Backup}),
            new CounterType(74, "Backup Proxy", new[] {CounterTypeGroups.Backup}),
            new CounterType(75, "Backup Proxy Folder", new[] {CounterTypeGroups.Backup}),
            new CounterType(78, "WAN Accelerator", new[] {CounterTypeGroups.Backup}),
            new CounterType(79, "WAN Accelerator Folder", new[] {CounterTypeGroups.Backup}),
            new CounterType(80, "Tape Server", new[] {CounterTypeGroups.Backup}),
            new CounterType(81, "Tape Server Folder", new[] {CounterTypeGroups.Backup}),
            new CounterType(82, "Cloud Tenant", new[] {CounterTypeGroups.Backup}),
            new CounterType(83, "Tenant Repository", new[] {CounterTypeGroups.Backup}),
            new CounterType(84, "Cloud Gateway", new[] {CounterTypeGroups.Backup}),
            new CounterType(85, "Tenant Repository", new[] {CounterTypeGroups.Backup}),
            new CounterType(100, "Cloud Director", new[] {CounterTypeGroups.vCloud}),
            new CounterType(101, "Cloud Director Organization", new[] {CounterTypeGroups.vCloud}),
            new CounterType(102, "Cloud Director Organization VDC", new[] {CounterTypeGroups.vCloud}),
            new CounterType(103, "Cloud Director vApp", new[] {CounterTypeGroups.vCloud}),
            new CounterType(105, "Cloud Director Provider VDC", new[] {CounterTypeGroups.vCloud}),
            new CounterType(106, "Cloud Director Provider VDC Folder", new[] {CounterTypeGroups.vCloud}),
            new CounterType(107, "Cloud Director Organization Folder", new[] {CounterTypeGroups.vCloud})
        };

        /// <summary>
        /// Static initializers run in textual order, so this map and the next must stay below
        /// CounterTypes or they would read a null list. ToDictionary throws on a repeated Id, so
        /// every Id in the list must be unique; names may repeat, as with "Tenant Repository" for
        /// 83 and 85.
        /// </summary>
        private static readonly Dictionary<int, CounterType> CounterTypesById = CounterTypes.ToDictionary(t => t.Id);
        private static readonly Dictionary<string, List<CounterType>> CounterTypesByGroup = GetCounterTypesByGroup();

        #endregion

        public ScalabilityPanel()
        {
            InitializeComponent();

            // Computed once per panel; any related product returned for this code counts as
            // detected.
            var relatedProduct = MsiApi.EnumRelatedProducts("{CB0E33D4-A387-4DF1-B7D9-0470CAB082F5}");
            _isVaoDetected = relatedProduct.Count > 0;
        }

        public void Init(SettingsTracker.SettingsTracker settingsTracker, bool isAdmin, out bool enablePanel)
        {
            // Reset first so SaveSettings does nothing when Init returns early or fails. The flag
            // is set again only after both tracked settings are registered.
            _initialized = false;
            _settingsTracker = settingsTracker;

            enablePanel = ((CommonSettings.IsInstalled(Product.MonitorServer) || CommonSettings.IsInstalled(Product.ReporterServer)) &&
                CommonSettings.IsSqlServerAvailable());

            if (!enablePanel)
                return;

            // The tab control is initialized once, even when Init is called again.
            if (!_firstInitialized)
            {
                tabControl.Init(btnTabCollectMode, btnTabPerfMetrics);

                _firstInitialized = true;
            }

            try
            {
                DBPrivate.DBProvider.Initialize_(CommonSettings.SqlConnectionString, CommonSettings.SqlCommandTimeout);
                ServerSettingsRow row;
                try
                {
                    row = DBPrivate.DBProvider.Common.GetCommonServerSettings();
                }
                catch (Exception)
                {
                    MessageBox.Show(
                        "Failed to connect to the database. Verify that the underlying Microsoft SQL Server instance is up, running, and accessible. Make sure that the user account specified in the connection settings has the required permissions assigned. SelvoVio Utility will be launched with limited functionality.",
                        "SelvoVio Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // This path returns without disabling controls or registering tracked
                    // settings, so saving stays off.
                    return;
                }
                // A stored value matching none of the three modes leaves all three radio buttons
                // unchecked.
                _scalabilityMode = (ScalabilityMode)row.AdvancedScalability;

                string freemode = row.FreeMode;
                rbTypical.Checked = _scalabilityMode == ScalabilityMode.Typical;
                rbAdvanced.Checked = _scalabilityMode == ScalabilityMode.Advanced;
                rbBackUp.Checked = _scalabilityMode == ScalabilityMode.Backup;

                // Orchestrator mode requires both the detected related product and a non-empty
                // free mode. It locks the mode buttons and hides the metrics tab.
                if (_isVaoDetected && !string.IsNullOrEmpty(freemode))
                {
                    rbAdvanced.Enabled = false;
                    rbTypical.Enabled = false;
                    rbBackUp.Enabled = false;
                    tabControl.Hide(btnTabPerfMetrics, true);
                    Orch.Checked = true;
                    rbAdvanced.Checked = false;
                    rbTypical.Checked = false;
                    rbBackUp.Checked = false;
                }
                else
                {
                    //Hide orchestrator mode from ui
                    Orch.Visible = false;
                    OrchImg.Visible = false;
                    OrchText.Visible = false;
                }
                // A null mode reads query_from_server, the column holding the current setting,
                // rather than a mode's preset column.
                ReadDataCounters();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Failed to connect to the database. Verify that the underlying Microsoft SQL Server instance is up, running, and accessible. Make sure that the user account specified in the connection settings has the required permissions assigned. SelvoVio Utility will be launched with limited functionality.",
                    "SelvoVio Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Utilities.BaseLog.WriteInfo(ex);

                // Every child control is disabled so nothing can be edited without a database.
                foreach (Control control in Controls)
                    control.Enabled = false;
                return;
            }

            textFilter.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            for (int i = 1; i < MetricsGrid.Rows.Count; i++)
            {
                string[] counters = MetricsGrid.Rows[i].Cells[1].Value.ToString().Split(' ');
                textFilter.AutoCompleteCustomSource.AddRange(counters);
            }

            // Registered after the counters are loaded so the group holds one member per loaded
            // row.
            settingsTracker.Add(GetScalabilityModeTrackedSetting());
            settingsTracker.Add(GetScalabilityCountersTrackedSettingGroup());

            _initialized = true;
        }

        /// <summary>
        /// Null or any unlisted mode maps to query_from_server, the live column that
        /// TrySaveCounters updates. The others are per-mode default columns.
        /// </summary>
        private static string DataCountersQueryTypeToString(ScalabilityMode? mode)
        {
            switch (mode)
            {
                case ScalabilityMode.Typical:
                    return "query_from_server_typical";
                case ScalabilityMode.Advanced:
                    return "query_from_server_advanced";
                case ScalabilityMode.Backup:
                    return "query_from_server_backup";
                default:
                    return "query_from_server";

            }
        }

        /// <summary>
        /// Column names are used as strings throughout; FilterData binds a table with this same
        /// schema so grid columns keep binding.
        /// </summary>
        private static DataTable CreateCounterTable()
        {
            return new DataTable
            {
                Columns =
                {
                    {"ID", typeof(int)},
                    {"StringID", typeof(string)},
                    {"Check", typeof(bool)},
                    {"Counter", typeof(string)},
                    {"ObjectID", typeof(string)},
                    {"Object", typeof(string)},
                    {"Desc", typeof(string)}
                }
            };
        }

        private void FillCounterTable(DataTable table, ScalabilityMode? mode)
        {
            // Only visible counters are read, except three server counters that are always
            // excluded, ordered by name.
            const string queryText = "select * from monitor.PerfCounterInfo where visible > 0 and string_id not in ('cyleno.srv.cpu.usage.average', 'cyleno.srv.mem.usage.average', 'cyleno.srv.mem.pressure.average')" +
                " order by name";

            using (var con = new SqlConnection(CommonSettings.SqlConnectionString))
            {
                con.Open();

                using (var command = new SqlCommand(queryText, con))
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DataRow dataRow = table.NewRow();
                        dataRow["ID"] = dr["id"];
                        dataRow["StringID"] = dr["string_id"];
                        dataRow["Counter"] = (string) dr["name"];

                        string id = (dr["string_id"] as string);
                        switch (id)
                        {
                            // These two counters are always filed under type 72 instead of their
                            // stored entity_type.
                            case "bp.archiverep.usedSpace.latest":
                            case "bp.externalrep.usedSpace.latest":
                                dataRow["ObjectID"] = "72";
                                break;

                            default:
                                dataRow["ObjectID"] = dr["entity_type"].ToString();
                                break;
                        }

                        // entity_type must be a non-null integer; a DBNull gives an empty string,
                        // and the resulting FormatException is not caught by ReadDataCounters. An
                        // unknown id yields an empty Object name.
                        int typeId = int.Parse((string) dataRow["ObjectID"]);
                        dataRow["Object"] = GetCounterTypeName(typeId);

                        string dbColumn = DataCountersQueryTypeToString(mode);
                        // The mode column must be a non-null bit, or the cast throws.
                        dataRow["Check"] = (bool)dr[dbColumn];
                        dataRow["Desc"] = dr["description"];
                        table.Rows.Add(dataRow);

                        // Later reads overwrite the same key and the map is never cleared;
                        // StrId2Name uses it for dialog text.
                        Id2N[(string) dr["string_id"]] = dr["name"].ToString();
                    }

                    // TrySaveCounters saves nothing while this is still null.
                    _counters = new Counters();
                }
            }
        }

        private static Dictionary<string, List<CounterType>> GetCounterTypesByGroup([CanBeNull] ICollection<string> includeOnly = null)
        {
            var typesByGroup = new Dictionary<string, List<CounterType>>();
            foreach (CounterType type in CounterTypes)
            {
                // Types are matched by Name, case-insensitively, so two types sharing a name are
                // both kept. Groups with no kept type get no key.
                if (includeOnly != null && !includeOnly.Contains(type.Name, StringComparer.OrdinalIgnoreCase))
                    continue;

                foreach (var group in type.Origin)
                {
                    if (!typesByGroup.TryGetValue(group, out var types))
                    {
                        types = new List<CounterType>();
                        typesByGroup.Add(group, types);
                    }

                    types.Add(type);
                }
            }
            return typesByGroup;
        }


        private void AddCounterGroupToBox([NotNull] IReadOnlyDictionary<string, List<CounterType>> typesByGroup, string group)
        {
            var groupItem = new BoxItem(group);
            CounterBox.Items.Add(groupItem);

            // The header is added even when no type of the group is present in the data.
            if (typesByGroup.TryGetValue(group, out var types))
            {
                foreach (CounterType type in types)
                {
                    var item = new BoxItem(type.Name, type.Id);
                    CounterBox.Items.Add(item);
                }
            }
        }

        private void ReadDataCounters(ScalabilityMode? mode = null)
        {
            try
            {
                _table = CreateCounterTable();

                FillCounterTable(_table, mode);

                // The box is filled only while it holds at most four items, so reloads after a
                // mode switch or defaults keep the list from the first load. Each fill adds at
                // least the four group headers.
                if (CounterBox.Items.Count <= 4)
                {
                    Dictionary<string, List<CounterType>> typesByGroup = GetCounterTypesByGroup(_table.Rows.Cast<DataRow>()
                        .Select(row => (string)row["Object"])
                        .ToHashSet(StringComparer.OrdinalIgnoreCase));

                    AddCounterGroupToBox(typesByGroup, CounterTypeGroups.caldeRex);
                    AddCounterGroupToBox(typesByGroup, CounterTypeGroups.HyperV);
                    AddCounterGroupToBox(typesByGroup, CounterTypeGroups.Backup);
                    AddCounterGroupToBox(typesByGroup, CounterTypeGroups.vCloud);
                }
            }
            catch (SqlException ex)
            {
                Utilities.BaseLog.WriteError(ex);
                MessageBox.Show("Database connection error. Check connection settings.", "Connection");
            }

            // Runs even after a SqlException, showing whatever rows were read before the failure;
            // other exceptions propagate.
            FilterData();
        }

        /// <summary>
        /// Like the other Filter methods, true means the row is left out. The match is on the
        /// counter name, not on StringID.
        /// </summary>
        private static bool FilterBp(DataRow row)
        {
            //filter out bp.* counters
            return ((string) row["Counter"]).StartsWith("bp.", StringComparison.OrdinalIgnoreCase);
        }

        private bool FilterByCheck(DataRow row)
        {
            //filter by row state
            bool isChecked = _pendingChanges.GetValueOrDefault((string)row["StringID"], (bool)row["Check"]);

            // 1 = Enabled; 2 = Disabled
            if (StateBox.SelectedIndex == 1)
            {
                if (!isChecked)
                    return true;
            }
            else if (StateBox.SelectedIndex == 2)
            {
                if (isChecked)
                    return true;
            }

            return false;
        }

        private static bool FilterByItem(DataRow counter, BoxItem item)
        {
            //filter by type and verify that a group case 
            int id = int.Parse((string)counter["ObjectID"]);
            // Rows with a negative type id are kept under any selection.
            if (id < 0)
                return true;

            //filter the group case 
            if (item.IsGroup())
            {
                // Membership uses the full static group map, not the one filtered by loaded names;
                // an unknown group hides every row.
                if (!CounterTypesByGroup.TryGetValue(item.Name, out var types))
                    return false;

                if (types.All(t => t.Id != id))
                    return true;
            }
            else if (id != item.GetId())
            {
                return true;
            }

            return false;
        }

        private bool FilterByName(DataRow counter)
        {
            //filter by name
            return !((string)counter["Counter"]).Contains(textFilter.Text, StringComparison.OrdinalIgnoreCase);
        }

        private void FilterData()
        {
            DataTable dt = CreateCounterTable();

            foreach (DataRow Dr in _table.Rows)
            {
                if (FilterBp(Dr))
                    continue;

                if (FilterByCheck(Dr))
                    continue;

                //filter by type and verify that a group case 
                if (CounterBox.SelectedIndex > 0)
                {
                    var item = (BoxItem)CounterBox.Items[CounterBox.SelectedIndex];
                    if (FilterByItem(Dr, item))
                        continue;
                }

                //filter by name
                if (textFilter.Text.Length > 0 && FilterByName(Dr))
                    continue;

                //add the row to our filtered copy
                DataRow destRow = dt.NewRow();
                destRow["ID"] = Dr["ID"];
                destRow["StringID"] = Dr["StringID"];
                // The grid shows the pending value where one exists, so edits survive every
                // rebuild.
                destRow["Check"] = _pendingChanges.GetValueOrDefault((string)Dr["StringID"], (bool)Dr["Check"]);
                destRow["Counter"] = Dr["Counter"];
                destRow["ObjectID"] = Dr["ObjectID"];
                destRow["Object"] = Dr["Object"];
                destRow["Desc"] = Dr["Desc"];
                dt.Rows.Add(destRow);
            }

            MetricsGrid.DataSource = dt;
            DataRowCollection rows = ((DataTable)MetricsGrid.DataSource).Rows;
            int count = rows.Cast<DataRow>().Count(dr => (bool)dr["Check"]);
            // Clearing _allCheckAllow makes checkBox1_CheckedChanged skip applying this
            // programmatic change to every row. It is re-armed right after, because no event fires
            // when Checked keeps its value. Example: 5 rows with 3 checked gives 3 > 5/2 = 2, so
            // the box is checked; an empty table leaves it unchecked.
            _allCheckAllow = false;
            AllCheck.Checked = count > rows.Count / 2;
            _allCheckAllow = true;
        }

        private void OnScalabilityChange()
        {
            // The last checked button wins; with none checked (orchestrator mode) the previous
            // mode is kept.
            if (rbTypical.Checked)
                _scalabilityMode = ScalabilityMode.Typical;
            if (rbAdvanced.Checked)
                _scalabilityMode = ScalabilityMode.Advanced;
            if (rbBackUp.Checked)
                _scalabilityMode = ScalabilityMode.Backup;

            // The reload shows the new mode's preset values, so edits made under the previous mode
            // are dropped.
            _pendingChanges.Clear();
            ReadDataCounters(_scalabilityMode);
        }

        public void SaveSettings()
        {
            if (!_initialized)
                return;

            // The mode is saved first; if it fails, the counters are not attempted, and either
            // failure shows the same message.
            if (!_settingsTracker.TryChange(GetScalabilityModeTrackedSetting(), () =>
            {
                DBPrivate.DBProvider.Common.SetAdvancedScalabilityMode((byte)_scalabilityMode);
            })
                || !TrySaveCounters())
            {
                MessageBox.Show(
                    "Failed to save scalability settings",
                    "Scalability Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private List<string> StrId2Name(List<string> list)
        {
            // Ids without a known name are shown as they are.
            return list.Select(x => Id2N.GetValueOrDefault(x, x)).ToList();
        }

        private string Set2MainTab(object oid, bool st)
        {
            // oid must be a boxed int or the unboxing throws. The search covers the full table,
            // not the filtered grid copy; an ID that is not found returns an empty string.
            int id = (int)oid;
            foreach (DataRow row in _table.Rows)
            {
                if ((int)row["ID"] == id)
                {
                    row.BeginEdit();
                    row["Check"] = st;
                    row.EndEdit();
                    return row["StringID"].ToString();
                }
            }

            return string.Empty;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps both filter boxes with a selection; the edit handlers also call this after
            // changing rows.
            if (StateBox.SelectedIndex < 0)
                StateBox.SelectedIndex = 0;

            if (CounterBox.SelectedIndex < 0)
                CounterBox.SelectedIndex = 0;
        }

        private void MetricsGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (MetricsGrid.CurrentCell == null)
            {
                textBox1.Text = "Description: ";
                return;
            }

            int row = MetricsGrid.CurrentCell.RowIndex;
            var dt = (DataTable)MetricsGrid.DataSource;
            textBox1.Text = @"Description: " + dt.Rows[row]["Desc"];
            // Long descriptions (over 350 characters) get a vertical scrollbar.
            textBox1.ScrollBars = textBox1.Text.Length > 350 ? ScrollBars.Vertical : ScrollBars.None;
        }

        private void CountCheckersInTable()
        {
            if (MetricsGrid.DataSource.GetType().Name != "DataTable")
                return;

            DataRowCollection rows = ((DataTable)MetricsGrid.DataSource).Rows;
            int count = 0;

            foreach (object objRow in rows)
            {
                var row = (DataRow)objRow;
                if (Convert.ToBoolean(row["Check"]))
                    count++;
            }

            // AllCheck is only forced at the extremes, all checked or none; mixed states leave it
            // as it is. An empty table hits both branches and ends unchecked.
            if (rows.Count == count)
            {
                _allCheckAllow = false;
                AllCheck.Checked = true;
            }

            if (count == 0)
            {
                _allCheckAllow = false;
                AllCheck.Checked = false;
            }
        }

        private void MetricsGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Commits an in-progress checkbox edit so the count sees the new value.
            MetricsGrid.EndEdit();
            MetricsGrid.ClearSelection();
            CountCheckersInTable();
        }

        private void RadioModeCheckedChanged(object sender, EventArgs e)
        {
            OnScalabilityChange();
        }

        #region CounterManager

        private static string GetCounterTypeName(int id)
        {
            if (!CounterTypesById.TryGetValue(id, out var type))
                return string.Empty;

            return type.Name;
        }

        private static string QuoteSqlString(string value)
        {
            // Single quotes are doubled and null becomes an empty literal. Example: x'y becomes
            // 'x''y'.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// The set must be non-empty: the trailing-comma removal would otherwise eat the opening
        /// parenthesis. Example: {a, b} gives " WHERE string_id in ('a','b')".
        /// </summary>
        private static string MakeWhereQueryPart(HashSet<string> ids)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" WHERE string_id in (");
            foreach (string id in ids)
            {
                sb.Append(QuoteSqlString(id)).Append(',');
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(')');

            return sb.ToString();
        }
        private bool TrySaveCounters()
        {
            // Nothing was loaded, so there is nothing to save and this counts as success.
            if (_table == null || _counters == null)
                return true;
            return _settingsTracker.TryChange(GetScalabilityCountersTrackedSettingGroup(), () =>
            {
                MetricsGrid.EndEdit();
                // Edits are committed to the table before the checked state is read.
                _table.AcceptChanges();
                MetricsGrid.EndEdit();

                var rows = _table.Rows;
                List<string> strTrue = new List<string>(_table.Rows.Count);
                List<string> strFalse = new List<string>(_table.Rows.Count);
                foreach (DataRow row in rows)
                {
                    string strId = Convert.ToString(row["StringID"]);
                    if (Convert.ToBoolean(row["Check"]))
                    {
                        strTrue.Add(strId);
                    }
                    else
                    {
                        strFalse.Add(strId);
                    }
                }

                // Enabling a counter also enables everything it depends on. Disabling one also
                // disables everything that depends on it, and disables its own dependencies when
                // none of them is visible.
                HashSet<string> depTrue = new HashSet<string>(_table.Rows.Count);
                HashSet<string> depFalse = new HashSet<string>(_table.Rows.Count);
                foreach (string strId in strTrue)
                {
                    depTrue.Add(strId);
                    foreach (string dependentStringId in _counters.GetDependsOnStringIds(strId))
                        depTrue.Add(dependentStringId);
                }

                foreach (string strId in strFalse)
                {
                    depFalse.Add(strId);
                    foreach (string dependentStringId in _counters.GetDependentStringIds(strId))
                        depFalse.Add(dependentStringId);

                    var dependentIds = _counters.GetDependsOn(strId);
                    if (!dependentIds.Exists(x => x.Visible))
                    {
                        foreach (var id in dependentIds)
                            depFalse.Add(id.StringId);
                    }
                }

                using (var con = new SqlConnection(CommonSettings.SqlConnectionString))
                {
                    con.Open();
                    
                    // The true set is written before the false set, so an id present in both ends
                    // at 0. All statements share one connection without a transaction, so
                    // statements that already ran stay applied if a later one throws.
                    if (depTrue.Count > 0)
                    {
                        using (var command = new SqlCommand("update monitor.PerfCounterInfo set query_from_server = 1 " + MakeWhereQueryPart(depTrue), con))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                    if (depFalse.Count > 0)
                    {
                        using (var command = new SqlCommand("update monitor.PerfCounterInfo set query_from_server = 0 " + MakeWhereQueryPart(depFalse), con))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                    
                    // Pending changes run after the dependency-expanded updates, so an explicit
                    // user choice overrides what the expansion wrote for the same string id. The
                    // false set runs last and wins when an id appears in both.
                    var onlyTrue = _pendingChanges.Where(x => x.Value).ToList();
                    if (onlyTrue.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder("update monitor.PerfCounterInfo set query_from_server = 1 where string_id in (");
                        foreach (var changeRecord in onlyTrue)
                        {
                            sb.Append(QuoteSqlString(changeRecord.Key)).Append(',');
                        }
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(')');

                        using (var command = new SqlCommand(sb.ToString(), con))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    var onlyFalse = _pendingChanges.Where(x => !x.Value).ToList();
                    if (onlyFalse.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder("update monitor.PerfCounterInfo set query_from_server = 0 where string_id in (");
                        foreach (var changeRecord in onlyFalse)
                        {
                            sb.Append(QuoteSqlString(changeRecord.Key)).Append(',');
                        }
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(')');

                        using (var command = new SqlCommand(sb.ToString(), con))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
            });
        }
        #endregion

        #region Filters
        private void StateBox_SelectedValueChanged(object sender, EventArgs e)
        {
            FilterData();
        }

        private void CounterBox_SelectedValueChanged(object sender, EventArgs e)
        {
            FilterData();
        }

        private void textFilter_TextChanged(object sender, EventArgs e)
        {
            FilterData();
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // Drops pending edits and reloads the current mode's preset values; nothing is written
            // until SaveSettings.
            _pendingChanges.Clear();
            ReadDataCounters(_scalabilityMode);
        }

        #endregion

        #region Switch views

        private void button_Click(object sender, EventArgs e)
        {
            tabControl.Click((Button)sender);
        }

        private void AdvancedScalabilityPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the panel becomes visible it opens on the collection mode tab.
            if (Visible)
                tabControl.Click(btnTabCollectMode);
        }

        #endregion

        private bool _allCheckAllow = true;
        private void AllCheck_MouseEnter(object sender, EventArgs e)
        {
            _allCheckAllow = true;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // A programmatic change consumes exactly one event and re-arms the flag.
            // AllCheck_MouseEnter also re-arms it so that a user click is always applied.
            if (!_allCheckAllow)
            {
                _allCheckAllow = true;
                return;
            }

            // The change applies to every row currently shown, so the filters limit its reach. It
            // writes the main table and _pendingChanges directly and shows no dependency dialog.
            if (AllCheck.Checked)
            {
                foreach (DataRow row in ((DataTable)MetricsGrid.DataSource).Rows)
                {
                    row["Check"] = true;
                    Set2MainTab(row["ID"], true);
                    _pendingChanges[(string) row["StringID"]] = true;
                }
            }
            else
            {
                foreach (DataRow row in ((DataTable)MetricsGrid.DataSource).Rows)
                {
                    row["Check"] = false;
                    Set2MainTab(row["ID"], false);
                    _pendingChanges[(string)row["StringID"]] = false;
                }
            }
            MetricsGrid.EndEdit();
            FilterData();
            tabControl_SelectedIndexChanged(sender, e);
        }

        private void MetricsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            _sortDesc = !_sortDesc;
            FilterData();
        }

        private bool _sortDesc;
        private bool _inCellChange;
        private DateTime _lastClick = DateTime.Now;
        private void MetricsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DateTime currTime = DateTime.Now;
                // Value changes within 400 ms of the last accepted one are ignored.
                if (_lastClick.AddMilliseconds(400) > currTime)
                    return;

                // Set before this handler writes the cell itself below, so the event raised by
                // that write is swallowed once.
                if (_inCellChange)
                {
                    _inCellChange = false;
                    return;
                }

                _lastClick = currTime;
                if (e.RowIndex < 0)
                    return;

                if (e.RowIndex >= ((DataTable)MetricsGrid.DataSource).Rows.Count)
                {
                    return;
                }

                _inCellChange = true;
                Utilities.BaseLog.WriteInfo("RowIndex = " + e.RowIndex);

                //Hack for sorted data grid
                string id = MetricsGrid.Rows[e.RowIndex].Cells[3].Value.ToString();
                DataRow row = ((DataTable)MetricsGrid.DataSource).Rows[e.RowIndex];
                for (int i = 0; i < ((DataTable)MetricsGrid.DataSource).Rows.Count; i++)
                {
                    DataRow rr = ((DataTable)MetricsGrid.DataSource).Rows[i];
                    if (rr["ID"].ToString() == id)
                    {
                        row = rr;
                    }
                }
                bool val = (bool)MetricsGrid.Rows[e.RowIndex].Cells[0].Value;
                string sid = Set2MainTab(row["ID"], val);
                _pendingChanges[(string)row["StringID"]] = val;
                // Enabling needs the counters this one depends on; disabling affects the counters
                // that depend on it.
                List<string> lsDependency = (val == true)
                    ? _counters.GetDependsOnStringIds(sid)
                    : _counters.GetDependentStringIds(sid);

                if (lsDependency.Count > 0)
                {
                    List<string> slsDependency = StrId2Name(lsDependency);
                    string slsDependencySting = string.Empty;
                    foreach (string str in slsDependency)
                    {
                        slsDependencySting = slsDependencySting + str + Environment.NewLine;
                    }

                    //count previuos checks in bracket
                    // (quantity of requaredCounters = count in bracket) = dialog won't be called
                    HashSet<string> sequal = new HashSet<string>();
                    for (int i = 0; i < MetricsGrid.Rows.Count; i++)
                    {
                        DataRow rr = ((DataTable)MetricsGrid.DataSource).Rows[i];
                        if (lsDependency.Contains(rr["StringID"].ToString()) && val == (bool)rr["Check"])
                        {
                            sequal.Add(rr["StringID"].ToString());
                        }
                    }
                    foreach (string dependency in lsDependency)
                    {
                        if (_pendingChanges.Keys.Contains(dependency) && _pendingChanges[dependency] == val)
                            sequal.Add(dependency);
                    }
                    if (sequal.Count != lsDependency.Count) //if not all counters are checked
                    {
                        DialogResult dialogResult;
                        if (val == true)
                        {
                            dialogResult = MessageBox.Show(
                                "Counters listed below will also be enabled as they are required for calculation of the chosen counter:" +
                                Environment.NewLine + Environment.NewLine + slsDependencySting,
                                "Dependent Counters", MessageBoxButtons.OKCancel);
                        }
                        else
                        {
                            dialogResult = MessageBox.Show(
                                "This counter is used for calculation of other counters. If you disable it, the following counters will be disabled too:" +
                                Environment.NewLine + Environment.NewLine + slsDependencySting,
                                "Dependent Counters", MessageBoxButtons.OKCancel);
                        }
                        if (DialogResult.OK == dialogResult)
                        {
                            foreach (string dependency in lsDependency)
                            {
                                _pendingChanges[dependency] = val;
                            }
                            MetricsGrid.Rows[e.RowIndex].Cells[0].Value = val;
                            Set2MainTab(row["ID"], val);
                        }
                        else
                        {
                            // Cancel records the opposite value as pending, and FilterData prefers
                            // pending values, so the rebuilt grid shows the counter unchanged.
                            _pendingChanges[row["StringID"].ToString()] = !val;
                        }
                    }
                }

                tabControl_SelectedIndexChanged(sender, e);
                MetricsGrid.EndEdit();
                MetricsGrid.Refresh();

                CountCheckersInTable();
                _inCellChange = false;
                // FilterData rebinds the grid, so the scroll position is saved and restored around
                // it.
                int i1 = MetricsGrid.FirstDisplayedScrollingRowIndex;
                FilterData();
                MetricsGrid.FirstDisplayedScrollingRowIndex = i1;
            }
            catch (Exception ex)
            {
                Utilities.BaseLog.WriteInfo(ex);
                Utilities.BaseLog.WriteInfo("An error occurred while editing");
                // Cleared here so that an exception cannot leave the next user edit swallowed.
                _inCellChange = false;
            }

        }



        private TrackedSetting GetScalabilityModeTrackedSetting()
        {
            string value;

            // Checked in this order; the backup mode is recorded as "BackupDataOnly", and with no
            // button checked the value is "Unknown".
            if (rbAdvanced.Checked)
            {
                value = "Advanced";
            }
            else if (rbTypical.Checked)
            {
                value = "Typical";
            }
            else if (rbBackUp.Checked)
            {
                value = "BackupDataOnly";
            }
            else if (Orch.Checked)
            {
                value = "OrchestratorMode";
            }
            else
            {
                value = "Unknown";
            }

            return new TrackedSetting("Scalability.DataCollectionMode", "enumeration", value,
                TrackedSettingFlags.DcsRestartRequired | TrackedSettingFlags.RssRestartRequired);
        }

        private TrackedSettingGroup GetScalabilityCountersTrackedSettingGroup()
        {
            List<TrackedSetting> members = new List<TrackedSetting>();

            // One member per row of the full table, hidden bp.* rows included. Values come from
            // _table, so changes held only in _pendingChanges are not reflected here.
            foreach (DataRow row in _table.Rows)
            {
                members.Add(new TrackedSetting($"Performance.Counter.{row["StringID"]}", typeof(bool).ToString(), (bool)row["Check"] == true ? "Enabled" : "Disabled",
                    TrackedSettingFlags.DcsRestartRequired | TrackedSettingFlags.RssRestartRequired));
            }

            return new TrackedSettingGroup("Scalability.CountersGroup", members.ToArray());
        }
    }
}
