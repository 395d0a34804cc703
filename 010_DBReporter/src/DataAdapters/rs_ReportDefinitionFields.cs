/*
 * Report definition field names, with a length constant after each text field that has one.
 * rs_ReportFields and rs_ReportTagFields each carry a field named rs_ReportDefinition, which is
 * this class's name without Fields.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_ReportDefinitionFields
/// </summary>
public static class rs_ReportDefinitionFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 300;
	public const string DisplayName = "DisplayName";
	public const int DisplayNameLength = 300;
	public const string Definition = "Definition";
	/// <summary>
	/// Definition is -1, while Name and DisplayName share 300 and UID takes 100.
	/// </summary>
	public const int DefinitionLength = -1;
	public const string Visible = "Visible";
	public const string ReportType = "ReportType";
	public const string rs_ReportDefinitionOwner = "rs_ReportDefinitionOwner";
	public const string CustomChart = "CustomChart";
	public const string Deleted = "Deleted";
	public const string UID = "UID";
	public const int UIDLength = 100;
	public const string State = "State";
	public const int StateLength = 300;
	public const string EnableUICache = "EnableUICache";
	public const string Description = "Description";
	public const int DescriptionLength = 500;
	public const string Infrastructure = "Infrastructure";
}
