using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using SqlConnectionExt = DBReporter.DataAdapters.SqlConnectionExt;

namespace DBPrivate
{
    // Members of DBProvider that its other files call and that no file of the part declares.
    public partial class DBProvider
    {
        /// <summary>
        /// Registers a DB-writer session for the task session (reporter.AddDBWriterSession) and
        /// returns the writer session ID the procedure gives back.
        /// </summary>
        public int AddDBWriterSession(int taskSessionID)
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.AddDBWriterSession(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.TaskSessionID = taskSessionID;
                    cmd.ExecuteNonQuery();
                    return cmd.ID;
                }
            }
        }

        /// <summary>
        /// True when the connected database holds the reporter schema.
        /// </summary>
        internal bool CheckDatabaseIsReporter()
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new SqlCommand("SELECT COUNT(*) FROM sys.schemas WHERE name = @schema", sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.Parameters.AddWithValue("@schema", REPORTER_PRODUCT_TYPE);
                    return (int)cmd.ExecuteScalar() > 0;
                }
            }
        }

        /// <summary>
        /// Stores the running reporter's version in the database (common.SetCylenoProductVersion).
        /// </summary>
        internal void SetReporterVersion(string version)
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.Common.SetCylenoProductVersion(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.ProductVersion = version;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The tasks that are not deleted, with their live containers and relations.
        /// </summary>
        public List<DBCommon.Task> GetTasks()
        {
            return GetTasks(false, false, false);
        }

        /// <summary>
        /// The stored business-view source setting (reporter.GetBVSourceValue); null when unset.
        /// </summary>
        public string GetBVSourceValue()
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.GetBVSourceValue(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    object value = cmd.ExecuteScalar();
                    return value == null || value is DBNull ? null : Convert.ToString(value);
                }
            }
        }

        public void CheckUntrustedConstraints()
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.CheckUntrustedConstraints(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Rebuilds the object tree cache of the UI (reporter.FillUITreeCache).
        /// </summary>
        public void FillUITreeCache()
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.FillUITreeCache(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The size of the reporter database as SQL Server reports it (sp_spaceused, e.g. "512.00 MB").
        /// </summary>
        public string GetDataBaseSize()
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new SqlCommand("sp_spaceused", sqlCon.Connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        return reader.Read() ? reader.GetString(reader.GetOrdinal("database_size")) : null;
                    }
                }
            }
        }
    }
}
