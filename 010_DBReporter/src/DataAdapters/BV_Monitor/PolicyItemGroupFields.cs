namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for PolicyItemGroupFields
/// </summary>
public static class PolicyItemGroupFields
{
	public const string ID = "ID";
	public const string PolicyItem = "PolicyItem";
	public const string Group = "Group";
	/// <summary>
	/// Has Deleted where PolicyItemGroupBufferFields has RowModifier; the other columns match.
	/// </summary>
	public const string Deleted = "Deleted";
}
