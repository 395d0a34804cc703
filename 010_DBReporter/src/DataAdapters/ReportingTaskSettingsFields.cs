/*
 * Field names for reporting task settings, with lengths for the folder path, script file name,
 * SSRS report format and caption. Dashboard, User, SSRSReport, Folder and VMRReport sit side by
 * side as separate fields. The constants record only names, not which combinations of them are
 * valid.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ReportingTaskSettingsFields
/// </summary>
public static class ReportingTaskSettingsFields
{
	public const string ID = "ID";
	public const string SaveReportsToFolder = "SaveReportsToFolder";
	public const string ReportsFolderPath = "ReportsFolderPath";
	public const int ReportsFolderPathLength = 256;
	public const string ScriptFileName = "ScriptFileName";
	public const int ScriptFileNameLength = 256;
	public const string SendOnlyNonEmpty = "SendOnlyNonEmpty";
	public const string ReportingObjectType = "ReportingObjectType";
	public const string Dashboard = "Dashboard";
	public const string User = "User";
	public const string SSRSReport = "SSRSReport";
	public const string Folder = "Folder";
	public const string VMRReport = "VMRReport";
	public const string SSRSReportFormat = "SSRSReportFormat";
	/// <summary>
	/// SSRSReportFormat allows only 10 characters, far below the 256 allowed for ReportsFolderPath
	/// and ScriptFileName.
	/// </summary>
	public const int SSRSReportFormatLength = 10;
	public const string ReportCaption = "ReportCaption";
	public const int ReportCaptionLength = 300;
	public const string AttachDashboard = "AttachDashboard";
}
