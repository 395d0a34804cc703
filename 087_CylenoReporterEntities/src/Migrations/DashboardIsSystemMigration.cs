using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200227125345_DashboardIsSystemMigration")]
    public partial class DashboardIsSystemMigration : Migration
    {
    }
}
