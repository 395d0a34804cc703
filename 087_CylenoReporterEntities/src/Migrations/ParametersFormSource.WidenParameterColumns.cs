/*
 * Widens four text columns of the parameters table in an Entity Framework Core migration: Up
 * raises their maximum lengths and then runs raw SQL over the same columns, and Down sets the
 * earlier lengths back. Each column keeps its nullability in both directions.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190809162607_ParametersFormSource")]
    public partial class ParametersFormSource : Migration
    {
        /// <summary>
        /// Entity Framework Core runs Up when the database is migrated forward past this
        /// migration's id, and Down when it is rolled back before it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterTable(
                name: "reports");

            // Source doubles from 4096 to 8192 characters; oldNullable must describe the current
            // column so only the length changes.
            migrationBuilder.AlterColumn<string>(
                name: "reportParameterSource",
                table: "parameters",
                maxLength: 8192,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 4096,
                oldNullable: true);

            // Name grows from 128 to 2048 characters; with no oldNullable given, the old column
            // counts as non-nullable, like the new one.
            migrationBuilder.AlterColumn<string>(
                name: "reportParameterName",
                table: "parameters",
                maxLength: 2048,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 128);

            migrationBuilder.AlterColumn<string>(
                name: "reportParameterKey",
                table: "parameters",
                maxLength: 2048,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 128);

            // Unlike Name and Key, Identifier stays nullable on both sides.
            migrationBuilder.AlterColumn<string>(
                name: "reportParameterIdentifier",
                table: "parameters",
                maxLength: 2048,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 128,
                oldNullable: true);

            // Runs as T-SQL after the column changes. Each update keeps the first N characters,
            // with substring starting at 1, and only touches rows whose len is over that column's
            // new maximum, so a 3000-character key would be cut to 2048.
            migrationBuilder.Sql(@"
update parameters
set reportParameterSource = substring(reportParameterSource, 1, 8192)
where len(reportParameterSource) > 8192

update parameters
set reportParameterIdentifier = substring(reportParameterIdentifier, 1, 2048)
where len(reportParameterIdentifier) > 2048

update parameters
set reportParameterKey = substring(reportParameterKey, 1, 2048)
where len(reportParameterKey) > 2048

update parameters
set reportParameterName = substring(reportParameterName, 1, 2048)
where len(reportParameterName) > 2048
");
        }

        /// <summary>
        /// Reverses Up, setting 8192 back to 4096 and 2048 back to 128 with unchanged nullability.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterTable(
                name: "reports");

            migrationBuilder.AlterColumn<string>(
                name: "reportParameterSource",
                table: "parameters",
                maxLength: 4096,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 8192,
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "reportParameterName",
                table: "parameters",
                maxLength: 128,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 2048);

            migrationBuilder.AlterColumn<string>(
                name: "reportParameterKey",
                table: "parameters",
                maxLength: 128,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 2048);

            migrationBuilder.AlterColumn<string>(
                name: "reportParameterIdentifier",
                table: "parameters",
                maxLength: 128,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 2048,
                oldNullable: true);
        }
    }
}
