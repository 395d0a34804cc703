/*
 * Binds the bv_monitor.SetServerSettings procedure name to a PRBase subclass with fourteen input
 * parameters: two Int32, two String and ten Boolean. The parameterless constructor registers all
 * of them. Every other constructor chains to it, so the full set exists before SetConnection,
 * SetTransaction or SetValue is called. Values reach the parameters only through write-only
 * properties keyed by the matching "@" name. Nothing here reads settings back.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class SetServerSettings : PRBase
    {
        public SetServerSettings()
            : base("bv_monitor.SetServerSettings")
        {
            // Registration order follows the value constructor's argument order, which makes it
            // easy to check a new setting is added in both places.
            AddParameter("@SizeMeasureValues", ParameterDirection.Input, "SizeMeasureValues", DbType.Int32, 10, 0, 0);
            AddParameter("@ReadOnlyMode", ParameterDirection.Input, "ReadOnlyMode", DbType.Boolean, 0, 0, 0);
            AddParameter("@DashboardGroupNumber", ParameterDirection.Input, "DashboardGroupNumber", DbType.Int32, 10, 0, 0);
            // Both string settings, CSVSyncronizationPath and CSVSyncronizationScript, pass 2048
            // in the last numeric slot. The parameter and property names keep the "Syncronization"
            // spelling, and SetValue needs that exact string.
            AddParameter("@CSVSyncronizationPath", ParameterDirection.Input, "CSVSyncronizationPath", DbType.String, 0, 0, 2048);
            AddParameter("@EnableCSVSyncronizationScript", ParameterDirection.Input, "EnableCSVSyncronizationScript", DbType.Boolean, 0, 0, 0);
            AddParameter("@CSVSyncronizationScript", ParameterDirection.Input, "CSVSyncronizationScript", DbType.String, 0, 0, 2048);
            // The ten Boolean parameters from here on all pass zeros in the numeric slots.
            AddParameter("@UseFlashCharts", ParameterDirection.Input, "UseFlashCharts", DbType.Boolean, 0, 0, 0);
            AddParameter("@HideDashboardVM", ParameterDirection.Input, "HideDashboardVM", DbType.Boolean, 0, 0, 0);
            AddParameter("@HideDashboardHost", ParameterDirection.Input, "HideDashboardHost", DbType.Boolean, 0, 0, 0);
            AddParameter("@HideDashboardStorage", ParameterDirection.Input, "HideDashboardStorage", DbType.Boolean, 0, 0, 0);
            AddParameter("@HideDashboardCluster", ParameterDirection.Input, "HideDashboardCluster", DbType.Boolean, 0, 0, 0);
            AddParameter("@ClearWebCache", ParameterDirection.Input, "ClearWebCache", DbType.Boolean, 0, 0, 0);
            AddParameter("@SortByName", ParameterDirection.Input, "SortByName", DbType.Boolean, 0, 0, 0);
            AddParameter("@UseTags", ParameterDirection.Input, "UseTags", DbType.Boolean, 0, 0, 0);
        }

        public SetServerSettings(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        /// <summary>
        /// Parameters are registered by this() before the connection and transaction are attached.
        /// </summary>
        public SetServerSettings(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes all fourteen settings positionally in registration order. Ten are bool and several
        /// sit next to each other, so a misordered call compiles and silently sends values to the
        /// wrong parameters. Named arguments avoid that.
        /// </summary>
        public SetServerSettings(SqlConnection connection, int _sizeMeasureValues, bool _readOnlyMode, int _dashboardGroupNumber, string _csvSyncronizationPath, bool _enableCSVSyncronizationScript, string _csvSyncronizationScript, bool _useFlashCharts, bool _hideDashboardVM, bool _hideDashboardHost, bool _hideDashboardStorage, bool _hideDashboardCluster, bool _clearWebCache, bool _sortByName, bool _useTags)
            : this(connection)
        {
            // Each assignment below calls SetValue for one registered parameter. This constructor
            // therefore sets every parameter, with no partial update.
            SizeMeasureValues = _sizeMeasureValues;
            ReadOnlyMode = _readOnlyMode;
            DashboardGroupNumber = _dashboardGroupNumber;
            CSVSyncronizationPath = _csvSyncronizationPath;
            EnableCSVSyncronizationScript = _enableCSVSyncronizationScript;
            CSVSyncronizationScript = _csvSyncronizationScript;
            UseFlashCharts = _useFlashCharts;
            HideDashboardVM = _hideDashboardVM;
            HideDashboardHost = _hideDashboardHost;
            HideDashboardStorage = _hideDashboardStorage;
            HideDashboardCluster = _hideDashboardCluster;
            ClearWebCache = _clearWebCache;
            SortByName = _sortByName;
            UseTags = _useTags;
        }

        /// <summary>
        /// Each setter forwards to SetValue with a literal name that must equal the one passed to
        /// AddParameter in the constructor.
        /// </summary>
        public int SizeMeasureValues { set => SetValue("@SizeMeasureValues", value); }
        public bool ReadOnlyMode { set => SetValue("@ReadOnlyMode", value); }
        public int DashboardGroupNumber { set => SetValue("@DashboardGroupNumber", value); }
        public string CSVSyncronizationPath { set => SetValue("@CSVSyncronizationPath", value); }
        public bool EnableCSVSyncronizationScript { set => SetValue("@EnableCSVSyncronizationScript", value); }
        public string CSVSyncronizationScript { set => SetValue("@CSVSyncronizationScript", value); }
        public bool UseFlashCharts { set => SetValue("@UseFlashCharts", value); }
        public bool HideDashboardVM { set => SetValue("@HideDashboardVM", value); }
        public bool HideDashboardHost { set => SetValue("@HideDashboardHost", value); }
        public bool HideDashboardStorage { set => SetValue("@HideDashboardStorage", value); }
        public bool HideDashboardCluster { set => SetValue("@HideDashboardCluster", value); }
        public bool ClearWebCache { set => SetValue("@ClearWebCache", value); }
        public bool SortByName { set => SetValue("@SortByName", value); }
        public bool UseTags { set => SetValue("@UseTags", value); }
    }
}
