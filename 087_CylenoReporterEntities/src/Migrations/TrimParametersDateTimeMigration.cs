using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20211213132048_TrimParametersDateTimeMigration")]
public partial class TrimParametersDateTimeMigration : Migration {}
