/*
 * EF Core migration that removes the database default of 2 from the non-nullable int column
 * Infrastructure in reporter.ExtensionModule; Down restores it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200506121001_RemoveEMInfrastructureDefValueMigration")]
    public class RemoveEMInfrastructureDefValueMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Type and nullability stay the same, so only the default goes; afterwards the
            // database supplies no fallback when an insert omits Infrastructure.
            migrationBuilder.AlterColumn<int>(
                name: "Infrastructure",
                table: "ExtensionModule",
                schema: "reporter",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int",
                oldDefaultValueSql: "((2))");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Setting defaultValueSql back to ((2)) restores the earlier schema.
            migrationBuilder.AlterColumn<int>(
                name: "Infrastructure",
                table: "ExtensionModule",
                schema: "reporter",
                type: "int",
                nullable: false,
                defaultValueSql: "((2))",
                oldClrType: typeof(int));
        }
    }
}
