/*
 * Compile-time database schema names and the Entity Framework migration history table name.
 */
namespace Cyleno.Reporter.Entities
{
    public static class EntityConstants
    {
        public const string ReporterSchema = "reporter";

        public const string CommonSchema = "common";

        public const string MonitorSchema = "monitor";

        public const string BvMonitorSchema = "bv_monitor";

        public const string ReportPackSchema = "reportpack";

        /// <summary>
        /// Equals the schema literal in the audit entities' Table attributes.
        /// </summary>
        public const string AuditSchema = "audit";

        public const string MigrationTable = "__EFMigrationsHistory";
    }
}
