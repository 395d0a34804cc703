using System;
using Serilog;
using System.Diagnostics;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Service.Properties;

namespace Cyleno.Reporter.Service
{
    internal static class ServiceShared
    {
        private static readonly ILogger EventLogLogger 
            = Cyleno.StructuredLogging.LogProvider.GetLogger("EventLog");
        private static readonly EventLog EventLog = new();
        static ServiceShared()
        {
            Log.Logger = Cyleno.StructuredLogging.LogProvider.GetDefaultLogger();

            // Field initializers run before this constructor body, so the EventLog instance
            // already exists when its Source is set. Every entry is written under the product
            // display name.
            EventLog.Source = EventSource;
        }

        public static readonly int EventLogId_Started = 8193;
        public static readonly int EventLogId_Stopped = 8194;
        public static readonly int EventLogId_SqlConnected = 8195;
        public static readonly int EventLogId_StandbyLocal = 8196;
        public static readonly int EventLogId_StandbyRemote = 8197;
        public static readonly int EventLogId_SqlError = 8198;
        public const int EventLogId_InternalError = 8199;

        public static bool IsBusinessView
        {
            get { return false; }
        }

        public static string EventSource
        {
            get
            {
                // IsBusinessView always returns false, so this always yields ServiceDisplayName.
                return IsBusinessView ? Resources.BVServiceDisplayName : Resources.ServiceDisplayName;
            }
        }

        public static void WriteToEventLog(string msg, EventLogEntryType type, int eventId)
        {
            // A failed write is logged through the "EventLog" logger and never thrown, so callers
            // in start and stop paths keep running.
            try
            {
                EventLog.WriteEntry(msg, type, eventId);
            }
            catch (Exception ex)
            {
                EventLogLogger.FunctionError(ex);
            }
        }

        /// <summary>
        /// Defaults the entry type to Information.
        /// </summary>
        public static void WriteToEventLog(string msg, int eventId)
        {
            WriteToEventLog(msg, EventLogEntryType.Information, eventId);
        }
    }
}
