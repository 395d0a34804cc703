/*
 * Parameterless callback raised when an iteration completes.
 */
namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void IterationCompleted();
