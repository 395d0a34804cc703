/*
 * Lists eight unqualified object names whose values match their field names; TableNames holds the
 * same eight keys with each value prefixed by "common.".
 */
namespace DBReporter.DataAdapters.Common
{
    public static class ShortTableNames
    {
        public static readonly string AdvancedModeConfigurationPerfCounterInfo = "AdvancedModeConfigurationPerfCounterInfo";
        public static readonly string Currency = "Currency";
        public static readonly string DataSources = "DataSources";
        public static readonly string License = "License";
        public static readonly string ServerSettings = "ServerSettings";
        public static readonly string User = "User";
        public static readonly string CylenoProductVersion = "CylenoProductVersion";
        public static readonly string vDataSources = "vDataSources";
    }
}
