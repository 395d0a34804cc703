/*
 * String constants name the group fields, each value equal to its identifier. Four of the text
 * fields have a length constant placed right after them.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for GroupFields
/// </summary>
public static class GroupFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 255;
	public const string Description = "Description";
	public const int DescriptionLength = 500;
	public const string Category = "Category";
	public const string Deleted = "Deleted";
	public const string FriendlyName = "FriendlyName";
	public const int FriendlyNameLength = 255;
	public const string Email = "Email";
	public const int EmailLength = 255;
	public const string NotifyPeriod = "NotifyPeriod";
}
