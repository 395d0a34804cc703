/*
 * Removes the SQL default of 2 from the int column Infrastructure in two tables of the reporter
 * schema, and Down puts that default back. Up and Down must stay mirror images so reverting
 * restores the old schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations;

/// <inheritdoc />
[DbContext(typeof(ReporterDbContext))]
[Migration("20200512122023_RemoveInfrastructureDefValueEverywhereMigration")]
public partial class RemoveInfrastructureDefValueEverywhereMigration : Migration
{
	/// <inheritdoc />
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		// Only oldDefaultValueSql is passed, so the altered column keeps type int but gets no
		// default.
		migrationBuilder.AlterColumn<int>("Infrastructure", "rs_ReportDefinition", schema: "reporter", oldClrType: typeof(int),
			oldType: "int", oldDefaultValueSql: "((2))");

		migrationBuilder.AlterColumn<int>("Infrastructure", "ExtensionItemWidget", schema: "reporter", oldClrType: typeof(int),
			oldType: "int", oldDefaultValueSql: "((2))");
	}

	/// <inheritdoc />
	protected override void Down(MigrationBuilder migrationBuilder)
	{
		// Reinstates the same ((2)) expression Up dropped; existing rows are untouched.
		migrationBuilder.AlterColumn<int>("Infrastructure", "rs_ReportDefinition", "int", schema: "reporter",
			oldClrType: typeof(int), defaultValueSql: "((2))");

		migrationBuilder.AlterColumn<int>("Infrastructure", "ExtensionItemWidget", "int", schema: "reporter",
			oldClrType: typeof(int), defaultValueSql: "((2))");
	}
}
