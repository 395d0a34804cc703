/*
 * Runs lists of database cache procedures for a session in three phases: update, commit and
 * rollback. Each public phase first asks the reporter.GetSessionTaskType procedure for the
 * session's task type and returns silently unless that type is allowed. It then returns with a
 * warning if the registry setting disables cache procedures. Otherwise it fetches that phase's
 * procedure names through a getter command and hands them, with an optional @SessionID argument,
 * to DBUtils.ExecuteProcedureList. All commands share the one connection created in the
 * constructor and released by Dispose, and the configured timeout goes to every command built here
 * and to the executor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using DBReporter.DBCommon;
using DBReporter.DBCommon.Utils;
using Serilog;
using MelneRio.Enums;
using Cyleno.StructuredLogging;
using Utilities;

namespace DBReporter.DBClasses
{
  public class RSCacheManager : IDisposable
  {
    static readonly ILogger _logger = LogProvider.GetLogger();
    private TimeSpan m_commandTimeout;
    SqlConnectionExt m_ConnectionExt = null;

    /// <summary>
    /// Task types for which the cache phases run; any other type makes Update, Commit and Rollback
    /// return without doing anything.
    /// </summary>
    IList<ReporterTaskType> m_AllowedTypes = new ReporterTaskType[] 
      { 
        ReporterTaskType.None,
        ReporterTaskType.ScheduledReports
      };

    protected int GetCommandTimeoutSeconds()
    {
      // Rounds the TimeSpan to whole seconds, e.g. 90.6 s gives 91; Convert.ToInt32 throws
      // OverflowException if the value exceeds the int range.
      return Convert.ToInt32(m_commandTimeout.TotalSeconds);
    }

    /// <summary>
    /// Runs a getter command and collects the first column of each row as a procedure name,
    /// skipping NULLs; returns an empty list when there are no rows.
    /// </summary>
    private List<string> GetCacheProcedures(PRBase getterProc)
    {
      if (getterProc == null)
        throw new ArgumentNullException("getterProc");
      getterProc.CommandTimeout = GetCommandTimeoutSeconds();
      List<string> m_list = new List<string>();
      using (SqlDataReader dataReader = getterProc.ExecuteReader())
      {
        if (dataReader.HasRows)
        {
          while (dataReader.Read())
          {
            if (!dataReader.IsDBNull(0))
              m_list.Add(dataReader.GetString(0));
          }
        }
        dataReader.Close();
      }
      return m_list;
    }

    public RSCacheManager(string connectionString, TimeSpan commandTimeout)
    {
      this.m_commandTimeout = commandTimeout;
      m_ConnectionExt = new SqlConnectionExt(connectionString);
    }

    public void Dispose()
    {
      if (m_ConnectionExt != null)
        m_ConnectionExt.Dispose();
    }

    /// <summary>
    /// Each getter below wraps GetCacheProcedures around its own command object on the shared
    /// connection and disposes that command once the names are read.
    /// </summary>
    private List<string> GetUpdateProcedures()
    {
      using (GetCacheUpdateProcedures getCacheUpdateProcedures = new GetCacheUpdateProcedures(m_ConnectionExt.Connection))
        return this.GetCacheProcedures(getCacheUpdateProcedures);
    }
    private List<string> GetCommitProcedures()
    {
      using (GetCacheCommitProcedures getCacheCommitProcedures = new GetCacheCommitProcedures(m_ConnectionExt.Connection))
        return this.GetCacheProcedures(getCacheCommitProcedures);
    }
    private List<string> GetRollbackProcedures()
    {
      using (GetCacheRollbackProcedures getCacheRollbackProcedures = new GetCacheRollbackProcedures(m_ConnectionExt.Connection))
        return this.GetCacheProcedures(getCacheRollbackProcedures);
    }

    private ReporterTaskType GetSessionTaskType(int sessionID)
    {
      SqlParameter m_pSessionID = new SqlParameter("SessionID", SqlDbType.Int);
      // A negative ID is sent as SQL NULL, while zero is sent as 0.
      if (sessionID < 0)
      {
        m_pSessionID.Value = DBNull.Value;
      }
      else
      {
        m_pSessionID.Value = sessionID;
      }

      // The procedure reports the task type through its return value, not through a result set.
      SqlParameter m_returnValue = new SqlParameter("RetVal", SqlDbType.Int);
      m_returnValue.Direction = ParameterDirection.ReturnValue;

      SqlCommand m_getSessionTaskType_command = null;
      try
      {
        m_getSessionTaskType_command = new SqlCommand("reporter.GetSessionTaskType", m_ConnectionExt.Connection);
        m_getSessionTaskType_command.CommandTimeout = GetCommandTimeoutSeconds();
        m_getSessionTaskType_command.CommandType = CommandType.StoredProcedure;

        m_getSessionTaskType_command.Parameters.Add(m_pSessionID);
        m_getSessionTaskType_command.Parameters.Add(m_returnValue);

        m_getSessionTaskType_command.ExecuteNonQuery();

        if (m_returnValue.Value != DBNull.Value) 
        {
          // Casts the returned int to the enum; a value with no named member still converts
          // without error.
          return (ReporterTaskType)m_returnValue.Value;
        }
      }
      finally
      {
        if (m_getSessionTaskType_command != null)
        {
          m_getSessionTaskType_command.Parameters.Clear();
          m_getSessionTaskType_command.Dispose();
        }
      }
      // Reached only when the return value was NULL; a database error propagates from
      // ExecuteNonQuery instead.
      throw new Exception("Can not get Task type for Session: " + sessionID.ToString());
    }

    private bool Check(int sessionID)
    {
      var sessionTaskType = GetSessionTaskType(sessionID);
      return m_AllowedTypes.Contains(sessionTaskType);
    }

    private Dictionary<string, object> toParamDic(int sessionID)
    {
      Dictionary<string, object> procedureParams = new Dictionary<string, object>();
      // Only positive IDs become a @SessionID argument; for zero or a negative ID an empty
      // dictionary is passed on.
      if (sessionID > 0)
      {
        procedureParams.Add("@SessionID", sessionID);
      }
      return procedureParams;
    }

    public void Update(int sessionID)
    {
      // The task type check runs before the setting check, so an unknown session still throws even
      // when cache procedures are disabled.
      if (!Check(sessionID)) { return; }
      if (!ReporterRegistrySettings.ExecuteRsCacheProcedures)
      {
        _logger.Warn("[RSCacheManager] Executing cache procedures disabled. Update procedures does not execute.");
        return;
      }
      _logger.Info("[RSCacheManager] Update SSRS cache, sessionID: " + sessionID.ToString());
      List<string> procedureList = GetUpdateProcedures();

      _logger.Info("[RSCacheManager] Update procedures count: " + procedureList.Count.ToString());

      SqlConnection conn = m_ConnectionExt.Connection;
      DBUtils.ExecuteProcedureList(procedureList, toParamDic(sessionID), conn, m_commandTimeout);
    }

    public void Rollback(int sessionID)
    {
      // Same sequence as Update, but with the rollback procedure list.
      if (!Check(sessionID)) { return; }
      if (!ReporterRegistrySettings.ExecuteRsCacheProcedures)
      {
        _logger.Warn("[RSCacheManager] Executing cache procedures disabled. Rollback procedures does not execute.");
        return;
      }
      _logger.Info("[RSCacheManager] Rollback SSRS cache, sessionID: " + sessionID.ToString());
      List<string> procedureList = GetRollbackProcedures();

      _logger.Info("[RSCacheManager] Rollback procedures count: " + procedureList.Count.ToString());

      SqlConnection conn = m_ConnectionExt.Connection;
      DBUtils.ExecuteProcedureList(procedureList, toParamDic(sessionID), conn, m_commandTimeout);
    }

    public void Commit(int sessionID)
    {
      // Same sequence as Update, but with the commit procedure list.
      if (!Check(sessionID)) { return; }
      if (!ReporterRegistrySettings.ExecuteRsCacheProcedures)
      {
        _logger.Warn("[RSCacheManager] Executing cache procedures disabled. Commit procedures does not execute.");
        return;
      }
      _logger.Info("[RSCacheManager] Commit SSRS cache, sessionID: " + sessionID.ToString());
      List<string> procedureList = GetCommitProcedures();

      _logger.Info("[RSCacheManager] Commit procedures count: " + procedureList.Count.ToString());

      SqlConnection conn = m_ConnectionExt.Connection;
      DBUtils.ExecuteProcedureList(procedureList, toParamDic(sessionID), conn, m_commandTimeout);
    }
  }
}
