/*
 * Names the ID, the creation date and three report fields: ReportPDF, ReportEXCEL and ReportCSV.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for LicenseReportFields
/// </summary>
public static class LicenseReportFields
{
	public const string ID = "ID";
	public const string CreationDate = "CreationDate";
	public const string ReportPDF = "ReportPDF";
	public const string ReportEXCEL = "ReportEXCEL";
	public const string ReportCSV = "ReportCSV";
}
