/*
 * Reworks the rs_ReportHistory table in the reporter schema so that each row gets its own identity
 * key, and both of its references become optional links that are cleared rather than cascaded when
 * the referenced row is deleted. Up first deletes history rows whose references point at missing
 * rows. It then swaps the report foreign key, makes rs_Report nullable, adds the ID key, and links
 * ReportTemplate to rs_ReportDefinition. Down undoes these steps, but it cannot bring back the
 * deleted rows.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20210312173943_ReportHistoryMigration")]
    public partial class ReportHistoryMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Orphan rows are removed first because the AddForeignKey calls below would fail on
            // any existing value with no matching ID. Rows whose references are null are kept,
            // since a null foreign key value is allowed.
            migrationBuilder.Sql(@"
            delete from [reporter].[rs_ReportHistory]
                where [ReportTemplate] is not null and [ReportTemplate] not in (select [ID] from [reporter].[rs_ReportDefinition])
            delete from [reporter].[rs_ReportHistory]
                where [rs_Report] is not null and [rs_Report] not in (select [ID] from [reporter].[rs_Report])
                ");
            // The old constraint must be dropped before rs_Report can be altered. It is re-created
            // further down with SetNull behavior.
            migrationBuilder.DropForeignKey(
                name: "FK_rs_ReportHistory_rs_Report",
                table: "rs_ReportHistory",
                schema: "reporter");

            // The column has to accept nulls for the SetNull delete rule on the new foreign key to
            // work.
            migrationBuilder.AlterColumn<int>(
                name: "rs_Report",
                table: "rs_ReportHistory",
                schema: "reporter",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");

            // SQL Server numbers the existing rows as it adds an identity column, so the values
            // are unique before the primary key is created.
            migrationBuilder.AddColumn<int>(
                name: "ID",
                table: "rs_ReportHistory",
                schema: "reporter",
                nullable: false,
                defaultValue: 0)
                .Annotation("SqlServer:Identity", "1, 1");

            migrationBuilder.AddPrimaryKey(
                name: "PK_rs_ReportHistory",
                table: "rs_ReportHistory",
                column: "ID",
                schema: "reporter");

            migrationBuilder.CreateIndex(
                name: "IX_rs_ReportHistory_ReportTemplate",
                table: "rs_ReportHistory",
                column: "ReportTemplate",
                schema: "reporter");

            // Deleting a report definition keeps its history rows and sets their ReportTemplate to
            // null.
            migrationBuilder.AddForeignKey(
                name: "FK_rs_ReportHistory_rs_ReportDefinition_ReportTemplate",
                table: "rs_ReportHistory",
                column: "ReportTemplate",
                schema: "reporter",
                principalSchema: "reporter",
                principalTable: "rs_ReportDefinition",
                principalColumn: "ID",
                onDelete: ReferentialAction.SetNull);

            migrationBuilder.AddForeignKey(
                name: "FK_rs_ReportHistory_rs_Report_rs_Report",
                table: "rs_ReportHistory",
                column: "rs_Report",
                schema: "reporter",
                principalSchema: "reporter",
                principalTable: "rs_Report",
                principalColumn: "ID",
                onDelete: ReferentialAction.SetNull);
        }

        /// <summary>
        /// The keys are dropped before the ID column, because the primary key depends on that
        /// column.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_rs_ReportHistory_rs_ReportDefinition_ReportTemplate",
                table: "rs_ReportHistory",
                schema: "reporter");

            migrationBuilder.DropForeignKey(
                name: "FK_rs_ReportHistory_rs_Report_rs_Report",
                table: "rs_ReportHistory",
                schema: "reporter");

            migrationBuilder.DropPrimaryKey(
                name: "PK_rs_ReportHistory",
                table: "rs_ReportHistory",
                schema: "reporter");

            migrationBuilder.DropIndex(
                name: "IX_rs_ReportHistory_ReportTemplate",
                table: "rs_ReportHistory",
                schema: "reporter");

            migrationBuilder.DropColumn(
                name: "ID",
                table: "rs_ReportHistory",
                schema: "reporter");

            // This fails if any row holds a null rs_Report, for example one left behind by a
            // SetNull delete.
            migrationBuilder.AlterColumn<int>(
                name: "rs_Report",
                table: "rs_ReportHistory",
                type: "int",
                schema: "reporter",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);

            // Restores cascade delete, so deleting a report also deletes its history rows.
            migrationBuilder.AddForeignKey(
                name: "FK_rs_ReportHistory_rs_Report",
                table: "rs_ReportHistory",
                column: "rs_Report",
                schema: "reporter",
                principalSchema: "reporter",
                principalTable: "rs_Report",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
