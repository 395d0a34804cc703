/*
 * Property field names as string constants equal to their identifiers, with a length constant
 * after each text field that has one.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PropertyFields
/// </summary>
public static class PropertyFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 255;
	public const string ReportName = "ReportName";
	public const int ReportNameLength = 255;
	public const string ReportNameSuffix = "ReportNameSuffix";
	/// <summary>
	/// ReportName and ReportNameSuffix each allow 255, so together they can reach 510 characters,
	/// which is beyond DisplayNameLength's 300.
	/// </summary>
	public const int ReportNameSuffixLength = 255;
	public const string DisplayName = "DisplayName";
	public const int DisplayNameLength = 300;
	public const string Comments = "Comments";
	public const int CommentsLength = 300;
	public const string ShowInRS = "ShowInRS";
	public const string ShowInChangeManagement = "ShowInChangeManagement";
	public const string IsAggregate = "IsAggregate";
	public const string ValueType = "ValueType";
	public const int ValueTypeLength = 100;
	public const string CreatedDate = "CreatedDate";
	public const string ShowInVisio = "ShowInVisio";
}
