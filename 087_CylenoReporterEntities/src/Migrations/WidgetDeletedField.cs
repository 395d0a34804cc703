/*
 * Schema migration for the reporter database: it adds a nullable datetime Deleted column to
 * reporter.DashboardWidget and replaces the stored procedure
 * reporter.DeleteOutOfDateReporterObjects, which purges rows marked deleted on or before a given
 * date. Up changes the column first and then runs the raw SQL script, while Down drops the column
 * again. The attributes bind the class to ReporterDbContext and supply the migration id that EF
 * Core uses to order and record applied migrations.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20200410160751_WidgetDeletedField")]
    public partial class WidgetDeletedField : Migration
    {
        /// <summary>
        /// The column is added before the script runs because the new procedure selects widgets by
        /// DashboardWidget.Deleted. The script's GO separates batches, since CREATE PROCEDURE must
        /// open its own batch, and passing false keeps the SQL inside the migration transaction. In
        /// the procedure, child rows are always deleted ahead of their parents: links and
        /// containers before tasks, sessions before tasks, parameter values before widgets and
        /// reports, widgets before dashboards, and reports before folders.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable with no default, so existing widgets get NULL. A NULL never satisfies
            // Deleted <= @Date, so such a widget is only purged when its dashboard is.
            migrationBuilder.AddColumn<DateTime>(
                name: "Deleted",
                schema: "reporter",
                table: "DashboardWidget",
                type: "datetime",
                nullable: true);

            // The first three deletes drop reportpack rows whose ObjectID has no
            // reporter.ObjectProperty row, whatever @Date is. Tasks are removed only when no
            // container still points at them. Sessions and parameter values are deleted in chunks
            // of 20000 or 10000 until @@ROWCOUNT reaches 0. The recursive CTE collects folders
            // deleted by @Date plus their descendants that are not yet deleted. For example,
            // folder A deleted before @Date with a live child B yields A and B, but only A is kept
            // unless @RemoveMissing = 1, which also pulls in B's live reports. Folders, reports
            // and dashboards still referenced by reporting task containers are skipped.
            migrationBuilder.Sql(@"
IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[reporter].[DeleteOutOfDateReporterObjects]') AND type in (N'P', N'PC'))
DROP PROCEDURE [reporter].[DeleteOutOfDateReporterObjects]
GO

CREATE PROCEDURE [reporter].[DeleteOutOfDateReporterObjects]
@Date as DateTime,
@RemoveMissing as bit = 0
AS
BEGIN

-- clear reportpack.utbl_Backup_RepositoryFactor, reportpack.utbl_Backup_RepositoryFactorReplica, reportpack.utbl_Chargeback_Costs
delete from [reportpack].[utbl_Backup_RepositoryFactor] where [ObjectID] in (
select f.[ObjectID] from [reportpack].[utbl_Backup_RepositoryFactor] as f 
	left join [reporter].[ObjectProperty] as p on (f.[ObjectID] = p.[ObjectID]) 
		where p.[ObjectID] is null)

delete from [reportpack].[utbl_Backup_RepositoryFactorReplica] where [ObjectID] in (
select f.[ObjectID] from [reportpack].[utbl_Backup_RepositoryFactorReplica] as f 
	left join [reporter].[ObjectProperty] as p on (f.[ObjectID] = p.[ObjectID]) 
		where p.[ObjectID] is null)

delete from [reportpack].[utbl_Chargeback_Costs] where [ObjectID] in (
select f.[ObjectID] from [reportpack].[utbl_Chargeback_Costs] as f 
	left join [reporter].[ObjectProperty] as p on (f.[ObjectID] = p.[ObjectID]) 
		where p.[ObjectID] is null)

-- remove tasks
delete from [reporter].[TaskContainerReporting] 
	from [reporter].[TaskContainerReporting] as c
		inner join [reporter].[Task] as t on (c.TaskId = t.ID) where IsDeleted = 1 and ModificationDate <= @Date
delete from [reporter].[TaskContainerReportingFolder]
	from [reporter].[TaskContainerReportingFolder] as c
		inner join [reporter].[Task] as t on (c.TaskId = t.ID) where IsDeleted = 1 and ModificationDate <= @Date
delete from [reporter].[TaskContainerReportingDashboard]
	from [reporter].[TaskContainerReportingDashboard] as c
		inner join [reporter].[Task] as t on (c.TaskId = t.ID) where IsDeleted = 1 and ModificationDate <= @Date

delete from [reporter].[TaskContainer] where IsDeleted = 1 and ModificationDate <= @Date
delete from [reporter].[TaskContainerBackup] where IsDeleted = 1 and ModificationDate <= @Date
delete from [reporter].[TaskContainerHyperV] where IsDeleted = 1 and ModificationDate <= @Date
delete from [reporter].[TaskContainerVCloud] where IsDeleted = 1 and ModificationDate <= @Date

if object_id('tempdb..#TaskIdsToDelete', 'U') is not null drop table #TaskIdsToDelete
create table #TaskIdsToDelete(Id int NOT NULL)		

insert #TaskIdsToDelete(Id) select ID from [reporter].[Task] as t 
	where IsDeleted = 1 and ModificationDate <= @Date
	and not exists ( select 1 from [reporter].[TaskContainer] where Task = t.ID
			UNION ALL select 1 from [reporter].[TaskContainerBackup] where Task = t.ID
			UNION ALL select 1 from [reporter].[TaskContainerHyperV] where Task = t.ID
			UNION ALL select 1 from [reporter].[TaskContainerVCloud] where Task = t.ID
	)
declare @Deleted as int = 1
while @Deleted > 0
begin
	delete top (20000) from [reporter].[TaskSession]
		from [reporter].[TaskSession] as s
			inner join #TaskIdsToDelete as i on (s.TaskID = i.Id)
	set @Deleted = @@ROWCOUNT
end

delete from [reporter].[Task] 
	from [reporter].[Task] as t inner join #TaskIdsToDelete as i on (t.ID = i.Id)

-- remove Dashboards, Widgets

if object_id('tempdb..#WidgetIdsToDelete', 'U') is not null drop table #WidgetIdsToDelete
create table #WidgetIdsToDelete(Id int NOT NULL)	

insert #WidgetIdsToDelete select distinct (ID) from (
	select [ID] from [reporter].[DashboardWidget] where Deleted <= @Date
		UNION ALL
		-- include missing widgets
			select w.[ID] from [reporter].[Dashboard] as d 
				inner join [reporter].[DashboardWidget] as w 
					on (d.ID = w.Dashboard) where d.Deleted <= @Date
) as widgets

set @Deleted = 1
while @Deleted > 0
begin
	delete top (10000) from [reporter].[DashboardWidgetParameterValue]
		from [reporter].[DashboardWidgetParameterValue] as p 
			inner join #WidgetIdsToDelete as d on (p.DashboardWidget = d.Id)
	set @Deleted = @@ROWCOUNT
end

delete from [reporter].[DashboardWidget] 
	from [reporter].[DashboardWidget] as w 
		inner join #WidgetIdsToDelete as d on (w.ID = d.Id)


delete from [reporter].[Dashboard] from [reporter].[Dashboard] as d where Deleted <= @Date 
	and not exists (select 1 from [reporter].[TaskContainerReportingDashboard] where DashboardId = d.ID)

-- remove Folders, Reports

if object_id('tempdb..#FoldersIdsToDelete', 'U') is not null drop table #FoldersIdsToDelete
create table #FoldersIdsToDelete(Id int NOT NULL)

if object_id('tempdb..#ReportsIdsToDelete', 'U') is not null drop table #ReportsIdsToDelete
create table #ReportsIdsToDelete(Id int NOT NULL)

;with deleting_folders
as (
select [ID], [Deleted] from [reporter].[rs_Folder] where Deleted <= @Date
	UNION ALL
	-- include missing folders
		select f.ID, f.Deleted from [reporter].[rs_Folder] as f 
			inner join deleting_folders as c on (f.Parent = c.ID) where f.Deleted is null 
				or f.Deleted > @Date
)

insert #FoldersIdsToDelete (Id) select [ID]
	from deleting_folders where (@RemoveMissing = 1 
		or Deleted <= @Date)
		and not exists ( select 1 from [reporter].[TaskContainerReportingFolder] 
			where FolderId = deleting_folders.ID)

insert #ReportsIdsToDelete (Id) select distinct [ID] from (
	select ID from [reporter].[rs_Report] where Deleted <= @Date
		UNION ALL
		-- include missing reports
			select r.[ID] from [reporter].[rs_Report] as r 
				inner join #FoldersIdsToDelete as f on (r.rs_Folder = f.Id)
					where @RemoveMissing = 1 and (r.Deleted is null or r.Deleted > @Date)
) reports
	where not exists (select 1 from [reporter].[TaskContainerReporting] where ReportId = Id)

set @Deleted = 1
while @Deleted > 0
begin
	delete top (10000) from [reporter].[rs_ReportParameterValue]
		from [reporter].[rs_ReportParameterValue] as p 
			inner join #ReportsIdsToDelete as r on (p.rs_Report = r.Id)
	set @Deleted = @@ROWCOUNT
end

delete from [reporter].[rs_Report] 
	from [reporter].[rs_Report] as r 
		inner join #ReportsIdsToDelete as d on (r.ID = d.Id)

delete from [reporter].[rs_Folder] 
	from [reporter].[rs_Folder] as f 
		inner join #FoldersIdsToDelete as d on (f.ID = d.Id)

END", false);
        }

        /// <summary>
        /// Down drops the Deleted column from reporter.DashboardWidget, and any widget deletion
        /// dates stored in it are lost with it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Deleted",
                schema: "reporter",
                table: "DashboardWidget");
        }
    }
}
