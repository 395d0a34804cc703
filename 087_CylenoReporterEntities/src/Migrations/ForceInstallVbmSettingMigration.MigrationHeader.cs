namespace Cyleno.Reporter.Entities.Migrations {
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;

    using Cyleno.Reporter.Entities;

    [DbContext(typeof(ReporterDbContext))]
    [Migration("20220510131304_ForceInstallVbmSettingMigration")]
    public partial class ForceInstallVbmSettingMigration : Migration
    {
    }
}
