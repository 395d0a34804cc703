/*
 * Parameterless callback raised when enumeration of a fragment ends.
 */
namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void FragmentEnumerationEnded();
