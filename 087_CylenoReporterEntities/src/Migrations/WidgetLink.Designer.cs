using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities.Dal;

namespace Cyleno.Reporter.Entities.Migrations
{
    // <inheritdoc/>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200423201347_WidgetLink")]
    public partial class WidgetLink : Migration
    {
        // <inheritdoc/>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ExtensionItemProperty",
                schema: "reporter");

            migrationBuilder.CreateTable(
                name: "ExtensionItemWidgetLinks",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Title = table.Column<string>(nullable: true),
                    ExtensionItemWidget = table.Column<int>(nullable: false),
                    RequestType = table.Column<int>(nullable: false),
                    RequestTenantScope = table.Column<int>(nullable: false),
                    PathTemplate = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExtensionItemWidgetLinks", x => x.ID);
                    table.ForeignKey(
                        name: "FK_ExtensionItemWidgetLinks_ExtensionItemWidget_ExtensionItemWidget",
                        column: x => x.ExtensionItemWidget,
                        principalSchema: "reporter",
                        principalTable: "ExtensionItemWidget",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ExtensionItemWidgetLinkParametersMap",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    WidgetLink = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    TemplateName = table.Column<string>(nullable: true),
                    Value = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExtensionItemWidgetLinkParametersMap", x => x.ID);
                    table.ForeignKey(
                        name: "FK_ExtensionItemWidgetLinkParametersMap_ExtensionItemWidgetLinks_WidgetLink",
                        column: x => x.WidgetLink,
                        principalSchema: "reporter",
                        principalTable: "ExtensionItemWidgetLinks",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ExtensionItemWidgetLinkParametersMap_WidgetLink",
                schema: "reporter",
                table: "ExtensionItemWidgetLinkParametersMap",
                column: "WidgetLink");

            migrationBuilder.CreateIndex(
                name: "IX_ExtensionItemWidgetLinks_ExtensionItemWidget",
                schema: "reporter",
                table: "ExtensionItemWidgetLinks",
                column: "ExtensionItemWidget");
        }

        // <inheritdoc/>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ExtensionItemWidgetLinkParametersMap",
                schema: "reporter");

            migrationBuilder.DropTable(
                name: "ExtensionItemWidgetLinks",
                schema: "reporter");

            migrationBuilder.CreateTable(
                name: "ExtensionItemProperty",
                schema: "reporter",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ExtensionItemId = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(300)", maxLength: 300, nullable: true),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExtensionItemProperty", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ExtensionItemProperty_ExtensionItem_ExtensionItemId",
                        column: x => x.ExtensionItemId,
                        principalSchema: "reporter",
                        principalTable: "ExtensionItem",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ExtensionItemProperty_ExtensionItemId",
                schema: "reporter",
                table: "ExtensionItemProperty",
                column: "ExtensionItemId");
        }
    }
}
