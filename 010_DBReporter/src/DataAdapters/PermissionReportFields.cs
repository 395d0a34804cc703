/*
 * Names ID, User, Role, Report and Deleted, mirroring PermissionObjectFields with Report in place
 * of Object.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PermissionReportFields
/// </summary>
public static class PermissionReportFields
{
	public const string ID = "ID";
	public const string User = "User";
	public const string Role = "Role";
	public const string Report = "Report";
	public const string Deleted = "Deleted";
}
