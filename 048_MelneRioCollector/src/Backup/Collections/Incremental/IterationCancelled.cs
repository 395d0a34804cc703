/*
 * Parameterless callback raised when an iteration is cancelled.
 */
namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void IterationCancelled();
