/*
 * An Entity Framework Core migration for ReporterDbContext that adds a nullable text column
 * StaticData to the reporter.ParameterTypeDataSource table, and removes it again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190924173349_ParameterTypeDataSourceStaticData")]
    public partial class ParameterTypeDataSourceStaticData : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Making the column nullable lets rows that already exist take null, so no default
            // value is needed.
            migrationBuilder.AddColumn<string>(
                name: "StaticData",
                schema: "reporter",
                table: "ParameterTypeDataSource",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back loses any values stored in the column.
            migrationBuilder.DropColumn(
                name: "StaticData",
                schema: "reporter",
                table: "ParameterTypeDataSource");
        }
    }
}
