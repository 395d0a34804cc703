/*
 * Reads and updates task and task-session records in SQL Server through one command class per
 * operation. Most public methods open their own SqlConnectionExt, set the command timeout from
 * GetCommandTimeoutSeconds, execute, and map reader columns by ordinal into TaskSession objects.
 * The session readers share one column layout: ordinals 0–6 are id, start, end, task id, task
 * name, task type and a byte status, followed by a flag or log columns. Session-changing methods
 * serialize on the static mSessionSyncLock. ClearFailedSessionData also holds
 * DBWriter.WriteSyncMutex while it rolls back a session tree and commits each session as failed,
 * and CloseAllProcessingSessions runs it for every uncommitted session.
 */
using DBCommon;
using DBReporter.DataAdapters;
using DBReporter.DBClasses;
using System;
using System.Collections;
using System.Collections.Generic;
using MelneRio.Enums;
using Microsoft.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Utilities;
using System.Data;

namespace DBPrivate
{
  public partial class DBProvider
  {
    /// <summary>
    /// Uses a connection the caller has opened and does not close it. The requested ids reach the
    /// command as a single comma-joined string, not as separate parameters, and each result row
    /// becomes one TaskSession without logs.
    /// </summary>
    private static List<TaskSession> GetSessionsWithoutLogsByIDs(
      SqlConnection sqlConnection,
      IEnumerable<int> sessionIds)
    {
      List<TaskSession> taskSessionList = new List<TaskSession>();
      // For example, ids {3, 5, 9} become "3,5,9", with no spaces, unlike the ", " separator used
      // by doClearFailedSessionData.
      string sessionIDsStr = string.Join(",", sessionIds);
      using (GetSessionsWithoutLogsByIDs withoutLogsByIDs = new GetSessionsWithoutLogsByIDs(sqlConnection))
      {
        withoutLogsByIDs.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
        withoutLogsByIDs.SessionIDsStr = sessionIDsStr;
        using (SqlDataReader sqlDataReader = withoutLogsByIDs.ExecuteReader())
        {
          // Rows are advanced through QueryRepeater.Read rather than the reader's own Read.
          // Ordinal 6 must be a byte column, because GetByte is used before the cast to
          // SessionStatus, and ordinal 7 is read as a boolean.
          while (QueryRepeater.Read(sqlDataReader))
          {
            TaskSession taskSession = new TaskSession();
            taskSession.SessionID = sqlDataReader.GetInt32(0);
            taskSession.StartDate = sqlDataReader.GetDateTime(1);
            taskSession.EndDate = sqlDataReader.GetDateTime(2);
            taskSession.TaskID = sqlDataReader.GetInt32(3);
            taskSession.TaskName = sqlDataReader.GetString(4);
            taskSession.TaskType = (ReporterTaskType) sqlDataReader.GetInt32(5);
            taskSession.Status = (SessionStatus) sqlDataReader.GetByte(6);
            taskSession.IsCloudConnectAvailaible = sqlDataReader.GetBoolean(7);
            taskSessionList.Add(taskSession);
          }
        }
      }
      return taskSessionList;
    }

