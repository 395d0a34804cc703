/*
 * Entity Framework Core migration whose Up drops the PreviewImage column and its foreign key from
 * reporter.ExtensionModule, then adds a nullable, indexed ParametersFormSource column on
 * reporter.ExtensionItem that references ResourceLibrary.Id. Down reverses these steps in the
 * opposite order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190809162607_ParametersFormSource")]
    public partial class ParametersFormSource : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first because it depends on the PreviewImage column
            // dropped next.
            migrationBuilder.DropForeignKey(
                name: "FK_ExtensionModule_PreviewImage",
                table: "ExtensionModule",
                schema: "reporter");
            
            migrationBuilder.DropColumn(
                name: "PreviewImage",
                table: "ExtensionModule",
                schema: "reporter");

            // Being nullable, existing ExtensionItem rows get null here and need no default value.
            migrationBuilder.AddColumn<int>(
                name: "ParametersFormSource",
                table: "ExtensionItem",
                schema: "reporter",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ExtensionItem_ParametersFormSource",
                schema: "reporter",
                table: "ExtensionItem",
                column: "ParametersFormSource");

            // With Restrict, a ResourceLibrary row still referenced by an ExtensionItem cannot be
            // deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_ExtensionModule_ParameterFormSources",
                schema: "reporter",
                table: "ExtensionItem",
                column: "ParametersFormSource",
                principalSchema: "reporter",
                principalTable: "ResourceLibrary",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The order is reversed from Up: constraint, then index, then column, since each
            // depends on the column.
            migrationBuilder.DropForeignKey(
                name: "FK_ExtensionModule_ParameterFormSources",
                schema: "reporter",
                table: "ExtensionItem");

            migrationBuilder.DropIndex(
                name: "IX_ExtensionItem_ParametersFormSource",
                schema: "reporter",
                table: "ExtensionItem");

            migrationBuilder.DropColumn(
                name: "ParametersFormSource",
                schema: "reporter",
                table: "ExtensionItem");

            // The column comes back nullable and every row gets null, so PreviewImage values
            // dropped by Up are not restored.
            migrationBuilder.AddColumn<int>(
                name: "PreviewImage",
                table: "ExtensionModule",
                schema: "reporter",
                nullable: true);

            // The constraint can be added only once the column above exists.
            migrationBuilder.AddForeignKey(
                name: "FK_ExtensionModule_PreviewImage",
                schema: "reporter",
                table: "ExtensionModule",
                column: "PreviewImage",
                principalSchema: "reporter",
                principalTable: "ResourceLibrary",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
