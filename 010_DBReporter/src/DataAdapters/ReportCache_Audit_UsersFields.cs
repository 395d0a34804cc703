namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ReportCache_Audit_UsersFields
/// </summary>
public static class ReportCache_Audit_UsersFields
{
	public const string ID = "ID";
	/// <summary>
	/// ID has a 512-character length here, unlike the other ID columns.
	/// </summary>
	public const int IDLength = 512;
	public const string Initiator = "Initiator";
	public const int InitiatorLength = 512;
}
