/*
 * Object type field names, with length constants for Name, DisplayName and Comments.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ObjectTypeFields
/// </summary>
public static class ObjectTypeFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	/// <summary>
	/// Name allows 50 while DisplayName allows 300, so a display name copied into Name can overflow
	/// by up to 250 characters.
	/// </summary>
	public const int NameLength = 50;
	public const string InfrastructureID = "InfrastructureID";
	public const string GenericType = "GenericType";
	public const string DisplayName = "DisplayName";
	public const int DisplayNameLength = 300;
	public const string Comments = "Comments";
	public const int CommentsLength = 300;
	public const string ShowInRS = "ShowInRS";
	public const string ShowInChangeManagement = "ShowInChangeManagement";
	public const string CreatedDate = "CreatedDate";
	public const string ShowInBusinessView = "ShowInBusinessView";
}
