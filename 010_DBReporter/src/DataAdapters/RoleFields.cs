/*
 * Role field names. NameLength is 340 and DescriptionLength is 500, and each follows the field it
 * goes with.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for RoleFields
/// </summary>
public static class RoleFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 340;
	public const string Description = "Description";
	public const int DescriptionLength = 500;
	public const string Deleted = "Deleted";
}
