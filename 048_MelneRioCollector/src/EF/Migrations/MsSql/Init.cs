/*
 * Drops the tables of the collector, backup.model and collector.backup schemas when this migration
 * is reverted. Each DropTable call adds one drop step, and the steps run in the order they are
 * written.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql;

public partial class Init : Migration
{
    /// <summary>
    /// SQL Server will not drop a table that a foreign key still references. So a referencing table
    /// must appear before the table it points to, or the rollback fails at that line.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable("argument", "collector");
        migrationBuilder.DropTable("argument_resource", "backup.model");
        migrationBuilder.DropTable("associator", "collector");
        migrationBuilder.DropTable("class", "backup.model");
        migrationBuilder.DropTable("component", "collector");
        migrationBuilder.DropTable("entry", "collector");
        migrationBuilder.DropTable("filter", "backup.model");
        migrationBuilder.DropTable("historical", "backup.model");
        migrationBuilder.DropTable("iteration", "backup.model");
        migrationBuilder.DropTable("predicate", "collector");
        migrationBuilder.DropTable("predicate_resource", "backup.model");
        migrationBuilder.DropTable("record", "backup.model");
        migrationBuilder.DropTable("reference", "collector");
        migrationBuilder.DropTable("reference_resource", "backup.model");
        migrationBuilder.DropTable("referer", "collector");
        // The same table name in two schemas means two separate tables, so both drops are needed.
        migrationBuilder.DropTable("relative", "backup.model");
        migrationBuilder.DropTable("relative", "collector");
        // The dotted schema is a single identifier, not a database-and-schema pair. The SQL
        // generator quotes it as one name, as it does the dotted table names.
        migrationBuilder.DropTable("resource.associator", "collector.backup");
        migrationBuilder.DropTable("resource.referer", "collector.backup");
        migrationBuilder.DropTable("task", "backup.model");
        migrationBuilder.DropTable("usn", "backup.model");
        migrationBuilder.DropTable("method", "collector");
        migrationBuilder.DropTable("method_resource", "backup.model");
        migrationBuilder.DropTable("member", "backup.model");
        migrationBuilder.DropTable("record", "collector");
        migrationBuilder.DropTable("collection_resource", "backup.model");
        migrationBuilder.DropTable("task_resource", "backup.model");
        migrationBuilder.DropTable("incremental", "backup.model");
        migrationBuilder.DropTable("member_resource", "backup.model");
        migrationBuilder.DropTable("member", "collector");
        migrationBuilder.DropTable("filter_resource", "backup.model");
        migrationBuilder.DropTable("incremental_resource", "backup.model");
        migrationBuilder.DropTable("collection", "backup.model");
        migrationBuilder.DropTable("class_resource", "backup.model");
        migrationBuilder.DropTable("collection", "collector");
        migrationBuilder.DropTable("resource", "collector");
        migrationBuilder.DropTable("class", "collector");
        migrationBuilder.DropTable("task", "collector");
        // These tables are dropped after all the others, so any table above that references them
        // is already gone.
        migrationBuilder.DropTable("concurrency.group", "collector");
        migrationBuilder.DropTable("host", "collector");
        migrationBuilder.DropTable("log", "collector");
        migrationBuilder.DropTable("user", "collector");
    }
}
