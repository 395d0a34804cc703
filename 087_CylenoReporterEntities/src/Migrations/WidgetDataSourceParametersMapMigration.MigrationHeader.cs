using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20230703130829_WidgetDataSourceParametersMapMigration")]
    public partial class WidgetDataSourceParametersMapMigration : Migration
    {
    }
}
