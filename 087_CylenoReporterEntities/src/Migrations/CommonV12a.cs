using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20230824161839_CommonV12a")]
public partial class CommonV12a : Migration
{
}
