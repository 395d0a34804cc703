/*
 * EF Core migration that adds a "reporter" table of property/value rows, each tied to one
 * ExtensionItem row. Up creates the table with its key, foreign key and index, and Down removes it
 * again.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190731151341_AddExtensionItemProperty")]
    public partial class AddExtensionItemProperty : Migration
    {
        /// <summary>
        /// Id is an SQL Server identity column, so the database assigns it. Property is limited to
        /// 300 characters, Value has no length limit, and ExtensionItemId must be set.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "ExtensionItemProperty",
                schema: "reporter",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    Property = table.Column<string>(maxLength: 300, nullable: true),
                    Value = table.Column<string>(nullable: true),
                    ExtensionItemId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExtensionItemProperty", x => x.Id);
                    // With cascade delete, removing an ExtensionItem row also removes every
                    // property row that points to it.
                    table.ForeignKey(
                        name: "FK_ExtensionItemProperty_ExtensionItem_ExtensionItemId",
                        column: x => x.ExtensionItemId,
                        principalSchema: "reporter",
                        principalTable: "ExtensionItem",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column, which speeds up finding an item's properties and the
            // cascade deletes.
            migrationBuilder.CreateIndex(
                name: "IX_ExtensionItemProperty_ExtensionItemId",
                schema: "reporter",
                table: "ExtensionItemProperty",
                column: "ExtensionItemId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, so Down needs no separate
            // drop for either.
            migrationBuilder.DropTable(
                name: "ExtensionItemProperty",
                schema: "reporter");
        }
    }
}
