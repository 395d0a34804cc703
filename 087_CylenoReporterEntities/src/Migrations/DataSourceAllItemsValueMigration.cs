/*
 * Declares an Entity Framework Core migration, bound to ReporterDbContext and identified to the
 * migrations tooling by its attributes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20230517133039_DataSourceAllItemsValueMigration")]
public partial class DataSourceAllItemsValueMigration : Migration
{
    /// <summary>
    /// Adds no setup beyond the base Migration constructor.
    /// </summary>
    public DataSourceAllItemsValueMigration()
    {
    }
}
