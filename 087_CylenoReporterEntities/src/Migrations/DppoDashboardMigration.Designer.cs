using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20230601161117_DppoDashboardMigration")]
    partial class DppoDashboardMigration
    {
    }
}