    /// <summary>
    /// Turns the infrastructure into an optional task-type filter for GetLastSession and returns
    /// every row the command yields, in reader order. The three EnterpriseManager variants share
    /// one filter value.
    /// </summary>
    public List<TaskSession> GetLastSession(DataSets.Infrastructures infrastructure)
    {
      int? nullable1;
      switch (infrastructure)
      {
        case DataSets.Infrastructures.BackupServer:
          nullable1 = new int?(7);
          break;
        case DataSets.Infrastructures.VirtualInfrastructure:
          // An empty int? means the filter is never assigned below, so the command runs with its
          // TaskType left at whatever default the command class holds.
          nullable1 = new int?();
          break;
        case DataSets.Infrastructures.EnterpriseManager:
        case DataSets.Infrastructures.EnterpriseManagerBackup:
        case DataSets.Infrastructures.EnterpriseManagerCloud:
          nullable1 = new int?(8);
          break;
        case DataSets.Infrastructures.Cloud:
          nullable1 = new int?(9);
          break;
        case DataSets.Infrastructures.Undefined:
          nullable1 = new int?(0);
          break;
        case DataSets.Infrastructures.VBCloud:
          nullable1 = new int?(-1);
          break;
        default:
          // Reached by any enum value not listed above, including integers cast to the enum. The
          // exception is raised before any connection is opened.
          throw new Exception("Unknown infrastructure type.");
      }
      List<TaskSession> taskSessionList = new List<TaskSession>();
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (GetLastSession getLastSession = new GetLastSession(sqlConnectionExt.Connection))
        {
          getLastSession.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
          int? nullable2 = nullable1;
          // The filter is assigned only when a value was mapped, which keeps VirtualInfrastructure
          // distinct from Undefined, whose value is 0.
          if (nullable2.HasValue)
            getLastSession.TaskType = nullable2.Value;
          SqlDataReader sqlDataReader = getLastSession.ExecuteReader();
          while (QueryRepeater.Read(sqlDataReader))
          {
            TaskSession taskSession = new TaskSession();
            taskSession.SessionID = sqlDataReader.GetInt32(0);
            taskSession.StartDate = sqlDataReader.GetDateTime(1);
            taskSession.EndDate = sqlDataReader.GetDateTime(2);
            taskSession.TaskID = sqlDataReader.GetInt32(3);
            taskSession.TaskName = sqlDataReader.GetString(4);
            taskSession.TaskType = (ReporterTaskType) sqlDataReader.GetInt32(5);
            taskSession.Status = (SessionStatus) sqlDataReader.GetByte(6);
            taskSession.IsCloudConnectAvailaible = sqlDataReader.GetBoolean(7);
            taskSessionList.Add(taskSession);
          }
          // The reader is closed explicitly because it is not wrapped in a using block. The
          // command and the connection are then disposed by their using blocks.
          sqlDataReader.Close();
        }
      }
      return taskSessionList;
    }

    /// <summary>
    /// Passes false for includeInvisible.
    /// </summary>
    public List<TaskSession> GetTaskSessionsWithoutLogs(
      int startRow,
      int count,
      DBProvider.OrderColumn orderColumn)
    {
      return this.GetTaskSessionsWithoutLogs(startRow, count, orderColumn, false);
    }

    /// <summary>
    /// Opens a connection only for the duration of the static overload, which does the reading. The
    /// empty list created first is replaced by that overload's result.
    /// </summary>
    public List<TaskSession> GetTaskSessionsWithoutLogs(
      int startRow,
      int count,
      DBProvider.OrderColumn orderColumn,
      bool includeInvisible)
    {
      List<TaskSession> taskSessionList = new List<TaskSession>();
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        taskSessionList = DBProvider.GetTaskSessionsWithoutLogs(sqlConnectionExt.Connection, startRow, count, orderColumn, includeInvisible);
      return taskSessionList;
    }

    /// <summary>
    /// startRow and count go to the command unchanged, so the command decides the paging.
    /// orderColumn is narrowed to a byte before it is sent.
    /// </summary>
    private static List<TaskSession> GetTaskSessionsWithoutLogs(
      SqlConnection sqlConnection,
      int startRow,
      int count,
      DBProvider.OrderColumn orderColumn,
      bool includeInvisible)
    {
      List<TaskSession> taskSessionList = new List<TaskSession>();
      using (GetTaskSessionsWithoutLogs withoutLogs = new GetTaskSessionsWithoutLogs(sqlConnection))
      {
        withoutLogs.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
        withoutLogs.startRow = startRow;
        withoutLogs.count = count;
        withoutLogs.orderColumn = (byte) orderColumn;
        withoutLogs.includeInvisible = includeInvisible;
        SqlDataReader sqlDataReader = withoutLogs.ExecuteReader();
        while (((DbDataReader) sqlDataReader).Read())
        {
          TaskSession taskSession = new TaskSession();
          taskSession.SessionID = sqlDataReader.GetInt32(0);
          taskSession.StartDate = sqlDataReader.GetDateTime(1);
          taskSession.EndDate = sqlDataReader.GetDateTime(2);
          taskSession.TaskID = sqlDataReader.GetInt32(3);
          taskSession.TaskName = sqlDataReader.GetString(4);
          taskSession.TaskType = (ReporterTaskType) sqlDataReader.GetInt32(5);
          taskSession.Status = (SessionStatus) sqlDataReader.GetByte(6);
          // Dashboard is read by column name rather than by ordinal. DBNull becomes a null int?,
          // and any other value is unboxed with (int), which throws InvalidCastException if the
          // column is not a 32-bit int.
          object obj = ((DbDataReader) sqlDataReader)["Dashboard"];
          taskSession.Dashboard = obj != DBNull.Value ? new int?((int) obj) : new int?();
          // The raw name from ordinal 4 is replaced by improveTaskName's result for the row's task
          // type. This reader does not read the boolean at ordinal 7 that the other list readers
          // use.
          taskSession.TaskName = DBProvider.improveTaskName(taskSession.TaskName, taskSession.TaskType);
          taskSessionList.Add(taskSession);
        }
        sqlDataReader.Close();
      }
      return taskSessionList;
    }

