/*
 * Provides field names for categories as string constants equal to their identifiers, with each
 * length constant placed right after the field it goes with.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for CategoryFields
/// </summary>
public static class CategoryFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 100;
	public const string DefaultAttributeName = "DefaultAttributeName";
	/// <summary>
	/// DefaultAttributeName allows 100 while AttributeName allows 255, so a value moved from
	/// AttributeName into DefaultAttributeName can be up to 155 characters too long.
	/// </summary>
	public const int DefaultAttributeNameLength = 100;
	public const string AttributeName = "AttributeName";
	public const int AttributeNameLength = 255;
	public const string Deleted = "Deleted";
	public const string ObjectType = "ObjectType";
	public const string ShowDashboardUncategorized = "ShowDashboardUncategorized";
	public const string GroupType = "GroupType";
	public const string Modified = "Modified";
	public const string ModifiedBy = "ModifiedBy";
	public const int ModifiedByLength = 255;
	public const string Infrastructure = "Infrastructure";
	public const string ByTags = "ByTags";
	public const string caldeRexSync = "caldeRexSync";
}
