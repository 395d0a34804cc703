/*
 * Entity Framework Core migration that adds a nullable TreeTypeName column of up to 256 characters
 * to reporter.ExtensionParameterType, and removes it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190819095123_ParameterTypeTreeTypeName")]
    public partial class ParameterTypeTreeTypeName : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing rows simply get null and no default value
            // is needed.
            migrationBuilder.AddColumn<string>(
                name: "TreeTypeName",
                table: "ExtensionParameterType",
                maxLength: 256,
                schema: "reporter",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in this column since Up ran.
            migrationBuilder.DropColumn(
                name: "TreeTypeName",
                table: "ExtensionParameterType",
                schema: "reporter");
        }
    }
}
