/*
 * Field names for a tag rename history row. Each Old field has a New counterpart with the same
 * length: 500 for both category and value.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

public static class TagRenameHistoryFields
{
	public const string ID = "ID";
	public const string UtcTime = "UtcTime";
	public const string TagID = "TagID";
	public const string HostID = "HostID";
	public const string OldTagCategory = "OldTagCategory";
	public const int OldTagCategoryLength = 500;
	public const string OldTagValue = "OldTagValue";
	public const int OldTagValueLength = 500;
	/// <summary>
	/// OldEnabled, OldCategoryID and OldGroupID mirror the Enabled, CategoryID and GroupID names in
	/// PreviousTagFields, as do the matching New fields.
	/// </summary>
	public const string OldEnabled = "OldEnabled";
	public const string OldCategoryID = "OldCategoryID";
	public const string OldGroupID = "OldGroupID";
	public const string NewTagCategory = "NewTagCategory";
	public const int NewTagCategoryLength = 500;
	public const string NewTagValue = "NewTagValue";
	public const int NewTagValueLength = 500;
	public const string NewEnabled = "NewEnabled";
	public const string NewCategoryID = "NewCategoryID";
	public const string NewGroupID = "NewGroupID";
}
