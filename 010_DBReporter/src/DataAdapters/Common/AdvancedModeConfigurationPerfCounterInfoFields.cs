/*
 * Three lower-case names, with string_id capped at 256 and the two interval names given no limit.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class AdvancedModeConfigurationPerfCounterInfoFields
    {
        public const string string_id = "string_id";
        public const int string_idLength = 256;
        public const string rt_interval = "rt_interval";
        public const string level2_interval = "level2_interval";
    }
}
