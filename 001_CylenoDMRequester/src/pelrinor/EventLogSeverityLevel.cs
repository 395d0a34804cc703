/*
 * Protobuf enum of event log severity levels. The integers are the wire values, and OriginalName
 * keeps the schema names that reflection and JSON formatting use.
 */
using global::Google.Protobuf;
using global::Google.Protobuf.Collections;
using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;

namespace pelrinor
{
    public enum EventLogSeverityLevel
    {
        /// <summary>
        /// Zero is the protobuf default, so an unset severity reads as Unspecified.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_UNSPECIFIED")] Unspecified = 0,
        /// <summary>
        /// From Critical at 1 to Verbose at 5, the numbers grow as severity falls; LogAlways sits
        /// apart at 6.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_CRITICAL")] Critical = 1,
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_ERROR")] Error = 2,
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_WARNING")] Warning = 3,
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_INFORMATIONAL")] Informational = 4,
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_VERBOSE")] Verbose = 5,
        [global::Google.Protobuf.Reflection.OriginalName("EVENT_LOG_SEVERITY_LEVEL_LOG_ALWAYS")] LogAlways = 6,
    }
}
