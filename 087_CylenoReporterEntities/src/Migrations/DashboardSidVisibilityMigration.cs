/*
 * Adds a nullable boolean SIDVisibility column to the reporter Dashboard table and then fills it
 * in with three SQL steps. First it sets every row to 1, then it removes duplicated dashboards
 * that have an empty Author, and finally it sets visibility by name on rows that have a
 * SampleSignature.
 */
using JetBrains.Annotations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [UsedImplicitly]
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200611132749_DashboardSidVisibilityMigration")]
    public partial class DashboardSidVisibilityMigration : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                "SIDVisibility",
                "Dashboard",
                schema: "reporter",
                nullable: true);

            // Running this first gives every existing row a non-null value, which the later CASE
            // keeps for names it does not list.
            migrationBuilder.Sql("UPDATE [reporter].[Dashboard] SET SIDVisibility = 1", suppressTransaction: false);

            // Take three author-less rows named X with IDs 4, 7 and 9. They give one temp row (ID
            // 9, cnt 3), so dashboard 9 is deleted. Its widget parameter values go first, then its
            // widgets, then the dashboard, so children are removed before parents. Names with cnt
            // 1 are untouched.
            migrationBuilder.Sql("\r\nselect max(ID) as ID, Name, COUNT (Name) as cnt into #tempDashboard from reporter.Dashboard where Author = ''\r\nGroup by Name order by Name desc\r\ndelete from reporter.DashboardWidgetParameterValue where DashboardWidget in (select ID from   reporter.DashboardWidget where Dashboard in (select ID from #tempDashboard where cnt > 1))\r\ndelete from reporter.DashboardWidget where Dashboard in (select ID from #tempDashboard where cnt > 1)\r\ndelete from reporter.Dashboard where ID in (select ID from #tempDashboard where cnt > 1)\r\ndrop table #tempDashboard", false);

            // Only rows with a SampleSignature change. The else branch leaves unlisted names at
            // their current value.
            migrationBuilder.Sql(@"
            update [reporter].[Dashboard]
            set [SIDVisibility] = case 
            when [Name] = 'Cyleno Backup and Replication' then 0
            when [Name] = 'caldeRex Trends' then 1
            when [Name] = 'caldeRex Alarms' then 1
            when [Name] = 'caldeRex Hosts and Clusters' then 1
            when [Name] = 'caldeRex Datastores' then 1
            when [Name] = 'caldeRex VMs' then 1
            when [Name] = 'caldeRex Infrastructure' then 1
            when [Name] = 'caldeRex Capacity Planning' then 0
            when [Name] = 'Hyper-V Trends' then 0
            when [Name] = 'Hyper-V Infrastructure' then 0
            when [Name] = 'Hyper-V Alarms' then 0
            when [Name] = 'Hyper-V VMs' then 0
            when [Name] = 'Hyper-V Hosts and Clusters' then 0
            when [Name] = 'Hyper-V Datastores' then 0
            when [Name] = 'Heatmap' then 0
            else [SIDVisibility] end
               where [SampleSignature] is not null", false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the column is dropped, so dashboards deleted in Up are not restored.
            migrationBuilder.DropColumn(
                "SIDVisibility",
                "Dashboard",
                "reporter");
        }
    }
}
