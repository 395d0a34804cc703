namespace MelneRio.Collector.Backup.Collections.Incremental;

/// <summary>
/// What an iteration passes its query along with the bounds (IterationQuery); no caller reads a member of it.
/// </summary>
internal class QueryInfo
{
}
