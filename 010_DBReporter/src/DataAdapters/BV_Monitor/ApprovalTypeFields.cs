namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for ApprovalTypeFields
/// </summary>
public static class ApprovalTypeFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	/// <summary>
	/// Approval type names are limited to 100 characters.
	/// </summary>
	public const int NameLength = 100;
}
