namespace DBReporter.DataAdapters.BusinessView;

/// <summary>
/// Summary description for ApprovalTypeFields
/// </summary>
public static class ApprovalTypeFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	/// <summary>
	/// Same 100-character name limit as BV_Monitor.ApprovalTypeFields.
	/// </summary>
	public const int NameLength = 100;
}
