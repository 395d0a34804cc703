/*
 * Schema-qualified counterparts of ShortTableNames: each of the eight values is the short name
 * with "common." in front, for example License becomes "common.License". Keep the two lists in
 * step when editing either one.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class TableNames
    {
        public static readonly string AdvancedModeConfigurationPerfCounterInfo = "common.AdvancedModeConfigurationPerfCounterInfo";
        public static readonly string Currency = "common.Currency";
        public static readonly string DataSources = "common.DataSources";
        public static readonly string License = "common.License";
        public static readonly string ServerSettings = "common.ServerSettings";
        public static readonly string User = "common.User";
        public static readonly string CylenoProductVersion = "common.CylenoProductVersion";
        public static readonly string vDataSources = "common.vDataSources";
    }
}
