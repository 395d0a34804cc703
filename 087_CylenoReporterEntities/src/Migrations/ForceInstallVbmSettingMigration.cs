/*
 * Entity Framework Core migration that, when applied, adds one row to the common Setting table
 * under the ReporterForceInstallSamples key.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{

	[DbContext(typeof(ReporterDbContext))]
	[Migration("20220510131304_ForceInstallVbmSettingMigration")]
	public partial class ForceInstallVbmSettingMigration : Migration
	{
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// The insert has no existence check, so it relies on the migration history to run it
			// only once per database.
			migrationBuilder.Sql("insert into [common].[Setting] ([key], [value]) \r\n                    values ('ReporterForceInstallSamples', 'Cyleno Backup for Microsoft 365')");
		}

		/// <summary>
		/// Down is empty, so reverting this migration leaves the inserted setting row in place.
		/// </summary>
		protected override void Down(MigrationBuilder migrationBuilder)
		{
		}
	}

}
