 /*
  * Entity Framework Core migration that adds a reporter-schema table of named, typed fields, each
  * row tied to one row of ExtensionItemWidgetDataSources. Up creates the table with its key,
  * foreign key and lookup index, and Down drops the table again.
  */
 using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// The migration id string decides where this migration falls in the order Entity Framework
    /// applies migrations to ReporterDbContext's database.
    /// </summary>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200127171052_WidgetDataSourceFields")]
    public class WidgetDataSourceFields : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column seeded at 1 and stepping by 1; Name is capped at 128
            // characters and Type at 16, and both may be null.
            migrationBuilder.CreateTable(
                name: "ExtensionItemWidgetDataSourceFields",
                schema: "reporter",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    WidgetDataSourceId = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 128, nullable: true),
                    Type = table.Column<string>(maxLength: 16, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExtensionItemWidgetDataSourceFields", x => x.Id);
                    // Restrict means a data source that still has field rows cannot be deleted
                    // until those rows are removed.
                    table.ForeignKey(
                        name: "FK_reporter.ExtensionItemWidgetDataSourceFields_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId",
                        column: x => x.WidgetDataSourceId,
                        principalSchema: "reporter",
                        principalTable: "ExtensionItemWidgetDataSources",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column so the fields of one data source can be found without
            // scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_ExtensionItemWidgetDataSourceFields_WidgetDataSourceId",
                schema: "reporter",
                table: "ExtensionItemWidgetDataSourceFields",
                column: "WidgetDataSourceId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key and index, so no separate drops
            // are needed, but any stored field rows are lost.
            migrationBuilder.DropTable(
                name: "ExtensionItemWidgetDataSourceFields",
                schema: "reporter");
        }
    }
}
