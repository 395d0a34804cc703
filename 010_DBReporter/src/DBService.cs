using System;
using System.Collections.Generic;
using MelneRio.Enums;
using Utilities;
using DBReporter.DataObjects;
using DBCommon;

namespace DBReporter
{
    /// <summary>
    /// Stateless facade that forwards every call to DBPrivate.DBProvider; it holds no resources, so
    /// Dispose has nothing to release. The task list and the session log and progress are virtual:
    /// the retriever's shared instance (106 ServiceShared.DBService, settable) may be another.
    /// </summary>
    public class DBService : IDisposable
    {
        /// <summary>
        /// DBService ctor
        /// </summary>
        public DBService()
        {
        }

        /// <summary>
        /// Read through on each access, so callers always see the provider's current value.
        /// </summary>
        public int BindID => DBPrivate.DBProvider.BindID;

        public bool GetBVTagsSyncEnabled()
        {
            BaseLog.WriteInfo($"Get BVSource value...");
            var bVSourceValue = DBPrivate.DBProvider.Common.GetBVSourceValue();

            if (!string.IsNullOrEmpty(bVSourceValue))
            {
                BaseLog.WriteInfo($"Value: {bVSourceValue}");
                // Only the last character of the stored value counts: "xx1" enables sync, while
                // "xx0" or "1x" does not.
                return bVSourceValue[bVSourceValue.Length - 1].Equals('1');
            }

            // Null and empty both mean sync is off; the warning tells the two cases apart in the
            // log.
            BaseLog.WriteWarn(bVSourceValue == null ? "Value is null." : "Value is empty string.");
            return false;
        }

        public void CheckUntrustedConstraints()
        {
            DBPrivate.DBProvider.Common.CheckUntrustedConstraints();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Get Server metadata (guid, VCInstanceUUID, vc hostname...)
        /// </summary>
        /// <returns>ServiceInfoRow</returns>
        public ServiceInfo GetServiceOwnerInfo()
        {
            return DBPrivate.DBProvider.Common.GetServiceOwnerInfo();
        }

        /// <summary>
        /// Get all tasks independent on VC
        /// </summary>
        /// <returns>Task list</returns>
        public virtual List<Task> GetAllTasks()
        {
            return DBPrivate.DBProvider.Common.GetTasks();
        }


        /// <summary>
        /// Clears session data (after timeout or process break)
        /// </summary> 
        private int ClearFailedSessionData(ReporterTaskType taskType, int SessionId, SessionStatus sessionStatus, bool clearData)
        {
            // Starts at -1, so the result is one less than the count from
            // FillLatestObjectProperties, e.g. 5 rows gives 4.
            int rowsAffected = -1;

            // Clearing runs before the fill steps below, so the rebuilt properties, mapping and
            // tree cache reflect the cleared session. The null argument and false flag are fixed
            // here whatever the caller passes.
            DBPrivate.DBProvider.Common.ClearFailedSessionData(SessionId, null, sessionStatus, false, clearData);

            // Only this fill step adds to the returned count; the mapping and tree cache refreshes
            // are not counted.
            rowsAffected += DBPrivate.DBProvider.Common.FillLatestObjectProperties();
            DBPrivate.DBProvider.Common.FillReporterMonitorMapping();
            DBPrivate.DBProvider.Common.FillUITreeCache();

            return rowsAffected;
        }

        /// <summary>
        /// Get session (for specified task) by SessionID
        /// </summary> 
        public TaskSession GetSession(ReporterTaskType taskType, int sessionID)
        {
            // Looks up the session by id alone; the task type is not passed on.
            return DBPrivate.DBProvider.Common.GetSessionWithLogById(sessionID);
        }

        /// <summary>
        /// Adds log entry
        /// </summary> 
        public virtual int AddLog(ReporterTaskType taskType, int sessionID, Severity severity, string details)
        {
            return DBPrivate.DBProvider.Common.AddLog(sessionID, severity, details);
        }

        /// <summary>
        /// Updates session progress 
        /// </summary> 
        public virtual int SetSessionProgress(ReporterTaskType taskType, int sessionID, int progress)
        {
            return DBPrivate.DBProvider.Common.SetSessionProgress(sessionID, progress);
        }

        /// <summary>
        /// Gets e-mail notification settings
        /// </summary>
        public EMailNotificationSettings GetEMailNotificationSettings()
        {
            return DBPrivate.DBProvider.Common.GetEmailNotifSetting();
        }

        /// <summary>
        /// Tries connect to sql server with current connection string
        /// </summary>
        /// <param name="message">Message with information about exception</param>
        /// <returns>true, if connection was created, otherwise - false</returns>
        public bool TryConnectToSqlServer(out string message)
        {
            return DBPrivate.DBProvider.Common.TryConnectToSqlServer(out message);
        }

        public int InitFirstSession()
        {
            return DBPrivate.DBProvider.Common.InitFirstSession();
        }


        /// <summary>
        /// Get server settings
        /// </summary>
        /// <returns>Server settings</returns>
        public ServerSettingsRow GetServerSettings()
        {
            // Always asks the provider with the flag set to true.
            return DBPrivate.DBProvider.Common.GetServerSettings(true);
        }

        /// <summary>
        /// Get server settings for Service and Reporter
        /// </summary>
        /// <returns></returns>
        public DataObjects.Common.ServerSettingsRow GetCommonServerSettings()
        {
            return DBPrivate.DBProvider.Common.GetCommonServerSettings();
        }

        public string GetDataBaseSize()
        {
            return DBPrivate.DBProvider.Common.GetDataBaseSize();
        }
    }

    /// <summary>
    /// Flag holder with public fields and no logic; every flag defaults to false.
    /// </summary>
    public class EventCollectingConfig
    {
        public bool ignoreRootLinkProperties;
        public bool ignoreVMFiles;
        public bool ignoreParentPropertyForRoot;
    }
}
