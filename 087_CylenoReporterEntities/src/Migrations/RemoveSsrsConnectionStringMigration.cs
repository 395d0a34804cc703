/*
 * Entity Framework Core migration for ReporterDbContext that drops the SSRSConnectionString column
 * from reporter.ServerSettings on upgrade and re-adds it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200625143301_RemoveSsrsConnectionStringMigration")]
    public partial class RemoveSsrsConnectionStringMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored value, and Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "SSRSConnectionString",
                table: "ServerSettings",
                schema: "reporter");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Re-added as nullable, so existing rows hold null in the restored column.
            migrationBuilder.AddColumn<string>(
                name: "SSRSConnectionString",
                table: "ServerSettings",
                type: "nvarchar(max)",
                nullable: true,
                schema: "reporter");
        }
    }
}
