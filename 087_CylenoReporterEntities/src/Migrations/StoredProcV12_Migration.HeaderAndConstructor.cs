/*
 * Declares an Entity Framework Core migration tied to ReporterDbContext, found by the identifier
 * in its Migration attribute.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

// ReSharper disable once CheckNamespace
namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20210811105957_StoredProcV12_Migration")]
    public partial class StoredProcV12_Migration : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor.
        /// </summary>
        public StoredProcV12_Migration()
        {
        }
    }
}
