/*
 * Holds the database service instance and the Windows event log shared across the scheduling
 * service, plus the event IDs passed when writing entries. Static fields are initialised before
 * the static constructor runs. The constructor then names the event source from
 * SchedulingSettings.EventSource, but only when a log was created.
 */
using System;
using System.Diagnostics;
using DBPrivate;
using Cyleno.Reporter.Shared.Exceptions;
using SchedulingService.Properties;
using Utilities;
using DBReporter;

namespace SchedulingService
{
    static class ServiceShared
    {
        private static DBService m_DBService = new DBService();
        static readonly EventLog m_EventLog = CreateEventLog();

        public static DBService DBService
        {
            get { return ServiceShared.m_DBService; }
            // Assigning replaces the instance for every later reader of DBService.
            set { ServiceShared.m_DBService = value; }
        }

        public static readonly int EventLogId_Started = 8193;
        public static readonly int EventLogId_Stopped = 8194;
        public static readonly int EventLogId_SqlConnected = 8195;
        public static readonly int EventLogId_StandbyLocal = 8196;
        public static readonly int EventLogId_StandbyRemote = 8197;
        public static readonly int EventLogId_SqlError = 8198;
        public static readonly int EventLogId_InternalError = 8199;

        static ServiceShared()
        {
            if (m_EventLog != null)
                m_EventLog.Source = SchedulingSettings.EventSource;
        }

        /// <summary>
        /// The event log is Windows-only: elsewhere there is none, and each write fails and goes to
        /// the file log (WriteToEventLog).
        /// </summary>
        private static EventLog CreateEventLog()
        {
            try
            {
                return new EventLog();
            }
            catch (PlatformNotSupportedException)
            {
                return null;
            }
        }

        public static void WriteToEventLog(string msg, EventLogEntryType type, int eventId)
        {
            try
            {
                // Failures are not rethrown; only the exception message reaches
                // ReporterLog.LogError.
                m_EventLog.WriteEntry(msg, type, eventId);
            }
            catch (Exception e)
            {
                ReporterLog.LogError(e.Message);
            }
        }

        public static void WriteToEventLog(string msg, int eventId)
        {
            // Writes the entry with Information as its type.
            WriteToEventLog(msg, EventLogEntryType.Information, eventId);
        }
    }
}
