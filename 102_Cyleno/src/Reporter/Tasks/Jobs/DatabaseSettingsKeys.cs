namespace Cyleno.Reporter.Tasks.Jobs
{
    /// <summary>
    /// Names of the settings that the jobs read from the common settings table.
    /// </summary>
    public static class DatabaseSettingsKeys
    {
        public const string ReporterCachingServiceSettings = "ReporterCachingServiceSettings";
    }
}
