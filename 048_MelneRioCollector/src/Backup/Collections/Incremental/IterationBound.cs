/*
 * Callback that reports a bound value of type T.
 */
namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void IterationBound<T>(T bound);
