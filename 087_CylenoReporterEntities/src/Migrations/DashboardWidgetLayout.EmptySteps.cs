/*
 * Registers an Entity Framework Core migration for ReporterDbContext that makes no schema changes.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
  [DbContext(typeof(ReporterDbContext))]
  [Migration("20190515175144_DashboardWidgetLayout")]
  public partial class DashboardWidgetLayout : Migration
  {
    /// <summary>
    /// Applying it only records the migration as applied.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
    }

    /// <summary>
    /// Reverting it likewise changes no schema.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
  }
}
