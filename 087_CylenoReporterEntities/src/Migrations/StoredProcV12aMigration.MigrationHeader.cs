using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20230425135521_StoredProcV12a_Migration")]
public partial class StoredProcV12aMigration : Migration
{
}
