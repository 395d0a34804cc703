using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using SqlConnectionExt = DBReporter.DataAdapters.SqlConnectionExt;

namespace DBPrivate
{
    // The task-container and business-view settings calls of the retriever (106), over the
    // stored-procedure wrappers of DataAdapters.
    public partial class DBProvider
    {
        /// <summary>
        /// Stores the name of the root object a container's collection reached
        /// (reporter.SetContainerRootObjectName).
        /// </summary>
        public void SetContainerRootObjectName(int containerID, string rootObjectName)
        {
            // Each call opens its own connection. The using declarations dispose in reverse order,
            // so the command goes before the connection.
            using var sqlCon = new SqlConnectionExt(ConnectionString);
            using var cmd = new SetContainerRootObjectName(sqlCon.Connection, containerID, rootObjectName);
            // Set before execution. Changing the timeout after ExecuteNonQuery has no effect on
            // that call.
            cmd.CommandTimeout = GetCommandTimeoutSeconds();
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Marks a container's server as a vCenter or a single host (reporter.SetContainerIsVirtualCenter).
        /// </summary>
        public void SetContainerIsVirtualCenter(int containerID, bool isVirtualCenter)
        {
            using var sqlCon = new SqlConnectionExt(ConnectionString);
            // This wrapper takes its parameters through properties, unlike
            // SetContainerRootObjectName, which takes them in its constructor. Both must be set
            // before ExecuteNonQuery.
            using var cmd = new SetContainerIsVirtualCenter(sqlCon.Connection);
            cmd.CommandTimeout = GetCommandTimeoutSeconds();
            cmd.containerID = containerID;
            cmd.IsVirtualCenter = isVirtualCenter;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Stores the API version a container's server reported (reporter.SetContainerApiVersion).
        /// </summary>
        public void SetContainerApiVersion(int containerID, string apiVersion)
        {
            using var sqlCon = new SqlConnectionExt(ConnectionString);
            using var cmd = new SetContainerApiVersion(sqlCon.Connection);
            cmd.CommandTimeout = GetCommandTimeoutSeconds();
            cmd.containerID = containerID;
            cmd.ApiVersion = apiVersion;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Stores the instance UUID a container's server reported (reporter.SetContainerInstanceUuid).
        /// </summary>
        public void SetContainerInstanceUuid(int containerID, string instanceUuid)
        {
            using var sqlCon = new SqlConnectionExt(ConnectionString);
            using var cmd = new SetContainerInstanceUuid(sqlCon.Connection);
            cmd.CommandTimeout = GetCommandTimeoutSeconds();
            cmd.containerID = containerID;
            cmd.instanceUuid = instanceUuid;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The business view's settings (businessview.GetServerSettings); with no row every field keeps
        /// its default.
        /// </summary>
        public DBReporter.DataObjects.BusinessView.ServerSettingsRow GetServerSettingsBV()
        {
            var result = new DBReporter.DataObjects.BusinessView.ServerSettingsRow();
            using var sqlCon = new SqlConnectionExt(ConnectionString);
            using var cmd = new DBReporter.DataAdapters.BusinessView.GetServerSettings(sqlCon.Connection);
            // This wrapper exposes its SqlCommand through Command, so the timeout is set there.
            cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();
            // The reader is declared last, so it is disposed first, while the connection is still
            // open.
            using var reader = cmd.ExecuteReader();
            // Only the first row is read. Any further rows are ignored, and with no row the
            // defaults stand.
            if (reader.Read())
            {
                // A DBNull column keeps the fallback, which is the new row's default. Otherwise
                // Convert.ChangeType converts the value to the property's type. GetOrdinal throws
                // if the column is absent from the result.
                T Get<T>(string column, T fallback) =>
                    reader.IsDBNull(reader.GetOrdinal(column)) ? fallback : (T)Convert.ChangeType(reader[column], typeof(T));

                // Column names come from the property names through nameof, so renaming a property
                // changes which column is read.
                result.SizeMeasureValues = Get(nameof(result.SizeMeasureValues), result.SizeMeasureValues);
                result.ReadOnlyMode = Get(nameof(result.ReadOnlyMode), result.ReadOnlyMode);
                result.DashboardGroupNumber = Get(nameof(result.DashboardGroupNumber), result.DashboardGroupNumber);
                result.CSVSyncronizationPath = Get(nameof(result.CSVSyncronizationPath), result.CSVSyncronizationPath);
                result.EnableCSVSyncronizationScript = Get(nameof(result.EnableCSVSyncronizationScript), result.EnableCSVSyncronizationScript);
                result.CSVSyncronizationScript = Get(nameof(result.CSVSyncronizationScript), result.CSVSyncronizationScript);
                result.UseFlashCharts = Get(nameof(result.UseFlashCharts), result.UseFlashCharts);
                result.HideDashboardVM = Get(nameof(result.HideDashboardVM), result.HideDashboardVM);
                result.HideDashboardHost = Get(nameof(result.HideDashboardHost), result.HideDashboardHost);
                result.HideDashboardStorage = Get(nameof(result.HideDashboardStorage), result.HideDashboardStorage);
                result.HideDashboardCluster = Get(nameof(result.HideDashboardCluster), result.HideDashboardCluster);
                result.ClearWebCache = Get(nameof(result.ClearWebCache), result.ClearWebCache);
                result.SortByName = Get(nameof(result.SortByName), result.SortByName);
                result.UseTags = Get(nameof(result.UseTags), result.UseTags);
            }

            return result;
        }
    }
}
