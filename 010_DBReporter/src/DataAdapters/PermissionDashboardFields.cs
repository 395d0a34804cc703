/*
 * Dashboard permission field names. Besides the ID, User, Role and Deleted fields it shares with
 * the object and report permission classes, it adds PermissionLevel.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PermissionDashboardFields
/// </summary>
public static class PermissionDashboardFields
{
	public const string ID = "ID";
	public const string User = "User";
	public const string Role = "Role";
	public const string Dashboard = "Dashboard";
	public const string Deleted = "Deleted";
	public const string PermissionLevel = "PermissionLevel";
}
