namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_ReportTagListFields
/// </summary>
public static class rs_ReportTagListFields
{
	public const string ID = "ID";
	public const string Tag = "Tag";
	/// <summary>
	/// Tag text longer than 2048 characters does not fit this column.
	/// </summary>
	public const int TagLength = 2048;
}
