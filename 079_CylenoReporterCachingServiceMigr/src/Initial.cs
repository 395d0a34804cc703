/*
 * Reverses the initial Postgres migration of the reporting cache: its Down step drops twenty-three
 * tables, all in the reporting_cache schema, one DropTable call each. EF Core runs Down when the
 * database is rolled back past this migration. Each call names its table and schema as literals,
 * so a renamed table means editing the matching call here. The schema itself is not dropped by
 * these calls.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations
{
    public partial class Initial : Migration
    {

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The first nineteen drops, billing through workload protection history, come before
            // the job and task tables, and their relative order here is alphabetical.
            migrationBuilder.DropTable(
                name: "backup_billing",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "backup_billing_collector_settings",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "backup_infrastructure_audit",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "backup_infrastructure_audit_collector_settings",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "backup_object_change_tracking",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "backup_object_change_tracking_collector_settings",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "backup_server_state",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "business_view",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "collector_statistics",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "function_input_parameters",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "infrastructure_collector_settings",
                schema: "reporting_cache");

            // Npgsql quotes identifiers, so this mixed-case name must match the created table
            // exactly; "integerresult" would name a different table in PostgreSQL.
            migrationBuilder.DropTable(
                name: "IntegerResult",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "job_history",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "job_history_collector_settings",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "job_session_event",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "repository_multipliers",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "vi_tree",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "workload_protection_history",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "workload_protection_history_collector_settings",
                schema: "reporting_cache");

            // The job and task tables are dropped last, with each session table ahead of its
            // parent. If foreign keys point at these tables, PostgreSQL refuses to drop them while
            // a referencing table still exists, so moving these calls earlier could make the
            // rollback fail.
            migrationBuilder.DropTable(
                name: "job_session",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "job",
                schema: "reporting_cache");

            migrationBuilder.DropTable(
                name: "task_session",
                schema: "reporting_cache");

            // The task table is dropped last, after task_session, which ends the rollback.
            migrationBuilder.DropTable(
                name: "task",
                schema: "reporting_cache");
        }
    }
}
