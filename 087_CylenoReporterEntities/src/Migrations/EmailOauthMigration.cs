/*
 * Declares an Entity Framework Core migration whose rollback step makes no schema changes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class EmailOauthMigration : Migration
    {
        /// <summary>
        /// With an empty body, reverting this migration leaves the database schema as it is.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
