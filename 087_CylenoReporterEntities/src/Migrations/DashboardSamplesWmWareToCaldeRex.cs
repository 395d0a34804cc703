using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200207153016_DashboardSamplesWmWareToCaldeRex")]
    public partial class DashboardSamplesWmWareToCaldeRex : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
