/*
 * Adds two nullable columns to the reporter schema on upgrade, an int on rs_ReportDefinition and
 * an unbounded string on rs_Report, and drops the same two on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20231201171656_WebViewConfigMigration")]
    public partial class WebViewConfigMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing report definitions get NULL and need no default value.
            migrationBuilder.AddColumn<int>(
                name: "WebViewDefinitionResourceId",
                schema: "reporter",
                table: "rs_ReportDefinition",
                type: "int",
                nullable: true);

            // nvarchar(max) sets no length limit on the stored configuration text.
            migrationBuilder.AddColumn<string>(
                name: "WebViewConfig",
                schema: "reporter",
                table: "rs_Report",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <summary>
        /// Rolling back deletes both columns together with any values already written to them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "WebViewDefinitionResourceId",
                schema: "reporter",
                table: "rs_ReportDefinition");

            migrationBuilder.DropColumn(
                 name: "WebViewConfig",
                 schema: "reporter",
                 table: "rs_Report");
        }
    }
}
