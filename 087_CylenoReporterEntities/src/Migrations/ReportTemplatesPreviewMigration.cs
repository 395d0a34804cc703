/*
 * Schema migration that adds a nullable integer PreviewImage column to the reporter.ExtensionItem
 * table and drops it again on rollback; Up and Down mirror each other.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20250108145635_ReportTemplatesPreviewMigration")]
    public partial class ReportTemplatesPreviewMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table take NULL and need no default value.
            migrationBuilder.AddColumn<int>(
                name: "PreviewImage",
                schema: "reporter",
                table: "ExtensionItem",
                type: "int",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it, so a rollback loses them.
            migrationBuilder.DropColumn(
                name: "PreviewImage",
                schema: "reporter",
                table: "ExtensionItem");
        }
    }
}
