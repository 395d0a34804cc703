namespace Cyleno.Reporter.Entities.Migrations
{
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Microsoft.EntityFrameworkCore.Migrations;

	[DbContext(typeof(ReporterDbContext))]
	[Migration("20200527115858_DashboardShareEnabledMigration")]
	public partial class DashboardShareEnabledMigration : Migration
	{
	}
}
