/*
 * Replaces the link from report definitions to stored web-view resources: the UID-keyed
 * DefinitionResources table and the WebViewDefinitionResourceId column give way to a
 * DefinitionResource join table. Each row of the new table links a report definition to a
 * ResourceLibrary entry and carries an int Type. Up removes the old structures in dependency order
 * and then builds the new table with its keys and indexes. Down reverses the steps, but only the
 * schema comes back: rows in either table are not carried across.
 */
namespace Cyleno.Reporter.Entities.Migrations;

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

/// <inheritdoc />
[DbContext(typeof(ReporterDbContext))]
[Migration("20231222160157_WebViewReportsMigration")]
public partial class WebViewReportsMigration : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The foreign key must go first, because SQL Server will not drop DefinitionResources
        // while rs_ReportDefinition.UID still references it.
        migrationBuilder.DropForeignKey(
            name: "FK_rs_ReportDefinition_DefinitionResources_UID",
            table: "rs_ReportDefinition",
            schema: "reporter");

        migrationBuilder.DropTable(
            name: "DefinitionResources",
            schema: "reporter");

        // This unique filtered index on UID is dropped after its foreign key and recreated before
        // it in Down.
        migrationBuilder.DropIndex(
            name: "IX_rs_ReportDefinition_UID",
            table: "rs_ReportDefinition",
            schema: "reporter");

        migrationBuilder.DropColumn(
            name: "WebViewDefinitionResourceId",
            table: "rs_ReportDefinition",
            schema: "reporter");

        // The identity annotation "1, 1" numbers Id from 1, counting up by 1.
        migrationBuilder.CreateTable(
            name: "DefinitionResource",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                DefinitionId = table.Column<int>(type: "int", nullable: false),
                ResourceTemplateId = table.Column<int>(type: "int", nullable: false),
                Type = table.Column<int>(type: "int", nullable: false),
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DefinitionResource", x => x.Id);
                // No onDelete is given, so the builder uses NoAction. A ResourceLibrary row that
                // is still linked here cannot be deleted.
                table.ForeignKey(
                    name: "FK_DefinitionResource_ResourceLibrary_ResourceTemplateId",
                    column: x => x.ResourceTemplateId,
                    principalTable: "ResourceLibrary",
                    principalColumn: "Id",
                    principalSchema: "reporter");
                // This key also uses NoAction, so a report definition cannot be deleted while it
                // has resource rows.
                table.ForeignKey(
                    name: "FK_DefinitionResource_rs_ReportDefinition_DefinitionId",
                    column: x => x.DefinitionId,
                    principalTable: "rs_ReportDefinition",
                    principalColumn: "ID",
                    principalSchema: "reporter");
            },
            schema: "reporter",
            comment: null);

        // The index is non-unique, so one definition can own many resource rows.
        migrationBuilder.CreateIndex(
            name: "IX_DefinitionResource_DefinitionId",
            table: "DefinitionResource",
            column: "DefinitionId",
            schema: "reporter",
            unique: false,
            filter: null);

        // The index is unique, so each ResourceLibrary entry can belong to only one row. For
        // example, linking template 7 to a second definition fails on insert.
        migrationBuilder.CreateIndex(
            name: "IX_DefinitionResource_ResourceTemplateId",
            table: "DefinitionResource",
            column: "ResourceTemplateId",
            schema: "reporter",
            unique: true,
            filter: null);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table discards every definition-to-resource link.
        migrationBuilder.DropTable(
            name: "DefinitionResource",
            schema: "reporter");

        // The column comes back nullable, so existing definitions get NULL.
        migrationBuilder.AddColumn<int>(
            name: "WebViewDefinitionResourceId",
            table: "rs_ReportDefinition",
            type: "int",
            schema: "reporter",
            nullable: true);

        // The table is recreated empty, keyed by a UID string of up to 100 characters.
        migrationBuilder.CreateTable(
            name: "DefinitionResources",
            columns: table => new
            {
                DefinitionUid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                DefinitionData = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
            },
            constraints: table => table.PrimaryKey("PK_DefinitionResources", x => x.DefinitionUid),
            schema: "reporter",
            comment: null);

        // The filter lets any number of rows have a NULL UID while keeping non-null UIDs unique.
        migrationBuilder.CreateIndex(
            name: "IX_rs_ReportDefinition_UID",
            table: "rs_ReportDefinition",
            column: "UID",
            schema: "reporter",
            unique: true,
            filter: "[UID] IS NOT NULL");

        migrationBuilder.AddForeignKey(
            name: "FK_rs_ReportDefinition_DefinitionResources_UID",
            table: "rs_ReportDefinition",
            column: "UID",
            principalTable: "DefinitionResources",
            schema: "reporter",
            principalSchema: "reporter",
            principalColumn: "DefinitionUid");
    }
}
