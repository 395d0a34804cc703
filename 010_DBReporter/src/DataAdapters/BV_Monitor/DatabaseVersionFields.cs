namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for DatabaseVersionFields
/// </summary>
public static class DatabaseVersionFields
{
	/// <summary>
	/// One lower-case column name, also defined in BusinessView.DatabaseVersionFields.
	/// </summary>
	public const string current_version = "current_version";
}
