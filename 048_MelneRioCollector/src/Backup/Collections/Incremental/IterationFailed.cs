/*
 * Callback that receives the exception that made an iteration fail.
 */
using System;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void IterationFailed(Exception exception);
