/*
 * Holds the service's shared logging setup and its event IDs. The static constructor points
 * Serilog's global logger at the default structured logger. Event-log writes all go through one
 * lazily made EventLog whose source is the service's display name. A failed write is caught and
 * passed to the logger named "EventLog", so callers can write entries without guarding them.
 */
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
        // Made at the first write, so that where there is no event log (it is Windows-only) the failure is
        // one of the writes, which are logged and never thrown, rather than of the type's initialization.
        private static readonly Lazy<EventLog> EventLog = new(() => new EventLog { Source = EventSource });
        static ServiceShared()
        {
            // This runs before the first use of any member, so the global logger is set before any
            // entry is written.
            Log.Logger = Cyleno.StructuredLogging.LogProvider.GetDefaultLogger();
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
                // IsBusinessView returns false, so the source is always
                // Resources.ServiceDisplayName.
                return IsBusinessView ? Resources.BVServiceDisplayName : Resources.ServiceDisplayName;
            }
        }

        public static void WriteToEventLog(string msg, EventLogEntryType type, int eventId)
        {
            try
            {
                EventLog.Value.WriteEntry(msg, type, eventId);
            }
            catch (Exception ex)
            {
                EventLogLogger.FunctionError(ex);
            }
        }

        public static void WriteToEventLog(string msg, int eventId)
        {
            // Entries written without a type are recorded as Information.
            WriteToEventLog(msg, EventLogEntryType.Information, eventId);
        }
    }
}
