/*
 * Moves dashboard widget placement in the reporter schema out of the per-widget ColumnIndex,
 * Position and Height columns and the per-dashboard Layout column, and into a new
 * DashboardWidgetLayout table with one row per widget and layout type. Up adds default-size and
 * default-layout columns, creates the table with its keys and indexes, and copies the old
 * placements with raw SQL. It then sets each dashboard's LayoutDefault and rearranges one sample
 * dashboard into a grid. The old columns are dropped last because the copy statements read them.
 * Down throws, so the migration cannot be rolled back.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190515175144_DashboardWidgetLayout")]
    public partial class DashboardWidgetLayout : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "HeightDefault",
                table: "ExtensionItemWidget",
                schema: "reporter",
                nullable: false,
                defaultValue: 0);
            migrationBuilder.AddColumn<int>(
                name: "WidthDefault",
                table: "ExtensionItemWidget",
                schema: "reporter",
                nullable: false,
                defaultValue: 0);
            // Existing rows briefly get 4; the UPDATE further down overwrites LayoutDefault for
            // every dashboard present at that point.
            migrationBuilder.AddColumn<int>(
                name: "LayoutDefault",
                table: "Dashboard",
                schema: "reporter",
                nullable: false,
                defaultValue: 4);

            migrationBuilder.CreateTable(
                name: "DashboardWidgetLayout",
                schema: "reporter",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    WidgetId = table.Column<int>(nullable: false),
                    LayoutType = table.Column<int>(nullable: false),
                    PositionX = table.Column<int>(nullable: false),
                    PositionY = table.Column<int>(nullable: false),
                    Width = table.Column<int>(nullable: false),
                    Height = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DashboardWidgetLayout", x => x.Id);
                    // Cascade delete means removing a DashboardWidget also removes all of its
                    // layout rows.
                    table.ForeignKey(
                        name: "FK_DashboardWidgetLayout_DashboardWidget_WidgetId",
                        column: x => x.WidgetId,
                        principalSchema: "reporter",
                        principalTable: "DashboardWidget",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_DashboardWidgetLayout_WidgetId",
                schema: "reporter",
                table: "DashboardWidgetLayout",
                column: "WidgetId");

            // The unique index allows at most one placement per widget for each layout type, so a
            // second insert for the same pair fails.
            migrationBuilder.CreateIndex(
                name: "IX_DashboardWidgetLayout_LayoutType_WidgetId",
                schema: "reporter",
                table: "DashboardWidgetLayout",
                columns: new[] { "LayoutType", "WidgetId" },
                unique: true);

            // The INSERT has no column list, so the SELECT columns must stay in the table's column
            // order after the identity Id. Layouts 3 and 4 both become layout type 3. On a Layout
            // 4 dashboard, a column 0 widget gets X=0 and Width=2, and a column 1 widget moves to
            // X=2 with Width=1, giving a three-unit row. On Layout 3, a column 1 widget keeps X=1
            // and gets Width=2. Every copied widget has Height 1.
            migrationBuilder.Sql(@"
insert into reporter.DashboardWidgetLayout
select 
	[WidgetId]=w.ID
, [LayoutType] = CASE WHEN d.Layout<3 THEN d.Layout ELSE 3 END
, [PositionX] = CASE WHEN d.Layout=4 and w.ColumnIndex=1 THEN 2 else w.ColumnIndex END
, [PositionY] = w.Position
, [Width] = CASE WHEN (d.Layout=3 and w.ColumnIndex=1) or (d.Layout=4 and w.ColumnIndex=0) THEN 2 else 1 END
, [Height] = 1
 from reporter.DashboardWidget w
join reporter.Dashboard d on d.ID=w.Dashboard", false);
            // LayoutDefault uses the same cap as LayoutType, so each dashboard's default points at
            // the layout type its copied rows were stored under.
            migrationBuilder.Sql(@"
UPDATE [reporter].[Dashboard]
   SET [LayoutDefault] = CASE WHEN [Layout]<3 THEN [Layout] ELSE 3 END", false);

            // The rearrangement applies only when the named sample dashboard has exactly eight
            // widgets with all eight captions listed. In that case the widgets form a 3-by-3 grid;
            // for example, 'Top CSVs by Latency' goes to X=1, Y=2. If no dashboard matches,
            // @dashboardId stays null and the WHERE clause selects nothing. The inner join to
            // ExtensionItemWidget also skips widgets that have no matching extension item.
            migrationBuilder.Sql(@"declare @dashboardId as int;
select @dashboardId = [ID] from [reporter].[Dashboard] 
	where [SampleSignature] is not null and [Dashboard].[Name] = 'Hyper-V Datastores'

update [reporter].[DashboardWidgetLayout]
set 
	PositionX = case
		when [DashboardWidget].[Caption] = 'Top Datastore Utilization' OR 
			 [DashboardWidget].[Caption] = 'Top CSVs by Direct KB per sec' OR 
			 [DashboardWidget].[Caption] = 'Top CSVs by IOPS' 
		then 0

		when [DashboardWidget].[Caption] = 'Top CSVs by Direct IOPS' OR 
			 [DashboardWidget].[Caption] = 'Top CSVs by Redirect KB per sec' OR
			 [DashboardWidget].[Caption] = 'Top CSVs by Latency' 
		then 1

		when [DashboardWidget].[Caption] = 'Top CSVs by Redirect IOPS' OR 
		     [DashboardWidget].[Caption] = 'Top CSVs by Total bytes' 
		then 2
		else PositionX end,

	PositionY = case
		when [DashboardWidget].[Caption] = 'Top Datastore Utilization' OR 
			 [DashboardWidget].[Caption] = 'Top CSVs by Direct IOPS' OR 
			 [DashboardWidget].[Caption] = 'Top CSVs by Redirect IOPS' 
		then 0

		when [DashboardWidget].[Caption] = 'Top CSVs by Direct KB per sec' OR 
			 [DashboardWidget].[Caption] = 'Top CSVs by Redirect KB per sec' OR
			 [DashboardWidget].[Caption] = 'Top CSVs by Total bytes' 
		then 1

		when [DashboardWidget].[Caption] = 'Top CSVs by IOPS' OR 
		     [DashboardWidget].[Caption] = 'Top CSVs by Latency'
		then 2
		else PositionY end
from [reporter].[DashboardWidgetLayout] 
	join [reporter].[DashboardWidget] on ([DashboardWidget].[ID] = [DashboardWidgetLayout].[WidgetId])
	join [reporter].[ExtensionItemWidget] on ([ExtensionItemWidget].[ID] = [DashboardWidget].[ExtensionItemWidget])
	where [DashboardWidget].[Dashboard] = @dashboardId 
        and (select COUNT(*) from [reporter].[DashboardWidget] where [Dashboard] = @dashboardId) = 8
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top Datastore Utilization')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by Direct KB per sec')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by IOPS')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by Direct IOPS')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by Redirect KB per sec')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by Latency')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by Redirect IOPS')
		and exists (select 1 from [reporter].[DashboardWidget] where Dashboard = @dashboardId and Caption = 'Top CSVs by Total bytes')
		");
            // The copy statements above read ColumnIndex, Position and Layout, so these drops must
            // come after them.
            migrationBuilder.DropColumn(
                name: "ColumnIndex",
                table: "DashboardWidget",
                schema: "reporter");

            migrationBuilder.DropColumn(
                name: "Height",
                table: "DashboardWidget",
                schema: "reporter");

            migrationBuilder.DropColumn(
                name: "Position",
                table: "DashboardWidget",
                schema: "reporter");

            migrationBuilder.DropColumn(
                name: "Layout",
                table: "Dashboard",
                schema: "reporter");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Once Up has run, the dropped placement columns and their values are gone. Reverting
            // past this migration stops here instead of rebuilding them.
            throw new NotSupportedException();
        }
    }
}
