/*
 * Changes the StartDate and EndDate columns of reporter.TaskSession from datetime2 to datetime,
 * keeping both nullable, then sets fixed Name values on reporter.Task rows chosen by TaskType.
 * Down turns both columns back to datetime2 but leaves the task names as Up wrote them.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20210105125306_TaskNamesMigration")]
    public partial class TaskNamesMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Narrowing to datetime rounds fractional seconds to its coarser precision and fails
            // for any stored value before 1753, which datetime2 allows.
            migrationBuilder.AlterColumn<DateTime>(
                name: "StartDate",
                table: "TaskSession",
                type: "datetime",
                nullable: true,
                schema: "reporter",
                oldClrType: typeof(DateTime),
                oldType: "datetime2",
                oldNullable: true);

            migrationBuilder.AlterColumn<DateTime>(
                name: "EndDate",
                table: "TaskSession",
                type: "datetime",
                nullable: true,
                schema: "reporter",
                oldClrType: typeof(DateTime),
                oldType: "datetime2",
                oldNullable: true);

            // Each UPDATE matches rows by TaskType, so rows with other types are untouched and
            // rerunning gives the same names.
            migrationBuilder.Sql(@"
UPDATE [reporter].[Task] SET [Name]='Dashboard scheduling' WHERE [TaskType]=100
UPDATE [reporter].[Task] SET [Name]='Report folder scheduling' WHERE [TaskType]=101
UPDATE [reporter].[Task] SET [Name]='Report scheduling' WHERE [TaskType]=102
");
        }

        /// <summary>
        /// Widening back to datetime2 cannot restore fractions of a second rounded away by Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<DateTime>(
                name: "StartDate",
                table: "TaskSession",
                type: "datetime2",
                nullable: true,
                schema: "reporter",
                oldClrType: typeof(DateTime),
                oldType: "datetime",
                oldNullable: true);

            migrationBuilder.AlterColumn<DateTime>(
                name: "EndDate",
                table: "TaskSession",
                type: "datetime2",
                nullable: true,
                schema: "reporter",
                oldClrType: typeof(DateTime),
                oldType: "datetime",
                oldNullable: true);
        }
    }
}
