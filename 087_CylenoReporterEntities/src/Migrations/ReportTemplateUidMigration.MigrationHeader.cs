using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20250321170339_ReportTemplateUidMigration")]
    public partial class ReportTemplateUidMigration : Migration
    {
    }
}
