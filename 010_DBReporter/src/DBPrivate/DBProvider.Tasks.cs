/*
 * Loads reporter data from SQL Server: property dictionaries, a monitored VM count, session pages,
 * and the full task list. Each public method that queries the database opens its own connection.
 * GetTasks is the main path. Under a lock it uses one connection: FillCommonTaskInformation turns
 * each task row into a typed Task keyed by ID, and the later steps attach containers and datastore
 * exclusions to those objects, so each step relies on the dictionary the earlier ones filled. The
 * other methods are single-command helpers that map reader columns onto row objects and put
 * defaults in place of NULLs.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using DBReporter.DataAdapters;
using DBReporter.DataObjects;
using MelneRio.Enums;
using DBCommon;
using DBReporter.DBCommon.Tasks;

namespace DBPrivate
{
    public partial class DBProvider
    {
        /// <summary>
        /// Returns null rather than an empty list when the command yields no rows, so callers must
        /// check for null. CommandBehavior.CloseConnection closes the connection as soon as the
        /// reader is closed, before the using block disposes the wrapper.
        /// </summary>
        public List<DBReporter.DataObjects.PropertyRow> GetPropertyList()
        {
            // The list is created only after HasRows is true, and the while loop only adds when a
            // row was read, so Add never runs on a null list.
            List<DBReporter.DataObjects.PropertyRow> result = null;
            using (var connection = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new dict_GetProperty(connection.Connection))
                {
                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.HasRows)
                    {
                        result = new List<DBReporter.DataObjects.PropertyRow>();
                    }
                    var row = new DBReporter.DataObjects.PropertyRow();
                    while (dr.Read())
                    {
                        row = new DBReporter.DataObjects.PropertyRow();
                        if (!dr.IsDBNull(dr.GetOrdinal("Comments")))
                            row.Comments = dr.GetString(dr.GetOrdinal("Comments"));
                        else
                            row.Comments = string.Empty;
                        if (!dr.IsDBNull(dr.GetOrdinal("ReportName")))
                            row.ReportName = dr.GetString(dr.GetOrdinal("ReportName"));
                        else
                            row.ReportName = string.Empty;
                        if (!dr.IsDBNull(dr.GetOrdinal("ReportNameSuffix")))
                            row.ReportNameSuffix = dr.GetString(dr.GetOrdinal("ReportNameSuffix"));
                        else
                            row.ReportNameSuffix = string.Empty;
                        // A NULL ValueType falls back to the literal "String", while the other
                        // nullable text columns fall back to an empty string.
                        if (!dr.IsDBNull(dr.GetOrdinal("ValueType")))
                            row.ValueType = dr.GetString(dr.GetOrdinal("ValueType"));
                        else
                            row.ValueType = "String";
                        // CreatedDate, ID, Name and the four flag columns are read without a NULL
                        // check, so a NULL in any of them throws SqlNullValueException and aborts
                        // the whole load.
                        row.CreatedDate = dr.GetDateTime(dr.GetOrdinal("CreatedDate"));
                        if (!dr.IsDBNull(dr.GetOrdinal("DisplayName")))
                            row.DisplayName = dr.GetString(dr.GetOrdinal("DisplayName"));
                        else
                            row.DisplayName = string.Empty;
                        row.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                        row.Name = dr.GetString(dr.GetOrdinal("Name"));
                        row.ShowInVisio = dr.GetBoolean(dr.GetOrdinal("ShowInVisio"));
                        row.ShowInChangeManagement = dr.GetBoolean(dr.GetOrdinal("ShowInChangeManagement"));
                        row.ShowInRS = dr.GetBoolean(dr.GetOrdinal("ShowInRS"));
                        row.IsAggregate = dr.GetBoolean(dr.GetOrdinal("IsAggregate"));

                        result.Add(row);
                    }
                    dr.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Same pattern as GetPropertyList: null when there are no rows, otherwise one row per
        /// record. ObjectType is read with GetByte, so the column must be a tinyint.
        /// </summary>
        public List<PropertyObjectTypeRow> GetPropertyObjectTypeRows()
        {
            List<PropertyObjectTypeRow> result = null;
            using (var connection = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new dict_GetPropertyObjectType(connection.Connection))
                {
                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.HasRows)
                    {
                        result = new List<PropertyObjectTypeRow>();
                    }
                    var row = new PropertyObjectTypeRow();
                    while (dr.Read())
                    {
                        row = new PropertyObjectTypeRow();
                        row.Property = dr.GetInt32(dr.GetOrdinal("Property"));
                        row.ObjectType = dr.GetByte(dr.GetOrdinal("ObjectType"));

                        result.Add(row);
                    }
                    dr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the stored procedure's integer RETURN value rather than a result set, and yields
        /// -1 when that value comes back as DBNull. For example, a procedure that returns 42 gives
        /// 42.
        /// </summary>
        internal int GetMaxIDFromSessionByDate(DateTime dateTimeUTC)
        {
            int id = -1;
            using (var connection = new SqlConnectionExt(ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand("reporter.GetMaxIDFromSessionByDate", connection.Connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter parDate = new SqlParameter("Date", SqlDbType.DateTime);
                    parDate.Value = dateTimeUTC;
                    cmd.Parameters.Add(parDate);
                    SqlParameter parResult = new SqlParameter("Result", SqlDbType.Int);
                    // A ReturnValue parameter receives the procedure's RETURN status. Its name
                    // does not have to match anything in the procedure.
                    parResult.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(parResult);
                    cmd.ExecuteNonQuery();
                    if (DBNull.Value != parResult.Value)
                    {
                        id = (int)parResult.Value;
                    }
                }
            }
            return id;
        }

        public void TruncateTable(string tableName)
        {
            using (var connection = new SqlConnectionExt(ConnectionString))
            {
                // Wraps the name in square brackets and doubles every closing bracket inside it,
                // so a name such as a]b becomes [a]]b]. The text is then appended to the reporter
                // schema prefix.
                string quotedTableName = "[" + tableName.Replace("]", "]]") + "]";
                using (SqlCommand cmd = new SqlCommand("truncate table reporter." + quotedTableName, connection.Connection))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
            }
        }
        
        /// <summary>
        /// The count is taken from column 0 of each row read. If several rows came back, the last
        /// one wins. With no rows the result stays 0.
        /// </summary>
        public int GetMonitoredVmCount()
        {
            int nCount = 0;
            try
            {
                using (var connection = new SqlConnectionExt(ConnectionString))
                {
                    using (var cmd = new DBReporter.DataAdapters.Common.GetMonitoredVMCount(connection.Connection))
                    {
                        cmd.CommandTimeout = GetCommandTimeoutSeconds();
                        using (var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    nCount = dr.GetInt32(0);
                                }
                            }
                            dr.Close();
                        }
                    }
                }
            }
            catch (SqlException e)
            {
                throw e;
            }
            catch (SqlNullValueException e)
            {
                throw e;
            }
            return nCount;
        }

        /// <summary>
        /// Static, so every DBProvider instance in the process reads and writes the same value.
        /// </summary>
        public static int BindID { get { return bindID; } set { bindID = value; } }

        /// <summary>
        /// Dictionary values come back in no guaranteed order, and a task appears once even if
        /// several rows share its ID. The SkipPassword flag is only passed on to the container fill
        /// steps.
        /// </summary>
        public List<Task> GetTasks(bool deletedTask, bool deletedContainer, bool deletedRelation, bool SkipPassword = false)
        {
            Dictionary<int, Task> tasks = new Dictionary<int, Task>();
            // Holding mTaskSyncLock for the whole load means callers that lock the same object
            // cannot interleave their fill steps.
            lock (mTaskSyncLock)
            {
                using(var sqlConn = new SqlConnectionExt(ConnectionString))
                {
                    int commandTimeout = GetCommandTimeoutSeconds();
                    // Must run first: it creates the Task objects that every later step looks up
                    // by ID.
                    FillCommonTaskInformation(deletedTask, tasks, sqlConn.Connection, commandTimeout);
                    FillContainersEvteTo(deletedContainer, tasks, sqlConn.Connection, commandTimeout, SkipPassword);
                    // Datastores are attached by searching the containers of EvteTo tasks, so this
                    // step has to follow FillContainersEvteTo; rows whose container is not yet
                    // loaded are dropped.
                    FillDatastoresToIgnore(tasks, sqlConn.Connection, commandTimeout);
                    FillContainersHyperV(deletedContainer, tasks, sqlConn.Connection, commandTimeout, SkipPassword);
                    FillContainersVCloud(deletedContainer, tasks, sqlConn.Connection, commandTimeout, SkipPassword);
                    FillContainersBackup(deletedContainer, tasks, sqlConn.Connection, commandTimeout, SkipPassword);
                }
            }

            return new List<Task>(tasks.Values);
        }

        /// <summary>
        /// Rows whose task ID is not in the dictionary are skipped. A matching task is cast to
        /// ReportingTask, so an ID belonging to a task of another type throws InvalidCastException.
        /// </summary>
        private static void FillReportingSettings(bool deletedTask, Dictionary<int, Task> tasks, SqlConnection sqlConn, int CommandTimeout)
        {
            using (var cmd = new GetReportingTaskSettings(sqlConn))
            {
                cmd.Command.CommandTimeout = CommandTimeout;
                cmd.DeletedTask = deletedTask;
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // The task key column name is built at runtime from ShortTableNames.Task plus
                    // "ID".
                    int TaskID = dr.GetInt32(dr.GetOrdinal(ShortTableNames.Task + "ID"));
                    int id = dr.GetInt32(dr.GetOrdinal("ID"));
                    if (tasks.ContainsKey(TaskID))
                    {
                        ReportingTask rt = (ReportingTask)tasks[TaskID];
                        if (!dr.IsDBNull(dr.GetOrdinal("ReportsFolderPath")))
                            rt.ReportsFolderPath = dr.GetString(dr.GetOrdinal("ReportsFolderPath"));
                        if (!dr.IsDBNull(dr.GetOrdinal("SendOnlyNonEmpty")))
                            rt.SendOnlyNonEmpty = dr.GetBoolean(dr.GetOrdinal("SendOnlyNonEmpty"));
                        if (!dr.IsDBNull(dr.GetOrdinal("ScriptFileName")))
                            rt.ScriptCommand = dr.GetString(dr.GetOrdinal("ScriptFileName"));
                        if (!dr.IsDBNull(dr.GetOrdinal("Dashboard")))
                            rt.RepConfig.DashboardId = dr.GetInt32(dr.GetOrdinal("Dashboard"));
                        if (!dr.IsDBNull(dr.GetOrdinal("User")))
                            rt.RepConfig.UserId = dr.GetInt32(dr.GetOrdinal("User"));
                        if (!dr.IsDBNull(dr.GetOrdinal("AttachDashboard")))
                            rt.RepConfig.AttachDashboard = dr.GetBoolean(dr.GetOrdinal("AttachDashboard"));
                        if (!dr.IsDBNull(dr.GetOrdinal("SSRSReport")))
                            rt.RepConfig.SSRSReportId = dr.GetInt32(dr.GetOrdinal("SSRSReport"));
                        if (!dr.IsDBNull(dr.GetOrdinal("VMRReport")))
                            rt.RepConfig.VMRReportId = dr.GetInt32(dr.GetOrdinal("VMRReport"));
                        if (!dr.IsDBNull(dr.GetOrdinal("Folder")))
                            rt.RepConfig.FolderId = dr.GetInt32(dr.GetOrdinal("Folder"));
                        // ReportingObjectType has no NULL check, unlike the columns around it, so
                        // a NULL here throws.
                        rt.RepConfig.ReportingObjectType = (ReportingObjectTypes)dr.GetInt32(dr.GetOrdinal("ReportingObjectType"));
                        if (!dr.IsDBNull(dr.GetOrdinal("ReportCaption")))
                            rt.RepConfig.ReportsCaption = dr.GetString(dr.GetOrdinal("ReportCaption"));
                        // Enum.Parse accepts a member name or a numeric string and is
                        // case-sensitive. Any other text throws ArgumentException.
                        if (!dr.IsDBNull(dr.GetOrdinal("SSRSReportFormat")))
                            rt.RepConfig.SSRSReportFormat = (SSRSReportFormat)Enum.Parse(typeof(SSRSReportFormat), dr.GetString(dr.GetOrdinal("SSRSReportFormat")));
                    }
                }
                dr.Close();
            }
        }

        /// <summary>
        /// A new settings object is built for every row and assigned only if the task is present. A
        /// later row for the same task replaces the earlier one. To is read without a NULL check.
        /// </summary>
        private static void FillEmailSettings(bool deletedTask, Dictionary<int, Task> tasks, SqlConnection sqlConn, int CommandTimeout)
        {
            using (var cmd = new GetTaskEmailMessageSettings(sqlConn))
            {
                cmd.Command.CommandTimeout = CommandTimeout;
                cmd.DeletedTask = deletedTask;
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    int TaskID = dr.GetInt32(dr.GetOrdinal(ShortTableNames.Task + "ID"));
                    var settings = new Utilities.EMailMessageSettings(string.Empty);
                    settings.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                    settings.To = dr.GetString(dr.GetOrdinal("To"));
                    if (!dr.IsDBNull(dr.GetOrdinal("Subject")))
                        settings.Subject = dr.GetString(dr.GetOrdinal("Subject"));
                    if (!dr.IsDBNull(dr.GetOrdinal("Cc")))
                        settings.Cc = dr.GetString(dr.GetOrdinal("Cc"));
                    if (!dr.IsDBNull(dr.GetOrdinal("Bcc")))
                        settings.Bcc = dr.GetString(dr.GetOrdinal("Bcc"));
                    if (tasks.ContainsKey(TaskID))
                    {
                        ((TaskWithEmailMessageSettings)tasks[TaskID]).MessageSettings = settings;
                    }
                }
                dr.Close();
            }
        }

        /// <summary>
        /// Each row becomes one DatastoresToIgnoreRow that is attached to matching EvteTo
        /// containers. Rows with no matching container are read and discarded.
        /// </summary>
        private static void FillDatastoresToIgnore(Dictionary<int, Task> tasks, SqlConnection sqlConn, int CommandTimeout)
        {
            using (var cmd = new GetDatastoresToIgnore(sqlConn))
            {
                cmd.Command.CommandTimeout = CommandTimeout;
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    var item = new DatastoresToIgnoreRow();
                    item.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                    item.TaskContainer = dr.GetInt32(dr.GetOrdinal("TaskContainer"));
                    item.Name = dr.GetString(dr.GetOrdinal("Name"));
                    // Every EvteTo task's containers are scanned for each row, so the cost grows
                    // with rows × containers; a container ID matching in several tasks receives
                    // the item in each.
                    foreach(Task task in tasks.Values)
                    {
                        // Only EvteTo enumerating tasks are searched, and their containers are
                        // cast to EvteToContainer when the ID matches.
                        if (task.TaskType == ReporterTaskType.EnumeratingEvteToTask)
                        {
                            foreach (ITaskContainer cont in ((EnumeratingTask)task).Containers)
                            {
                                if (cont.ID == item.TaskContainer)
                                {
                                    ((EvteToContainer)cont).DatastoresToIgnore.Add(item);
                                }
                            }
                        }
                    }
                }
                dr.Close();
            }
        }

        /// <summary>
        /// Entry point used by GetTasks. It just delegates to the reporter-specific overload, which
        /// supplies the command.
        /// </summary>
        private static void FillCommonTaskInformation(bool deletedTask, Dictionary<int, Task> tasks, SqlConnection sqlConn       , int commandTimeoutSec)
        {
                FillCommonTaskInformation_Reporter(deletedTask, tasks, sqlConn    , commandTimeoutSec);
        }

        /// <summary>
        /// Wraps the GetTaskCommonInfo command so that the shared reading overload receives the
        /// wrapper instead of the raw command. The command is disposed when this method returns.
        /// </summary>
        private static void FillCommonTaskInformation_Reporter(bool deletedTask, Dictionary<int, Task> tasks, SqlConnection sqlConn, int commandTimeoutSec)
        {
            using (var cmd = new GetTaskCommonInfo(sqlConn))
            {
                var cmdWrap = new GetTaskCommonInfo_Wrapper(cmd);
                FillCommonTaskInformation(deletedTask, tasks, commandTimeoutSec, cmdWrap);
            }
        }

        /// <summary>
        /// Init applies the deleted-task flag and the timeout to the wrapped command, so it must be
        /// called before the command is executed.
        /// </summary>
        private static void FillCommonTaskInformation(bool deletedTask, Dictionary<int, Task> tasks, int commandTimeoutSec, GetTaskCommonInfo_Wrapper cmdWrap)
        {
            cmdWrap.Init(deletedTask, commandTimeoutSec);

            SqlDataReader dr = cmdWrap.SqlCmd.ExecuteReader();

            while (dr.Read())
            {
                Task t;
                var tt = ReporterTaskType.EnumeratingEvteToTask;

                // A NULL TaskType is read as a EvteTo enumerating task, so rows written before the
                // column existed still load.
                if (!dr.IsDBNull(dr.GetOrdinal("TaskType")))   tt = (ReporterTaskType)dr.GetInt32(dr.GetOrdinal("TaskType"));
                // Each supported type gets its own Task subclass. Unsupported types are skipped
                // with continue and never enter the dictionary. An unknown value throws, which
                // aborts the whole GetTasks call.
                switch (tt)
                {
                    case ReporterTaskType.EnumeratingEvteToTask:
                        t = new EnumeratingTask(); 
                        break;
                    case ReporterTaskType.EnumeratingHyperVTask:
                        t = new HyperVTask();
                        break;
                    case ReporterTaskType.EnumeratingBackupTask:
                        t = new BackupTask();
                        break;
                    case ReporterTaskType.PartitioningTask:
                        t = new PartitioningTask();
                        break;
                    case ReporterTaskType.ReportingTask:
                        t = new ReportingTask();
                        break;
                    case ReporterTaskType.DataAdministrationTask:
                        t = new DataAdministrationTask();
                        break;
                    case ReporterTaskType.EnumeratingvCloudTask:
                        t = new vCloudTask();
                        break;
                    case ReporterTaskType.CapacityPlanningTask:
                        t = new CapacityPlanningTask();
                        break;
                    case ReporterTaskType.AggregatePropertiesTask:
                        t = new AggregatePropertiesTask();
                        break;
                    case ReporterTaskType.BusinessViewDataTask:
                        t = new BusinessviewDataTask();
                        break;
                    case ReporterTaskType.LicenseReportTask:
                        t = new LicenseReportTask();
                        break;
                    case ReporterTaskType.ExChangeTask:
                    case ReporterTaskType.FileDumpTask:
                    case ReporterTaskType.SharePointTask:
                    case ReporterTaskType.SqlTask:
                        continue; //the newer task types are not supported in DBReporter
                    case ReporterTaskType.EnumeratingSpcTask:
                        continue;

                    default:
                        throw new Exception("Unknown TaskType");
                }

                // TaskType is set on the new object before the ID lookup. If the ID already
                // exists, the existing object is used instead and keeps its original type; only
                // the common fields below are refreshed.
                t.TaskType = tt;
                t.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                if (tasks.ContainsKey(t.ID))
                {
                    t = tasks[t.ID];
                }
                // The raw name is read first and then passed through improveTaskName, which only
                // changes vCloud task names.
                t.Name = dr.GetString(dr.GetOrdinal("Name"));
                t.Name = improveTaskName(t.Name, t.TaskType);
                t.IsDeleted = dr.GetBoolean(dr.GetOrdinal("IsDeleted"));
                if (!dr.IsDBNull(dr.GetOrdinal("Description")))
                    t.Description = dr.GetString(dr.GetOrdinal("Description"));
                t.CreatedDate = dr.GetDateTime(dr.GetOrdinal("CreatedDate"));
                t.ModificationDate = dr.GetDateTime(dr.GetOrdinal("ModificationDate"));
                // Only new IDs are added. For an existing ID, the fields have already been written
                // onto the stored object through t.
                if (!tasks.ContainsKey(t.ID))
                {
                    tasks.Add(t.ID, t);
                }

            }
            dr.Close();
        }

        /// <summary>
        /// For vCloud tasks whose name starts with "http" and parses as an absolute URI, the name
        /// is replaced by the URI's host part. Text that starts with "http" but is not a valid URI
        /// throws inside the try and is kept unchanged.
        /// </summary>
        private static string improveTaskName(string taskName, ReporterTaskType taskType)
        {
            string result = taskName;
            if (taskType == ReporterTaskType.EnumeratingvCloudTask)
                if (result.StartsWith("http"))
                    try
                    {
                        var uri = new Uri(result);
                        result = uri.Host;
                    }
                    catch (Exception){//not transformable to URI or does not contain host part = leave as it is
                    }

            return result;
        }

        /// <summary>
        /// Splits on spaces, commas and semicolons and drops empty pieces, so "1, 2;3" gives [1, 2,
        /// 3]. A string made only of separators gives null, and a non-numeric piece makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private static List<int> GetIntListFromString(string str)
        {
            string[] cells = str.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (cells != null && cells.Length > 0)
            { 
                List<int> intList = new List<int>();
                foreach (string cell in cells)
                {
                    intList.Add(Convert.ToInt32(cell));
                }
                return intList;
            }
            return null;
        }

        /// <summary>
        /// Returns true when the command reports at least one affected row, false when it affects
        /// none.
        /// </summary>
        public bool UpdateContainersCredentials(string login, string password)
        {
            try
            {
                using (var connection = new SqlConnectionExt(ConnectionString))
                {
                    using (UpdateContainersCredentials cmd = new UpdateContainersCredentials(connection.Connection))
                    {
                        cmd.CommandTimeout = GetCommandTimeoutSeconds();
                        cmd.Login = login;
                        cmd.Pass = password;

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (SqlException e)
            {
                throw e;
            }
            catch (SqlNullValueException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Opens a connection, passes it to the overload that takes a connection, and disposes it
        /// once the list is returned.
        /// </summary>
        public List<TaskSession> GetSessionsWithoutLogsByIDs(IEnumerable<int> sessionIDs)
        {
            using(var conn = new SqlConnectionExt(ConnectionString))
            {
                return GetSessionsWithoutLogsByIDs(
                    conn.Connection, 
                    sessionIDs);
            }
        }

        /// <summary>
        /// Fetches one page of sessions: count rows starting at startRow, sorted by orderColumn.
        /// The list created on the first line is replaced by the helper's result.
        /// </summary>
        public List<TaskSession> GetSessionsWithoutLogs(int startRow, int count, OrderColumn orderColumn, bool includeInvisible, bool includeDerivatives = false)
        {
            List<TaskSession> result = new List<TaskSession>();
            using (var sqlConnExt = new SqlConnectionExt(ConnectionString))
            {
                result = GetSessionsWithoutLogs(sqlConnExt.Connection, startRow, count, orderColumn, includeInvisible, includeDerivatives);
            }
            return result;
        }
        /// <summary>
        /// Shorthand that excludes both invisible and derivative sessions.
        /// </summary>
        public List<TaskSession> GetSessionsWithoutLogs(int startRow, int count, OrderColumn orderColumn)
        {
            return GetSessionsWithoutLogs(startRow, count, orderColumn, false, false);
        }

        private static List<TaskSession> GetSessionsWithoutLogs(SqlConnection sqlConnection, int startRow, int count, OrderColumn orderColumn, bool includeInvisible, bool includeDerivatives = false)
        {
            List<TaskSession> result = new List<TaskSession>();
            using (var cmd = new GetSessionsWithoutLogs(sqlConnection))
            {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                cmd.startRow = startRow;
                cmd.count = count;
                // Convert.ToByte sends the enum's numeric value to the procedure and throws
                // OverflowException if that value is above 255.
                cmd.orderColumn = Convert.ToByte(orderColumn);
                cmd.includeInvisible = includeInvisible;
                cmd.includeDerivatives = includeDerivatives;
                SqlDataReader dataReader = cmd.ExecuteReader();
                while(QueryRepeater.Read(dataReader))
                {
                    TaskSession session = new TaskSession();
                    // Columns are read by position, 0 through 7, so the command's column order
                    // must stay SessionID, StartDate, EndDate, TaskID, TaskName, TaskType, Status,
                    // cloud-connect flag. Status is read as a byte and TaskType as an int.
                    session.SessionID = dataReader.GetInt32(0);
                    session.StartDate = dataReader.GetDateTime(1);
                    session.EndDate =  dataReader.GetDateTime(2);
                    session.TaskID = dataReader.GetInt32(3);
                    session.TaskName = dataReader.GetString(4);
                    session.TaskType = (ReporterTaskType)dataReader.GetInt32(5);
                    session.Status = (SessionStatus)dataReader.GetByte(6);
                    session.IsCloudConnectAvailaible = dataReader.GetBoolean(7);
                    result.Add(session);
                }
                dataReader.Close();
            }
            return result;
        }
    }
}
