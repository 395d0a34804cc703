/*
 * Tag field names, with 500-character lengths for TagCategory and TagValue that match the Old and
 * New tag lengths in TagRenameHistoryFields.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

public static class PreviousTagFields
{
	public const string TagID = "TagID";
	public const string HostID = "HostID";
	public const string Enabled = "Enabled";
	public const string TagCategory = "TagCategory";
	public const int TagCategoryLength = 500;
	public const string TagValue = "TagValue";
	public const int TagValueLength = 500;
	public const string CategoryID = "CategoryID";
	public const string GroupID = "GroupID";
}
