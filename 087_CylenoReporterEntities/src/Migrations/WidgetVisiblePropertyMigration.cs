#pragma warning disable CA1861
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20231006172130_WidgetVisiblePropertyMigration")]
    public partial class WidgetVisiblePropertyMigration : Migration
    {

    }
}
