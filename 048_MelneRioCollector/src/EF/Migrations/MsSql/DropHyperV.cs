/*
 * Removes the hyperv.model tables from a SQL Server database as an Entity Framework Core migration
 * tied to FullMsSqlMigrationContext. Up first drops the six foreign keys that link these tables to
 * one another. Only then does it drop ten tables, so none of them is still the target of one of
 * those six constraints when it is removed.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Collector.EF;

#nullable disable

namespace MelneRio.Collector.EF.Migrations.MsSql;

[DbContext(typeof(FullMsSqlMigrationContext))]
[Migration("202408151700362_DropHyperV")]
public partial class DropHyperV : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // SQL Server will not drop a table while a foreign key constraint still references it, so
        // all six keys between these tables are removed before any DropTable call.
        migrationBuilder.DropForeignKey(
            name: "FK_[hyperv.model].reference_resource_[hyperv.model].member_resource_member_id",
            table: "reference_resource",
            schema: "hyperv.model");

        migrationBuilder.DropForeignKey(
            name: "FK_[hyperv.model].reference_resource_[hyperv.model].class_resource_class_id",
            table: "reference_resource",
            schema: "hyperv.model");

        migrationBuilder.DropForeignKey(
            name: "FK_[hyperv.model].member_resource_[hyperv.model].class_resource_class_id",
            table: "member_resource",
            schema: "hyperv.model");

        migrationBuilder.DropForeignKey(
            name: "FK_[hyperv.model].collection_resource_[hyperv.model].task_resource_task_id",
            table: "collection_resource",
            schema: "hyperv.model");

        migrationBuilder.DropForeignKey(
            name: "FK_[hyperv.model].collection_resource_[hyperv.model].class_resource_class_id",
            table: "collection_resource",
            schema: "hyperv.model");

        // This key ties relative to collection, and without removing it, dropping collection
        // further down would fail.
        migrationBuilder.DropForeignKey(
            name: "FK_[hyperv.model].relative_[hyperv.model].collection_collection_id",
            table: "relative",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "class",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "relative",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "task",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "record",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "collection_resource",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "task_resource",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "reference_resource",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "collection",
            schema: "hyperv.model");

        migrationBuilder.DropTable(
            name: "class_resource",
            schema: "hyperv.model");

        // member_resource can be dropped last only because the key from reference_resource to it
        // was removed at the start of Up.
        migrationBuilder.DropTable(
            name: "member_resource",
            schema: "hyperv.model");
    }
}
