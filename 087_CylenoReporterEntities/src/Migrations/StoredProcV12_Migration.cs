/*
 * Entity Framework Core migration whose rollback step changes nothing in the database.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class StoredProcV12_Migration : Migration
    {

        /// <summary>
        /// Empty, so reverting this migration runs no schema operations.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
