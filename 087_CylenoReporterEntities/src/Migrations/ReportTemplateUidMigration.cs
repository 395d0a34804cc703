/*
 * Turns the UID column of reporter.rs_ReportDefinition from an optional nvarchar(100) string into
 * a required uniqueidentifier. Down turns it back into the earlier string column, so applying and
 * then reverting restores the original column shape.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20250321170339_ReportTemplateUidMigration")]
    public partial class ReportTemplateUidMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old* arguments describe the column as it stood before this step: optional text
            // of at most 100 characters.
            migrationBuilder.AlterColumn<Guid>(
                name: "UID",
                schema: "reporter",
                table: "rs_ReportDefinition",
                type: "uniqueidentifier",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"),
                oldClrType: typeof(string),
                oldType: "nvarchar(100)",
                oldNullable: true,
                oldMaxLength: 100);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up. The old* arguments name the uniqueidentifier type being replaced, and
            // the column becomes optional text of at most 100 characters again.
            migrationBuilder.AlterColumn<string>(
                name: "UID",
                schema: "reporter",
                table: "rs_ReportDefinition",
                type: "nvarchar(100)",
                nullable: true,
                maxLength: 100,
                oldClrType: typeof(Guid),
                oldType: "uniqueidentifier");
        }
    }
}
