/*
 * Brings the reporter database schema forward by adding a nullable RootId column to
 * reporter.TaskContainerBackup when it is absent, then dropping and recreating five stored
 * procedures. Together the procedures let a RootID value travel from SynchronizeReporter through
 * AddCollectionJobWithName into AddContainerBackup, which stores it. SynchronizeReporter is the
 * entry point: given a server and an infrastructure code (0, 1, 3 or 4), it either refreshes that
 * server's live root containers, creates a new task with one root container, or marks the
 * containers and any tasks left without live containers as deleted.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Extensions;

namespace Cyleno.Reporter.Entities.Migrations
{
	using Microsoft.EntityFrameworkCore.Infrastructure;

	[DbContext(typeof(ReporterDbContext))]
	[Migration("20190620134206_MonitorSyncMigration")]
	public partial class MonitorSyncMigration : Migration
	{
		/// <summary>
		/// The batches run in the order written, so the RootId column exists before
		/// AddContainerBackup is created with an INSERT that writes to it.
		/// </summary>
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// The INFORMATION_SCHEMA check makes this batch a no-op on a database that already has
			// the column, so it never fails with a duplicate-column error. Because the column is
			// NULL-able, existing rows need no default and read as NULL.
			migrationBuilder.Sql(@"
	if not exists(
		select * from INFORMATION_SCHEMA.COLUMNS c 
			where c.TABLE_SCHEMA = 'reporter' 
				and c.TABLE_NAME = 'TaskContainerBackup' 
				and c.COLUMN_NAME = 'RootId')
	begin
		ALTER TABLE reporter.TaskContainerBackup ADD
			RootId bigint NULL
	end
");
			// T-SQL CREATE PROCEDURE fails when the name is already taken, so each procedure in
			// this migration is dropped first and then recreated from its full text.
			migrationBuilder.DropProcedureIfExists("[reporter].[CheckServerCollection]");
			// count(*) is never NULL, so @result is 0 when no session matches. Sessions are
			// matched through the task whose Name equals @Server, with StatusID 0, not through any
			// container's Server column.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[CheckServerCollection]
	@Server nvarchar(255),
	@result int OUTPUT
AS
BEGIN
    select @result = count(*)
    from [reporter].Task as t
    join [reporter].TaskSession as s on s.TaskID = t.ID
    WHERE t.[Name] = @Server and s.StatusID = 0
END
");

			migrationBuilder.DropProcedureIfExists("[reporter].[StopServerCollection]");
			// Takes @Server but reads no table; it returns a one-row result set holding 0.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[StopServerCollection]
	@Server nvarchar(255)
AS
BEGIN
    select 0
END
");

			// add Backup container, save RootId

			migrationBuilder.DropProcedureIfExists("[reporter].[AddContainerBackup]");
			// CreatedDate and ModificationDate both receive @CreationDate. @ID comes back through
			// IDENT_CURRENT on the table. The trailing call passes 3, the same code
			// SynchronizeReporter uses for backup infrastructure. Callers that omit @RootID store
			// NULL in RootId.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[AddContainerBackup]
@ID				 INT=-1 OUTPUT,
@TaskID			 INT,
@Server			 NVARCHAR(255),
@Port			 INT,
@UseSSL			 BIT,
@Login			 NVARCHAR(50),
@Password		 NVARCHAR(400),
@RootObjectName  NVARCHAR(255)	= NULL,
@RootObjectKey	 NVARCHAR(300)	= NULL,
@RootObjectMoRef NVARCHAR(300)	= NULL,
@IsDeleted		 BIT,
@RootType		 INT,
@CreationDate	 DateTime,
@UseCustomCredentials bit		= false,
@RootID bigint = null
AS
BEGIN

INSERT INTO [reporter].TaskContainerBackup (
	Server, 
	Port, 
	Login, 
	Password, 
	UseSSL, 
	RootObjectName, 
	RootObjectKey, 
	RootObjectMoRef, 
	IsDeleted, 
	CreatedDate, 
	ModificationDate, 
	RootType, 
	Task,
	UseCustomCredentials,
	RootId
) VALUES (
	@Server, 
	@Port, 
	@Login, 
	@Password, 
	@UseSSL, 
	@RootObjectName, 
	@RootObjectKey, 
	@RootObjectMoRef, 
	@IsDeleted, 
	@CreationDate, 
	@CreationDate, 
	@RootType, 
	@TaskID,
	@UseCustomCredentials,
	@RootID
)

SET @ID=IDENT_CURRENT('reporter.TaskContainerBackup')

exec [reporter].[ShowContainerOnCreate]	@Server, 3, @TaskID
END");

			// SynchronizeReporter returns at once when
			// common.ServerSettings.EnableServerSyncronization is 0. If that table has no rows,
			// the variable stays NULL, NULL = 0 is not true, and the procedure goes on.
			// Infrastructure codes select the container table: 0 TaskContainer, 1
			// TaskContainerHyperV, 3 TaskContainerBackup, 4 TaskContainerVCloud. For code 1 with
			// RootType 1 or 2, the passed @Port is replaced by 8100 before any update or insert.
			migrationBuilder.DropProcedureIfExists("[reporter].[SynchronizeReporter]");
			// When @ToDelete is 0, live root containers for @Server are counted. Backup also
			// matches RootType, and vCloud ignores RootObjectKey. If any exist, a cursor runs the
			// matching Update procedure on each one with the new credentials. Otherwise a task is
			// created under TaskNameFromServer(@Server), and its ID is found again by Name. When
			// @ToDelete is 1, the matching containers are flagged deleted. Then every task of type
			// 0, 7, 8 or 9 with no live container in any of the four tables is flagged too,
			// whatever its server. The rename with '_' plus a GUID frees the name, so the later
			// Name lookup finds only the new task.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[SynchronizeReporter] 
@Server				nvarchar(255),
@ApiVersion		 	nvarchar(50) = '',
@Login				nvarchar(50),
@Password			nvarchar(400),

@Port				int = 443,
@UseSSL				bit = 1,

@ProxyAddress		nvarchar(255) = null,
@ProxyPort			int = 0,
@ProxyLogin			nvarchar(50) = null,
@ProxyPassword		nvarchar(400) = null,
@ProxyType			tinyint = 0,

@ToDelete			bit,
@Infrastructure		tinyint,
@RootType			tinyint = null,

@InstanceUuid		nvarchar(38) = null,

@RootID             bigint = null

AS
BEGIN

	declare @syncronization bit
	select @syncronization = EnableServerSyncronization from common.ServerSettings 

	if @syncronization = 0
		return; 
								
	declare @UtcDate datetime;
	set @UtcDate = Getutcdate();

	if @ToDelete = 0
	begin
		-- replace port for HV host and cluster
		if @Infrastructure = 1 and @RootType in (1,2)
			set @Port = 8100;

		declare @count int
				
		if @Infrastructure = 1
			select @count = count(ID) from reporter.TaskContainerHyperV tc where tc.Server = @Server and tc.RootObjectKey = 'root' and IsDeleted = 0
		else if @Infrastructure = 0
			select @count = count(ID) from reporter.TaskContainer tc where tc.Server = @Server and tc.RootObjectKey = 'root' and IsDeleted = 0
		else if @Infrastructure = 3
			select @count = count(ID) from reporter.TaskContainerBackup tc where tc.[Server] = @Server and tc.RootType = @RootType and tc.RootObjectKey = 'root' and IsDeleted = 0
		else if @Infrastructure = 4
			select @count = count(ID) from reporter.TaskContainerVCloud tc where tc.Server = @Server and IsDeleted = 0
		
		if @count > 0
		begin
			declare @ContainerID int
						
			if @Infrastructure = 1
			begin
				declare containerCursor cursor fast_forward for
					select ID from reporter.TaskContainerHyperV tc where tc.Server = @Server and tc.RootObjectKey = 'root' and IsDeleted = 0

				open containerCursor
				-- the cursor is necessary to exec UpdateContainerHyperV sp for each container
				fetch next from containerCursor into @ContainerID
				while @@fetch_status = 0
				begin
					exec reporter.UpdateContainerHyperV @ContainerID, @Server, @Login, @Password, @Port, @UseSSL, @RootType, 'root', 'root', '', @UtcDate, 1, 0				
					fetch next from containerCursor into @ContainerID
				end

				close containerCursor
				deallocate containerCursor
			end
			else if @Infrastructure = 0
			begin				
				declare containerCursor cursor fast_forward for
					select ID from reporter.TaskContainer tc where tc.Server = @Server and tc.RootObjectKey = 'root' and IsDeleted = 0

				open containerCursor
				-- the cursor is necessary to exec UpdateContainer sp for each container
				fetch next from containerCursor into @ContainerID
				while @@fetch_status = 0
				begin
					exec reporter.UpdateContainer @ContainerID, @Server, @Login, @Password, @Port, @UseSSL, @ProxyAddress, @ProxyPort, 
						@ProxyLogin, @ProxyPassword, @ProxyType, 0, 'root', 'root', '', @UtcDate, 1, 0, @InstanceUuid
						
					fetch next from containerCursor into @ContainerID
				end

				close containerCursor
				deallocate containerCursor
			end		
			else if @Infrastructure = 3
			begin				
				-- backup section
				declare containerCursor cursor fast_forward for
					select ID from reporter.TaskContainerBackup tc where tc.Server = @Server and tc.RootObjectKey = 'root' and tc.RootType = @RootType and IsDeleted = 0

				open containerCursor
				-- the cursor is necessary to exec UpdateContainer sp for each container
				fetch next from containerCursor into @ContainerID
				while @@fetch_status = 0
				begin
					exec reporter.UpdateContainerBackup @ContainerID, @Server, @Login, @Password, @Port, @UseSSL, @RootType, 'root', 'root', '', @UtcDate, 1, 0				
					fetch next from containerCursor into @ContainerID
				end

				close containerCursor
				deallocate containerCursor
			end
			else if @Infrastructure = 4
			begin
				-- vCloud
				declare containerCursor cursor fast_forward for
					select ID from reporter.TaskContainerVCloud tc where tc.Server = @Server and IsDeleted = 0

				open containerCursor
				-- the cursor is necessary to exec UpdateContainer sp for each container
				fetch next from containerCursor into @ContainerID
				while @@fetch_status = 0
				begin
					exec reporter.UpdateContainerVCloud @ContainerID, @Server, @Login, @Password, @UtcDate, 1, 0				
					fetch next from containerCursor into @ContainerID
				end

				close containerCursor
				deallocate containerCursor
			end
		end
		else
		begin
			-- add new task with container		
			declare @Name nvarchar(255)
			set @Name = [reporter].[TaskNameFromServer](@Server)
			
--declare @number int
--set @number = 1

--while exists (select Name from Task where Name = @Name)
--begin
--set @number = @number + 1
--set @Name = @Server + @number
--end
			
			

			exec reporter.[AddCollectionJobWithName] @Name, @Server, 1, @ApiVersion, @Login, @Password, @Port, @UseSSL, @ProxyAddress, @ProxyPort, @ProxyLogin,
				@ProxyPassword, @ProxyType, @Infrastructure, @RootType, @InstanceUuid, @RootID
			
			declare @TaskID	int
			select @TaskID = ID from reporter.Task where Name = @Name				
			-- do not set immediately because schedulingservice.exe will execute it automatically with this schedule
			--update reporter.Task set Immediately = 1 where ID = @TaskID -- start task only if it is just created
			
			exec [reporter].[ShowContainerOnCreate]	@Server, @Infrastructure, @TaskID
		end	
		
	end
	else
	begin
		-- @ToDelete = 1	
				
		-- mark containers deleted
		if @Infrastructure = 1
			update reporter.TaskContainerHyperV set IsDeleted = 1, ModificationDate=GETUTCDATE() 
				where ID IN (select ID from reporter.TaskContainerHyperV tc 
					where tc.Server = @Server and tc.RootObjectKey = 'root' and IsDeleted = 0)
		else if @Infrastructure = 0
			update reporter.TaskContainer set IsDeleted = 1, ModificationDate=GETUTCDATE() 
				where ID IN (select ID from reporter.TaskContainer tc 
					where tc.Server = @Server and tc.RootObjectKey = 'root' and IsDeleted = 0)				
		else if @Infrastructure = 3
			update reporter.TaskContainerBackup set IsDeleted = 1, ModificationDate=GETUTCDATE() 
				where ID IN (select ID from reporter.TaskContainerBackup tc 
					where tc.Server = @Server and tc.RootObjectKey = 'root' and tc.RootType = @RootType and IsDeleted = 0)				
		else if @Infrastructure = 4
			update reporter.TaskContainerVCloud set IsDeleted = 1, ModificationDate=GETUTCDATE() 
				where ID IN (select ID from reporter.TaskContainerVCloud tc 
					where tc.Server = @Server and IsDeleted = 0)

		-- mark tasks deleted
		UPDATE [reporter].Task with(rowlock)
		SET IsDeleted = 1, [Name] = [Name] + '_' + Convert(nvarchar(40), newid()), ModificationDate=GETUTCDATE()
		WHERE ID IN (	
			select t.ID from [reporter].Task t 
			where 
			not exists (select tchv.Task from reporter.TaskContainerHyperV tchv where tchv.IsDeleted = 0 and tchv.Task = t.ID)	
			and 
			not exists (select tchv.Task from reporter.TaskContainer tchv where tchv.IsDeleted = 0 and tchv.Task = t.ID)	
			and 
			not exists (select tchv.Task from reporter.TaskContainerBackup tchv where tchv.IsDeleted = 0 and tchv.Task = t.ID)	
			and 
			not exists (select tchv.Task from reporter.TaskContainerVCloud tchv where tchv.IsDeleted = 0 and tchv.Task = t.ID)	
		)
		and TaskType IN (0, 7, 8, 9)
		and IsDeleted = 0	
		
		exec [reporter].[HideContainerOnDelete]	@Server, @Infrastructure		
	end				
END");

			// Builds one task with a single root container. The add branch of SynchronizeReporter
			// relies on this and reads the task back by @Name afterwards, so @Name should be
			// unique among undeleted tasks.
			migrationBuilder.DropProcedureIfExists("[reporter].[AddCollectionJobWithName]");
			// Proxy credentials left NULL fall back to @Login and @Password. Infrastructure maps
			// to TaskType 1→7, 0→0, 3→8, 4→9, the same set the delete branch of
			// SynchronizeReporter sweeps. The task ID comes from IDENT_CURRENT and is passed to
			// the matching AddContainer procedure with 'root' as both key and name, IsDeleted 0
			// and a trailing flag of 1. Only the backup call receives @RootID, and the container
			// ID returned through @ContainerId is not passed back to the caller.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[AddCollectionJobWithName]
	@Name				nvarchar(255),
	@Server				nvarchar(255),
	@IsVirtualCenter 	bit = 1,
	@ApiVersion		 	nvarchar(50),
	@Login				nvarchar(50),
	@Password			nvarchar(400),
	@Port				int = 443,
	@UseSSL				bit = 1,
	@ProxyAddress		nvarchar(255) = null,
	@ProxyPort			int = 0,
	@ProxyLogin			nvarchar(50) = null,
	@ProxyPassword		nvarchar(400) = null,
	@ProxyType			tinyint = 0,
	@Infrastructure		tinyint = 0, -- evteto by default
	@RootType			tinyint = 0, -- for hyper-v and backup infrastructures
	@InstanceUuid		nvarchar(38) = null, -- for evteto
	@RootID bigint = null
AS
BEGIN
if (@ProxyLogin is null)
set @ProxyLogin = @Login;
if (@ProxyPassword is null)
set @ProxyPassword = @Password;

declare @defaultStartTime int
set @defaultStartTime = 3; -- reporter job starts at 03:00

declare @date datetime
set @date = DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE()))
set @date = DATEADD(hh, @defaultStartTime, @date)

declare @utcDate datetime;
set @utcDate = Getutcdate();

declare @taskType INT
if @Infrastructure = 1
	set @taskType = 7 --HyperV
else if @Infrastructure = 0
	set @taskType = 0 --Enumerating (EvteTo)
else if @Infrastructure = 3
	set @taskType = 8 --Backup
else if @Infrastructure = 4
	set @taskType = 9 --vCloud

-- add task

INSERT INTO [reporter].Task (
    [Name], IsDeleted, [Description], CreatedDate, ModificationDate, TaskType, [ScheduleSettings])
VALUES(
    @Name, 0, '', @utcDate, @utcDate, @taskType, '');

declare @TaskID int;
SET @TaskID=IDENT_CURRENT('reporter.Task')

-- add container
declare @ContainerId int;

if @Infrastructure = 1
	exec [reporter].[AddContainerHyperV] @ContainerId OUTPUT, @TaskID, @Server, @Port, @UseSSL, @Login, @Password,
	'root', 'root', '', 0, @RootType, @ApiVersion, @utcDate, 1;
else if @Infrastructure = 0
	exec [reporter].[AddContainer] @ContainerId OUTPUT, @TaskID, @Server, @Port, @UseSSL, @Login, @Password,
	@ProxyAddress, @ProxyPort, @ProxyLogin, @ProxyPassword, @ProxyType, 0, 'root', 'root', '', 0,
	@IsVirtualCenter, @ApiVersion, @utcDate, 1, @InstanceUuid;
else if @Infrastructure = 3
	exec [reporter].[AddContainerBackup] @ContainerId OUTPUT, @TaskID, @Server, @Port, @UseSSL, @Login, @Password,
	'root', 'root', '', 0, @RootType, @utcDate, 1, @RootID;
else if @Infrastructure = 4
	exec [reporter].[AddContainerVCloud] @ContainerId OUTPUT, @TaskID, @Server, @Login, @Password, 0, @utcDate, 1;
END
");
		}
		protected override void Down(MigrationBuilder migrationBuilder)
		{

		}
	}
}
