using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20250129193030_ReportsLicenseRestrictionsMigration")]
    public partial class ReportsLicenseRestrictionsMigration : Migration
    {
    }
}
