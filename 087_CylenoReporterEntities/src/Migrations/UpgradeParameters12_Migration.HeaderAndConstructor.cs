/*
 * Registers an Entity Framework Core migration for ReporterDbContext; its attributes let EF Core
 * tooling discover it and order it by identifier.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20210525105714_UpgradeParameters12_Migration")]
    public partial class UpgradeParameters12_Migration : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Does no setup; EF Core creates migrations through a parameterless constructor.
        /// </summary>
        public UpgradeParameters12_Migration()
        {
        }
    }
}
