/*
 * Adds a nullable text column ScheduleSettings to the reporter.ExtensionItemWidget table when
 * applied, and drops it again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

/// <inheritdoc />
[DbContext(typeof(ReporterDbContext))]
[Migration("20200406104011_WidgetScheduleSettings")]
public partial class WidgetScheduleSettings : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so rows already in the table need no default and start with null here.
        migrationBuilder.AddColumn<string>(
                name: "ScheduleSettings",
                schema: "reporter",
                table: "ExtensionItemWidget",
                nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Reverses Up exactly; any schedule settings stored in the column are lost on rollback.
        migrationBuilder.DropColumn(
                name: "ScheduleSettings",
                schema: "reporter",
                table: "ExtensionItemWidget");
    }
}
