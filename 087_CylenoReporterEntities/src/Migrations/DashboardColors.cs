/*
 * Recolours the rows of the reporter Dashboard table through two raw SQL statements. The first
 * maps each old colour value to a new palette value and gives every other colour the fallback
 * '#444444'. The second then gives named sample dashboards fixed colours. Down is empty, so
 * rolling back leaves the new colours in place.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190527153342_DashboardColors")]
    public partial class DashboardColors : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already holding a new palette colour are skipped, so a rerun changes nothing.
            // Other rows take the matched newcolor or, through ISNULL, the fallback. For example
            // '#5BAADB' becomes '#026AB3', 'dirty-w' becomes '#444444', and NULL or an unlisted
            // '#123456' also becomes '#444444'. COLLATE DATABASE_DEFAULT lets the comparisons
            // between the temp table in tempdb and the Dashboard table run even when the two
            // collations differ.
            migrationBuilder.Sql(@"
create table #colors
	(oldcolor nvarchar(10), newcolor nvarchar(10));
declare @defColor nvarchar(10);

set @defColor = '#444444';
INSERT INTO #colors VALUES ('#5BAADB', '#026AB3');
INSERT INTO #colors VALUES ('#396C8B', '#005355');
INSERT INTO #colors VALUES ('#70BEB6', '#3B8F31');
INSERT INTO #colors VALUES ('#FFFFFF', '#444444');
INSERT INTO #colors VALUES ('#FBD28C', '#757100');
INSERT INTO #colors VALUES ('#D59376', '#AF6300');
INSERT INTO #colors VALUES ('#978497', '#834799');
INSERT INTO #colors VALUES ('#626D93', '#054D82');
INSERT INTO #colors VALUES ('#93626D', '#B5031B');
INSERT INTO #colors VALUES ('#8E8D8E', '#615D56');

INSERT INTO #colors VALUES ('dirty-la', '#026AB3');
INSERT INTO #colors VALUES ('dirty-da', '#005355');
INSERT INTO #colors VALUES ('dirty-lg', '#3B8F31');
INSERT INTO #colors VALUES ('dirty-w', '#444444');
INSERT INTO #colors VALUES ('dirty-ly', '#757100');
INSERT INTO #colors VALUES ('dirty-dy', '#AF6300');
INSERT INTO #colors VALUES ('dirty-ls', '#834799');
INSERT INTO #colors VALUES ('dirty-ds', '#054D82');
INSERT INTO #colors VALUES ('dirty-dr', '#B5031B');
INSERT INTO #colors VALUES ('dirty-dg', '#615D56');

UPDATE [reporter].[Dashboard]
   SET [DashboardColor] = 
   (select ISNULL(
		(
			select newcolor from #colors where [DashboardColor] = oldcolor COLLATE DATABASE_DEFAULT
		)
		,@defColor))
	where [DashboardColor] is null or [DashboardColor] not in (select newcolor COLLATE DATABASE_DEFAULT from #colors);

drop table #colors;", false);

            // This runs after the mapping, so it overrides that result only for rows with a
            // non-null SampleSignature whose Name is listed here. Every other row keeps its colour
            // through the ELSE branch.
            migrationBuilder.Sql(@"
            update [reporter].[Dashboard]
            set [DashboardColor] = case 
            when [Name] = 'Cyleno Backup and Replication' then '#005355'
            when [Name] = 'EvteTo Trends' then '#054D82'
            when [Name] = 'EvteTo Alarms' then '#054D82'
            when [Name] = 'EvteTo Hosts and Clusters' then '#054D82'
            when [Name] = 'EvteTo Datastores' then '#054D82'
            when [Name] = 'EvteTo VMs' then '#054D82'
            when [Name] = 'EvteTo Infrastructure' then '#054D82'
            when [Name] = 'EvteTo Capacity Planning' then '#054D82'
            when [Name] = 'Hyper-V Trends' then '#026AB3'
            when [Name] = 'Hyper-V Infrastructure' then '#026AB3'
            when [Name] = 'Hyper-V Alarms' then '#026AB3'
            when [Name] = 'Hyper-V VMs' then '#026AB3'
            when [Name] = 'Hyper-V Hosts and Clusters' then '#026AB3'
            when [Name] = 'Hyper-V Datastores' then '#026AB3'
            when [Name] = 'Heatmap' then '#005355'
            else [DashboardColor] end
               where [SampleSignature] is not null", false);
        }

        /// <summary>
        /// The forward mapping is many-to-one: '#FFFFFF', 'dirty-w' and every unmatched value all
        /// end as '#444444'. So the old colours cannot be derived back from the new ones.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
