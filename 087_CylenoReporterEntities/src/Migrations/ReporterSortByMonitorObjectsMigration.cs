using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20210506163212_ReporterSortByMonitorObjectsMigration")]
    public partial class ReporterSortByMonitorObjectsMigration : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
