using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// The migration whose target model is PublicAccess.Designer.cs: it adds the public access tables of dashboards
    /// and reports (with their Token column), which WebApiAccessManager, DashboardShareEnabledMigration and
    /// ReportShareEnabledMigration alter. Its id lies between DashboardColors and MonitorSyncMigration; the exact
    /// timestamp is not known.
    /// </summary>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190603000000_PublicAccess")]
    public partial class PublicAccess : Migration
    {
        /// <summary>
        /// The operations that EF Core's model differ finds between DashboardColors' target model and this one.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Operations.AddRange(Differences(new DashboardColors().TargetModel, TargetModel));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Operations.AddRange(Differences(TargetModel, new DashboardColors().TargetModel));
        }

        private static IReadOnlyList<MigrationOperation> Differences(IModel source, IModel target)
        {
            using var context = new ReporterDbContext(DbPriority.Normal, new DbContextOptionsBuilder<ReporterDbContext>().UseSqlServer().Options);
            var initializer = context.GetService<IModelRuntimeInitializer>();
            return context.GetService<IMigrationsModelDiffer>().GetDifferences(
                initializer.Initialize(source, designTime: true).GetRelationalModel(),
                initializer.Initialize(target, designTime: true).GetRelationalModel());
        }
    }
}
