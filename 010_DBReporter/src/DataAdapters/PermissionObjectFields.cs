/*
 * Names ID, User, Role, Object and Deleted, the same pattern as the dashboard and report
 * permission classes.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PermissionObjectFields
/// </summary>
public static class PermissionObjectFields
{
	public const string ID = "ID";
	public const string User = "User";
	public const string Role = "Role";
	public const string Object = "Object";
	public const string Deleted = "Deleted";
}
