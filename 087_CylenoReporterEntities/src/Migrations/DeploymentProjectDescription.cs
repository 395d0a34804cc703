/*
 * EF Core migration that adds an optional text column of at most 512 characters to the reporter
 * schema's utbl_CP_Project table on upgrade and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20190709155523_DeploymentProjectDescription")]
public partial class DeploymentProjectDescription : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing rows get null and need no default value.
        migrationBuilder.AddColumn<string>(
            name: "Description",
            table: "utbl_CP_Project",
            maxLength: 512,
            schema: "reporter",
            nullable: true);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rollback deletes any descriptions already stored.
        migrationBuilder.DropColumn(
            name: "Description",
            table: "utbl_CP_Project",
            schema: "reporter");
    }
}
