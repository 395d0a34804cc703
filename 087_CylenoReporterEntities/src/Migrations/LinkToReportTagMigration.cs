/*
 * Moves the ReportTags.ReportId column from one foreign key, to ReportIdentifier, to two foreign
 * keys on the same column: one to Report and one to ReportIdentifier. Down restores the single key
 * and its index. After Up, each ReportId value must match an Id in both principal tables.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20230728124821_LinkToReportTagMigration")]
    public partial class LinkToReportTagMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropped first because Up re-adds a constraint with this same name at the end, and
            // two constraints cannot share a name.
            migrationBuilder.DropForeignKey(
                name: "FK_ReportTags_ReportIdentifier_ReportId",
                table: "ReportTags");

            migrationBuilder.DropIndex(
                name: "IX_ReportTags_ReportId",
                table: "ReportTags");

            // Cascade means deleting a Report row also deletes its tags. The Restrict key below
            // instead blocks deleting any ReportIdentifier row that tags still reference.
            migrationBuilder.AddForeignKey(
                name: "FK_ReportTags_Report_ReportId",
                table: "ReportTags",
                column: "ReportId",
                principalTable: "Report",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_ReportTags_ReportIdentifier_ReportId",
                table: "ReportTags",
                column: "ReportId",
                principalTable: "ReportIdentifier",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_ReportTags_Report_ReportId",
                table: "ReportTags");

            migrationBuilder.DropForeignKey(
                name: "FK_ReportTags_ReportIdentifier_ReportId",
                table: "ReportTags");

            // Recreates the index that Up dropped, before the foreign key on the same column is
            // restored.
            migrationBuilder.CreateIndex(
                name: "IX_ReportTags_ReportId",
                table: "ReportTags",
                column: "ReportId");

            // No onDelete is given here, so the EF Core default of NoAction applies rather than
            // Restrict.
            migrationBuilder.AddForeignKey(
                name: "FK_ReportTags_ReportIdentifier_ReportId",
                table: "ReportTags",
                column: "ReportId",
                principalTable: "ReportIdentifier",
                principalColumn: "Id");
        }
    }
}
