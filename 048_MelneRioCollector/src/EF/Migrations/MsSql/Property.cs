/*
 * Creates the storage for property sets, properties and typed values in the collector schema. A
 * base value table holds an identity id and a discriminator, and each typed table (Bool, DateTime,
 * Guid, Int, Long, String) reuses that id as both its primary key and its foreign key back to
 * value. Each property belongs to one set and may point to a current value and a default value.
 * Components then gain an optional link to a set, and a filtered unique index lets each set belong
 * to at most one component.
 */
namespace MelneRio.Collector.EF.Migrations.MsSql
{
    using System;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    
    [DbContext(typeof(FullMsSqlMigrationContext))]
    [Migration("201904011527278_Property")]
    public partial class Property : Migration
    {
        /// <summary>
        /// Tables are created in dependency order: property.set and value come before property,
        /// value comes before every typed table, and property.set comes before the component
        /// foreign key that references it. Reordering these calls would make a foreign key point at
        /// a table that does not exist yet.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A set row carries only its identity key (seed 1, increment 1), so it exists purely
            // as a grouping row that properties reference through set_id.
            migrationBuilder.CreateTable(
                name: "property.set",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false)
                            .Annotation("SqlServer:Identity", "1, 1"),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_property.set", x => x.id);
                    });
            
            // Each value row has a required integer discriminator next to its identity id. The
            // payload itself lives in exactly one of the typed tables below, under the same id.
            migrationBuilder.CreateTable(
                name: "value",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false)
                            .Annotation("SqlServer:Identity", "1, 1"),
                        discriminator = c.Column<int>(type: "int", nullable: false),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value", x => x.id);
                    });
            
            // Only set_id is a required reference, so a property can exist before any current or
            // default value is assigned. The name column is nullable and unbounded.
            migrationBuilder.CreateTable(
                name: "property",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false)
                            .Annotation("SqlServer:Identity", "1, 1"),
                        name = c.Column<string>(type: "nvarchar(max)", nullable: true),
                        is_shared = c.Column<bool>(type: "bit", nullable: false),
                        is_secure = c.Column<bool>(type: "bit", nullable: false),
                        value_type = c.Column<int>(type: "int", nullable: false),
                        source_id = c.Column<Guid>(type: "uniqueidentifier", nullable: false),
                        user_defined = c.Column<bool>(type: "bit", nullable: false),
                        set_id = c.Column<int>(type: "int", nullable: false),
                        default_value_id = c.Column<int>(type: "int", nullable: true),
                        value_id = c.Column<int>(type: "int", nullable: true),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_property", x => x.id);
                        // Deleting a set cascades to its properties.
                        table.ForeignKey("FK_property_property.set_set_id", x => x.set_id, "property.set", "id", "collector", onDelete: ReferentialAction.Cascade);
                        // With no onDelete given, these two value references default to no action.
                        // A value row still used as a property's current or default value cannot
                        // be deleted until that property is changed or removed.
                        table.ForeignKey("FK_property_value_default_value_id", x => x.default_value_id, "value", "id", "collector");
                        table.ForeignKey("FK_property_value_value_id", x => x.value_id, "value", "id", "collector");
                    });
            
            // The id here is not an identity column; it must equal an existing value.id. For
            // example, the base value row 7 with a bool payload is stored as value.Bool row 7.
            migrationBuilder.CreateTable(
                name: "value.Bool",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false),
                        value = c.Column<bool>(type: "bit", nullable: false),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value.Bool", x => x.id);
                        // Deleting the base value row cascades to its typed row, so the two rows
                        // never outlive each other.
                        table.ForeignKey("FK_value.Bool_value_id", x => x.id, "value", "id", "collector", onDelete: ReferentialAction.Cascade);
                    });
            
            // The SQL datetime type covers only years 1753 onward, at roughly 3 ms precision, so
            // DateTime values outside that range or finer than that precision are not stored
            // exactly.
            migrationBuilder.CreateTable(
                name: "value.DateTime",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false),
                        value = c.Column<DateTime>(type: "datetime", nullable: false),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value.DateTime", x => x.id);
                        table.ForeignKey("FK_value.DateTime_value_id", x => x.id, "value", "id", "collector", onDelete: ReferentialAction.Cascade);
                    });
            
            migrationBuilder.CreateTable(
                name: "value.Guid",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false),
                        value = c.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value.Guid", x => x.id);
                        table.ForeignKey("FK_value.Guid_value_id", x => x.id, "value", "id", "collector", onDelete: ReferentialAction.Cascade);
                    });
            
            migrationBuilder.CreateTable(
                name: "value.Int",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false),
                        value = c.Column<int>(type: "int", nullable: false),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value.Int", x => x.id);
                        table.ForeignKey("FK_value.Int_value_id", x => x.id, "value", "id", "collector", onDelete: ReferentialAction.Cascade);
                    });
            
            migrationBuilder.CreateTable(
                name: "value.Long",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false),
                        value = c.Column<long>(type: "bigint", nullable: false),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value.Long", x => x.id);
                        table.ForeignKey("FK_value.Long_value_id", x => x.id, "value", "id", "collector", onDelete: ReferentialAction.Cascade);
                    });
            
            // Among the typed payload columns, only this one is nullable.
            migrationBuilder.CreateTable(
                name: "value.String",
                schema: "collector",
                columns: c => new
                    {
                        id = c.Column<int>(type: "int", nullable: false),
                        value = c.Column<string>(type: "nvarchar(max)", nullable: true),
                    },
                constraints: table =>
                    {
                        table.PrimaryKey("PK_value.String", x => x.id);
                        table.ForeignKey("FK_value.String_value_id", x => x.id, "value", "id", "collector", onDelete: ReferentialAction.Cascade);
                    });
            
            // The column is nullable so that existing component rows stay valid without a set.
            migrationBuilder.AddColumn<int>("set_id", "component", type: "int", nullable: true, schema: "collector");
            // No onDelete is given, so this key uses no action: a set still referenced by a
            // component cannot be deleted.
            migrationBuilder.AddForeignKey("FK_collector.component_collector.[property.set]_set_id", "component", "set_id", "property.set", schema: "collector", principalSchema: "collector", principalColumn: "id");
            // The filter excludes nulls, so any number of components can lack a set while each
            // non-null set_id can appear only once. This makes the component-to-set link
            // one-to-one.
            migrationBuilder.CreateIndex("IX_component_set_id", "component", "set_id", schema: "collector", unique: true, filter: "[set_id] IS NOT NULL");
            // These non-unique indexes cover the property foreign key columns. They support
            // lookups by value or set and the reference checks made when value or set rows are
            // deleted.
            migrationBuilder.CreateIndex("IX_property_default_value_id", "property", "default_value_id", schema: "collector");
            migrationBuilder.CreateIndex("IX_property_set_id", "property", "set_id", schema: "collector");
            migrationBuilder.CreateIndex("IX_property_value_id", "property", "value_id", schema: "collector");
        }
    }
}
