/*
 * Setting names for this namespace as string constants equal to their identifiers, with lengths
 * for the CSV path and script. DBReporter.DataAdapters holds another ServerSettingsFields with a
 * different set, and only SizeMeasureValues appears in both. If code imports both namespaces, an
 * unqualified reference to ServerSettingsFields is ambiguous and must be qualified.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

public static class ServerSettingsFields
{
	public const string SizeMeasureValues = "SizeMeasureValues";
	public const string ReadOnlyMode = "ReadOnlyMode";
	public const string DashboardGroupNumber = "DashboardGroupNumber";
	public const string CSVSyncronizationPath = "CSVSyncronizationPath";
	public const int CSVSyncronizationPathLength = 2048;
	public const string EnableCSVSyncronizationScript = "EnableCSVSyncronizationScript";
	public const string CSVSyncronizationScript = "CSVSyncronizationScript";
	public const int CSVSyncronizationScriptLength = 2048;
	public const string UseFlashCharts = "UseFlashCharts";
	public const string HideDashboardVM = "HideDashboardVM";
	public const string HideDashboardHost = "HideDashboardHost";
	public const string HideDashboardStorage = "HideDashboardStorage";
	public const string HideDashboardCluster = "HideDashboardCluster";
	public const string ClearWebCache = "ClearWebCache";
	public const string SortByName = "SortByName";
	public const string UseTags = "UseTags";
}
