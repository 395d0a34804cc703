using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20220201154704_DbStructV12")]
    public partial class DbStructV12 : Migration
    {
    }
}
