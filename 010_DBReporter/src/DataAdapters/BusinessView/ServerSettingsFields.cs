/*
 * Name strings for settings values, mostly flags with no length; only the CSV path and CSV script
 * names have limits, each 2048.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    /// <summary>
    /// Shares its simple name with ServerSettingsFields in DBReporter.DataAdapters.Common, so a
    /// file importing both namespaces must qualify the class name or get an ambiguity error.
    /// </summary>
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
        /// <summary>
        /// The five dashboard and display names from here on, plus ClearWebCache, SortByName and
        /// UseTags, have no length constants.
        /// </summary>
        public const string UseFlashCharts = "UseFlashCharts";
        public const string HideDashboardVM = "HideDashboardVM";
        public const string HideDashboardHost = "HideDashboardHost";
        public const string HideDashboardStorage = "HideDashboardStorage";
        public const string HideDashboardCluster = "HideDashboardCluster";
        public const string ClearWebCache = "ClearWebCache";
        public const string SortByName = "SortByName";
        public const string UseTags = "UseTags";
    }
}
