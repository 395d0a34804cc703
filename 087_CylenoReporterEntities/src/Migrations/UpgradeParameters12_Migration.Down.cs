/*
 * Defines the reverse step of a partial EF Core migration class.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations {
    public partial class UpgradeParameters12_Migration : Migration {
        /// <summary>
        /// The body is empty, so rolling back changes no schema.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) { }
    }
}
