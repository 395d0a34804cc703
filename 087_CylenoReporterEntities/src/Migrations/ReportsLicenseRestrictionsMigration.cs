/*
 * Reshapes the reporter.rs_ReportDefinition table as an EF Core migration bound to
 * ReporterDbContext. Up replaces two bit columns with a nullable LicenseRestrictions text column,
 * and Down reverses that in the opposite order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations;

/// <inheritdoc />
[DbContext(typeof(ReporterDbContext))]
[Migration("20250129193030_ReportsLicenseRestrictionsMigration")]
public partial class ReportsLicenseRestrictionsMigration : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping a column deletes its stored values, so rolling back cannot recover the old
        // per-row flags.
        migrationBuilder.DropColumn(
            name: "CustomChart",
            schema: "reporter",
            table: "rs_ReportDefinition");

        migrationBuilder.DropColumn(
            name: "EnableUICache",
            schema: "reporter",
            table: "rs_ReportDefinition");

        // Because the column is nullable, existing rows simply get NULL and no default is
        // required.
        migrationBuilder.AddColumn<string>(
            name: "LicenseRestrictions",
            schema: "reporter",
            table: "rs_ReportDefinition",
            type: "nvarchar(16)",
            maxLength: 16,
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "LicenseRestrictions",
            schema: "reporter",
            table: "rs_ReportDefinition");

        // A non-nullable column added to rows that already exist needs a default, so every
        // restored row gets 1 (true) rather than its earlier value.
        migrationBuilder.AddColumn<bool>(
            name: "CustomChart",
            schema: "reporter",
            table: "rs_ReportDefinition",
            type: "bit",
            nullable: false,
            defaultValueSql: "((1))");

        // Uses the same default as CustomChart, so both restored flags start as true.
        migrationBuilder.AddColumn<bool>(
            name: "EnableUICache",
            schema: "reporter",
            table: "rs_ReportDefinition",
            type: "bit",
            nullable: false,
            defaultValueSql: "((1))");
    }
}
