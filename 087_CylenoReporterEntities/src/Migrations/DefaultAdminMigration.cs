/*
 * Declares an Entity Framework Core migration for ReporterDbContext; its Migration attribute
 * identifier sets its place in the migration order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200723172749_DefaultAdminMigration")]
    public partial class DefaultAdminMigration : Migration
    {
        /// <summary>
        /// Only forwards to the base; EF Core creates migrations through a parameterless
        /// constructor.
        /// </summary>
        public DefaultAdminMigration() : base()
        {
        }
    }
}
