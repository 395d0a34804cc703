/*
 * Creates the PostgreSQL table workload_protection_history as part of the Initial migration, which
 * may also be declared in other parts of this partial class. When the migration is applied, Up
 * issues a single CreateTable operation that defines the columns, their PostgreSQL types and
 * nullability, and then a composite primary key. DateTime columns map to timestamp with time zone,
 * long to bigint, int to integer and string to text.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;

#nullable disable

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Columns declared with nullable: false get NOT NULL, so an insert that leaves one of
            // them without a value fails. Those with nullable: true accept null: the size and
            // count columns, original_data_last_copied, session_start, session_end,
            // session_result, and the backup and repository identifier and name columns. The
            // integer columns such as life_cycle_status, session_state and session_type store
            // plain int values. The table itself does not constrain which int values are allowed.
            migrationBuilder.CreateTable(
                name: "workload_protection_history",
                columns: table => new
                {
                    session_task_uid = table.Column<string>(type: "text", nullable: false),
                    vm_uid = table.Column<string>(type: "text", nullable: false),
                    reporter_uid = table.Column<string>(type: "text", nullable: false),
                    life_cycle_status = table.Column<int>(type: "integer", nullable: false),
                    requested_by = table.Column<string>(type: "text", nullable: false),
                    actual_size = table.Column<long>(type: "bigint", nullable: true),
                    backup_size_in_repo = table.Column<long>(type: "bigint", nullable: true),
                    count_files = table.Column<int>(type: "integer", nullable: true),
                    count_folders = table.Column<int>(type: "integer", nullable: true),
                    original_size = table.Column<long>(type: "bigint", nullable: true),
                    last_seen = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    original_data_last_copied = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    session_id = table.Column<string>(type: "text", nullable: false),
                    session_end = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    session_start = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    session_state = table.Column<int>(type: "integer", nullable: false),
                    session_result = table.Column<int>(type: "integer", nullable: true),
                    session_type = table.Column<int>(type: "integer", nullable: false),
                    origin = table.Column<string>(type: "text", nullable: false),
                    vm_created = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    vm_removed = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    hv_obj_ref = table.Column<string>(type: "text", nullable: false),
                    hv_obj_id = table.Column<string>(type: "text", nullable: false),
                    vm_size = table.Column<long>(type: "bigint", nullable: false),
                    last_backup = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_backup_size = table.Column<long>(type: "bigint", nullable: false),
                    backup_infrastructure_id = table.Column<string>(type: "text", nullable: true),
                    backup_machine_id = table.Column<string>(type: "text", nullable: true),
                    backup_infrastructure_name = table.Column<string>(type: "text", nullable: true),
                    backup_machine_name = table.Column<string>(type: "text", nullable: true),
                    repository_id = table.Column<string>(type: "text", nullable: true),
                    repository_uid = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The key spans three columns, so a row is unique only by the combination of
                    // session_task_uid, vm_uid and reporter_uid. For example, one session_task_uid
                    // can appear on two rows with different vm_uid values. A second insert that
                    // repeats all three values is rejected. All three columns are NOT NULL, which
                    // the primary key requires.
                    table.PrimaryKey("PK_workload_protection_history", x => new { x.session_task_uid, x.vm_uid, x.reporter_uid });
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
