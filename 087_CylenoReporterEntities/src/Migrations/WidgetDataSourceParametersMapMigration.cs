/*
 * Adds a nullable SourceParameterName text column, capped at 300 characters, to the
 * reporter.ExtensionItemWidgetDataSourceParameters table when applied, and removes it again when
 * rolled back, so Up and Down mirror each other.
 */
namespace Cyleno.Reporter.Entities.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    [DbContext(typeof(ReporterDbContext))]
    [Migration("20230703130829_WidgetDataSourceParametersMapMigration")]
    public partial class WidgetDataSourceParametersMapMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable lets existing rows take the new column without any default value being
            // supplied.
            migrationBuilder.AddColumn<string>(
                name: "SourceParameterName",
                schema: "reporter",
                table: "ExtensionItemWidgetDataSourceParameters",
                type: "nvarchar(300)",
                maxLength: 300,
                nullable: true);

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in it since Up ran, so a rollback
            // loses that data.
            migrationBuilder.DropColumn(
                name: "SourceParameterName",
                schema: "reporter",
                table: "ExtensionItemWidgetDataSourceParameters");
            
        }

    }
}
