/*
 * Reverts the DeploymentProjects migration by dropping eight tables from the "reporter" schema,
 * one DropTable call each, with the project item and result tables dropped before the project
 * table and the type and state tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class DeploymentProjects : Migration
    {
        /// <summary>
        /// Each call passes the table name first and the schema second.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                "utbl_CP_ProjectCalculationResult",
                "reporter");

            migrationBuilder.DropTable(
                "utbl_CP_ProjectItem",
                "reporter");

            migrationBuilder.DropTable(
                "utbl_CP_Settings",
                "reporter");

            migrationBuilder.DropTable(
                "utbl_CP_CalcState",
                "reporter");

            migrationBuilder.DropTable(
                "utbl_CP_Project",
                "reporter");

            // A database refuses to drop a table while a foreign key elsewhere still points at it,
            // so moving these lookup tables earlier can fail.
            migrationBuilder.DropTable(
                "utbl_CP_ProjectItemActionType",
                "reporter");

            migrationBuilder.DropTable(
                "utbl_CP_ProjectItemType",
                "reporter");

            migrationBuilder.DropTable(
                "utbl_CP_ProjectState",
                "reporter");
        }
    }
}
