/*
 * Adds a non-nullable integer ValueType column to reporter.ExtensionParameterType and backfills it
 * for five parameter types matched by Name; Down drops the column again.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
	[DbContext(typeof(ReporterDbContext))]
	[Migration("20191113161237_ExtensionParameterValueTypeMigration")]
	public partial class ExtensionParameterValueTypeMigration : Migration
	{
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// Being non-nullable with a default of 0 lets existing rows get a value, so every row
			// holds 0 until the update below.
			migrationBuilder.AddColumn<Int32>(
				name: "ValueType",
				table: "ExtensionParameterType",
				maxLength: 32,
				schema: "reporter",
				nullable: false,
				defaultValue: 0);

			// Runs only after the column exists. Rows whose Name is not listed keep 0, and
			// Interval and Spinner share the value 4.
			migrationBuilder.Sql($"  \r\n  update [reporter].[ExtensionParameterType] set ValueType = 2 where [Name] = 'CheckCombo'\r\n  update [reporter].[ExtensionParameterType] set ValueType = 5 where [Name] = 'Numeric'\r\n  update [reporter].[ExtensionParameterType] set ValueType = 6 where [Name] = 'CheckBox'\r\n  update [reporter].[ExtensionParameterType] set ValueType = 4 where [Name] = 'Interval'\r\n  update [reporter].[ExtensionParameterType] set ValueType = 4 where [Name] = 'Spinner'");
		}

		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// The backfilled values are lost here, and running Up again recomputes them from Name.
			migrationBuilder.DropColumn(
				name: "ValueType",
				table: "ExtensionParameterType",
				schema: "reporter");
		}
	}
}
