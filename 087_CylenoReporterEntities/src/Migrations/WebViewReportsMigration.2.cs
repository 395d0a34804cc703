namespace Cyleno.Reporter.Entities.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20231222160157_WebViewReportsMigration")]
public partial class WebViewReportsMigration : Migration
{
}
