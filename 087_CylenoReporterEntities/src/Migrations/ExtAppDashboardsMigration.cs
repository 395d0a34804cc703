/*
 * Changes the database schema so dashboards can link to a record in a new external-application
 * authentication table in the common schema, and can undo that change. Up adds the link column to
 * Dashboard, creates the table with its key and indexes, and adds the foreign key last, once both
 * of its ends exist. Down removes the same objects, dropping the foreign key before the table it
 * points to.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20230726130006_ExtAppDashboardsMigration")]
    public partial class ExtAppDashboardsMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Dashboard rows get NULL here and need no default value or data
            // backfill.
            migrationBuilder.AddColumn<long>(
                name: "ExtApplicationId",
                schema: "reporter",
                table: "Dashboard",
                type: "bigint",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "ExtApplicationAuthentication",
                schema: "common",
                columns: table => new
                {
                    ExtAppId = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EntityId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Version = table.Column<int>(type: "int", nullable: false),
                    CrossAppUid = table.Column<long>(type: "bigint", nullable: true),
                    AccessDetails = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreateDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ModifyDateTime = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExtApplicationAuthentication", x => x.ExtAppId);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Dashboard_ExtApplicationId",
                schema: "reporter",
                table: "Dashboard",
                column: "ExtApplicationId");

            // The filter applies uniqueness only to non-null values, so any number of rows may
            // have a NULL CrossAppUid, but two rows may not share the value 7.
            migrationBuilder.CreateIndex(
                name: "IX_ExtApplicationAuthentication_CrossAppUid",
                schema: "common",
                table: "ExtApplicationAuthentication",
                column: "CrossAppUid",
                unique: true,
                filter: "[CrossAppUid] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ExtApplicationAuthentication_EntityId",
                schema: "common",
                table: "ExtApplicationAuthentication",
                column: "EntityId");

            // With cascade delete, deleting an authentication row also deletes every dashboard
            // that points to it. Dashboards whose ExtApplicationId is NULL are not affected.
            migrationBuilder.AddForeignKey(
                name: "FK_Dashboard_ExtApplicationAuthentication_ExtApplicationId",
                schema: "reporter",
                table: "Dashboard",
                column: "ExtApplicationId",
                principalSchema: "common",
                principalTable: "ExtApplicationAuthentication",
                principalColumn: "ExtAppId",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This must come first, because SQL Server will not drop a table that a foreign key
            // still references.
            migrationBuilder.DropForeignKey(
                name: "FK_Dashboard_ExtApplicationAuthentication_ExtApplicationId",
                schema: "reporter",
                table: "Dashboard");

            migrationBuilder.DropTable(
                name: "ExtApplicationAuthentication",
                schema: "common");

            // The index is dropped before the column, because SQL Server refuses to drop a column
            // that an index still uses.
            migrationBuilder.DropIndex(
                name: "IX_Dashboard_ExtApplicationId",
                schema: "reporter",
                table: "Dashboard");

            migrationBuilder.DropColumn(
                name: "ExtApplicationId",
                schema: "reporter",
                table: "Dashboard");
        }
    }
}