    /// <summary>
    /// Returns null when the command yields no row. Otherwise the first row supplies the session
    /// fields, and every row, including the first, may carry one log entry in ordinals 7–9.
    /// </summary>
    public TaskSession GetPreviousSuccessfulTaskSession(int sessionID, int taskID)
    {
      try
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (GetPreviousSuccessfulTaskSession successfulTaskSession = new GetPreviousSuccessfulTaskSession(sqlConnectionExt.Connection))
          {
            successfulTaskSession.SessionID = sessionID;
            successfulTaskSession.TaskID = taskID;
            SqlDataReader sqlDataReader = successfulTaskSession.ExecuteReader();
            TaskSession taskSession = (TaskSession) null;
            if (((DbDataReader) sqlDataReader).Read())
            {
              taskSession = new TaskSession();
              taskSession.SessionID = sqlDataReader.GetInt32(0);
              taskSession.StartDate = sqlDataReader.GetDateTime(1);
              taskSession.EndDate = sqlDataReader.GetDateTime(2);
              taskSession.TaskID = sqlDataReader.GetInt32(3);
              taskSession.TaskName = sqlDataReader.GetString(4);
              taskSession.TaskType = (ReporterTaskType) sqlDataReader.GetInt32(5);
              taskSession.Status = (SessionStatus) sqlDataReader.GetByte(6);
              // A null log id in the first row means the session has no logs, and reading stops
              // after that row. Otherwise the do/while turns the current row and every remaining
              // row into log entries. Session fields on the later rows are ignored.
              if (!((DbDataReader) sqlDataReader).IsDBNull(7))
              {
                do
                {
                  TaskSessionLog taskSessionLog = new TaskSessionLog();
                  taskSessionLog.ID = sqlDataReader.GetInt32(7);
                  taskSessionLog.Details = sqlDataReader.GetString(8);
                  // A null log timestamp is stored as DateTime.MinValue rather than left unset.
                  taskSessionLog.LogDateTime = !((DbDataReader) sqlDataReader).IsDBNull(9) ? sqlDataReader.GetDateTime(9) : DateTime.MinValue;
                  taskSession.LogList.Add(taskSessionLog);
                }
                while (((DbDataReader) sqlDataReader).Read());
              }
            }
            ((DbDataReader) sqlDataReader).Close();
            // The return runs inside both using blocks, so the command and the connection are
            // disposed after the reader is closed.
            return taskSession;
          }
        }
      }
      catch (DataBaseLockedException ex)
      {
        throw ex;
      }
      catch (SqlException ex)
      {
        throw ex;
      }
      catch (SqlNullValueException ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Runs a parameterless non-query and discards the affected-row count.
    /// </summary>
    public void ClearBackupServerTasksUnderEM()
    {
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (ClearBackupServerTasksUnderEM serverTasksUnderEm = new ClearBackupServerTasksUnderEM(sqlConnectionExt.Connection))
        {
          serverTasksUnderEm.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
          serverTasksUnderEm.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Returns null when no session has this id. Log timestamps are filled because the command
    /// passed to ReadTaskSession is a GetSession.
    /// </summary>
    public TaskSession GetSessionWithLogById(int taskSessionID)
    {
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (GetSession getSession = new GetSession(sqlConnectionExt.Connection))
        {
          getSession.taskSessionID = taskSessionID;
          return DBProvider.ReadTaskSession((PRBase) getSession);
        }
      }
    }

    /// <summary>
    /// Shared by any PRBase command whose result has the session-with-logs layout, with session
    /// fields in ordinals 0–6 and log id, details and time in 7–9. It sets the timeout itself, so
    /// callers only assign their parameters. Rows are consumed the same way as in
    /// GetPreviousSuccessfulTaskSession.
    /// </summary>
    private static TaskSession ReadTaskSession(PRBase sqlCmd)
    {
      TaskSession taskSession = (TaskSession) null;
      sqlCmd.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
      SqlDataReader sqlDataReader = sqlCmd.ExecuteReader();
      if (((DbDataReader) sqlDataReader).Read())
      {
        taskSession = new TaskSession();
        taskSession.SessionID = sqlDataReader.GetInt32(0);
        taskSession.StartDate = sqlDataReader.GetDateTime(1);
        taskSession.EndDate = sqlDataReader.GetDateTime(2);
        taskSession.TaskID = sqlDataReader.GetInt32(3);
        taskSession.TaskName = sqlDataReader.GetString(4);
        taskSession.TaskType = (ReporterTaskType) sqlDataReader.GetInt32(5);
        taskSession.Status = (SessionStatus) sqlDataReader.GetByte(6);
        if (!((DbDataReader) sqlDataReader).IsDBNull(7))
        {
          do
          {
            TaskSessionLog taskSessionLog = new TaskSessionLog();
            taskSessionLog.ID = sqlDataReader.GetInt32(7);
            taskSessionLog.Details = sqlDataReader.GetString(8);
            // The timestamp is read only when the command is a GetSession and the value is not
            // null. For any other PRBase command every log gets DateTime.MinValue, even if ordinal
            // 9 holds a date.
            taskSessionLog.LogDateTime = sqlCmd is GetSession && !((DbDataReader) sqlDataReader).IsDBNull(9) ? sqlDataReader.GetDateTime(9) : DateTime.MinValue;
            taskSession.LogList.Add(taskSessionLog);
          }
          while (((DbDataReader) sqlDataReader).Read());
        }
      }
      ((DbDataReader) sqlDataReader).Close();
      return taskSession;
    }

    /// <summary>
    /// Returns ExecuteNonQuery's count. The status enum is narrowed to a byte for the command.
    /// </summary>
    public int SetTaskStatus(int taskID, DBCommon.TaskStatus taskStatus)
    {
      int num = 0;
      try
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (SetTaskStatus setTaskStatus = new SetTaskStatus(sqlConnectionExt.Connection))
          {
            setTaskStatus.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
            setTaskStatus.TaskID = taskID;
            setTaskStatus.TaskStatus = (byte) taskStatus;
            num = setTaskStatus.ExecuteNonQuery();
          }
        }
      }
      catch (DataBaseLockedException ex)
      {
        throw ex;
      }
      catch (SqlException ex)
      {
        throw ex;
      }
      catch (SqlNullValueException ex)
      {
        throw ex;
      }
      return num;
    }

    /// <summary>
    /// Passes a null taskOptions, so the overload below never assigns TaskOptions on the command.
    /// </summary>
    public int SetImmediately(int taskID, bool bImmediately)
    {
      return this.SetImmediately(taskID, bImmediately, new int?());
    }

    public int SetImmediately(int taskID, bool bImmediately, int? taskOptions)
    {
      int num = 0;
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (SetImmediatelyFlag immediatelyFlag = new SetImmediatelyFlag(sqlConnectionExt.Connection))
        {
          immediatelyFlag.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
          immediatelyFlag.TaskID = taskID;
          immediatelyFlag.Immediately = bImmediately;
          // TaskOptions is assigned only when the caller supplied a value, so a null leaves the
          // command's own default in place.
          int? nullable = taskOptions;
          if (nullable.HasValue)
            immediatelyFlag.TaskOptions = nullable.Value;
          num = immediatelyFlag.ExecuteNonQuery();
        }
      }
      return num;
    }

    /// <summary>
    /// Reads the command's result property only after ExecuteNonQuery returns, which is when the
    /// value produced by the execution is available. No command timeout is assigned here, unlike
    /// most methods in this class.
    /// </summary>
    public bool GetStartAggregatePropertiesTask()
    {
      bool flag = false;
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (GetStartAggregatePropertiesTask propertiesTask = new GetStartAggregatePropertiesTask(sqlConnectionExt.Connection))
        {
          propertiesTask.ExecuteNonQuery();
          flag = propertiesTask.result;
        }
      }
      return flag;
    }

    public bool GetStartBusinessViewTask()
    {
      bool flag = false;
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (GetStartBusinessViewTask businessViewTask = new GetStartBusinessViewTask(sqlConnectionExt.Connection))
        {
          businessViewTask.ExecuteNonQuery();
          flag = businessViewTask.result;
        }
      }
      return flag;
    }

    /// <summary>
    /// The flag is given to the command through its constructor rather than through a property.
    /// </summary>
    public void SetStartAggregatePropertiesTask(bool value)
    {
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (SetStartAggregatePropertiesTask aggregatePropertiesTask = new SetStartAggregatePropertiesTask(sqlConnectionExt.Connection, value))
          aggregatePropertiesTask.ExecuteNonQuery();
      }
    }

    public void SetStartBusinessViewTask(bool value)
    {
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (SetStartBusinessViewTask businessViewTask = new SetStartBusinessViewTask(sqlConnectionExt.Connection, value))
          businessViewTask.ExecuteNonQuery();
      }
    }

    /// <summary>
    /// The command is disposed when the private overload returns, because that overload is called
    /// inside the using block.
    /// </summary>
    public int UpdateTask(int taskID, string name, bool isDeleted, string description, ReporterTaskType taskType)
    {
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (UpdateTask cmd = new UpdateTask(sqlConnectionExt.Connection))
          return this.UpdateTask(taskID, name, isDeleted, description, taskType, new DBProvider.UpdateTask_Wrapper(cmd));
      }
    }

    private int UpdateTask(
      int taskID,
      string name,
      bool isDeleted,
      string description,
      ReporterTaskType taskType,
      DBProvider.UpdateTask_Wrapper cmdWrap)
    {
      // Init must run before Execute, since Execute sends whatever the wrapper was initialized
      // with.
      cmdWrap.Init(taskID, name, isDeleted, description, taskType);
      return cmdWrap.Execute(DBProvider.GetCommandTimeoutSeconds());
    }

    /// <summary>
    /// The deletion time is taken in UTC at the moment of the call, not from the database clock.
    /// The return value is the affected-row count.
    /// </summary>
    public int DeleteTask(int taskID, bool removeContainerIfIsLast)
    {
      int num = -1;
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (MarkTaskAsDeleted markTaskAsDeleted = new MarkTaskAsDeleted(sqlConnectionExt.Connection))
        {
          markTaskAsDeleted.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
          markTaskAsDeleted.TaskID = taskID;
          markTaskAsDeleted.RemoveContainer = removeContainerIfIsLast;
          markTaskAsDeleted.DeletionDate = DateTime.UtcNow;
          num = markTaskAsDeleted.ExecuteNonQuery();
        }
      }
      return num;
    }

    /// <summary>
    /// Holds mSessionSyncLock across opening the connection and adding the session, so it cannot
    /// interleave within this process with the other locked session methods here.
    /// </summary>
    public int BeginSession(
      int taskID,
      bool bManually,
      DateTime startDateTime,
      bool bVisible,
      int? parentSessionID)
    {
      int num = -1;
      lock (DBProvider.mSessionSyncLock)
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
          num = this.BeginSession(taskID, bManually, startDateTime, bVisible, parentSessionID, sqlConnectionExt.Connection);
      }
      return num;
    }

    /// <summary>
    /// Does not take mSessionSyncLock and does not open or close sqlConn. The caller owns the
    /// connection and any serialization.
    /// </summary>
    public int BeginSession(
      int taskID,
      bool bManually,
      DateTime startDateTime,
      bool bVisible,
      int? parentSessionID,
      SqlConnection sqlConn)
    {
      using (AddSession addSession = new AddSession(sqlConn))
        return this.BeginSession(taskID, bManually, startDateTime, bVisible, parentSessionID, new DBProvider.AddSession_Wrapper(addSession));
    }

    private int BeginSession(
      int taskID,
      bool bManually,
      DateTime startDateTime,
      bool bVisible,
      int? parentSessionID,
      DBProvider.AddSession_Wrapper cmd_wrap)
    {
      // The wrapper is initialized with every argument before Execute, and its return value is
      // passed back unchanged.
      cmd_wrap.Init(taskID, bManually, startDateTime, bVisible, parentSessionID);
      return cmd_wrap.Execute(DBProvider.GetCommandTimeoutSeconds());
    }

    /// <summary>
    /// Groups the command's rows by TaskServer.ServerName. Each row supplies an int, a string, a
    /// lowercased string and an int to the TaskServer constructor, and the caller's connection is
    /// left open.
    /// </summary>
    public StringKeyLowCaseDictionary<List<TaskServer>> GetProcessingServers(
      SqlConnection sqlConn,
      ReporterTaskType taskType)
    {
      List<TaskServer> serverTasks = (List<TaskServer>) null;
      StringKeyLowCaseDictionary<List<TaskServer>> keyLowCaseDictionary = new StringKeyLowCaseDictionary<List<TaskServer>>();
      using (GetProcessingContainers processingContainers = new GetProcessingContainers(sqlConn))
      {
        processingContainers.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
        processingContainers.TaskType = (byte) taskType;
        using (SqlDataReader sqlDataReader = processingContainers.ExecuteReader())
        {
          while (((DbDataReader) sqlDataReader).Read())
          {
            TaskServer taskServer = new TaskServer(sqlDataReader.GetInt32(0), sqlDataReader.GetString(1), sqlDataReader.GetString(2).ToLower(), sqlDataReader.GetInt32(3));
            // When the lookup yields null, a new list is stored under that name, so all rows with
            // the same name end up in one list in reader order. For example, rows for A, B, A give
            // two keys, and A holds two servers.
            keyLowCaseDictionary.TryGetValue(taskServer.ServerName, out serverTasks);
            if (serverTasks == null)
            {
              serverTasks = new List<TaskServer>();
              keyLowCaseDictionary.Add(taskServer.ServerName, serverTasks);
            }
            serverTasks.Add(taskServer);
          }
        }
      }
      return keyLowCaseDictionary;
    }

    /// <summary>
    /// Serialized with the other session methods through mSessionSyncLock, and the status is
    /// narrowed to a byte.
    /// </summary>
    public int SetSessionStatus(int sessionId, SessionStatus sessionStatus)
    {
      int num = 0;
      lock (DBProvider.mSessionSyncLock)
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (SetSessionStatus setSessionStatus = new SetSessionStatus(sqlConnectionExt.Connection))
          {
            setSessionStatus.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
            setSessionStatus.SessionID = sessionId;
            setSessionStatus.StatusID = (byte) sessionStatus;
            num = setSessionStatus.ExecuteNonQuery();
          }
        }
      }
      return num;
    }

    /// <summary>
    /// Runs a parameterless non-query under mSessionSyncLock and returns its affected-row count.
    /// </summary>
    public int InitFirstSession()
    {
      int num = 0;
      lock (DBProvider.mSessionSyncLock)
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (InitFirstSession initFirstSession = new InitFirstSession(sqlConnectionExt.Connection))
          {
            initFirstSession.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
            num = initFirstSession.ExecuteNonQuery();
          }
        }
      }
      return num;
    }

    /// <summary>
    /// Serialized through mSessionSyncLock. The progress value is narrowed with (byte), so in an
    /// unchecked context values outside 0–255 wrap; for example, 300 becomes 44 and -1 becomes 255.
    /// </summary>
    public int SetSessionProgress(int sessionID, int progress)
    {
      int num = 0;
      lock (DBProvider.mSessionSyncLock)
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (SetSessionProgress setSessionProgress = new SetSessionProgress(sqlConnectionExt.Connection))
          {
            setSessionProgress.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
            setSessionProgress.SessionID = sessionID;
            setSessionProgress.Progress = (byte) progress;
            num = setSessionProgress.ExecuteNonQuery();
          }
        }
      }
      return num;
    }

    /// <summary>
    /// Holds mSessionSyncLock for the whole pass. For each uncommitted session id it clears data,
    /// marks the session Failed with the task reset to normal, and then calls AddDBWriterSession.
    /// An exception from any session stops the loop, and later ids are left unprocessed.
    /// </summary>
    public int CloseAllProcessingSessions(string logStr)
    {
      int num = 0;
      lock (DBProvider.mSessionSyncLock)
      {
        List<int> uncommitedSessionList = this.GetUncommitedSessionList();
        if (uncommitedSessionList.Count > 0)
        {
          foreach (int sessionID in uncommitedSessionList)
          {
            this.ClearFailedSessionData(sessionID, logStr, SessionStatus.Failed, true, true);
            AddDBWriterSession(sessionID);
          }
        }
      }
      return num;
    }

    /// <summary>
    /// Returns the non-null ints from the first column in reader order, or an empty list when there
    /// are no rows.
    /// </summary>
    public List<int> GetTaskSubsessions(int parentSessionID)
    {
      List<int> intList = new List<int>();
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (GetTaskSubsessions getTaskSubsessions = new GetTaskSubsessions(sqlConnectionExt.Connection, parentSessionID))
        {
          getTaskSubsessions.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
          SqlDataReader sqlDataReader = getTaskSubsessions.ExecuteReader();
          if (((DbDataReader) sqlDataReader).HasRows)
          {
            while (((DbDataReader) sqlDataReader).Read())
            {
              if (!((DbDataReader) sqlDataReader).IsDBNull(0))
                intList.Add(sqlDataReader.GetInt32(0));
            }
          }
          ((DbDataReader) sqlDataReader).Close();
        }
      }
      return intList;
    }

    /// <summary>
    /// Returns the first non-null value from the first column. It returns -1 when there are no rows
    /// or every value is null.
    /// </summary>
    public int GetAggregatePropertiesTaskID()
    {
      using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
      {
        using (GetAggregatePropertiesTaskID propertiesTaskId = new GetAggregatePropertiesTaskID(sqlConnectionExt.Connection))
        {
          propertiesTaskId.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
          SqlDataReader sqlDataReader = propertiesTaskId.ExecuteReader();
          if (((DbDataReader) sqlDataReader).HasRows)
          {
            while (((DbDataReader) sqlDataReader).Read())
            {
              if (!((DbDataReader) sqlDataReader).IsDBNull(0))
                return sqlDataReader.GetInt32(0);
            }
          }
          ((DbDataReader) sqlDataReader).Close();
        }
      }
      return -1;
    }

    /// <summary>
    /// Logs DataBaseLockedException and SqlException and then rethrows them with a bare throw,
    /// which keeps the original stack trace. Null ids are skipped.
    /// </summary>
    private List<int> GetUncommitedSessionList()
    {
      List<int> intList = new List<int>();
      try
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (GetUncommitedSessionList uncommitedSessionList = new GetUncommitedSessionList(sqlConnectionExt.Connection))
          {
            uncommitedSessionList.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
            SqlDataReader sqlDataReader = uncommitedSessionList.ExecuteReader();
            if (((DbDataReader) sqlDataReader).HasRows)
            {
              while (((DbDataReader) sqlDataReader).Read())
              {
                if (!((DbDataReader) sqlDataReader).IsDBNull(0))
                  intList.Add(sqlDataReader.GetInt32(0));
              }
            }
            ((DbDataReader) sqlDataReader).Close();
          }
        }
      }
      catch (DataBaseLockedException ex)
      {
        BaseLog.WriteError((Exception) ex);
        throw;
      }
      catch (SqlException ex)
      {
        BaseLog.WriteError((Exception) ex);
        throw;
      }
      return intList;
    }

    /// <summary>
    /// Blocks until DBWriter.WriteSyncMutex is acquired, and the finally releases it on the same
    /// thread, as a Mutex requires. For OneTouch tasks only the given session is committed as
    /// failed. For other tasks the session and its subsessions are rolled back one by one. The
    /// result sums the clear count and every commit count.
    /// </summary>
    public int ClearFailedSessionData(
      int sessionID,
      string logMessage,
      SessionStatus sessionStatus,
      bool setTaskStatusToNormal,
      bool clearData)
    {
      BaseLog.WriteInfo("[ClearFailedSessionData] Waiting mWriteSyncLock...");
      DBReporter.DBWriter.WriteSyncMutex.WaitOne();
      try
      {
        BaseLog.WriteInfo("[ClearFailedSessionData] Entered to lock section.");
        int num = 0;
        DBCommon.TaskSession sessionWithLogById = this.GetSessionWithLogById(sessionID);
        if (sessionWithLogById.TaskType != ReporterTaskType.OneTouch)
        {
          // Marking the task Rollback happens only when data is cleared, and before any deletion.
          if (clearData)
            this.SetTaskStatus(sessionWithLogById.TaskID, DBCommon.TaskStatus.Rollback);
          List<int> taskSubsessions = Common.GetTaskSubsessions(sessionID);
          List<int> intList = new List<int>();
          intList.Add(sessionID);
          if (taskSubsessions != null && taskSubsessions.Count > 0)
            intList.AddRange((IEnumerable<int>) taskSubsessions);
          // Sorting and then reversing processes ids from highest to lowest. For example, session
          // 10 with subsessions 11 and 12 gives [12, 11, 10], and both the deletion and the
          // rollback loop use that order.
          intList.Sort();
          intList.Reverse();
          if (clearData)
          {
            BaseLog.WriteInfo("Clear session data...");
            num = this.doClearFailedSessionData(intList);
            BaseLog.WriteInfo("Cleared.");
          }
          else
            BaseLog.WriteInfo("clearData is false.");
          foreach (int failedSessionId in intList)
          {
            try
            {
              // Status Failed is logged as an Error with "has failed". Any other status is logged
              // as a Warning with "was canceled by user".
              this.AddLog(failedSessionId, sessionStatus != SessionStatus.Failed ? Severity.Warning : Severity.Error, string.Format("Collection {0}. Performing rollback to the previous session state...", (object) (sessionStatus == SessionStatus.Failed ? "has failed" : "was canceled by user")));
              SSRS.RollbackSSRSCache(failedSessionId);
              this.AddLog(failedSessionId, Severity.Information, "Rollback to the previous session state has been completed.");
            }
            catch
            {
              // A rollback failure is logged and rethrown, so the remaining ids are not processed.
              this.AddLog(failedSessionId, Severity.Information, "Rollback to the previous session state has failed.");
              throw;
            }
            finally
            {
              // Runs even when the rollback throws, so a session whose rollback failed is still
              // committed before the exception propagates.
              num += this.CommitFailedSession(failedSessionId, logMessage, sessionStatus != SessionStatus.Failed ? Severity.Warning : Severity.Error, setTaskStatusToNormal, sessionStatus);
            }
          }
        }
        else
          num += this.CommitFailedSession(sessionID, logMessage, sessionStatus != SessionStatus.Failed ? Severity.Warning : Severity.Error, setTaskStatusToNormal, sessionStatus);
        return num;
      }
      finally
      {
        DBReporter.DBWriter.WriteSyncMutex.ReleaseMutex();
      }
    }

    /// <summary>
    /// The ids are joined with ", ", so [12, 11, 10] becomes "12, 11, 10", and a null list sends an
    /// empty string. Database errors are logged and rethrown, and otherwise the affected-row count
    /// is returned.
    /// </summary>
    private int doClearFailedSessionData(List<int> taskSessionIDs)
    {
      int num = -1;
      string str = string.Empty;
      if (taskSessionIDs != null)
        str = string.Join(", ", taskSessionIDs);
      try
      {
        using (SqlConnectionExt sqlConnectionExt = new SqlConnectionExt(DBProvider.ConnectionString))
        {
          using (ClearFailedSessionData failedSessionData = new ClearFailedSessionData(sqlConnectionExt.Connection))
          {
            failedSessionData.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
            failedSessionData.TaskSessionIDs = str;
            num = failedSessionData.ExecuteNonQuery();
          }
        }
      }
      catch (DataBaseLockedException ex)
      {
        BaseLog.WriteError((Exception) ex);
        throw;
      }
      catch (SqlException ex)
      {
        BaseLog.WriteError((Exception) ex);
        throw;
      }
      return num;
    }
  }
}
