/*
 * Reworks two tables in the reporter schema through an EF Core migration. Up gives
 * ServerSettings.SSRSIdentityUserName an empty-string default and adds a required Enabled flag to
 * DashboardPublicAccess. Down undoes these steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200527115858_DashboardShareEnabledMigration")]
    public partial class DashboardShareEnabledMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column stays nullable and nvarchar(1024). Existing nulls are kept, and the
            // default only fills inserts that omit the column.
            migrationBuilder.AlterColumn<string>(
                name: "SSRSIdentityUserName",
                table: "ServerSettings",
                maxLength: 1024,
                schema: "reporter",
                nullable: true,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "nvarchar(1024)",
                oldMaxLength: 1024,
                oldNullable: true);

            // A non-nullable column added to a populated table needs a default, so every existing
            // row starts as false.
            migrationBuilder.AddColumn<bool>(
                name: "Enabled",
                table: "DashboardPublicAccess",
                schema: "reporter",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping first mirrors Up in reverse.
            migrationBuilder.DropColumn(
                name: "Enabled",
                table: "DashboardPublicAccess",
                schema: "reporter");

            // With oldDefaultValue set and no new default given, the empty-string default is
            // removed.
            migrationBuilder.AlterColumn<string>(
                name: "SSRSIdentityUserName",
                table: "ServerSettings",
                type: "nvarchar(1024)",
                maxLength: 1024,
                schema: "reporter",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 1024,
                oldNullable: true,
                oldDefaultValue: "");
        }
    }
}
