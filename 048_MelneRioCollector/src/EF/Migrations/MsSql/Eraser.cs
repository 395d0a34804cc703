/*
 * Adds the collector.eraser table, whose rows each point to one collector.collection row, and
 * removes it again on rollback. Up creates the table with a bigint identity key, a nullable xml
 * key column and a required collection_id, then indexes that column; Down drops the table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    public partial class Eraser : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "eraser",
                schema: "collector",
                columns: table => new
                    {
                        id = table.Column<long>(type: "bigint", nullable: false)
                            .Annotation("SqlServer:Identity", "1, 1"),
                        key = table.Column<string>(type: "xml", nullable: true),
                        collection_id = table.Column<int>(type: "int", nullable: false)
                    },
                constraints: table =>
                {
                    table.PrimaryKey("PK_eraser", x => x.id);
                    // With cascade, deleting a collection also deletes its eraser rows.
                    table.ForeignKey(
                        name: "FK_eraser_collection_collection_id",
                        column: x => x.collection_id,
                        principalSchema: "collector",
                        principalTable: "collection",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is not unique, so one collection can own many eraser rows.
            migrationBuilder.CreateIndex(
                name: "IX_eraser_collection_id",
                schema: "collector",
                table: "eraser",
                column: "collection_id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its key, foreign key and index, so Down needs no
            // separate steps for them.
            migrationBuilder.DropTable(
                name: "eraser",
                schema: "collector");
        }
    }
}
