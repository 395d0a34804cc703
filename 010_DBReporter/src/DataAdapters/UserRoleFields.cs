namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for UserRoleFields
/// </summary>
public static class UserRoleFields
{
	/// <summary>
	/// Same User, Role and Deleted columns as the permission tables, plus ID.
	/// </summary>
	public const string ID = "ID";
	public const string User = "User";
	public const string Role = "Role";
	public const string Deleted = "Deleted";
}
