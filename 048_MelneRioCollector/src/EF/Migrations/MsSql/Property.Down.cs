/*
 * Reverses the Property migration in the collector schema by removing the component set link, then
 * dropping the typed value tables, the value table, property and property.set.
 */
using System;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class Property : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped before its set_id column, because a column cannot be
            // dropped while a constraint still uses it, and before property.set, which the key
            // references.
            migrationBuilder.DropForeignKey(@"FK_collector.component_collector.[property.set]_set_id", "component", "collector");

            migrationBuilder.DropColumn(
                name: "set_id",
                table: "component",
                schema: "collector"
            );

            migrationBuilder.DropTable("value.Bool", "collector");
            migrationBuilder.DropTable("value.DateTime", "collector");
            migrationBuilder.DropTable("value.Guid", "collector");
            migrationBuilder.DropTable("value.Int", "collector");
            migrationBuilder.DropTable("value.Long", "collector");
            migrationBuilder.DropTable("value.String", "collector");

            migrationBuilder.DropTable("value", "collector");
            migrationBuilder.DropTable("property", "collector");
            migrationBuilder.DropTable("property.set", "collector");
        }
    }
}
