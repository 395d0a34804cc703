/*
 * Folder field names, with lengths of 400 for Name and 300 for TenantSID. rs_ReportFields and
 * vmr_ReportFields both name a field rs_Folder.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_FolderFields
/// </summary>
public static class rs_FolderFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 400;
	public const string Parent = "Parent";
	public const string OverwriteChildSchedule = "OverwriteChildSchedule";
	public const string Deleted = "Deleted";
	public const string IsSystem = "IsSystem";
	public const string User = "User";
	public const string TenantSID = "TenantSID";
	public const int TenantSIDLength = 300;
}
