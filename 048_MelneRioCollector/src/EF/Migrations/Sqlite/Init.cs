/*
 * Rolls the SQLite schema back through Entity Framework Core by dropping a fixed list of tables in
 * a set order. The EF Core migrator calls Down when the database is reverted past this migration.
 * Each DropTable call only records one drop operation on the builder, and the operations run in
 * the order they were added once the method returns. The list covers two name families,
 * backup_model_* and collector_*, which are grouped at first and then interleaved towards the end.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Migrations;
using MelneRio.Collector.EF.Migrations.SQLite;

#nullable           disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace MelneRio.Collector.EF.Migrations.Sqlite
{
    public partial class Init : Migration
    {
        /// <summary>
        /// Nothing runs against the database here. The builder collects the drops, and EF Core
        /// turns them into DROP TABLE statements for SQLite in this same order, so moving a call
        /// changes the order of the statements.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // When SQLite enforces foreign keys, dropping a table that rows in another table still
            // refer to fails. A new table that points at others should therefore be dropped above
            // the tables it points at.
            migrationBuilder.DropTable(
                name: "backup_model_argument_resource");

            migrationBuilder.DropTable(
                name: "backup_model_class");

            migrationBuilder.DropTable(
                name: "backup_model_filter");

            migrationBuilder.DropTable(
                name: "backup_model_historical");

            migrationBuilder.DropTable(
                name: "backup_model_iteration");

            migrationBuilder.DropTable(
                name: "backup_model_predicate_resource");

            migrationBuilder.DropTable(
                name: "backup_model_record");

            migrationBuilder.DropTable(
                name: "backup_model_reference_resource");

            migrationBuilder.DropTable(
                name: "backup_model_relative");

            migrationBuilder.DropTable(
                name: "backup_model_task");

            migrationBuilder.DropTable(
                name: "backup_model_usn");

            // The collector_* group starts here. Its typed value tables, collector_value_Bool
            // through collector_value_String, are dropped well before collector_value itself
            // further down.
            migrationBuilder.DropTable(
                name: "collector_argument");

            migrationBuilder.DropTable(
                name: "collector_associator");

            migrationBuilder.DropTable(
                name: "collector_backup_resource_associator");

            migrationBuilder.DropTable(
                name: "collector_backup_resource_collection_set");

            migrationBuilder.DropTable(
                name: "collector_backup_resource_referer");

            migrationBuilder.DropTable(
                name: "collector_component");

            migrationBuilder.DropTable(
                name: "collector_entry");

            migrationBuilder.DropTable(
                name: "collector_eraser");

            migrationBuilder.DropTable(
                name: "collector_patch");

            migrationBuilder.DropTable(
                name: "collector_predicate");

            migrationBuilder.DropTable(
                name: "collector_property");

            migrationBuilder.DropTable(
                name: "collector_reference");

            migrationBuilder.DropTable(
                name: "collector_referer");

            migrationBuilder.DropTable(
                name: "collector_relative");

            migrationBuilder.DropTable(
                name: "collector_resource_concurrency_group");

            migrationBuilder.DropTable(
                name: "collector_value_Bool");

            migrationBuilder.DropTable(
                name: "collector_value_DateTime");

            migrationBuilder.DropTable(
                name: "collector_value_Guid");

            migrationBuilder.DropTable(
                name: "collector_value_Int");

            migrationBuilder.DropTable(
                name: "collector_value_Long");

            migrationBuilder.DropTable(
                name: "collector_value_String");

            // From here the two families alternate. These tables outlive everything above, so a
            // table that others refer to belongs in this later part of the list.
            migrationBuilder.DropTable(
                name: "backup_model_method_resource");

            migrationBuilder.DropTable(
                name: "backup_model_member");

            migrationBuilder.DropTable(
                name: "collector_record");

            migrationBuilder.DropTable(
                name: "backup_model_incremental");

            migrationBuilder.DropTable(
                name: "collector_method");

            migrationBuilder.DropTable(
                name: "backup_model_collection_resource");

            migrationBuilder.DropTable(
                name: "backup_model_task_resource");

            migrationBuilder.DropTable(
                name: "collector_property_set");

            // collector_value goes only after all six collector_value_* tables have been dropped.
            // collector_member likewise follows backup_model_member.
            migrationBuilder.DropTable(
                name: "collector_value");

            migrationBuilder.DropTable(
                name: "backup_model_member_resource");

            migrationBuilder.DropTable(
                name: "backup_model_collection");

            migrationBuilder.DropTable(
                name: "collector_member");

            migrationBuilder.DropTable(
                name: "backup_model_filter_resource");

            migrationBuilder.DropTable(
                name: "backup_model_incremental_resource");

            migrationBuilder.DropTable(
                name: "backup_model_class_resource");

            // collector_collection, collector_resource and collector_class are dropped after the
            // backup_model_*_resource tables that share their stems.
            migrationBuilder.DropTable(
                name: "collector_collection");

            migrationBuilder.DropTable(
                name: "collector_resource");

            migrationBuilder.DropTable(
                name: "collector_class");

            migrationBuilder.DropTable(
                name: "collector_task");

            // collector_concurrency_group comes after collector_resource_concurrency_group, which
            // was dropped earlier in the list.
            migrationBuilder.DropTable(
                name: "collector_concurrency_group");

            migrationBuilder.DropTable(
                name: "collector_host");

            migrationBuilder.DropTable(
                name: "collector_log");

            // collector_user is the last drop. After it, every table named in this method is gone,
            // and a rollback can then be followed by a fresh run of this migration.
            migrationBuilder.DropTable(
                name: "collector_user");
        }
    }
}
