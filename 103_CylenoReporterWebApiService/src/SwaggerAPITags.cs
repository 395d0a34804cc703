namespace Cyleno.Reporter.WebApiService
{
    /// <summary>
    /// Swagger tag names that controllers name through a constant; the other controllers write the
    /// same kind of text inline.
    /// </summary>
    public static class SwaggerAPITags
    {
        public const string CylenoBackupReplicationInfrastructure = "Cyleno Backup & Replication Infrastructure";

        public const string CylenoAnalyticsService = "Cyleno Analytics Service";
    }
}
