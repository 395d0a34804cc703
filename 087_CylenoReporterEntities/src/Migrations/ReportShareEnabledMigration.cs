/*
 * Schema migration that adds a required boolean Enabled column to the reporter.ReportPublicAccess
 * table and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200604165031_ReportShareEnabledMigration")]
    public partial class ReportShareEnabledMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Since the column is non-nullable, existing rows get the default false, so every
            // stored public-access row starts disabled.
            migrationBuilder.AddColumn<bool>(
                name: "Enabled",
                table: "ReportPublicAccess",
                nullable: false,
                defaultValue: false,
                schema: "reporter");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback discards any Enabled values set since Up ran.
            migrationBuilder.DropColumn(
                name: "Enabled",
                table: "ReportPublicAccess",
                schema: "reporter");
        }
    }
}
