/*
 * Moves the reporter task data from flat scheduling and reporting columns into JSON text and three
 * per-target container tables, using Entity Framework Core migrations and raw T-SQL. Up adds the
 * new column and tables, creates temporary scalar helper functions, and fills ScheduleSettings. It
 * then rewrites output paths, classifies each ReportingTaskSettings row, copies reporting tasks
 * into the container tables, renumbers their TaskType, and finally drops the helpers, the old
 * tables and the old Task columns. The order matters because each step reads columns or TaskType
 * values that a later step changes or removes. Down throws, so the migration cannot be reverted.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// Ties the migration to ReporterDbContext and gives it the identifier that EF Core sorts by
    /// and records in its migrations history table.
    /// </summary>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190412000000_Scheduler")]
    public class SchedulerMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable text column that holds the JSON schedule. GetSheduleJson fills it below,
            // before the columns it reads from are dropped.
            migrationBuilder.AddColumn<string>(name: "ScheduleSettings", nullable: true, table: "Task", schema: "reporter");

            // The settings columns default to the four-letter text null, not SQL NULL, so a JSON
            // reader parses the stored text as a null value. In this table, deleting a common.User
            // row deletes its rows, whereas the dashboard and folder tables set UserId to NULL.
            migrationBuilder.CreateTable("TaskContainerReporting", table => new { Id = table.Column<int>(nullable: false).Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn), ReportId = table.Column<int>(nullable: false), TaskId = table.Column<int>(nullable: false), UserId = table.Column<int>(nullable: true), EmailSettings = table.Column<string>(nullable: true, defaultValue: "null"), ReportSettings = table.Column<string>(nullable: true, defaultValue: "null") }, constraints: table => { table.PrimaryKey("PK_TaskContainerReporting", x => x.Id); table.ForeignKey(name: "FK_TaskContainerReporting_rs_Report_ReportId", column: x => x.ReportId, principalTable: "rs_Report", principalSchema: "reporter", principalColumn: "ID", onDelete: ReferentialAction.Cascade); table.ForeignKey(name: "FK_TaskContainerReporting_Task_TaskId", column: x => x.TaskId, principalTable: "Task", principalSchema: "reporter", principalColumn: "ID", onDelete: ReferentialAction.Cascade); table.ForeignKey(name: "FK_TaskContainerReporting_User_UserId", column: x => x.UserId, principalTable: "User", principalSchema: "common", principalColumn: "ID", onDelete: ReferentialAction.Cascade); }, schema: "reporter");
            // Same shape as TaskContainerReporting, but keyed to reporter.Dashboard through
            // DashboardId.
            migrationBuilder.CreateTable("TaskContainerReportingDashboard", table => new { Id = table.Column<int>(nullable: false).Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn), DashboardId = table.Column<int>(nullable: false), TaskId = table.Column<int>(nullable: false), UserId = table.Column<int>(nullable: true), EmailSettings = table.Column<string>(nullable: true, defaultValue: "null"), ReportSettings = table.Column<string>(nullable: true, defaultValue: "null") }, constraints: table => { table.PrimaryKey("PK_TaskContainerReportingDashboard", x => x.Id); table.ForeignKey(name: "FK_TaskContainerReportingDashboard_Dashboard_DashboardId", column: x => x.DashboardId, principalTable: "Dashboard", principalSchema: "reporter", principalColumn: "ID", onDelete: ReferentialAction.Cascade); table.ForeignKey(name: "FK_TaskContainerReportingDashboard_Task_TaskId", column: x => x.TaskId, principalTable: "Task", principalSchema: "reporter", principalColumn: "ID", onDelete: ReferentialAction.Cascade); table.ForeignKey(name: "FK_TaskContainerReportingDashboard_User_UserId", column: x => x.UserId, principalTable: "User", principalSchema: "common", principalColumn: "ID", onDelete: ReferentialAction.SetNull); }, schema: "reporter");
            // Same shape again, keyed to rs_Folder through FolderId.
            migrationBuilder.CreateTable("TaskContainerReportingFolder", table => new { Id = table.Column<int>(nullable: false).Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn), FolderId = table.Column<int>(nullable: false), TaskId = table.Column<int>(nullable: false), UserId = table.Column<int>(nullable: true), EmailSettings = table.Column<string>(nullable: true, defaultValue: "null"), ReportSettings = table.Column<string>(nullable: true, defaultValue: "null") }, constraints: table => { table.PrimaryKey("PK_TaskContainerReportingFolder", x => x.Id); table.ForeignKey(name: "FK_TaskContainerReportingFolder_rs_Folder_FolderId", column: x => x.FolderId, principalTable: "rs_Folder", principalSchema: "reporter", principalColumn: "ID", onDelete: ReferentialAction.Cascade); table.ForeignKey(name: "FK_TaskContainerReportingFolder_Task_TaskId", column: x => x.TaskId, principalTable: "Task", principalSchema: "reporter", principalColumn: "ID", onDelete: ReferentialAction.Cascade); table.ForeignKey(name: "FK_TaskContainerReportingFolder_User_UserId", column: x => x.UserId, principalTable: "User", principalSchema: "common", principalColumn: "ID", onDelete: ReferentialAction.SetNull); }, schema: "reporter");

            // Returns the ID of one user holding RoleType 1, or NULL if there is none. The insert
            // steps fall back to it when a settings row has no User. CREATE FUNCTION must start
            // its own batch, hence the GO after the conditional drop.
            migrationBuilder.Sql($@"

IF object_id(N'reporter.GetAdminUserId', N'FN') IS NOT NULL
    DROP FUNCTION reporter.GetAdminUserId
GO
CREATE FUNCTION reporter.GetAdminUserId()
RETURNS int
AS
BEGIN    
    RETURN (SELECT top 1 u.[ID]
      FROM [common].[User] as u
      join [reporter].[UserRole] as r on  r.[User]=u.ID
      where r.[RoleType]=1)
END");

            // Turns a semicolon-separated list of day names into a JSON number array with Sunday
            // as 0. For example, 'Monday;Friday' becomes '[1,5]'. A NULL input gives NULL, which
            // callers replace with [].
            migrationBuilder.Sql(@"
IF object_id(N'reporter.WeekDaysToJsonArray', N'FN') IS NOT NULL
    DROP FUNCTION reporter.WeekDaysToJsonArray
GO
CREATE FUNCTION reporter.WeekDaysToJsonArray(@DaysOfWeek nvarchar(max))
RETURNS nvarchar(max)
AS
BEGIN    
    RETURN '[' 
        +Replace(
			Replace(Replace(Replace(Replace(Replace(Replace(Replace(
			@DaysOfWeek
			,'Sunday','0'),'Monday','1'),'Tuesday','2'),'Wednesday','3'),'Thursday','4'),'Friday','5'),'Saturday','6')
		,';',',')
    +']'
END");

            // Escapes text for use inside a JSON string. Backslash is replaced first so the
            // backslashes added for the later control characters are not doubled again. For
            // example, a"b becomes a\"b, and a line feed becomes \n.
            migrationBuilder.Sql(@"
IF object_id(N'reporter.JsonEscape', N'FN') IS NOT NULL
    DROP FUNCTION reporter.JsonEscape
GO
CREATE FUNCTION reporter.JsonEscape(@str nvarchar(max))
RETURNS nvarchar(max)
AS
BEGIN    
    RETURN 
			Replace(Replace(Replace(Replace(Replace(Replace(Replace(
			@str
			,'\','\\'),CHAR(8),'\b'),CHAR(12),'\f'),CHAR(10),'\n'),CHAR(13),'\r'),CHAR(9),'\t'),'""','\""')
END");

            // The offset of the machine running the migration, negated, so adding it to a local
            // time gives UTC. On a UTC+2 machine the offset is 120, totalMinutes is -120, and a
            // StartDate at 09:30 becomes 07:30. The offset is taken once, at run time, so every
            // row uses the same offset.
            var totalMinutes = -(int)DateTimeOffset.Now.Offset.TotalMinutes;

            // Builds one task's schedule JSON from its old columns. The doubled braces are literal
            // braces in the interpolated string. StartTime combines the shifted time of day with
            // today's UTC date in ISO 8601 format (style 127). A Period of 60 or more is divided
            // by 60 with integer division and paired with Interval 2, so 90 gives Period 1.
            // Smaller values keep Period and use Interval 1. A NULL Period fails the comparison
            // and gives Period 1 with Interval 1. NULL fields are left out through ISNULL.
            migrationBuilder.Sql($@"
IF object_id(N'reporter.GetSheduleJson', N'FN') IS NOT NULL
    DROP FUNCTION reporter.GetSheduleJson
GO
CREATE FUNCTION reporter.GetSheduleJson(@Id int)
RETURNS nvarchar(max)
AS
    BEGIN
		RETURN (
			SELECT 
			'{{'
			+ ISNULL('""StartTime"":""' + convert(nvarchar, cast(CAST(GETUTCDATE() as date) as datetime) + cast(cast(DATEADD(minute, {totalMinutes}, StartDate) as time) as datetime), 127)  + '"",', '')
			+ ISNULL('""TimeZoneId"":""' + [TimeZoneID] + '"",', '')
			+ ISNULL('""ScheduleType"":' + convert(nvarchar,  TypeID) + ',', '')
			+ (CASE WHEN [Disabled]=1 THEN '""Disabled"" : true, ' ELSE '' END)
			+ '""Periodically"":{{' +	
				(CASE WHEN [Period] >= 60
				THEN ' ""Period"": ' + ISNULL(convert(nvarchar,  [Period]/60), '1') + ','+ ' ""Interval"": 2'
				ELSE ' ""Period"": ' + ISNULL(convert(nvarchar,  [Period])   , '1') + ','+ ' ""Interval"": 1'
				END)
			+'	}},'
			+ '""Daily"":{{' 
			+		'""DaysOfWeek"": ' + ISNULL(reporter.WeekDaysToJsonArray([Days]), '[]')
			+		'}},'
			+ '""MonthlyDays"":{{' 
			+	    '""Months"": [' + ISNULL(REPLACE([Months],';',','), '') + '],'
			+	    '""Days"": [' + ISNULL(REPLACE(MonthDays,';',','), '') + ']'
			+		'}},'
			+ '""MonthlyWeekDays"":{{' 
			+		'""Months"": [' + ISNULL(REPLACE([Months],';',','), '') + '],'
			+		'""DayOfWeekAppearance"": [' + ISNULL(REPLACE(MonthWeekNumbers,';',','), '') + '],'
			+		'""DaysOfWeek"": ' + ISNULL(reporter.WeekDaysToJsonArray([Days]) , '[]')
			+		'}}'
			+'}}'
			FROM [reporter].[Task]
			where ID = @Id
		)
	END");

            // Builds the e-mail JSON for one EmailMessageSettings row, leaving out NULL fields and
            // escaping every value. A missing row or a NULL id gives an empty string rather than
            // NULL.
            migrationBuilder.Sql(@"
IF object_id(N'reporter.GetEmailConfigJson', N'FN') IS NOT NULL
    DROP FUNCTION reporter.GetEmailConfigJson
GO
CREATE FUNCTION reporter.GetEmailConfigJson(@Id int)
RETURNS nvarchar(max)
AS
    BEGIN
	RETURN
	 ISNULL(
		(SELECT '{'
			+ ISNULL('""To"":""' + reporter.JsonEscape([To]) + '"",', '')
			+ ISNULL('""Subject"":""' + reporter.JsonEscape([Subject]) + '"",', '')
			+ ISNULL('""Cc"":""' + reporter.JsonEscape([Cc]) + '"",', '')
			+ ISNULL('""Bcc"":""' + reporter.JsonEscape([Bcc]) + '""', '')
			+'}'
		FROM [reporter].EmailMessageSettings 
		where ID=@Id)
	 , '')	
    END
");

            // Has no WHERE clause, so every Task row, deleted or not, gets a schedule JSON. It
            // must run before TypeID, Period, Days and the other source columns are dropped.
            migrationBuilder.Sql(@"
UPDATE [reporter].[Task]
   SET [ScheduleSettings] = reporter.GetSheduleJson([ID]);");

            // Appends the task name to the output path, with every character outside letters,
            // digits, _ . @ and - replaced by '-'. "Q1 Sales/EU" becomes "Q1-Sales-EU". The outer
            // REPLACE collapses the doubled backslash produced when the path already ends in one;
            // the leading \\ of a network share path is put back in front.
            // Only rows of non-deleted tasks with a non-empty path are changed.
            migrationBuilder.Sql(@"
Create Function [reporter].[RemoveNonAlphaCharacters](@Temp VarChar(1000))
Returns VarChar(1000)
AS
Begin

    Declare @KeepValues as varchar(50)
    Set @KeepValues = '%[^a-zA-Z0-9_.@-]%'
    While PatIndex(@KeepValues, @Temp) > 0
        Set @Temp = Stuff(@Temp, PatIndex(@KeepValues, @Temp), 1, '-')

    Return @Temp
End
GO
UPDATE rts
SET rts.[ReportsFolderPath]= CASE WHEN rts.[ReportsFolderPath] LIKE '\\%' THEN '\' ELSE '' END + REPLACE(rts.[ReportsFolderPath] + '\' + [reporter].[RemoveNonAlphaCharacters](tsk.[Name]),'\\','\')
FROM [reporter].[ReportingTaskSettings] as rts
LEFT JOIN [reporter].Task as tsk on tsk.ReportingSettingsID = rts.ID
WHERE tsk.IsDeleted=0 AND LEN(rts.[ReportsFolderPath])>0
GO
DROP FUNCTION [reporter].[RemoveNonAlphaCharacters]");

            // Sets the object type from the first reference that is not NULL, checked in the order
            // SSRS, Folder, VMR, Dashboard. A row with none of them gets NULL and matches none of
            // the inserts below. This must run before the inserts, which filter on it.
            migrationBuilder.Sql(@"
UPDATE [reporter].[ReportingTaskSettings]
SET ReportingObjectType =
        CASE 
    WHEN SSRSReport is not null THEN 0
    WHEN Folder is not null THEN 1
    WHEN VMRReport is not null THEN 2
    WHEN Dashboard is not null THEN 3
END");

            // Copies every non-deleted reporting task whose settings point at a dashboard.
            // OutputFolder reads the path already extended with the task name above.
            // AttachDashboard is written as true or false, and left out when NULL. The owner is
            // the settings user, or else the admin user from GetAdminUserId.
            migrationBuilder.Sql(@"
insert into [reporter].[TaskContainerReportingDashboard]
    (TaskId,DashboardId,UserId,EmailSettings,ReportSettings)
select
   task.[ID] 
 , rep.[Dashboard]
 , ISNULL(rep.[User], reporter.GetAdminUserId())
 , reporter.GetEmailConfigJson(task.[MessageSettingsID])
 ,(SELECT '{'
		+ ISNULL('""OutputFolder"":""' + reporter.JsonEscape([ReportsFolderPath])  +'"",', '')
		+ ISNULL('""Command"":""' + reporter.JsonEscape(rep.[ScriptFileName])  +'"",', '')
		+ ISNULL('""AttachDashboard"":' + (CASE WHEN rep.[AttachDashboard]=1 THEN 'true' WHEN rep.[AttachDashboard]=0 THEN 'false' END)  +'', '')
	+'}')
from [reporter].[Task] as task
left join [reporter].[ReportingTaskSettings] as rep on rep.ID=task.[ReportingSettingsID]
where task.[IsDeleted] = 0 
and task.[TaskType]=1 --TaskType.Reporting
and rep.[ReportingObjectType]=3 --ReportingObjectTypes.Dashboard");

            // Folder tasks get the same JSON plus SsrsReportFormat, where RTF is written as WORD
            // and other formats are copied as is, and ReportCaption.
            migrationBuilder.Sql(@"
insert into [reporter].[TaskContainerReportingFolder]
    (TaskId,FolderId,UserId,EmailSettings,ReportSettings)
select
  task.[ID] 
 ,Folder as FolderId
 ,ISNULL(rep.[User], reporter.GetAdminUserId())
 ,reporter.GetEmailConfigJson([MessageSettingsID])
,(SELECT '{'
		+ ISNULL('""OutputFolder"":""' + reporter.JsonEscape([ReportsFolderPath])  +'"",', '')
		+ ISNULL('""Command"":""' + reporter.JsonEscape([ScriptFileName])  +'"",', '')
        + ISNULL('""SsrsReportFormat"":""' + CASE [SSRSReportFormat] WHEN 'RTF' THEN 'WORD' ELSE [SSRSReportFormat] END +'"",', '')		
        + ISNULL('""ReportCaption"":""' + reporter.JsonEscape([ReportCaption])  +'""', '')
	+'}') as ReportSettings  
from [reporter].[Task] as task
left join [reporter].[ReportingTaskSettings] as rep on rep.ID=[ReportingSettingsID]
where [IsDeleted] = 0 
and [TaskType]=1 --TaskType.Reporting
and [ReportingObjectType]=1 --ReportingObjectTypes.Folder
");

            // SSRS and VMR tasks both go into TaskContainerReporting keyed by SSRSReport. Rows
            // whose SSRSReport is NULL are not copied, since ReportId is not nullable.
            migrationBuilder.Sql(@"
insert into [reporter].[TaskContainerReporting]
    (TaskId,ReportId,UserId,EmailSettings,ReportSettings)
select
  task.[ID]
 ,[SSRSReport]
 ,ISNULL(rep.[User], reporter.GetAdminUserId())
 ,reporter.GetEmailConfigJson([MessageSettingsID]) as EmailSettings
,(SELECT '{'
		+ ISNULL('""OutputFolder"":""' + reporter.JsonEscape([ReportsFolderPath])  +'"",', '')
		+ ISNULL('""Command"":""' + reporter.JsonEscape([ScriptFileName])  +'"",', '')
        + ISNULL('""SsrsReportFormat"":""' + CASE [SSRSReportFormat] WHEN 'RTF' THEN 'WORD' ELSE [SSRSReportFormat] END +'"",', '')	
        + ISNULL('""ReportCaption"":""' + reporter.JsonEscape([ReportCaption])  +'""', '')	
	+'}') as ReportSettings 
from [reporter].[Task] as task
left join [reporter].[ReportingTaskSettings] as rep on rep.ID=[ReportingSettingsID]
where [IsDeleted] = 0 
and [TaskType]=1 --TaskType.Reporting
and ([ReportingObjectType]=0 or [ReportingObjectType]=2) --ReportingObjectTypes.SSRS or ReportingObjectTypes.VMR
and [SSRSReport] is not null
");
            // Renumbers old reporting tasks (TaskType 1) to 100 for dashboard, 101 for folder and
            // 102 for any other classified type. This runs after the inserts because they select
            // on TaskType 1. Rows whose object type is NULL keep TaskType 1.
            migrationBuilder.Sql($@"
UPDATE [reporter].[Task]
    SET [Task].[TaskType] = 
	   (CASE 
	     WHEN rep.[ReportingObjectType]=3 --ReportingObjectTypes.Dashboard
		   THEN 100 
		 WHEN rep.[ReportingObjectType]=1 --ReportingObjectTypes.Folder
		 THEN 101  
		 else 102 
       END)
	From
      [reporter].[Task] as tasks	
      full join [reporter].[ReportingTaskSettings] as rep on rep.ID=tasks.[ReportingSettingsID]
    WHERE tasks.[TaskType]=1 --OldTaskType.Reporting
       and rep.[ReportingObjectType] is not null
");
            // The helpers are needed only while copying data, so they are removed once all the SQL
            // steps above have used them.
            migrationBuilder.Sql(@"
DROP FUNCTION reporter.GetAdminUserId;
DROP FUNCTION reporter.WeekDaysToJsonArray;
DROP FUNCTION reporter.GetSheduleJson;
DROP FUNCTION reporter.GetEmailConfigJson;
DROP FUNCTION reporter.JsonEscape;
");

            // The foreign keys from Task must go before the tables they reference can be dropped.
            migrationBuilder.DropForeignKey(name: "FK_Task_EmailMessageSettings", table: "Task", schema: "reporter");
            migrationBuilder.DropForeignKey(name: "FK_Task_ReportingTaskSettings", table: "Task", schema: "reporter");
            // From here the old settings tables and Task columns are removed. Their data now lives
            // only in ScheduleSettings and the container tables.
            migrationBuilder.DropTable(name: "EmailMessageSettings", schema: "reporter");
            migrationBuilder.DropTable(name: "ReportingTaskSettings", schema: "reporter");
            migrationBuilder.DropColumn(name: "TypeID", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "TaskStatus", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "Period", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "Days", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "StartDate", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "Immediately", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "SendEmailReport", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "MessageSettingsID", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "TaskOptions", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "ReportingSettingsID", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "Disabled", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "Months", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "MonthWeekNumbers", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "MonthDays", table: "Task", schema: "reporter");
            migrationBuilder.DropColumn(name: "TimeZoneID", table: "Task", schema: "reporter");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting is not possible: the dropped tables and columns are not recreated, and
            // calling Down throws NotSupportedException.
            throw new NotSupportedException();
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The target model snapshot records only the default schema and annotations, with no
            // entity types.
            modelBuilder.HasDefaultSchema("reporter").HasAnnotation("ProductVersion", "2.2.0-rtm-35687").HasAnnotation("Relational:MaxIdentifierLength", 128).HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
        }
    }
}
