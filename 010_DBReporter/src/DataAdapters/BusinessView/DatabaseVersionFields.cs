namespace DBReporter.DataAdapters.BusinessView;

/// <summary>
/// Summary description for DatabaseVersionFields
/// </summary>
public static class DatabaseVersionFields
{
	/// <summary>
	/// Holds the single current_version column, as BV_Monitor.DatabaseVersionFields does.
	/// </summary>
	public const string current_version = "current_version";
}
