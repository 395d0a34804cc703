/*
 * Writes task, container, reporting-setting, e-mail and ignore-list rows to the database and runs
 * two fill commands, as one part of the DBProvider class. Each write opens its own connection from
 * ConnectionString inside a using block. It then builds either a typed command wrapper or a raw
 * stored-procedure SqlCommand, applies GetCommandTimeoutSeconds, assigns the values and executes
 * once, so calls share no state beyond ConnectionString, EncryptDataFunc and the schema constants.
 * Non-empty password fields are replaced by the result of EncryptDataFunc, and every timestamp
 * comes from DateTime.UtcNow. Most Add methods return the new row's ID, read back after execution,
 * while update and delete methods return a row count or whether it was positive.
 */
using DBReporter;
using DBReporter.DataAdapters;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using Utilities;

namespace DBPrivate 
{
    public partial class DBProvider {
        /// <summary>
        /// Records the end of a failed task session in one command and returns the value its
        /// ExecuteNonQuery reports. Only DataBaseLockedException and SqlException are caught; both
        /// are logged and rethrown unchanged, so the caller still sees the failure. Any other
        /// exception passes through without being logged.
        /// </summary>
        private int CommitFailedSession(int TaskSessionID, string logMessage, DBCommon.Severity severity, bool setTaskStatusToNormal, DBCommon.SessionStatus sessionStatus) {
            int result = -1;
            try {
                using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString)) {
                    using (CommitFailedSession cmd = new CommitFailedSession(conn.Connection)) {
                        // The timeout is set before any values, and it applies to the single
                        // execution below.
                        cmd.CommandTimeout = GetCommandTimeoutSeconds();

                        cmd.TaskSessionID = TaskSessionID;
                        // A non-null message is stored with the severity text in front, in the
                        // form "<severity>: <message>"; for example a message "disk full" becomes
                        // the severity string, a colon, a space and "disk full". A null message
                        // stays null rather than becoming an empty prefixed string.
                        cmd.LogMessage = logMessage != null ? string.Format("{0}: {1}", DBCommon.MessageSeverity.GetSeverityString(severity), logMessage) : null;
                        cmd.LogDateTime = DateTime.UtcNow;
                        cmd.SetTaskStatusToNormal = setTaskStatusToNormal;
                        // The session status enum is narrowed to a byte for the command, so its
                        // underlying values must fit in 0–255.
                        cmd.StatusId = (byte)sessionStatus;
                        // The initial -1 survives only if the catch blocks below are not entered
                        // and ExecuteNonQuery itself returns -1.
                        result = cmd.ExecuteNonQuery();
                    }
                }

            }
            catch (DBCommon.DataBaseLockedException e) {
                BaseLog.WriteError(e);
                throw;
            }
            catch (Microsoft.Data.SqlClient.SqlException e) {
                BaseLog.WriteError(e);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Public entry point that owns the connection lifetime. It opens a connection, hands it to
        /// the private overload and disposes it when the using block ends. The result is whatever
        /// the overload returns; the -1 start value only stands if that assignment never happens,
        /// and in that case an exception has already left the method.
        /// </summary>
        public int FillLatestObjectProperties() {
            var result = -1;
            try {
                using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString)) {
                    result = FillLatestObjectProperties(conn.Connection);
                }
            }
            catch (DBCommon.DataBaseLockedException e) {
                BaseLog.WriteError(e);
                throw;
            }
            catch (Microsoft.Data.SqlClient.SqlException e) {
                BaseLog.WriteError(e);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Runs the fill command on a connection the caller already owns and does not dispose that
        /// connection. Execution goes through QueryRepeater.ExecuteNonQuery on the raw Command, not
        /// through the wrapper's own ExecuteNonQuery, and its return value is passed straight back.
        /// </summary>
        private int FillLatestObjectProperties(Microsoft.Data.SqlClient.SqlConnection sqlConn) {
            int result = 0;
            using (var cmd = new FillLatestObjectProperties(sqlConn)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                result = QueryRepeater.ExecuteNonQuery(cmd.Command);
            }
            return result;
        }

        /// <summary>
        /// Fill dbo.ReporterMonitorMapping table.
        /// </summary>
        public void FillReporterMonitorMapping() {
            try {
                using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString)) {
                    FillReporterMonitorMapping(conn.Connection);
                }
            }
            catch (DBCommon.DataBaseLockedException e) {
                BaseLog.WriteError(e);
                throw;
            }
            catch (Microsoft.Data.SqlClient.SqlException e) {
                BaseLog.WriteError(e);
                throw;
            }
        }

        /// <summary>
        /// Uses the caller's open connection and discards the affected-row count returned by
        /// ExecuteNonQuery.
        /// </summary>
        private void FillReporterMonitorMapping(Microsoft.Data.SqlClient.SqlConnection sqlConn) {
            using (var cmd = new FillReporterMonitorMapping(sqlConn)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Joins the day names with semicolons and no trailing separator. For example [Monday,
        /// Friday] gives "Monday;Friday", and a single [Sunday] gives "Sunday". Both a null list
        /// and an empty list give "", so this overload cannot tell the two apart.
        /// </summary>
        private static string ConvertListToString(List<DayOfWeek> items) {
            string s = "";

            if ((items != null) && (items.Count > 0)) {
                // The loop stops one short of the end so that the last item is appended after the
                // loop without a trailing ";".
                for (int i = 0; i < items.Count - 1; i++) {
                    s += items[i].ToString() + ";";
                }
                s += items[items.Count - 1].ToString();
            }

            return s;
        }

        /// <summary>
        /// Same joining rule as the DayOfWeek overload, for example [3, 7, 9] gives "3;7;9". This
        /// overload, however, returns null for a null list and "" for an empty one, so callers can
        /// still tell "no list" from "empty list".
        /// </summary>
        private static string ConvertListToString(List<int> items) {
            if (items != null) {
                string s = "";

                // The inner null test always holds here because the outer branch already ruled out
                // null; only the Count check decides whether anything is appended.
                if ((items != null) && (items.Count > 0)) {
                    for (int i = 0; i < items.Count - 1; i++) {
                        s += items[i].ToString() + ";";
                    }
                    s += items[items.Count - 1].ToString();
                }

                return s;
            }
            else
                return null;
        }

        /// <summary>
        /// Adds a task record
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="isDeleted">is deleted</param>
        /// <param name="description">description</param>
        /// <returns>ID of the new task</returns>
        public int AddTask(string name, bool isDeleted, string description, MelneRio.Enums.ReporterTaskType taskType) {
            int iResult = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (AddTask cmd = new AddTask(conn.Connection)) {
                // The wrapper only borrows cmd; the command and the connection are disposed by the
                // enclosing using statements after Execute returns.
                AddTask_Wrapper cmd2 = new AddTask_Wrapper(cmd);
                cmd2.Init(name, isDeleted, description, taskType);
                // The timeout is passed into Execute instead of being set on cmd here.
                iResult = cmd2.Execute(GetCommandTimeoutSeconds());
            }

            return iResult;
        }

        /// <summary>
        /// Adds a new Reporter Container to the DB || This is a Reporter only method!
        /// </summary>
        /// <returns>Id of the newly added Container</returns>
        public int AddContainer(int taskID, string server, int port, bool useSSL, string login, string password,
            string proxyAddress, int proxyPort, string proxyLogin, string proxyPassword, ProxyType proxyType,
            bool isRoot, string rootObjectName, string rootObjectKey, string rootObjectMoRef, bool isDeleted, bool isVirtualCenter, string apiVersion,
            bool useCustomCredentials, string instanceUuid) {
            return AddContainer(taskID, server, port, useSSL, login, password,
            proxyAddress, proxyPort, proxyLogin, proxyPassword, proxyType,
            isRoot, rootObjectName, rootObjectKey, rootObjectMoRef, isDeleted, isVirtualCenter, apiVersion,
            useCustomCredentials, instanceUuid, REPORTER_PRODUCT_TYPE);
        }

        /// <summary>
        /// Adds a new Reporter Container to the DB || This is a Business View only method!
        /// </summary>
        /// <returns>Id of the newly added Container</returns>
        public int AddBVContainer(int taskID, string server, int port, bool useSSL, string login, string password,
            string proxyAddress, int proxyPort, string proxyLogin, string proxyPassword, ProxyType proxyType,
            bool isRoot, string rootObjectName, string rootObjectKey, string rootObjectMoRef, bool isDeleted, bool isVirtualCenter, string apiVersion,
            bool useCustomCredentials) {
            return AddContainer(taskID, server, port, useSSL, login, password,
            proxyAddress, proxyPort, proxyLogin, proxyPassword, proxyType,
            isRoot, rootObjectName, rootObjectKey, rootObjectMoRef, isDeleted, isVirtualCenter, apiVersion,
            useCustomCredentials, null, BUSINESSVIEW_PRODUCT_TYPE);
        }


        /// <summary>
        /// Calls the stored procedure "&lt;schemaName&gt;.AddContainer" and returns the new
        /// container ID from the ID output parameter. The schema is joined to the procedure name;
        /// for example, a schemaName of "abc" runs "abc.AddContainer". Empty-value rules differ by
        /// field: passwords become "" or the result of EncryptDataFunc, proxy address and proxy
        /// login become DBNull when empty, and root-object fields become DBNull only when null.
        /// </summary>
        public int AddContainer(int taskID, string server, int port, bool useSSL, string login, string password,
                                string proxyAddress, int proxyPort, string proxyLogin, string proxyPassword, ProxyType proxyType,
                                bool isRoot, string rootObjectName, string rootObjectKey, string rootObjectMoRef, bool isDeleted, bool isVirtualCenter, string apiVersion,
                                bool useCustomCredentials, string instanceUuid, string schemaName) {
            int result = -1;

            // Output-only parameter: it carries no input, and the procedure must set it, because
            // it is cast to int after execution.
            SqlParameter param_ID = new SqlParameter("ID", SqlDbType.Int)
            {
                Direction = ParameterDirection.Output
            };

            SqlParameter param_TaskID = new SqlParameter("TaskID", SqlDbType.Int);
            SqlParameter param_Server = new SqlParameter("Server", SqlDbType.NVarChar);
            SqlParameter param_Port = new SqlParameter("Port", SqlDbType.Int);
            SqlParameter param_Login = new SqlParameter("Login", SqlDbType.NVarChar);
            SqlParameter param_Password = new SqlParameter("Password", SqlDbType.NVarChar);

            SqlParameter param_ProxyAddress = new SqlParameter("ProxyAddress", SqlDbType.NVarChar);
            SqlParameter param_ProxyPort = new SqlParameter("ProxyPort", SqlDbType.Int);
            SqlParameter param_UseSSL = new SqlParameter("UseSSL", SqlDbType.Bit);
            SqlParameter param_ProxyLogin = new SqlParameter("ProxyLogin", SqlDbType.NVarChar);
            SqlParameter param_ProxyPassword = new SqlParameter("ProxyPassword", SqlDbType.NVarChar);
            SqlParameter param_ProxyType = new SqlParameter("ProxyType", SqlDbType.TinyInt);
            SqlParameter param_IsRoot = new SqlParameter("IsRoot", SqlDbType.Bit);
            SqlParameter param_RootObjectName = new SqlParameter("RootObjectName", SqlDbType.NVarChar);
            SqlParameter param_RootObjectKey = new SqlParameter("RootObjectKey", SqlDbType.NVarChar);
            SqlParameter param_RootObjectMoRef = new SqlParameter("RootObjectMoRef", SqlDbType.NVarChar);
            SqlParameter param_IsDeleted = new SqlParameter("IsDeleted", SqlDbType.Bit);
            SqlParameter param_IsVirtualCenter = new SqlParameter("IsVirtualCenter", SqlDbType.Bit);
            SqlParameter param_ApiVersion = new SqlParameter("ApiVersion", SqlDbType.NVarChar);
            SqlParameter param_CreationDate = new SqlParameter("CreationDate", SqlDbType.DateTime);
            SqlParameter param_UseCustomCredentials = new SqlParameter("UseCustomCredentials", SqlDbType.Bit);
            // InstanceUuid is the only parameter here with a declared size, 38 characters; the
            // other NVarChar parameters are given no explicit size.
            SqlParameter param_InstanceUuid = new SqlParameter("InstanceUuid", SqlDbType.NVarChar, 38);

            param_TaskID.Value = taskID;
            param_Server.Value = server;
            param_Login.Value = login;
            param_Port.Value = port;

            // The creation time is taken once, when the parameters are built, in UTC, so it does
            // not depend on when the command actually runs.
            param_CreationDate.Value = DateTime.UtcNow;

            

            // An empty or null password is stored as an empty string, not as DBNull. Any other
            // value is replaced by the result of EncryptDataFunc, so the plain text is never bound
            // to the parameter.
            if (string.IsNullOrEmpty(password))
            {
                param_Password.Value = string.Empty;
            }
            else
            {
                param_Password.Value = EncryptDataFunc.Invoke(password);
            }

            

            // Unlike the password, an empty proxy address is sent as DBNull, so "" and null both
            // end up as SQL NULL.
            if (string.IsNullOrEmpty(proxyAddress))
                param_ProxyAddress.Value = DBNull.Value;
            else
                param_ProxyAddress.Value = proxyAddress;

            // Negative ports mean "no proxy port": -1 is sent as NULL, while 0 and any positive
            // port are stored as given.
            if (proxyPort < 0)
                param_ProxyPort.Value = DBNull.Value;
            else
                param_ProxyPort.Value = proxyPort;

            param_UseSSL.Value = useSSL;

            if (string.IsNullOrEmpty(proxyLogin))
                param_ProxyLogin.Value = DBNull.Value;
            else
                param_ProxyLogin.Value = proxyLogin;

            // Same rule as the main password: empty maps to "" and anything else to the
            // EncryptDataFunc result.
            if (string.IsNullOrEmpty(proxyPassword))
            {
                param_ProxyPassword.Value =string.Empty;
            }
            else
            {
                param_ProxyPassword.Value = EncryptDataFunc.Invoke(proxyPassword);
            }

            // The enum value is assigned boxed as it is, not cast to byte the way UpdateContainer
            // does, and the parameter is declared TinyInt.
            param_ProxyType.Value = proxyType;
            param_IsRoot.Value = isRoot;
            // Here only null maps to DBNull; an empty root name, key or MoRef is kept as an empty
            // string.
            param_RootObjectName.Value = rootObjectName != null ? rootObjectName : (object)DBNull.Value;
            param_RootObjectKey.Value = rootObjectKey != null ? rootObjectKey : (object)DBNull.Value;
            param_RootObjectMoRef.Value = rootObjectMoRef != null ? rootObjectMoRef : (object)DBNull.Value;
            param_IsDeleted.Value = isDeleted;
            param_IsVirtualCenter.Value = isVirtualCenter;

            // An empty or null API version is stored as "", never as NULL.
            param_ApiVersion.Value = string.IsNullOrEmpty(apiVersion) ? "" : apiVersion;
            param_UseCustomCredentials.Value = useCustomCredentials;
            param_InstanceUuid.Value = instanceUuid != null ? instanceUuid : (object)DBNull.Value;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand(string.Concat(schemaName, ".", "AddContainer"), conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                cmd.CommandType = CommandType.StoredProcedure;
                // SqlClient binds stored-procedure parameters by name, so the order of this array
                // does not have to match the procedure's declaration.
                cmd.Parameters.AddRange(new SqlParameter[] { param_TaskID, param_ID, param_Server, param_Port, param_Login, param_Password, param_ProxyAddress, param_ProxyPort, param_UseSSL, param_ProxyLogin, param_ProxyPassword, param_ProxyType, param_IsRoot, param_RootObjectName, param_RootObjectKey, param_RootObjectMoRef, param_IsDeleted, param_IsVirtualCenter, param_ApiVersion, param_CreationDate, param_UseCustomCredentials, param_InstanceUuid });

                cmd.ExecuteNonQuery();

                // The output value is read only after ExecuteNonQuery completes. If the procedure
                // left it as DBNull, the (int) cast throws InvalidCastException and no ID is
                // returned.
                result = (int)param_ID.Value;
            }

            return result;
        }

        /// <summary>
        /// Inserts a container through the typed AddContainerHyperV command and returns the ID it
        /// exposes after execution. Proxy settings are not part of this variant.
        /// </summary>
        public int AddContainerHyperV(int taskID, string server, int port, string login, string password, string rootObjectName,
            string rootObjectKey, string rootObjectMoRef, HyperVRootType rootType, string apiVersion, bool isDeleted, bool useCustomCredentials) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (AddContainerHyperV cmd = new AddContainerHyperV(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                // A null API version becomes "", which matches what AddContainer does for null or
                // empty input.
                cmd.ApiVersion = apiVersion == null ? string.Empty : apiVersion;
                cmd.CreationDate = DateTime.UtcNow;
                cmd.IsDeleted = isDeleted;
                cmd.Login = login;
                // The same empty-or-EncryptDataFunc rule applies to the password. Login and the
                // root-object values are assigned as given, with no DBNull mapping in this method.
                cmd.Password = string.IsNullOrEmpty(password) ? string.Empty : EncryptDataFunc.Invoke(password);
                cmd.Port = port;
                cmd.RootObjectKey = rootObjectKey;
                cmd.RootObjectMoRef = rootObjectMoRef;
                cmd.RootObjectName = rootObjectName;
                // The root type enum is passed as its int value.
                cmd.RootType = (int)rootType;
                cmd.Server = server;
                cmd.TaskID = taskID;
                // SSL is hard-coded off here, whatever the caller wants.
                cmd.UseSSL = false;
                cmd.UseCustomCredentials = useCustomCredentials;

                cmd.ExecuteNonQuery();

                // The ID is read from the command only after execution has set it.
                result = cmd.ID;
            }

            return result;
        }

        /// <summary>
        /// Smallest container insert: no port, root object or API version, only the server,
        /// credentials, flags and a UTC creation time. It returns the ID from the command after
        /// execution.
        /// </summary>
        public int AddContainerVCloud(int taskID, string server, string login, string password, bool isDeleted, bool useCustomCredentials) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (AddContainerVCloud cmd = new AddContainerVCloud(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                cmd.CreationDate = DateTime.UtcNow;
                cmd.IsDeleted = isDeleted;
                cmd.Login = login;
                cmd.Password = string.IsNullOrEmpty(password) ? string.Empty : EncryptDataFunc.Invoke(password);
                cmd.Server = server;
                cmd.TaskID = taskID;
                cmd.UseCustomCredentials = useCustomCredentials;

                cmd.ExecuteNonQuery();

                result = cmd.ID;
            }

            return result;
        }

        /// <summary>
        /// Mirrors AddContainerHyperV, with the same fields, the same hard-coded UseSSL=false and
        /// the same password rule. The differences are that there is no API version and that the
        /// root type comes from BackupRootType.
        /// </summary>
        public int AddContainerBackup(int taskID, string server, int port, string login, string password, string rootObjectName,
            string rootObjectKey, string rootObjectMoRef, BackupRootType rootType, bool isDeleted, bool useCustomCredentials) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (AddContainerBackup cmd = new AddContainerBackup(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                cmd.CreationDate = DateTime.UtcNow;
                cmd.IsDeleted = isDeleted;
                cmd.Login = login;
                cmd.Password = string.IsNullOrEmpty(password) ? string.Empty : EncryptDataFunc.Invoke(password);
                cmd.Port = port;
                cmd.RootObjectKey = rootObjectKey;
                cmd.RootObjectMoRef = rootObjectMoRef;
                cmd.RootObjectName = rootObjectName;
                cmd.RootType = (int)rootType;
                cmd.Server = server;
                cmd.TaskID = taskID;
                cmd.UseSSL = false;
                cmd.UseCustomCredentials = useCustomCredentials;

                cmd.ExecuteNonQuery();

                result = cmd.ID;
            }

            return result;
        }

        /// <summary>
        /// Updates the reporting settings of a task and returns the settings ID the command
        /// reports, or -1. Because -1 is sent into ReportingSettingsID, the method can only tell
        /// success from failure by reading that property back after execution.
        /// </summary>
        internal int UpdateReportingSettings(int taskID, DBCommon.ReportsConfig repConfig, string reportsFolderPath, string scriptFileName, bool sendOnlyNonEmpty) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString)) {
                int outParam;

                // Update DB
                {
                    using (UpdateReportingTask cmd = new UpdateReportingTask(conn.Connection)) {
                        cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        // -1 serves both as the value sent to the command and as the failure
                        // marker checked after execution.
                        outParam = -1;

                        cmd.ReportingSettingsID = outParam;
                        cmd.TaskID = taskID;

                        cmd.ReportsFolderPath = reportsFolderPath;
                        cmd.ScriptFileName = scriptFileName;
                        cmd.SendOnlyNonEmpty = sendOnlyNonEmpty;

                        cmd.ReportingObjectType = (int)repConfig.ReportingObjectType;

                        // Each optional ID is assigned only when it has a value. When it is
                        // absent, the command property keeps whatever default the command object
                        // starts with instead of being explicitly nulled.
                        if (repConfig.DashboardId != null) cmd.Dashboard = repConfig.DashboardId.Value;
                        if (repConfig.UserId != null) cmd.User = repConfig.UserId.Value;
                        if (repConfig.AttachDashboard != null) cmd.AttachDashboard = repConfig.AttachDashboard.Value;

                        if (repConfig.SSRSReportId != null) cmd.SSRSReport = repConfig.SSRSReportId.Value;
                        if (repConfig.FolderId != null) cmd.Folder = repConfig.FolderId.Value;
                        if (repConfig.VMRReportId != null) cmd.VMRReport = repConfig.VMRReportId.Value;

                        // The report format is sent as the enum member name from ToString(), not
                        // as its number.
                        cmd.SSRSReportFormat = repConfig.SSRSReportFormat.ToString();

                        cmd.ReportCaption = repConfig.ReportsCaption;

                        result = cmd.ExecuteNonQuery();
                        outParam = cmd.ReportingSettingsID;
                    }

                    // A row count of -1 from ExecuteNonQuery ends the method early with -1, before
                    // the ID is used.
                    if (result == -1)
                        return -1;

                    // From here result holds the settings ID, not a row count, so the check that
                    // follows tests the ID.
                    result = outParam;
                }

                if (result == -1)
                    return -1;

                // Closes the connection explicitly; the using block disposes conn straight
                // afterwards. The early returns above skip this line and leave cleanup to the
                // using block alone.
                conn.Connection.Close();
            }

            return result;
        }

        /// <summary>
        /// Add record to ReportingSettings table
        /// </summary>
        /// <param name="repConfig">reporting settings</param>
        public int AddReportingSettings(DBCommon.ReportsConfig repConfig, string reportsFolderPath, string scriptFileName, bool sendOnlyNonEmpty) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (AddReportingSettings cmd = new AddReportingSettings(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                if (repConfig.DashboardId != null) cmd.Dashboard = repConfig.DashboardId.Value;
                if (repConfig.AttachDashboard != null) cmd.AttachDashboard = repConfig.AttachDashboard.Value;
                if (repConfig.FolderId != null) cmd.Folder = repConfig.FolderId.Value;

                cmd.ReportCaption = repConfig.ReportsCaption;
                cmd.ReportingObjectType = (int)repConfig.ReportingObjectType;

                cmd.ReportsFolderPath = reportsFolderPath;
                cmd.ScriptFileName = scriptFileName;
                cmd.SendOnlyNonEmpty = sendOnlyNonEmpty;

                if (repConfig.SSRSReportId != null) cmd.SSRSReport = repConfig.SSRSReportId.Value;
                cmd.SSRSReportFormat = repConfig.SSRSReportFormat.ToString();
                if (repConfig.UserId != null) cmd.User = repConfig.UserId.Value;
                if (repConfig.VMRReportId != null) cmd.VMRReport = repConfig.VMRReportId.Value;

                cmd.ExecuteNonQuery();

                result = cmd.ID;
            }

            return result;
        }

        /// <summary>
        /// Forwards to the schema-aware overload with REPORTER_PRODUCT_TYPE as the schema.
        /// </summary>
        public int AddEmailMessageSettings(string to, string subject, string cc, string bcc) {
            return AddEmailMessageSettings(REPORTER_PRODUCT_TYPE, to, subject, cc, bcc);
        }

        /// <summary>
        /// Forwards to the schema-aware overload with BUSINESSVIEW_PRODUCT_TYPE as the schema.
        /// </summary>
        public int AddEmailMessageSettingsBV(string to, string subject, string cc, string bcc) {
            return AddEmailMessageSettings(BUSINESSVIEW_PRODUCT_TYPE, to, subject, cc, bcc);
        }

        /// <summary>
        /// Calls "&lt;schemaName&gt;.AddEmailMessageSettings" and returns the new ID from the
        /// output parameter. Each address or subject field is capped at 300 characters by its
        /// parameter declaration.
        /// </summary>
        public int AddEmailMessageSettings(string schemaName, string to, string subject, string cc, string bcc) {
            int result = -1;

            SqlParameter param_ID = new SqlParameter("ID", SqlDbType.Int)
            {
                Direction = ParameterDirection.Output
            };

            SqlParameter param_To = new SqlParameter("To", SqlDbType.NVarChar, 300);
            SqlParameter param_Subject = new SqlParameter("Subject", SqlDbType.NVarChar, 300);
            SqlParameter param_Cc = new SqlParameter("Cc", SqlDbType.NVarChar, 300);
            SqlParameter param_Bcc = new SqlParameter("Bcc", SqlDbType.NVarChar, 300);

            // "to" is assigned as given, with no empty-to-DBNull mapping.
            param_To.Value = to;

            // An empty or null subject, cc or bcc is sent as DBNull, so "" and null end up the
            // same in the database.
            if (string.IsNullOrEmpty(subject))
                param_Subject.Value = DBNull.Value;
            else
                param_Subject.Value = subject;

            if (string.IsNullOrEmpty(cc))
                param_Cc.Value = DBNull.Value;
            else
                param_Cc.Value = cc;

            if (string.IsNullOrEmpty(bcc))
                param_Bcc.Value = DBNull.Value;
            else
                param_Bcc.Value = bcc;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand(string.Concat(schemaName, ".", "AddEmailMessageSettings"), conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(new SqlParameter[] { param_ID, param_To, param_Subject, param_Cc, param_Bcc });
                cmd.ExecuteNonQuery();

                // As in AddContainer, the procedure must set the output ID, or this cast fails.
                result = (int)param_ID.Value;
            }

            return result;
        }

        /// <summary>
        /// Updates a ReporterContainer based on the ContainerID and the relevant parameters
        /// </summary>
        /// <returns>True - if the record has been updated, false otherwise</returns>
        public bool UpdateContainer(int containerID, string container, int port, bool useSSL, string login, string password,
            string proxyAddress, int proxyPort, string proxyLogin, string proxyPassword, ProxyType proxyType,
            bool isRoot, string rootObjectName, string rootObjectKey, string rootObjectMoRef, bool useCustomCredentials, bool isDeleted) {
            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (UpdateContainer cmd = new UpdateContainer(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                cmd.ID = containerID;
                cmd.Server = container;
                cmd.Login = login;
                cmd.Port = port;
                cmd.Password = string.IsNullOrEmpty(password) ? string.Empty : EncryptDataFunc.Invoke(password);
                cmd.ProxyAddress = proxyAddress;
                cmd.ProxyPort = proxyPort;
                cmd.UseSSL = useSSL;
                cmd.ProxyLogin = proxyLogin;
                cmd.ProxyPassword = string.IsNullOrEmpty(proxyPassword) ? string.Empty : EncryptDataFunc.Invoke(proxyPassword);
                // The proxy type is cast to byte for the command.
                cmd.ProxyType = (byte)proxyType;
                cmd.IsRoot = isRoot;
                cmd.RootObjectKey = rootObjectKey;
                cmd.RootObjectMoRef = rootObjectMoRef;
                cmd.RootObjectName = rootObjectName;
                cmd.UseCustomCredentials = useCustomCredentials;
                cmd.IsDeleted = isDeleted;
                cmd.ModificationDate = DateTime.UtcNow;

                // True when at least one row was affected, so an unknown container ID returns
                // false rather than throwing.
                return cmd.ExecuteNonQuery() > 0;
            }
        }


        /// <summary>
        /// Marks a Datastore as "Datastore to ignore" in a record in DB
        /// </summary>
        /// <param name="datastoreID">if &lt; 0 add new record, otherwise edit existing (deprecated)</param>
        /// <param name="name">Datastore to ignore</param>
        /// <param name="container">Container where Datastore to ignore was found</param>
        public bool SetDatastoreToIgnore(int datastoreID, string name, int container) {
            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (SetDatastoreToIgnore cmd = new SetDatastoreToIgnore(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                if (datastoreID >= 0)
                    cmd.ID = datastoreID;
                cmd.TaskContainer = container;
                cmd.Name = name;

                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// Removes a Datastore to ignore from the DB based on its ID
        /// </summary>
        /// <param name="datastoreID">ID of the Datastore to ignore</param>
        public bool DeleteDatastoreToIgnore(int datastoreID) {
            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (DeleteDatastoreToIgnore cmd = new DeleteDatastoreToIgnore(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                cmd.ID = datastoreID;

                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// Updates a container through the typed command and returns the raw affected-row count
        /// rather than a bool, unlike UpdateContainer. UseSSL is forced to false, as on insert.
        /// </summary>
        public int UpdateContainerHyperV(int containerID, string server, int port, string login, string password, string rootObjectName,
            string rootObjectKey, string rootObjectMoRef, HyperVRootType rootType, bool useCustomCredentials, bool isDeleted) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (UpdateContainerHyperV cmd = new UpdateContainerHyperV(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                cmd.ID = containerID;
                cmd.Login = login;
                cmd.ModificationDate = DateTime.UtcNow;
                cmd.Password = string.IsNullOrEmpty(password) ? string.Empty : EncryptDataFunc.Invoke(password);
                cmd.Port = port;
                cmd.RootObjectKey = rootObjectKey;
                cmd.RootObjectMoRef = rootObjectMoRef;
                cmd.RootObjectName = rootObjectName;
                cmd.RootType = (int)rootType;
                cmd.Server = server;
                cmd.UseSSL = false;
                cmd.UseCustomCredentials = useCustomCredentials;
                cmd.IsDeleted = isDeleted;

                result = cmd.ExecuteNonQuery();
            }

            return result;
        }

        /// <summary>
        /// Updates only the server, login, password, flags and modification time, and returns the
        /// raw affected-row count. An empty or null password is stored as "", not left unchanged,
        /// so every call overwrites the stored password.
        /// </summary>
        public int UpdateContainerVCloud(int containerID, string server, string login, string password, bool useCustomCredentials, bool isDeleted) {
            int result = -1;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            using (UpdateContainerVCloud cmd = new UpdateContainerVCloud(conn.Connection)) {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();

                cmd.ID = containerID;
                cmd.Login = login;
                cmd.ModificationDate = DateTime.UtcNow;
                cmd.Password = string.IsNullOrEmpty(password) ? string.Empty : EncryptDataFunc.Invoke(password);
                cmd.Server = server;
                cmd.UseCustomCredentials = useCustomCredentials;
                cmd.IsDeleted = isDeleted;

                result = cmd.ExecuteNonQuery();
            }

            return result;
        }
    }
}
