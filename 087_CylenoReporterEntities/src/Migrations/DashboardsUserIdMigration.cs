/*
 * Adds an optional UserId column to reporter.Dashboard, indexes it, and ties it by foreign key to
 * common.User.ID. Down removes the key, the index and the column in the reverse of that order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200424163404_DashboardsUserIdMigration")]
    public partial class DashboardsUserIdMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing dashboard rows get null rather than a value that would have to
            // match a user.
            migrationBuilder.AddColumn<int>(
                name: "UserId",
                schema: "reporter",
                table: "Dashboard",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Dashboard_UserId",
                schema: "reporter",
                table: "Dashboard",
                column: "UserId");

            // Restrict makes deleting a User fail while any dashboard still points at it, instead
            // of cascading or clearing UserId.
            migrationBuilder.AddForeignKey(
                name: "FK_Dashboard_User_UserId",
                schema: "reporter",
                table: "Dashboard",
                column: "UserId",
                principalSchema: "common",
                principalTable: "User",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and the index go first because the column cannot be dropped while they still
            // reference it.
            migrationBuilder.DropForeignKey(
                name: "FK_Dashboard_User_UserId",
                schema: "reporter",
                table: "Dashboard");

            migrationBuilder.DropIndex(
                name: "IX_Dashboard_UserId",
                schema: "reporter",
                table: "Dashboard");

            migrationBuilder.DropColumn(
                name: "UserId",
                schema: "reporter",
                table: "Dashboard");
        }
    }
}
