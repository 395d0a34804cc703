/*
 * Parameterless callback raised when enumeration of a fragment starts.
 */
namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate void FragmentEnumerationStarted();
