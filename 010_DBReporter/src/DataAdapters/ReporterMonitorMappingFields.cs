namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ReporterMonitorMappingFields
/// </summary>
public static class ReporterMonitorMappingFields
{
	/// <summary>
	/// Only two columns are defined here, and there is no ID constant.
	/// </summary>
	public const string ReporterObjectID = "ReporterObjectID";
	public const string MonitorObjectID = "MonitorObjectID";
}
