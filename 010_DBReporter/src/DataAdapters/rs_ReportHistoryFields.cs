/*
 * History field names with both rs_Report and vmr_Report fields, and a length of 200 for UserBy.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_ReportHistoryFields
/// </summary>
public static class rs_ReportHistoryFields
{
	public const string rs_Report = "rs_Report";
	public const string vmr_Report = "vmr_Report";
	public const string Date = "Date";
	public const string UserBy = "UserBy";
	public const int UserByLength = 200;
	public const string ReportTemplate = "ReportTemplate";
}
