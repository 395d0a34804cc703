namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_ReportTagFields
/// </summary>
public static class rs_ReportTagFields
{
	/// <summary>
	/// Two columns only, ReportTagList and rs_ReportDefinition, and no ID constant.
	/// </summary>
	public const string ReportTagList = "ReportTagList";
	public const string rs_ReportDefinition = "rs_ReportDefinition";
}
