/*
 * Callback carrying log lines, format arguments, an action name and a log entry kind.
 */
using System;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void IterationLog(string[] lines, Object[] arguments, string action, ELogEntry entry) ;
