/*
 * Report field names, with a length after most text fields. The rs_ReportDefinition and rs_Folder
 * strings match the names of the definition and folder classes without Fields.
 * rs_ReportHistoryFields and rs_ReportParameterValueFields each have an rs_Report field.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_ReportFields
/// </summary>
public static class rs_ReportFields
{
	public const string ID = "ID";
	public const string Definition = "Definition";
	public const int DefinitionLength = -1;
	public const string rs_ReportDefinition = "rs_ReportDefinition";
	public const string Deleted = "Deleted";
	public const string rs_ReportOwner = "rs_ReportOwner";
	public const string Author = "Author";
	public const int AuthorLength = 200;
	public const string Description = "Description";
	public const int DescriptionLength = 1024;
	public const string DisplayName = "DisplayName";
	public const int DisplayNameLength = 200;
	public const string ReportID = "ReportID";
	public const int ReportIDLength = 200;
	public const string rs_Folder = "rs_Folder";
	public const string SampleSignature = "SampleSignature";
	public const int SampleSignatureLength = 1024;
	public const string SID = "SID";
	/// <summary>
	/// SIDLength is 160 here but 184 in the resolved permission classes.
	/// </summary>
	public const int SIDLength = 160;
	public const string Publish = "Publish";
}
