using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
   [DbContext(typeof(ReporterDbContext))]
   [Migration("20200406104011_WidgetScheduleSettings")]
   public partial class WidgetScheduleSettings : Migration
   {
   }
}
