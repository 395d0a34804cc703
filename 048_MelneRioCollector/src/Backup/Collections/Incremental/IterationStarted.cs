/*
 * Parameterless callback raised when an iteration starts.
 */
namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void IterationStarted();
