/*
 * Wraps the generated reporter commands and runs session post-processing against the reporter
 * database. Most public methods open their own SqlConnectionExt from ConnectionString, build a
 * command object, apply GetCommandTimeoutSeconds, and then either read rows into a simple result
 * or execute a non-query. UpdateAggregateProperties, GetMaxObjectID and GetObjectIDsAndKeys
 * instead run on a connection the caller passes in. Both post-processing methods work in two
 * phases: they first read a list of procedure call texts from the database, then substitute
 * session values into each text and execute the texts one by one in the order returned. The static
 * fields here hold instance slots, delegate slots and lock objects.
 */
namespace DBPrivate
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using DBReporter;
    using DBReporter.DataAdapters;
    using DBReporter.DBCommon.Utils;
    using Microsoft.Data.SqlClient;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Serilog;
    using Utilities;
    using MelneRio.Enums;
    using Cyleno.StructuredLogging;

    public partial class DBProvider
    {
        /// <summary>
        /// Used by the post-processing loops to log each procedure text before it runs and again
        /// after it succeeds.
        /// </summary>
        private static readonly ILogger _logger = LogProvider.GetLogger();

        #region Private_Classes_For_ADO.NET_Wrapping

        /// <summary>
        /// Exposes a GetTaskCommonInfo command through its PRBase base type. Init sets the
        /// deleted-task flag and the timeout together, and the caller executes the command through
        /// SqlCmd.
        /// </summary>
        private class GetTaskCommonInfo_Wrapper
        {
            private GetTaskCommonInfo m_ReporterCmd;
            public GetTaskCommonInfo_Wrapper(GetTaskCommonInfo cmd)
            {
                m_ReporterCmd = cmd;
            }

            public PRBase SqlCmd
            {
                get
                {
                    return m_ReporterCmd;
                }
            }

            public void Init(bool deletedTask, int commandTimeoutSec)
            {
                m_ReporterCmd.DeletedTask = deletedTask;

                this.SqlCmd.CommandTimeout = commandTimeoutSec;
            }
        }

        /// <summary>
        /// Copies task fields into an UpdateTask command and runs it as a non-query.
        /// </summary>
        private class UpdateTask_Wrapper
        {
            private UpdateTask m_ReporterCmd;

            public UpdateTask_Wrapper(UpdateTask reporterCmd)
            {
                m_ReporterCmd = reporterCmd;
            }

            public PRBase Cmd
            {
                get
                {
                    return m_ReporterCmd;
                }
            }

            /// <summary>
            /// Does nothing when the wrapped command is null. A null or empty description is
            /// skipped, so Init never clears a Description the command already holds. The task type
            /// is stored as its underlying int.
            /// </summary>
            public void Init(int taskID, string name, bool isDeleted, string description, ReporterTaskType taskType)
            {
                if (m_ReporterCmd != null)
                {
                    m_ReporterCmd.ID = taskID;
                    m_ReporterCmd.Name = name;
                    m_ReporterCmd.IsDeleted = isDeleted;

                    if (!string.IsNullOrEmpty(description))
                    {
                        m_ReporterCmd.Description = description;
                    }

                    m_ReporterCmd.TaskType = (int)taskType;
                }
            }

            /// <summary>
            /// The timeout is applied before executing, and the value ExecuteNonQuery returns is
            /// passed back unchanged.
            /// </summary>
            public int Execute(int commandTimeoutSec)
            {
                this.Cmd.CommandTimeout = commandTimeoutSec;
                return this.Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds a session through AddSession and returns the ID the command holds once it has run.
        /// </summary>
        private class AddSession_Wrapper
        {
            private AddSession m_ReporterCmd;
            public AddSession_Wrapper(AddSession cmd)
            {
                m_ReporterCmd = cmd;
            }

            public PRBase Cmd
            {
                get
                {
                    return m_ReporterCmd;
                }
            }

            /// <summary>
            /// ParentSessionID is assigned only when a value is supplied. For a null parent, the
            /// command keeps whatever parameter value it already had.
            /// </summary>
            public void Init(int taskID, bool bManually, System.DateTime startDateTime, bool bVisible, int? parentSessionID)
            {
                m_ReporterCmd.TaskID = taskID;
                m_ReporterCmd.Manually = bManually;
                m_ReporterCmd.StartDate = startDateTime;
                m_ReporterCmd.Visible = bVisible;
                if (parentSessionID != null)
                {
                    m_ReporterCmd.ParentSessionID = (int)parentSessionID;
                }
            }

            public int GetID()
            {
                return m_ReporterCmd.ID;
            }

            /// <summary>
            /// The return value of ExecuteNonQuery is discarded. The caller gets the command's ID,
            /// which is read only after execution.
            /// </summary>
            public int Execute(int commandTimeoutSec)
            {
                this.Cmd.CommandTimeout = commandTimeoutSec;
                this.Cmd.ExecuteNonQuery();

                return this.GetID();
            }
        }

        /// <summary>
        /// Adds a task through AddTask and returns the command's ID after it runs.
        /// </summary>
        private class AddTask_Wrapper
        {
            private AddTask m_ReporterProc;

            public AddTask_Wrapper(AddTask reporterProc)
            {
                m_ReporterProc = reporterProc;
            }

            public PRBase SqlCmd
            {
                get
                {
                    return m_ReporterProc;
                }
            }

            /// <summary>
            /// Unlike UpdateTask_Wrapper.Init, Description is always assigned, even when it is null
            /// or empty. CreationDate is stamped with the current UTC time at the moment Init is
            /// called, not when the command executes.
            /// </summary>
            public void Init(string name, bool isDeleted, string description, ReporterTaskType taskType)
            {
                if (m_ReporterProc != null)
                {
                    m_ReporterProc.Name = name;
                    m_ReporterProc.IsDeleted = isDeleted;
                    m_ReporterProc.Description = description;
                    m_ReporterProc.TaskType = (int)taskType;
                    m_ReporterProc.CreationDate = System.DateTime.UtcNow;
                }
            }

            /// <summary>
            /// Returns the command's ID after execution instead of the ExecuteNonQuery result.
            /// </summary>
            public int Execute(int commandTimeoutSeconds)
            {
                this.SqlCmd.CommandTimeout = commandTimeoutSeconds;
                this.SqlCmd.ExecuteNonQuery();
                return this.m_ReporterProc.ID;
            }
        }

        #endregion Private_Classes_For_ADO.NET_Wrapping

        /// <summary>
        /// Values 0 through 6 are consecutive and Last jumps to 15; these numbers are what a cast
        /// to int yields.
        /// </summary>
        public enum OrderColumn
        {
            ID = 0,
            StartDate = 1,
            EndDate = 2,
            TaskID = 3,
            Name = 4,
            TaskType = 5,
            StatusID = 6,
            Last = 15
        }

        /// <summary>
        /// Resolved against the application base directory during type initialization. The field is
        /// public and not readonly, so it can be reassigned.
        /// </summary>
        public static string CfgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs/ConnectionStrings.config");
        public static bool Initialized { get; private set; } = false;

        private static DBProvider m_Instance = null;
        private static DBReporter.DBClasses.DBProviderRS m_InstanceSSRS = null;
        private static DBReporter.DBClasses.DBProviderDashboard m_InstanceDashboard = null;
        private static DBReporter.DBClasses.DBProviderBusinessView m_InstanceBusinessView = null;

        private static System.Func<string, string> _encryptDataFunc = null;
        private static System.Func<string, string> _decryptDataFunc = null;

        /// <summary>
        /// Midnight on 1 January 1980, built without a DateTimeKind, so its Kind is Unspecified.
        /// </summary>
        public static readonly System.DateTime SPECIAL_DATE_FOR_SERVICE_BUSY_STATUS = new System.DateTime(1980, 1, 1, 0, 0, 0);
        private static int bindID = -1;
        private static volatile object mSessionSyncLock = new object();
        private static volatile object mTaskSyncLock = new object();
        private static volatile object mAuditSyncLock = new object();

        /// <summary>
        /// Returns DateTime.MinValue when the query yields no rows or only NULLs. Otherwise it
        /// returns the value from the last non-null row read. GetDateTime yields an Unspecified
        /// kind, which ToLocalTime treats as UTC, so the stored value is assumed to be UTC.
        /// </summary>
        public System.DateTime GetLastSessionDate()
        {
            System.DateTime lastSession = System.DateTime.MinValue;

            using (SqlConnectionExt sqlConn = new SqlConnectionExt(ConnectionString))
            {
                using (GetLastSessionDate cmd = new GetLastSessionDate(sqlConn.Connection))
                {
                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    using (SqlDataReader dataReader = cmd.ExecuteReader())
                    {
                        // Every row is read, and each non-null value overwrites the previous one,
                        // so only the last non-null value is kept.
                        while (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(0))
                                lastSession = dataReader.GetDateTime(0).ToLocalTime();
                        }

                        dataReader.Close();
                    }
                }

                sqlConn.Connection.Close();
            }

            return lastSession;
        }

        /// <summary>
        /// Returns one LinkRow per row in the date range, with both columns looked up by name.
        /// GetString throws if ParentKey or ChildKey is NULL.
        /// </summary>
        public List<LinkRow> GetLinks(System.DateTime startDate, System.DateTime endDate)
        {
            var result = new List<LinkRow>();
            using (SqlConnectionExt sqlConn = new SqlConnectionExt(ConnectionString))
            {
                using (GetLinks cmd = new GetLinks(sqlConn.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.StartDate = startDate;
                    cmd.EndDate = endDate;
                    // With CloseConnection, closing the reader also closes the underlying
                    // connection. The outer using still disposes the wrapper afterwards.
                    var dataReader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    while (dataReader.Read())
                    {
                        var lr = new LinkRow();
                        lr.ParentKey = dataReader.GetString(dataReader.GetOrdinal("ParentKey"));
                        lr.ChildKey = dataReader.GetString(dataReader.GetOrdinal("ChildKey"));
                        result.Add(lr);
                    }

                    dataReader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// A negative rootID returns at once and skips everything, including the two fill steps at
        /// the end. Otherwise, every stored aggregate procedure runs on the caller's connection,
        /// and then latest object properties and the monitor mapping are refreshed.
        /// </summary>
        public void UpdateAggregateProperties(int sessionID, int rootID, SqlConnection connection)
        {
            int intRootID = rootID;
            if (intRootID < 0)
            {
                return;
            }

            string rootIDs;
            // The root ID becomes an XML fragment. Passing it through SqlXml and reading Value
            // yields the XML text that is later quoted into each procedure string.
            string sqlRootId = SqlConvertion.IntToSqlRootIdXml(intRootID);
            using (MemoryStream ms = new MemoryStream(Encoding.ASCII.GetBytes(sqlRootId)))
            {
                rootIDs = new System.Data.SqlTypes.SqlXml(ms).Value;
            }

            // All procedure texts are buffered and the reader is closed before any of them runs.
            // Without MARS, a connection cannot execute other commands while a reader is open on
            // it.
            var procedures = new List<string>();

            using (var cmd = new DBReporter.DataAdapters.GetAggregatePropertiesProcedures(connection))
            {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    procedures.Add(reader[0].ToString());
                }

                reader.Close();
            }

            foreach(var procedure in procedures)
            {
                var procedureToCall = procedure;
                // Replace is case-sensitive and replaces every occurrence. For example, with
                // sessionID 42, the text "exec p @SessionID, @RootIDXml" becomes "exec p 42, '<xml
                // text>'", with the XML wrapped in single quotes.
                procedureToCall = procedureToCall.Replace("@SessionID", sessionID.ToString());
                procedureToCall = procedureToCall.Replace("@RootIDXml", "'" + rootIDs + "'");

                _logger.Info($"Executing '{procedureToCall}'...");
                var sqlCommand = new SqlCommand(procedureToCall, connection);                
                sqlCommand.CommandTimeout = GetCommandTimeoutSeconds();
                using (sqlCommand)
                {
                    QueryRepeater.ExecuteNonQuery(sqlCommand);
                }
                _logger.Info($"'{procedureToCall}' executed successfully.");
            }
            
            // These run only after every procedure has succeeded; if one procedure throws, neither
            // fill step is reached.
            FillLatestObjectProperties(connection);
            FillReporterMonitorMapping(connection);
        }

        /// <summary>
        /// When ReporterRegistrySettings.UseReporterBV is true, only FillLatestObjectProperties
        /// runs. Otherwise AddBusinessViewItemsNew runs first for the session, followed by the same
        /// fill. Both paths use a connection opened here.
        /// </summary>
        public void SyncronizeBusinessviewProperties(int sessionID)
        {
            bool enableAnalyticsProcessing = true;
            if (ReporterRegistrySettings.UseReporterBV)
            {
                enableAnalyticsProcessing = false;
            }

            using (SqlConnectionExt sqlConn = new SqlConnectionExt(ConnectionString))
            {
                if (!enableAnalyticsProcessing)
                {
                    FillLatestObjectProperties(sqlConn.Connection);
                    return;
                }

                using (var cmd = new AddBusinessViewItemsNew(sqlConn.Connection))
                {
                    cmd.SessionID = sessionID;
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    cmd.ExecuteNonQuery();
                }

                FillLatestObjectProperties(sqlConn.Connection);
            }
        }

        public void ExecutePostProcessingCollectionJobProcedures(int sessionID)
        {
            using (SqlConnectionExt sqlConn = new SqlConnectionExt(ConnectionString))
            {
                var procedures = new List<string>();
                using (var cmd = new DBReporter.DataAdapters.GetPostProcessingCollectionJobProcedures(sqlConn.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    var reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        procedures.Add(reader[0].ToString());
                    }

                    reader.Close();
                }

                foreach (var procedure in procedures)
                {
                    var procedureToCall = procedure;
                    procedureToCall = procedureToCall.Replace("@SessionID", sessionID.ToString());

                    _logger.Info($"Executing '{procedureToCall}'...");
                    using (var cmd = new SqlCommand(procedureToCall, sqlConn.Connection))
                    {
                        cmd.CommandTimeout = GetCommandTimeoutSeconds();
                        cmd.ExecuteNonQuery();
                    }
                    _logger.Info($"'{procedureToCall}' executed successfully.");
                }
            }
        }

        /// <summary>
        /// Removes every case-sensitive occurrence of "dashboardInfo" and parses what remains as a
        /// VIObjectType name, ignoring case. For example, the key "dashboardInfoX" is parsed as
        /// "X". Enum.Parse throws if the remainder matches no member and is not numeric.
        /// </summary>
        private DataSets.VIObjectType getVIObjectTypeFromKey(string dashboardKey)
        {
            return (DataSets.VIObjectType)System.Enum.Parse(typeof(DataSets.VIObjectType), dashboardKey.Replace("dashboardInfo", string.Empty), true);
        }

        /// <summary>
        /// Looks up the column by name and returns 0 for NULL, so a stored 0 and a NULL cannot be
        /// told apart. Convert.ToInt32 accepts any convertible type and throws OverflowException
        /// for values outside the Int32 range.
        /// </summary>
        private int getIntValue(SqlDataReader reader, string column)
        {
            var ordinal = reader.GetOrdinal(column);
            if (!reader.IsDBNull(ordinal))
            {
                return System.Convert.ToInt32(reader[ordinal]);
            }

            return 0;
        }

        /// <summary>
        /// Works the same way as getIntValue but widens to Int64, again returning 0 for NULL.
        /// </summary>
        private long getLongValue(SqlDataReader reader, string column)
        {
            var ordinal = reader.GetOrdinal(column);
            if (!reader.IsDBNull(ordinal))
            {
                return System.Convert.ToInt64(reader[ordinal]);
            }

            return 0;
        }

        /// <summary>
        /// Calls reporter.GetMaxObjectID with the schema name for the product type and reads the
        /// procedure's return value. It returns -1 only when that value is DBNull, and the (int)
        /// cast requires the boxed value to be an Int32.
        /// </summary>
        public int GetMaxObjectID(SqlConnection sqlConn, ProductType productType)
        {
            SqlParameter retVal = new SqlParameter("RET_VAL", SqlDbType.Int);
            retVal.Direction = ParameterDirection.ReturnValue;
            SqlParameter schemaName = new SqlParameter("SchemaName", SqlDbType.NVarChar);
            schemaName.Value = GetSchemaName(productType);

            using (var cmd = new SqlCommand("reporter.GetMaxObjectID", sqlConn))
            {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(retVal);
                cmd.Parameters.Add(schemaName);
                cmd.ExecuteNonQuery();
                if (retVal.Value != System.DBNull.Value)
                {
                    return (int)retVal.Value;
                }
            }

            return -1;
        }

        /// <summary>
        /// Maps the key in column 1 to the ID in column 0 for each row the command selects for
        /// startID in the product's schema. The fixed ordinals require the query to return an int
        /// first and a string second.
        /// </summary>
        public StringKeyLowCaseDictionary<int> GetObjectIDsAndKeys(SqlConnection sqlConn, int startID, ProductType productType)
        {
            StringKeyLowCaseDictionary<int> result = new StringKeyLowCaseDictionary<int>();

            using (var cmd = new GetObjectIDsAndKeys(sqlConn, startID, GetSchemaName(productType)))
            {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                using (SqlDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        int id = dataReader.GetInt32(0);
                        string vivmKey = dataReader.GetString(1);
                        result.Add(vivmKey, id);
                    }

                    dataReader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a pair of empty strings when no rows come back; when several rows come back,
        /// only the last one survives. Both columns go through ToString, and DBNull.ToString()
        /// returns an empty string, so NULL columns also become empty strings.
        /// </summary>
        public KeyValuePair<string, string> GetBusinessViewTaskContainers()
        {
            KeyValuePair<string, string> result = new KeyValuePair<string, string>(string.Empty, string.Empty);
            using (SqlConnectionExt sqlConn = new SqlConnectionExt(ConnectionString))
            {
                using (GetBusinessViewTaskContainers cmd = new GetBusinessViewTaskContainers(sqlConn.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    SqlDataReader dataReader = cmd.ExecuteReader();

                    while (dataReader.Read())
                    {
                        result = new KeyValuePair<string, string>(dataReader[0].ToString(), dataReader[1].ToString());
                    }

                    dataReader.Close();
                }
            }

            return result;
        }

        public void SetBusinessViewTaskContainerSyncronized(string siteName)
        {
            using (SqlConnectionExt sqlConn = new SqlConnectionExt(ConnectionString))
            {
                using (SetBusinessViewTaskContainerSyncronized cmd = new SetBusinessViewTaskContainerSyncronized(sqlConn.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.SiteName = siteName;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Stores the three report byte arrays under ID, with CreationDate set to the current UTC
        /// time of the call.
        /// </summary>
        public void SetLicenseReport(int ID, byte[] ReportPDF, byte[] ReportExcel, byte[] ReportCSV)
        {
            using (SqlConnectionExt sqlconn = new SqlConnectionExt(ConnectionString))
            {
                using (SetLicenseReport cmd = new SetLicenseReport(sqlconn.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.ID = ID;
                    cmd.ReportPDF = ReportPDF;
                    cmd.ReportExcel = ReportExcel;
                    cmd.ReportCSV = ReportCSV;
                    cmd.CreationDate = DateTime.UtcNow;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The ID is read from the command after it runs, not from a result set. It stays 0 only if
        /// the command leaves it at 0.
        /// </summary>
        public int GetLicenseReportID()
        {
            var ID = 0;
            using (SqlConnectionExt sqlconn = new SqlConnectionExt(ConnectionString))
            {
                using (GetLicenseReportID cmd = new GetLicenseReportID(sqlconn.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();
                    cmd.ExecuteNonQuery();
                    ID = cmd.ID;
                }
            }

            return ID;
        }

        public sealed class AddBusinessViewItemsNew : PRBase
        {
            public AddBusinessViewItemsNew()
                : base("reporter.AddBusinessViewItemsNew")
            {
                AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            }

            public AddBusinessViewItemsNew(SqlConnection connection)
                : this()
            {
                SetConnection(connection);
            }

            public AddBusinessViewItemsNew(SqlConnection connection, SqlTransaction transction)
                : this()
            {
                SetConnection(connection);
                SetTransaction(transction);
            }

            public AddBusinessViewItemsNew(SqlConnection connection, int _sessionID)
                : this(connection)
            {
                this.SessionID = _sessionID;
            }
            public int SessionID
            {
                set
                {
                    this.SetValue("@SessionID", value);
                }
            }

        }
    }
}
