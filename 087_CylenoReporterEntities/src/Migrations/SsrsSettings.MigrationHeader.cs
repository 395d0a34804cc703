#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20200519130758_SsrsSettings")]
public partial class SsrsSettings : Migration
{
}
