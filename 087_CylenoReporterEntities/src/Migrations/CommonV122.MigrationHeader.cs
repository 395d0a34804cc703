using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20240801130814_CommonV12_2")]
public partial class CommonV122 : Migration
{
}
