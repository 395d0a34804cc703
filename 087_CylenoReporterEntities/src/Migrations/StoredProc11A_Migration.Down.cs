/*
 * Supplies this migration's rollback step, which leaves the database unchanged.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class StoredProc11A_Migration : Migration
    {
        /// <summary>
        /// Empty, so reverting past this migration issues no schema or SQL operations.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
