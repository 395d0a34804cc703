/*
 * Moves two registry values into JSON settings, then drops and re-creates a set of reporter stored
 * procedures. The C# part reads and writes the registry through the Shared alias and writes
 * ReporterSettings directly. Every database change is only queued on the MigrationBuilder as raw
 * SQL and runs later, in the listed order. At run time the procedures call one another:
 * SynchronizeReporter calls AddCollectionJobWithName and HideDeletedRoots, AddBusinessViewItemsNew
 * calls GetUpToDatePropertyIDsForPropertyList_Proc, and rs_Common_GetInfrastructureTree calls
 * rs_FillBVObjectTable. Results pass back through temp tables that the caller creates, and several
 * procedures read RootObjectVisibility, which HideDeletedRoots rebuilds.
 */
namespace Cyleno.Reporter.Entities.Migrations
{
	using System;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Microsoft.EntityFrameworkCore.Migrations;
	using Cyleno.Reporter.Entities.Extensions;
	using Cyleno.Reporter.Settings;

	using Shared = Settings.RegistrySettings;
	using ReporterSettings = SelvoVio.ReporterSettings;

	[DbContext(typeof(ReporterDbContext))]
	[Migration("20210218184916_StoredProc11A_Migration")]
	public partial class StoredProc11A_Migration : Migration
	{
		/// <summary>
		/// EF Core calls Up to collect the migration's operations, so the registry and settings
		/// code at the top runs at that moment, before any queued SQL reaches the server. Its
		/// effects are not part of the database transaction. After it, each procedure gets a drop
		/// call and then a Sql call holding the full CREATE text. The drop has to come first
		/// because CREATE PROCEDURE fails when a procedure of that name already exists.
		/// AddCollectionJobWithName and HideDeletedRoots are created before SynchronizeReporter,
		/// which calls them, although SQL Server resolves called procedures by name only when they
		/// execute.
		/// </summary>
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			#region Settings convert

			// Query grpc certificate hash from registry and write it into JSON setting
            var grpcCertFromRegistry = Shared.Get<string>(null, "GrpcCertificate", null);
            // Get is called with null as its first argument here and with 6 for the timeout below.
            // A null result skips the whole block, leaving both the JSON setting and the registry
            // value as they are. Any non-null string, even an empty one, reaches the copy and the
            // clearing call below.
            if (grpcCertFromRegistry != null)
            {
				// An existing JSON value takes priority, because the registry hash is copied only
				// when CommunicationCertificate is null or empty. Running Up again after the
				// setting was filled keeps that value. Example: if JSON holds an empty string and
				// the registry holds a hash, the hash is copied; if JSON already holds another
				// hash, the registry value is not copied.
				if (string.IsNullOrEmpty(ReporterSettings.CommunicationCertificate))
				{
					ReporterSettings.CommunicationCertificate = grpcCertFromRegistry;	
				}

				// This runs whether or not the registry value was copied, so after the block the
				// registry is handed null under GrpcCertificate in both cases. Set takes value,
				// value kind and name in that order, as in the timeout call below, so null here is
				// the value and String is the kind.
				Shared.Set<string>(null, Microsoft.Win32.RegistryValueKind.String, "GrpcCertificate");
            }

            // Query CollectThreadTimeout from registry and write JobAggregateTimeout and JobServerTimeout into JSON settings
            var timeoutFromRegistry = Shared.Get<int?>(6, "CollectThreadTimeout", null);

            // A lifted comparison on int? makes a null result fail the > 0 test, so null, zero and
            // negative values skip the block. A value equal to 6, the same number passed to Get as
            // its first argument, is also left alone. Example: a stored 4 gives
            // JobServerTimeoutMinutes from 4 hours (240 minutes) and JobAggregateTimeoutMinutes
            // from 6 hours (360 minutes), so the aggregate limit stays two hours above the server
            // limit.
            if (timeoutFromRegistry > 0 && timeoutFromRegistry != 6)
            {
                // Convert hours into minutes in ReporterSettings
                ReporterSettings.JobAggregateTimeoutMinutes = (SelvoVio.TimeSpanMinutes)TimeSpan.FromHours(timeoutFromRegistry.Value + 2);
                // TimeSpan.FromHours throws OverflowException when the hour count is outside the
                // TimeSpan range of roughly 256 million hours. That exception would end Up before
                // the registry value below is cleared and before any SQL is queued.
                ReporterSettings.JobServerTimeoutMinutes = (SelvoVio.TimeSpanMinutes)TimeSpan.FromHours(timeoutFromRegistry.Value);

                // Remove entry from registry
                timeoutFromRegistry = null;
                // The variable is set to null only after both .Value reads above; setting it
                // earlier would make .Value throw InvalidOperationException. Set therefore
                // receives a null int? with DWord as the kind, in the same way the certificate
                // call passes null with String.
                Shared.Set(timeoutFromRegistry, Microsoft.Win32.RegistryValueKind.DWord, "CollectThreadTimeout");
            }

            #endregion

            // the name field was added

            migrationBuilder.DropProcedureIfExists(@"[reporter].[AddCollectionJobWithName]");

			// Creates or revives a collection task. Deleted tasks carry a 37-character '_' plus
			// GUID suffix, which SynchronizeReporter appends with newid(), and the name minus that
			// suffix is compared with @Name. Example: 'srv01_' plus a 36-character GUID is 42
			// long, and LEFT keeps 5 characters, 'srv01'. Among matches of the task type
			// (infrastructure 1 gives 7, 0 gives 0, 3 gives 8, 4 gives 9), the highest ID wins;
			// for 1 and 3 it also needs a container with the same @RootType. A revived task has
			// each container updated through a cursor. Otherwise a Task row is inserted and one
			// container is added.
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

declare @ContainerID int;

if (@ProxyLogin is null)
set @ProxyLogin = @Login;
if (@ProxyPassword is null)
set @ProxyPassword = @Password;

declare @defaultStartTime int
set @defaultStartTime = 3; -- reporter job starts at 03:00

declare @date datetime
set @date = DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE()))
set @date = DATEADD(hh, @defaultStartTime, @date)

declare @UtcDate datetime;
set @UtcDate = Getutcdate();

declare @taskType INT
if @Infrastructure = 1
	set @taskType = 7 --HyperV
else if @Infrastructure = 0
	set @taskType = 0 --Enumerating (EvteTo)
else if @Infrastructure = 3
	set @taskType = 8 --Backup
else if @Infrastructure = 4
	set @taskType = 9 --vCloud

declare @GuidWithOneSymbolLen TINYINT
set @GuidWithOneSymbolLen = 37; -- LEN('_9F2DC22D-2F93-43B3-B8C6-D3F63B45AB7D')
declare @existingTasks as table (ID int);
insert into @existingTasks select ID from [reporter].[Task] where IsDeleted = 1 
	and TaskType = @taskType
	and LEN([Name]) > @GuidWithOneSymbolLen 
	and LEFT([Name], LEN([Name]) - @GuidWithOneSymbolLen) collate database_default = @Name collate database_default

declare @existingTaskID INT
if @Infrastructure = 1
	select @existingTaskID = MAX (t.ID) from @existingTasks as t
		join reporter.TaskContainerHyperV as c on c.Task = t.ID
			where c.RootType = @RootType;
else if @Infrastructure = 3
	select @existingTaskID = MAX (t.ID) from @existingTasks as t
		join reporter.TaskContainerBackup as c on c.Task = t.ID
			where c.RootType = @RootType;
else
	select @existingTaskID = MAX(ID) from @existingTasks;

if (@existingTaskID is not null) -- resurrect task
begin
	UPDATE [reporter].Task set [Name] = @Name, IsDeleted = 0, ModificationDate = @UtcDate where ID = @existingTaskID
						
	if @Infrastructure = 1
	begin
		declare containerCursor cursor fast_forward for
			select ID from reporter.TaskContainerHyperV tc where tc.Task = @existingTaskID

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
			select ID from reporter.TaskContainer tc where tc.Task = @existingTaskID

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
			select ID from reporter.TaskContainerBackup tc where tc.Task = @existingTaskID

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
			select ID from reporter.TaskContainerVCloud tc where tc.Task = @existingTaskID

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
else -- add new task
begin
	INSERT INTO [reporter].Task (
		[Name], IsDeleted, [Description], CreatedDate, ModificationDate, TaskType, [ScheduleSettings])
	VALUES(
		@Name, 0, '', @UtcDate, @UtcDate, @taskType, '');

	declare @TaskID int;
	SET @TaskID=IDENT_CURRENT('reporter.Task')

	-- add container

	if @Infrastructure = 1
		exec [reporter].[AddContainerHyperV] @ContainerID OUTPUT, @TaskID, @Server, @Port, @UseSSL, @Login, @Password,
		'root', 'root', '', 0, @RootType, @ApiVersion, @UtcDate, 1;
	else if @Infrastructure = 0
		exec [reporter].[AddContainer] @ContainerID OUTPUT, @TaskID, @Server, @Port, @UseSSL, @Login, @Password,
		@ProxyAddress, @ProxyPort, @ProxyLogin, @ProxyPassword, @ProxyType, 0, 'root', 'root', '', 0,
		@IsVirtualCenter, @ApiVersion, @UtcDate, 1, @InstanceUuid;
	else if @Infrastructure = 3
		exec [reporter].[AddContainerBackup] @ContainerID OUTPUT, @TaskID, @Server, @Port, @UseSSL, @Login, @Password,
		'root', 'root', '', 0, @RootType, @UtcDate, 1, @RootID;
	else if @Infrastructure = 4
		exec [reporter].[AddContainerVCloud] @ContainerID OUTPUT, @TaskID, @Server, @Login, @Password, 0, @UtcDate, 1;
end
END");

			// 145190 hide roots of deleted servers
			migrationBuilder.DropProcedureIfExists(@"[reporter].[HideDeletedRoots]");

			// Rebuilds RootObjectVisibility from scratch, so after the truncate the table holds
			// only the roots found orphaned in this run. For objects of type 126, rows from
			// GetRootObjectVisibility get their Value replaced by property 226. Each root is then
			// matched to a live container by the task type of the task whose session created it
			// (0, 7, 8 or 9, the codes AddCollectionJobWithName assigns), by upper-cased server
			// name, and by a root type derived from its TypeID. A visible root with no match is
			// hidden, and reportpack.rsrp_WidgetData is emptied. Example: root 'srv01' with a live
			// type 0 container for 'SRV01' stays visible.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[HideDeletedRoots]
AS
BEGIN

truncate table reporter.RootObjectVisibility

declare @RootObjectVisibilityTbl as Table (
		ObjectID int not null,
		[Value] nvarchar(255) collate database_default not null,
		Visible bit not null
	)
			
insert into @RootObjectVisibilityTbl exec [reporter].GetRootObjectVisibility

-- for vCloud fix 153013
update @RootObjectVisibilityTbl
	set [Value] = vCloudRoots.Value
from @RootObjectVisibilityTbl as rv
join 
(
	select rv.ObjectID, vc_url.Value, rv.Visible from @RootObjectVisibilityTbl as rv
		join reporter.[Object] as vco on vco.ID = rv.ObjectID
		join reporter.LatestObjectProperty as vc_url on vc_url.ObjectID = vco.ID
			where vc_url.PropertyID = 226 and vco.TypeID = 126 -- vCloud URL
) as vCloudRoots on vCloudRoots.ObjectID = rv.ObjectID

declare @aliveContainers table ([Server] nvarchar (255) collate database_default, RootType int, TaskType int)
insert into @aliveContainers
select tc.[Server], 0, 0 from reporter.TaskContainer as tc where tc.IsDeleted = 0
union select tc.[Server], tc.RootType, 7 from reporter.TaskContainerHyperV as tc where tc.IsDeleted = 0
union select tc.[Server], tc.RootType, 8 from reporter.TaskContainerBackup as tc where tc.IsDeleted = 0
union select tc.[Server], 0, 9 from reporter.TaskContainerVCloud as tc where tc.IsDeleted = 0

declare @deletedRoots table (ID int not null)
;with RootObjects as
(
	select rv.*, t.TaskType, 
	case o.TypeID 
	when 86 then 0
	when 88 then 2
	when 89 then 1
	when 101 then 1
	when 102 then 0
	else 0
	end as RootType
	from @RootObjectVisibilityTbl as rv
		join reporter.[Object] as o on o.ID = rv.ObjectID
		join reporter.[Session] as s on s.ID = o.CreationID
		join reporter.Task as t on t.ID = s.TaskID
)
insert into @deletedRoots select matches.ObjectID from
(select ro.*, c.[Server] from RootObjects as ro
left join @aliveContainers as c on ro.TaskType = c.TaskType 
	and upper(c.[Server]) collate database_default = upper(ro.[Value]) collate database_default
	and c.RootType = ro.RootType) as matches
where matches.Visible = 1 and matches.[Server] is null

if exists (select * from @deletedRoots)
begin
	print 'Writing deleted root objects into RootObjectVisibility.';
	declare @Data_as_xml xml;
	set @Data_as_xml = (select * from @deletedRoots FOR XML PATH(''));
	print convert(varchar(8000), @Data_as_xml);
	insert into reporter.RootObjectVisibility select ID from @deletedRoots;
	print 'Truncate Widget Data table.'
	truncate table reportpack.rsrp_WidgetData;
	print 'Complete.';
end
END");

			// 145090 EM differences in VBR server
			migrationBuilder.DropProcedureIfExists(@"[reporter].[ClearBackupServerTasksUnderEM]");

			// Pairs live TaskContainerBackup rows: a RootType 1 container (alias cont_vbr) whose
			// server is the property 17 value of a type 101 object, and a RootType 0 container
			// (alias cont_em) whose server is the property 17 value of that object's type 102
			// parent. The table variable is filled once, so all three statements act on the same
			// pairs. Sessions of each cont_vbr task move to the cont_em task first, so that the
			// task rows deleted last are no longer referenced by reporter.Session. Then the
			// RootType 1 containers and their live tasks are removed.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[ClearBackupServerTasksUnderEM]
AS
BEGIN
	declare @TaskRelationsTbl as Table (VbrTaskID int, EmTaskID int)

	insert into @TaskRelationsTbl
	select cont_vbr.Task, cont_em.Task from reporter.LatestObjectProperty as lnk_em
			--VBR
			join reporter.LatestObjectProperty as vbr_name on vbr_name.ObjectID = lnk_em.ObjectID
			join reporter.TaskContainerBackup as cont_vbr on 
						cont_vbr.[Server] collate database_default = vbr_name.[Value] collate database_default 
			--EM
			join reporter.LatestObjectProperty as em_name on em_name.ObjectID = lnk_em.ParentID
			join reporter.TaskContainerBackup as cont_em on 
						cont_em.[Server] collate database_default = em_name.[Value] collate database_default 

				where lnk_em.ParentTypeID = 102 and lnk_em.ObjectTypeID = 101 
					and vbr_name.PropertyID = 17 and cont_vbr.RootType = 1 and cont_vbr.IsDeleted = 0
					and em_name.PropertyID = 17 and cont_em.RootType = 0 and cont_em.IsDeleted = 0

	update reporter.[Session] set TaskID = rel_t.EmTaskID from @TaskRelationsTbl as rel_t
		where rel_t.VbrTaskID =TaskID;

	delete vbr_cont from reporter.TaskContainerBackup as vbr_cont
		join @TaskRelationsTbl as rel_t on rel_t.VbrTaskID = vbr_cont.Task
			where vbr_cont.RootType = 1 and vbr_cont.IsDeleted = 0

	delete from reporter.Task WHERE ID in 
			(
				select VbrTaskID from @TaskRelationsTbl
			) and IsDeleted = 0
END");

			// 156253 hide roots under root folder 
			migrationBuilder.DropProcedureIfExists(@"[reportpack].[rsrp_Common_GetInfrastructureTree]");

			// Fills #VITree with paths of objects under the requested roots and selects it, unless
			// the caller created #VITree first, in which case the rows stay in the caller's table.
			// @RootIDsXml may be root/id XML or a list: ["12","15"] loses its brackets and quotes
			// and splits into 12 and 15. For the latest session, with no deleted objects and a
			// filled VISessionTree, rows come from that cache. Otherwise links are walked upward
			// into '/parent/child/' paths, and @ChainId -1 refills VISessionTree and returns with
			// no result set. Path tests use '%/12/%', so root 12 never matches 120.
			migrationBuilder.Sql(@"
CREATE procedure [reportpack].[rsrp_Common_GetInfrastructureTree]		@RootIDsXml xml = null ,
																		@ObjectTypeFilter nvarchar(max) = null , -- comma separated objects ids list
																		@ChainId int = 5 ,
																		@SessionID int = null ,
																		@WithRoot bit = 0,
																		@BusinessView nvarchar(max) = null,
																		@WithDeleted int = 0,
																		@SID nvarchar(64) = null,
																		@AddDatastoreLink bit = null,
																		@BackupLicenseType int = null,	-- can be 2,3
																		@ShowUnlicensed int = 0,
																		@ShowExcluded int = 0,
																		@DoNotUseCache bit = 0,
																		@ExcludePathTypes nvarchar(max) = null
WITH RECOMPILE
AS 
BEGIN
	SET NOCOUNT	ON	
	DECLARE @VIRootID INT = reporter.GetVIObjectID(default)

	create table #TypeFilter ( ID tinyint ) -- filter applied to resultset at final select operation
	set @DoNotUseCache = isnull(@DoNotUseCache, 0)
	--create table #Roots ( id varchar(25) collate database_default)
	create table #Roots ( id int)

	declare @nodes nvarchar(max)

	set @nodes=cast(@RootIDsXml as nvarchar(max))

	if (@nodes is null) or (@nodes like '<root>%<id>%</id>%</root>')
	begin
		insert  into #Roots(id)
			   select  Id
			   from    reportpack.rsrp_Common_GetRootIdsFromXML(@RootIDsXml)
	end
		else
			begin
				set @nodes = replace(replace(replace(@nodes, '[', ''), ']',''),'""','')

				insert into #Roots(id)
				select nodes.value from [reportpack].[rsrp_Common_StringToTable](@nodes, ',') nodes
				where isnumeric(nodes.value) = 1 and nodes.value > ''			
			end

	create table #BVObjectTable ( ObjectId int unique )					

	--insert  into #Roots(id)
	--		select  Id
	--		from    reportpack.rsrp_Common_GetRootIdsFromXML(@RootIDsXml)

	if isnull(@ObjectTypeFilter, '') = '' 
	   insert  into #TypeFilter( ID )
			   select ID from reporter.ObjectType
	else 
	   insert  into #TypeFilter( ID )
			   select distinct convert(tinyint, ot.[value])
			   from    reportpack.rsrp_Common_StringToTable(@ObjectTypeFilter, default) ot
			   where   isnumeric(ot.[value]) = 1

	if object_id( 'tempdb.dbo.#ExcludePathTypes' ) is not null drop table #ExcludePathTypes;
	create table #ExcludePathTypes( Id tinyint not null );

	insert #ExcludePathTypes
	select distinct cast( t.[value] as tinyint )
		from reportpack.rsrp_Common_StringToTable( @ExcludePathTypes, default ) t
		where isnumeric( t.[value] ) = 1;

	declare @Level int

	declare @ContainerPassed bit;
	set @ContainerPassed = 0
	
	if not object_id('tempdb..#VITree', 'U') is null set @ContainerPassed = 1;
	
	if @ContainerPassed = 0 
	begin
			create table #VITree
				( ObjectID int ,
					ObjectTypeID tinyint ,
					ParentObjectID int ,
					ParentTypeID tinyint ,
					[Level] int ,
					ObjectPath varchar(max) collate database_default ,
					TypePath varchar(max) collate database_default
				)

			if @WithRoot = 1	-- for compatibility		
				alter table #VITree add VCRootID int
	end

	declare @LatestSessionID int			
	set @LatestSessionID = ( select max(ID) from reporter.[Session] where StatusID in (2,3))
	set @SessionID=isnull(@SessionID,@LatestSessionID)

	set @WithDeleted=isnull(@WithDeleted,0)

	--------------------------------- get data from VISessionTree
	declare @CashUsed tinyint
	set @CashUsed=0

	if (object_id('reporter.VISessionTree', 'U') is not null) and (@WithDeleted = 0) and (@SessionID = @LatestSessionID ) and @ChainId !=-1
	begin
		if exists(select 1 from reporter.VISessionTree) and @DoNotUseCache = 0
		begin
			create table #filtered_by_type (ObjectID int not null, ParentID int not null, ObjectPath varchar(4000) not null)

			insert into #filtered_by_type
					select ObjectID
							,ParentID
							,ObjectPath					
					from reporter.VISessionTree vt
					join #TypeFilter tf on tf.ID=vt.ObjectTypeID

			select t.ObjectID
			into #filtered_obj
			from #filtered_by_type t
			left join #Roots r on t.ObjectPath like '%/' + cast(r.id as varchar(max)) + '/%'
			where  
			not exists
			(
				select 1
				from #filtered_by_type vt
				join reporter.RootObjectVisibility excl on excl.Object in (vt.ObjectID, vt.ParentID)
				where t.ObjectID = vt.ObjectID
			) 
			and r.id is not null

			if @WithRoot = 1 	-- for compatibility	
				insert  into #VITree	( 
										VCRootID ,
										ObjectID ,
										ObjectTypeID ,
										ParentObjectID ,
										ParentTypeID ,
										[Level] ,
										ObjectPath ,
										TypePath
									)
						select VCRootID,
								vt.ObjectID,
								ObjectTypeID,
								ParentObjectID,
								ParentTypeID,
								[Level],
								ObjectPath,
								TypePath
						from reporter.VISessionTree vt
						where vt.ObjectID in (select ObjectID from #filtered_obj)
						and VCRootID is not null
			else
				insert  into #VITree	( 
										  ObjectID ,
										  ObjectTypeID ,
										  ParentObjectID ,
										  ParentTypeID ,
										  [Level] ,
										  ObjectPath ,
										  TypePath
										)
						select 	vt.ObjectID,
								ObjectTypeID,
								ParentObjectID,
								ParentTypeID,
								[Level],
								ObjectPath,
								TypePath
						from reporter.VISessionTree vt
						where vt.ObjectID in (select ObjectID from #filtered_obj)
						and VCRootID is not null

			set @CashUsed=1

			-- filter BV objects 
			if isnull(@BusinessView, '') != '' 
				begin
					exec [reporter].[rs_FillBVObjectTable] @SessionID, @BusinessView, @ObjectTypeFilter

					delete  from vi
					from    #VITree vi
					left join #BVObjectTable bv on bv.ObjectId = vi.ObjectID
					where   bv.ObjectId is null
				end	
		end
	end

	if @CashUsed=0
	begin
		---------------------------------
		-- fill chain table
		set @ChainId = isnull(@ChainId, 5)		-- default to 5-th chain

		--------------------------------- get links for passed objects
		create table #Chain1
			  (
				ID int identity(1, 1) ,
				ParentType int not null,
				ChildType int not null
			  )

		create table #rov (Object int not null)

		if @ChainId = -1
		begin
			insert  into #Chain1( ParentType ,ChildType)
				select distinct ParentType,ChildType 
				from reporter.Chain      
                where ChainID in (0, 1010, 1033,1031)		-- common chain & folders chain & ds in folders & backup hosts (336883)
				except
				select  ParentType ,ChildType from (
				select 86,23, 'CustomAttribute'
				union all
				select 0,	24	,'VMFile'
				union all
				select 1,	24	,'VMFile'
				union all
				select 82,	29	,'Permission'
				union all
				select 83,	29	,'Permission'
				union all
				select 19,	53	,'Role'
				union all
				select 26,	53	,'Role'
				union all
				select 3,	57	,'VAppProductInfo'
				union all
				select 3,	59	,'VAppPropertyInfo'
				union all
				select 3,	68	,'DatastoreUsage'
				union all
				--,(89,	97	,'HV_ClusterNetwork')
				--,(89,	100	,'HV_ClusterDisk')
				--,(104,	105	,'BackupPowerServer')
				--,(101,	106	,'BackupJob')
				--,(101,	107	,'BackupVM')
				--,(104,	108	,'BackupBackup')
				--,(108,	111	,'BackupVmInBackup')
				--,(122,	130	,'vCloud_User')
				--,(126,	131	,'vCloud_NetworkPool')
				--,(129,	132	,'vCloud_vAppTemplate')
				--,(126,	133	,'vCloud_VC')
				select 19,	135	,'VmwTag'
				--,(101,	138	,'BackupCloudGateway')
				--,(101,	140	,'BackupTapeServer')
				--,(101,	142	,'WANAccelerator')
				) x( ParentType ,ChildType, Name)
		end
		else
		begin
			insert  into #Chain1( ParentType ,ChildType)
				 select  ParentType, ChildType
				 from    reporter.Chain
				 where   ChainID = @ChainId

			insert into #rov
				select [Object] from reporter.RootObjectVisibility
		end

	------------------------------------------------------------------------ add link VM -> Datastore (they are absent in the chains) [03187063]
		if @ChainId = -1 or isnull(@AddDatastoreLink,0)=1
			insert into #Chain1( ParentType ,ChildType)
				select 1,3		
	--------------------------------------------------------------------------

		create table #tmpChain
		   (
			  ID int not null,	
			 ParentType int not null,
			 ChildType int not null,
			 [Level] int not null
		   )
   
		insert  into #tmpChain(ID, ParentType ,ChildType,[Level])
			   select  ch.ID, ParentType, ChildType,1
			   from  #Chain1   ch
			   inner join #TypeFilter tf on ch.ChildType=tf.ID

		set @Level=1

		while (1=1)
		begin
			insert  into #tmpChain( ID, ParentType ,ChildType,[Level])
					 select  ch.ID, ch.ParentType, ch.ChildType,@Level+1
					 from    #Chain1 ch
					 inner join	(
										select distinct ParentType, ChildType,[Level] 
										from #tmpChain
										where [Level]=@Level and ParentType not in (select ChildType from #tmpChain)
									) tree on tree.ParentType=ch.ChildType and tree.Level=@Level
							
				  if @@rowcount = 0 break
				  set @Level = @Level + 1
		end
		---

		create table #Chain
		   (
			 ID int 
			 ,ParentType int ,
			 ChildType int
		   )

		insert  into #Chain ( ID,ParentType ,ChildType)
				 select distinct ID, 
								ParentType
								,ChildType 
				 from #tmpChain

		---------------------------------------------------------------------------		
		create table #type_chain
			(
				ObjectID int ,
				ObjectTypeID tinyint ,
				ObjectIDStr varchar(4000) collate database_default,
				ObjectTypeIDStr varchar(4000) collate database_default,
				ParentObjectID int ,
				ParentTypeID tinyint ,
				ChainID int ,
				MinChainID int ,
				ValidParentID int,
				ValidParentType int
			)

		-- get all chains
		if (@SessionID  = @LatestSessionID ) and isnull(@WithDeleted,0) = 0	and @ChainId !=-1-- get latest objects chain
			begin
				insert  into #type_chain
						( ObjectID ,
							ObjectTypeID ,
							ObjectIDStr ,
							ObjectTypeIDStr ,
							ParentObjectID ,
							ParentTypeID ,
							ChainID
						)
						select distinct
								op.ObjectID ,
								op.ObjectTypeID ,
								cast(op.ObjectID as varchar(20)) ,
								cast(op.ObjectTypeID as varchar(20)) ,
								op.ParentID as ParentObjectID ,
								op.ParentTypeID as ParentTypeID , -- Get latest object properties
								ch.ID
						from    reporter.[LatestObjectProperty] op
	--					inner join reporter.[Property] prop on prop.ID = op.PropertyID
						inner join #Chain ch on ch.ChildType = op.ObjectTypeID and ch.ParentType = op.ParentTypeID
			end
		else 
			begin
					select   max(op.ID) ID
							, ch.ID as ChainID 
					into #actual                            
					from     reporter.[ObjectProperty] op
							inner join #Chain ch on ch.ChildType = op.ObjectTypeID and ch.ParentType = op.ParentTypeID                                               
					where    op.ModificationID <= @SessionID 
					group by op.ObjectID ,
							op.PropertyID ,
							op.PropKey ,
							op.ParentID	,	-- uncommented in issue 247259 (was commented in issue 165618)
							ch.ID

			insert  into #type_chain
					( ObjectID ,
						ObjectTypeID ,
						ObjectIDStr ,
						ObjectTypeIDStr ,
						ParentObjectID ,
						ParentTypeID ,
						ChainID
					)
					select  distinct
							ops.ObjectID ,
							ops.ObjectTypeID ,
							cast(ops.ObjectID as varchar(20)) ,
							cast(ops.ObjectTypeID as varchar(20)) ,
							ops.ParentID ,
							ops.ParentTypeID ,
							actual.ChainID
					from   #actual actual
					inner join reporter.[ObjectProperty] ops on actual.ID = ops.ID 
								and (ops.IsDeleted >=0 and ops.IsDeleted <= isnull(@WithDeleted,0))
									
			end								  

		--================================================ remove multipath		
				update  obj
				set     obj.MinChainID = s.MinChainID
				from    #type_chain obj
						inner join ( select ObjectID ,
											min(ChainID) as MinChainID
									 from   #type_chain
									 group by ObjectID --,ParentTypeID
								   ) s on s.ObjectID = obj.ObjectID
										  and s.MinChainID = obj.ChainID
                                  
		-- fill missed chains ids to current chain ids
				update  #type_chain
				set     MinChainID = ChainID
				where   MinChainID is null

				update  obj
				set     obj.ValidParentID = obj1.ParentObjectID,
							 obj.ValidParentType = obj1.ParentTypeID	
				from    #type_chain obj
						inner join #type_chain obj1 on obj1.ObjectID = obj.ObjectID
													   and obj.MinChainID = obj1.ChainID
						where not exists(select 1 from reporter.RootObjectVisibility _rov where _rov.[Object] = obj1.ParentObjectID)
        
		-- fill new table without dup path 
				select distinct
						ObjectID ,
						ObjectTypeID ,
						ObjectIDStr ,
						ObjectTypeIDStr ,
						ParentTypeID ,
						ChainID ,
						MinChainID ,
						ValidParentID as ParentObjectID ,
						ValidParentID,
						ValidParentType
				into    #type_chain1
				from    #type_chain

		/*=======================================================================*/

				set @Level = 1;

				CREATE TABLE #Objects  (  
										ObjectID int not null,
										ObjectTypeID int not null
										)							  
											  
										
				INSERT INTO #Objects
						select distinct 
									ObjectID ,
									ObjectTypeID
						from    #type_chain1 links
						inner join #TypeFilter ot on ot.ID=links.ObjectTypeID


					-- filter BV objects for newly created tree
					IF ISNULL(@BusinessView,'') != ''
					BEGIN
	--					CREATE TABLE #BVObjectTable (ObjectId int unique)					
			
						EXEC [reporter].[rs_FillBVObjectTable] @SessionID, @BusinessView, @ObjectTypeFilter

						DELETE FROM vi
						FROM #Objects vi
						left join #BVObjectTable bv on bv.ObjectId = vi.ObjectID
						WHERE bv.ObjectId is null
					END	

					CREATE TABLE #Parents  (  ObjectID int not null,						  
											ObjectTypeID tinyint not null,	
											CurrObjectID int,	
											ParentID int not null,
											ObjectParentID int NOT NULL,
											ObjectParentTypeID tinyint NOT NULL,
											[Level] smallint,
											StrPath varchar(max) collate database_default,
											StrTypePath varchar(max) collate database_default,
											VCRootID int
								)								

			
					insert into #Parents with( tablock )
					select  o.ObjectID,
							o.ObjectTypeID,
							o.ObjectID as CurrObjectID
							,lnk.ValidParentID  as ParentID--ParentObjectID
							,lnk.ValidParentID  as ObjectParentID
							,lnk.ValidParentType as ObjectParentTypeID
							,1 as Level
							,'/' + cast(lnk.ValidParentID as varchar(32)) + '/' + lnk.ObjectIDStr + '/' 
							,'/' + cast(lnk.ValidParentType as varchar(32)) + '/' + lnk.ObjectTypeIDStr + '/'                                                            
							,null
						from #Objects o
						inner join #type_chain1 lnk on o.ObjectID=lnk.ObjectID
						where   lnk.ValidParentID is not null
						option( hash join );

				while ( 1 = 1 ) 
					begin
							 insert  into #Parents with( tablock )
								select  tree.ObjectID ,
										tree.ObjectTypeID,
										tree.ParentID as CurrObjectID ,	
										lnk.ParentObjectID,
										tree.ObjectParentID,
										tree.ObjectParentTypeID,
										tree.Level+1,
										'/' + cast(lnk.ParentObjectID as varchar(32))+ tree.StrPath  ,
										'/' + cast(lnk.ParentTypeID as varchar(32)) + tree.StrTypePath,
										null
								from    #type_chain1 lnk
								inner join 
								(
									select p.ObjectID
											,p.ObjectTypeID
											,p.ParentID
											,p.ObjectParentID
											,p.ObjectParentTypeID
											,p.Level	
											,p.StrPath
											,p.StrTypePath
									from #Parents p
								) tree on lnk.ObjectID = tree.ParentID and tree.[Level] = @Level 
								where   patindex('%/' + cast(lnk.ParentObjectID as varchar(32)) + '/%', tree.StrPath) = 0
										and not lnk.ParentObjectID is null
								option( hash join );

						if @@rowcount = 0 break
		
						set @Level = @Level + 1
					end						   

		------------ set vcroot		

		update #Parents
			set VCRootID = CurrObjectID
			where ParentID = @VIRootID

		----------- fill VISession Tree table
		if @ChainId = -1 and (object_id('reporter.VISessionTree', 'U') is not null)
		begin
			truncate table reporter.VISessionTree;
			drop index IX_ObjectTypeID on reporter.VISessionTree;
			drop index IX_ObjectID     on reporter.VISessionTree;

			insert into reporter.VISessionTree with( tablock )
												(
													--SessionID,
													ObjectID,
													ObjectTypeID,
													ParentObjectID,
													ParentTypeID,
													[Level],
													ObjectPath,
													TypePath,
													ParentID,
													VCRootID
												)
					select --@SessionID,
							ObjectID,
							ObjectTypeID,
							ObjectParentID,
							ObjectParentTypeID,
							[Level],
							--case when VCRootID is not null then StrPath end,
							--case when VCRootID is not null then StrTypePath end,
							StrPath,
							StrTypePath,
							ParentID,
							VCRootID
					from #Parents 
					where VCRootID is not null;			-- last levels only

			create    clustered index IX_ObjectID     on reporter.VISessionTree( ObjectID );
			create nonclustered index IX_ObjectTypeID on reporter.VISessionTree( ObjectTypeID );
			return
		end


		------------		
			select distinct ObjectID--,ParentID
			into #filtered
			from #Parents p
			inner join #Roots r on r.id in(p.ParentID, p.ObjectID)

			if @WithRoot = 1 	-- for compatibility	
				insert  into #VITree
						( VCRootID ,
						  ObjectID ,
						  ObjectTypeID ,
						  ParentObjectID ,
						  ParentTypeID ,
						  [Level] ,
						  ObjectPath ,
						  TypePath
						)
						select  p.VCRootID ,
								p.ObjectID ,
								p.ObjectTypeID ,
								p.ObjectParentID ,
								p.ObjectParentTypeID ,
								[Level] ,
								StrPath as ObjectPath ,
								StrTypePath as TypePath
						from  #Parents p
						inner join #filtered f on f.ObjectID=p.ObjectID
						left join #rov rov on StrPath like '%/' + cast(rov.[Object] as varchar(max)) + '/%'
		--				left join reporter.RootObjectVisibility rov on StrPath like '%/' + cast(rov.[Object] as varchar(max)) + '/%'
						where p.VCRootID is not null and rov.[Object] is null
			else
				insert  into #VITree
						( ObjectID ,
						  ObjectTypeID ,
						  ParentObjectID ,
						  ParentTypeID ,
						  [Level] ,
						  ObjectPath ,
						  TypePath
						)
						select  p.ObjectID ,
								p.ObjectTypeID ,
								p.ObjectParentID ,
								p.ObjectParentTypeID ,
								[Level] ,
								StrPath as ObjectPath ,
								StrTypePath as TypePath
						from  #Parents p
						inner join #filtered f on f.ObjectID=p.ObjectID
						left join #rov rov on StrPath like '%/' + cast(rov.[Object] as varchar(max)) + '/%'
		--				left join reporter.RootObjectVisibility rov on StrPath like '%/' + cast(rov.[Object] as varchar(max)) + '/%'
						where p.VCRootID is not null and rov.[Object] is null
	end			-- if @CashUsed

	--================================================ check permissions
	if isnull(@SID,'') !=''
	begin
		create table #Permissions (ObjectID int,
										ObjectTypeID int,
										ParentID int,
										ParentTypeID int,
										AccessLevel int
										)
		
		exec	[reportpack].[rsrp_Common_ResolvePermission] @SessionID = @SessionID, @SID=@SID

		delete from #VITree 
		where not exists(select * from #Permissions p where p.ObjectID = #VITree.ObjectID and p.AccessLevel=2147483647)
	end
	--================================================ end check permissions

	--================================================ check excluded
	if isnull(@ShowExcluded, 0) = 0
		delete from #VITree 
		where exists (select * from [reportpack].[rsrp_Common_GetExcludedObjects] () eo where eo.reporter_id = #VITree.ObjectID)
	--================================================ end check excluded
	
	--================================================ check backup licenses
	-- remove bs with incorrect lic type
	if exists (select ot.ID from reporter.ObjectType ot join #TypeFilter tf on tf.ID=ot.ID where ot.InfrastructureID = 3 )	
	begin

		-- remove unlicesed
		if isnull(@ShowUnlicensed, 0) = 0
			delete from vi
			from #VITree vi
			join [reportpack].[view_BpServerLicenseType] l on vi.ObjectPath like '%/' + cast(l.rep_bs_id as varchar(max)) + '/%'  
			where l.license_behaviour = 0 
			option( recompile );

		-- remove incorrect type
		if @BackupLicenseType is not null
		begin
			delete from vi
			from #VITree vi
			join [reportpack].[view_BpServerLicenseType] l on vi.ObjectPath like '%/' + cast(l.rep_bs_id as varchar(max)) + '/%'  
			where l.license_behaviour in (2,3)
			and  (l.license_behaviour != @BackupLicenseType)
		end
	end
	--================================================ end check backup licenses

	--================================================ exclude path logic
	if exists( select * from #ExcludePathTypes )
	begin
		delete vi
			from #VITree vi
			where exists
				( select *
					from #ExcludePathTypes t
					where vi.TypePath like '%/' + cast( t.Id as varchar( 10 ) ) + '/%' );

		delete vi
			from #VITree vi
			where not exists
				( select *
					from #Roots r
					where vi.ObjectPath like '%/' + cast( r.id as varchar( 10 ) ) + '/%' );
	end;
	--================================================ end of exclude path logic

	if @ContainerPassed = 0 
		select * from #VITree
     
	return 0
END
GO");

			// 156322  DISTINCT to GetUpToDatePropertyIDsForPropertyList_Proc made optional
			migrationBuilder.DropProcedureIfExists(@"[reporter].[GetUpToDatePropertyIDsForPropertyList_Proc]");

			// Takes the comma list in @PropertyList. For each ObjectID, PropertyID, PropKey and
			// ParentID combination, returns the highest ObjectProperty ID written in a session no
			// later than @SessionID whose IsCommited is 1. The IDs go into #BVObjectPropertyTable
			// when a calling procedure such as AddBusinessViewItemsNew has created it, because a
			// temp table made by the caller is visible here; otherwise they are returned as a
			// result set. Both branches run the same query. Example: '17,353' yields the newest
			// row of property 17 and of property 353 per object, key and parent.
			migrationBuilder.Sql(@"
create procedure reporter.GetUpToDatePropertyIDsForPropertyList_Proc
    @SessionID    int
  , @PropertyList nvarchar( max )
as
begin
  if object_id( 'tempdb.dbo.#PropertyList' ) is not null drop table #PropertyList;
  create table #PropertyList( PropertyID int not null );
  insert #PropertyList
  select [value]
    from monitor.fn_string_to_table( @PropertyList, ',' );

  if object_id( 'tempdb.dbo.#BVObjectPropertyTable' ) is not null
    insert #BVObjectPropertyTable( ID )
    select max( op.ID )
      from reporter.[ObjectProperty] op
        inner join
          #PropertyList pl on pl.PropertyID = op.PropertyID
        inner join
          reporter.[Session] s on s.ID = op.ModificationID
      where op.ModificationID <= @SessionID
        and s.IsCommited = 1
      group by op.ObjectID, op.PropertyID, op.PropKey, op.ParentID;
  else
    select max( op.ID )
      from reporter.[ObjectProperty] op
        inner join
          #PropertyList pl on pl.PropertyID = op.PropertyID
        inner join
          reporter.[Session] s on s.ID = op.ModificationID
      where op.ModificationID <= @SessionID
        and s.IsCommited = 1
      group by op.ObjectID, op.PropertyID, op.PropKey, op.ParentID;
end;
go");

			// 157377 add still missing categories and groups
			migrationBuilder.DropProcedureIfExists(@"[reporter].[AddBusinessViewItemsNew]");

			// Mirrors bv_monitor categories, groups and requests into reporter objects and
			// properties. Categories with the same Name and ObjectType collapse to the highest ID,
			// and groups, policy item groups and requests are re-pointed to that ID. Keys are
			// 'BusinessView_' + name + '_' + type, and groups add '_' + group name: category Owner
			// of type 0 becomes BusinessView_Owner_0, and its group Finance becomes
			// BusinessView_Owner_0_Finance. SUBSTRING from position 0 keeps 298 characters.
			// Missing keys are inserted and vanished ones get DeletionID. Every property change,
			// removals included, is a new ObjectProperty row with IsDeleted 0 or 1.
			migrationBuilder.Sql(@"
create procedure [reporter].[AddBusinessViewItemsNew] @SessionID int
as 
    begin
        set NOCOUNT on ;
		
		  -- MERGE Categories and Groups Task 132658

	IF OBJECT_ID('tempdb..#UniqueCat') IS NOT NULL
	  DROP TABLE #UniqueCat
	IF OBJECT_ID('tempdb..#UniqueG') IS NOT NULL
	  DROP TABLE #UniqueG
	IF OBJECT_ID('tempdb..#PolicyItemGroupTmp') IS NOT NULL
	  DROP TABLE #PolicyItemGroupTmp
	IF OBJECT_ID('tempdb..#IncomingRequestsTmp') IS NOT NULL
	  DROP TABLE #IncomingRequestsTmp
	  
	-- 1. Categries
	select * into #UniqueCat from bv_monitor.Category
	where ID in (select MAX(ID) from bv_monitor.Category group by [Name], ObjectType)

	-- 2. Groups
	;with UniqueGroups as
	(
		select MAX(g.ID) as 'ID', g.Name, uc.ID as 'Category' from bv_monitor.[Group] as g
		join bv_monitor.Category as c on c.ID = g.[Category]
		join #UniqueCat as uc on c.Name = uc.Name and c.ObjectType = uc.ObjectType
		group by uc.ID, g.Name
	)
	select ug.ID, ug.Name, g.Description, ug.Category, g.Deleted, g.FriendlyName, g.Email, g.NotifyPeriod into #UniqueG
		from bv_monitor.[Group] as g
	join UniqueGroups as ug on ug.ID = g.ID

	-- 3. PolicyItemGroup
	;with PolicyItemGroupCategory as
	(
		select pig.ID, pig.PolicyItem, g.[Name] as 'Group', c.[Name] as 'Category', c.ObjectType, pig.Deleted from bv_monitor.PolicyItemGroup as pig
		join bv_monitor.[Group] as g on pig.[Group] = g.ID
		join bv_monitor.Category as c on g.Category = c.ID
	)
	select pigc.ID, pigc.PolicyItem, g.ID as 'Group', /*g.Name, g.Category*/pigc.Deleted into #PolicyItemGroupTmp from #UniqueG as g
	join PolicyItemGroupCategory as pigc on pigc.[Group] = g.Name
	join #UniqueCat as c on g.Category = c.ID and c.Name = pigc.Category and pigc.ObjectType = c.ObjectType
	order by ID

	-- 4. IncomingRequests
	select ir.ID, ir.[Object], ir.Completed, ir.CompletedBy, ir.RequestStatus, ir.PolicyItemGroup, ir.Created, ir.Details, uc.ID as 'Category' into #IncomingRequestsTmp
		from bv_monitor.IncomingRequests as ir
	join bv_monitor.Category as c on c.ID = ir.Category
	join #UniqueCat as uc on uc.Name = c.Name and uc.ObjectType = c.ObjectType

	-- END MEGRE
		
        declare @DBWriterSessionID int;	set @DBWriterSessionID = @SessionID;

		if @SessionID is null
			select top(1) @SessionID = ID from reporter.TaskSession  where ParentSessionID is NULL order by EndDate desc
        
        declare @ObjectTypeBusinessView int; set @ObjectTypeBusinessView = 67
        declare @ObjectTypeCategory int; set @ObjectTypeCategory = 65
        declare @ObjectTypeGroup int; set @ObjectTypeGroup = 66

		select grp.ID, grp.[Name], grp.[Description], grp.FriendlyName, grp.Category
			into #Groups
		from  #UniqueG grp
		where grp.Deleted is null
		union all
		select -1 * row_number() over(order by cats.ID), 'Uncategorized', 'Uncategorized', 'Uncategorized', cats.ID
		from #UniqueCat cats
		where cats.Deleted is null
		-- select * from #Groups order by Category
		select cats.ID, cats.[Name], cats.AttributeName, cats.DefaultAttributeName, cats.ObjectType, cats.Infrastructure, cats.GroupType
			into #Categories
		from #UniqueCat cats
		where cats.Deleted is null
		-- select * from #Categories order by ID

		-- synchronize categories:
		-- 1. add not existed categories
        INSERT INTO [reporter].[Object]
           ([ObjectKey]
           ,[TypeID]
           ,[CreationID]
           ,[DeletionID])
        select  substring(catKey.OK, 0, 299) as ObjectKey ,
                @ObjectTypeCategory as TypeID ,
                @DBWriterSessionID as CreationID ,
                -1 as DeletionID
        from    #Categories cats
                cross apply ( select OK = N'BusinessView_' + cats.[Name]  + '_' + cast(cats.ObjectType as nvarchar(10)) ) catKey
        where   cats.[Name]  collate database_default != 'Excluded' collate database_default
                and not exists (	select 1
									from   reporter.Object
									where  TypeID = @ObjectTypeCategory
										and DeletionID = -1
										and ObjectKey = catKey.OK )
		-- 2. mark not existed items as deleted
        update  reporter.Object
        set     DeletionID = @DBWriterSessionID
        where   TypeID = @ObjectTypeCategory
                and DeletionID = -1
                and not exists ( select 1
                                 from   #Categories cats 
                                        cross apply ( select  OK = N'BusinessView_' + cats.[Name]  + '_' + cast(cats.ObjectType as nvarchar(10)) ) catKey
                                 where  cats.[Name] collate database_default != 'Excluded' collate database_default
                                        and catKey.OK collate database_default = ObjectKey collate database_default )

		-- synchronize groups
		-- 1 add
        INSERT INTO [reporter].[Object]
           ([ObjectKey]
           ,[TypeID]
           ,[CreationID]
           ,[DeletionID])
        select  substring(groupKey.OK, 0, 299) as ObjectKey ,
                @ObjectTypeGroup as TypeID ,
                @DBWriterSessionID as CreationID ,
                -1 as DeletionID
        from    #Categories cats
                inner join #Groups groups on groups.Category = cats.ID
                cross apply ( select    OK = N'BusinessView_' + cats.[Name]  + '_' + cast(cats.ObjectType as nvarchar(10)) + '_' + groups.[Name] ) groupKey
        where   cats.[Name] collate database_default != 'Excluded' collate database_default
                and not exists (	select 1
									from   reporter.Object
									where  TypeID = @ObjectTypeGroup
										and DeletionID = -1
										and ObjectKey collate database_default = groupKey.OK collate database_default )
		-- 2 delete
        update  reporter.Object
        set     DeletionID = @DBWriterSessionID
        where   TypeID = @ObjectTypeGroup
                and DeletionID = -1
                and not exists ( select 1
                                 from #Categories cats
									inner join #Groups groups on groups.Category = cats.ID
                                    cross apply ( select OK = N'BusinessView_' + cats.[Name] +  + '_' + cast(cats.ObjectType as nvarchar(10)) + '_' + groups.[Name] ) groupKey
                                 where  cats.Name collate database_default != 'Excluded' collate database_default
                                        and groupKey.OK collate database_default = ObjectKey collate database_default )
		;

		-- add properties for deleted categories and groups
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ObjectID ,
                PropKey ,
                op.CreationID ,
                'ModificationID' = 
				CASE 
					WHEN op.CreationID > @DBWriterSessionID THEN op.CreationID ELSE @DBWriterSessionID
				END,
                1 ,
                Callout ,
                PropertyID ,
                Value ,
                ParentID ,
                ObjectTypeID ,
                ParentTypeID ,
                IntValue ,
                DateTimeValue
        from    reporter.ObjectProperty op
                inner join reporter.Object o on op.ObjectID = o.ID
        where   o.DeletionID = @DBWriterSessionID
                and o.TypeID in ( @ObjectTypeGroup, @ObjectTypeCategory )
		;

        create table #BVObjectPropertyTable ( ID int not null )
		-- category: new and modified properties
        exec reporter.GetUpToDatePropertyIDsForPropertyList_Proc @SessionID = @DBWriterSessionID, @PropertyList = '17,564,583,668,674,899';
		;
        declare @BVID int
        select  @BVID = max(ID) from reporter.Object where TypeID = 67 and DeletionID = -1
		;
        create table #catObjects
            (
              ID int not null,
              CategoryObjectKey nvarchar(300) collate database_default not null,
              [CategoryID] int not null,
              CategoryName nvarchar(max) collate database_default,
              AttributeName nvarchar(max) collate database_default,
              ObjectType tinyint ,
              IsDynamicGroup bigint ,
              CreationID int,
			  Infrastructure int
            )
		;
        insert  #catObjects
        select distinct
                o.ID ,
                o.ObjectKey as CategoryObjectKey,
                cats.ID as [CategoryID],
                cats.[Name] as CategoryName,
				isnull(cats.AttributeName, cats.DefaultAttributeName) as AttributeName ,
                isnull(cats.ObjectType, 0) as ObjectType ,
                cats.GroupType ,
                o.CreationID,
				cats.Infrastructure
        from    reporter.Object o 
				inner join #Categories cats on o.ObjectKey collate database_default = (N'BusinessView_' + cats.[Name]  + '_' + cast(cats.ObjectType as nvarchar(10)) ) collate database_default
        where  o.TypeID = @ObjectTypeCategory
                and o.DeletionID = -1
                and cats.[Name] collate database_default != 'Excluded' collate database_default
		
		--select * from #catObjects

		-- category: link BV 583
		declare @PropID int; set @PropID = 583

        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                'BusinessView' ,
                @BVID ,
                @ObjectTypeCategory ,
                67 ,
                null ,
                null
        from    #catObjects co
        where   not exists (select 1
                            from reporter.ObjectProperty op
                                inner join #BVObjectPropertyTable [at] on op.ID = at.ID
                            where  op.IsDeleted = 0 and op.PropertyID = @PropID and op.ObjectID = co.ID )
		;
		-- category: Name  17
        set @PropID = 17
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                co.CategoryName ,
                null ,
                null ,
                null ,
                null ,
                null
        from    #catObjects co
        where   not exists ( select 1
                                from reporter.ObjectProperty op
                                    inner join #BVObjectPropertyTable [at] on op.ID = [at].ID
                                where  op.IsDeleted = 0
                                    and op.PropertyID = @PropID
                                    and op.ObjectID = co.ID
                                    and co.CategoryName collate database_default = op.[Value] collate database_default )
		;
		-- category: AttributeName 564
        set @PropID = 564
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                AttributeName ,
                null ,
                null ,
                null ,
                null ,
                null
        from    #catObjects co
        where   not exists ( select 1
                                from reporter.ObjectProperty op
                                    inner join #BVObjectPropertyTable at on op.ID = at.ID
                                where  op.IsDeleted = 0
                                    and op.PropertyID = @PropID
                                    and op.ObjectID = co.ID
                                    and co.AttributeName collate database_default = op.[Value] collate database_default )
		-- category: ObjectType 668
        set @PropID = 668
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                convert(nvarchar(300), co.ObjectType) ,
                null ,
                null ,
                null ,
                null ,
                null
        from    #catObjects co
        where   not exists (select 1
							from reporter.ObjectProperty op
								inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID
							where  op.IsDeleted = 0
								and op.PropertyID = @PropID
								and convert(nvarchar(max), co.ObjectType) collate database_default = op.Value collate database_default )
		-- category: IsDynamicGroup 674
        set @PropID = 674
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                null ,
                null ,
                null ,
                null ,
                co.IsDynamicGroup ,
                null
        from    #catObjects co
        where   not exists ( select 1
                                from reporter.ObjectProperty op
                                    inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID
                                where  op.IsDeleted = 0
                                    and op.PropertyID = @PropID
                                    and co.IsDynamicGroup = op.IntValue )
        set @PropID = 899
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                null ,
                null ,
                null ,
                null ,
                co.Infrastructure ,
                null
        from    #catObjects co
        where   not exists ( select 1
                                from reporter.ObjectProperty op
                                    inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID
                                where  op.IsDeleted = 0
                                    and op.PropertyID = @PropID
                                    and co.Infrastructure = op.IntValue )
		-- groups: new and modified properties
		--> clear categories props ids
        truncate table #BVObjectPropertyTable
		--> 
        exec reporter.GetUpToDatePropertyIDsForPropertyList_Proc @SessionID = @DBWriterSessionID, @PropertyList = '17,353,565,566';
		;
        create table #groupObjects
            (
              ID int not null,
              ObjectKey nvarchar(300) collate database_default not null,
              [CategoryID] int not null,
              CategoryObjectKey nvarchar(300) collate database_default,
              AttributeValue nvarchar(max) collate database_default,
              [Name] nvarchar(max) collate database_default,
              [Description] nvarchar(max) collate database_default,
              CreationID int ,
              GroupID int not null,
              CategoryName nvarchar(max) collate database_default
            )
        insert  #groupObjects
                select distinct
                        o.ID ,
                        o.ObjectKey ,
                        gr.CategoryObjectID ,
                        gr.CategoryObjectKey ,
                        gr.[Name] ,
                        gr.FriendlyName ,
                        gr.[Description] ,
                        o.CreationID ,
                        gr.ID,
                        gr.CategoryName
                from    reporter.Object o
                        join ( select   cats.ID as CategoryObjectID ,
                                        cats.CategoryObjectKey,
                                        groupKey.OK as OK,
                                        cats.CategoryName,
										groups.*
                               from     #catObjects cats
                                        inner join #Groups groups on groups.Category = cats.CategoryID
                                        cross apply (select  OK = cats.CategoryObjectKey + '_' + groups.[Name]) groupKey
                             ) gr on o.ObjectKey collate database_default = gr.OK collate database_default
                where   TypeID = @ObjectTypeGroup and o.DeletionID = -1

		-- category: link Category 566
        set @PropID = 566
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                co.CategoryObjectKey ,
                co.[CategoryID] ,
                @ObjectTypeGroup ,
                @ObjectTypeCategory ,
                null ,
                null
        from    #groupObjects co
        where   not exists (select 1
                            from reporter.ObjectProperty op
                                inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID 
                            where  op.IsDeleted = 0
                                and op.PropertyID = @PropID)
		-- category: Name 17
        set @PropID = 17
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                co.[Name] ,
                null ,
                null ,
                null ,
                null ,
                null
        from    #groupObjects co
        where   not exists (select 1
                            from reporter.ObjectProperty op
                                inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID
                            where  op.IsDeleted = 0
                                and op.PropertyID = @PropID
                                and co.[Name] collate database_default = op.[Value] collate database_default )
		-- category: Description 353
        set @PropID = 353
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                co.[Description] ,
                null ,
                null ,
                null ,
                null ,
                null
        from    #groupObjects co
        where   not exists (select *
                            from reporter.ObjectProperty op
                                inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID
                            where  op.IsDeleted = 0
                                and op.PropertyID = @PropID
                                and co.[Description] collate database_default = op.[Value] collate database_default )
		-- category: AttributeValue 565
        set @PropID = 565
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
        select  ID ,
                null ,
                CreationID ,
				CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                0 ,
                0 ,
                @PropID ,
                co.AttributeValue ,
                null ,
                null ,
                null ,
                null ,
                null
        from    #groupObjects co
        where   not exists (select 1
                            from   reporter.ObjectProperty op
                                inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ID
                            where  op.IsDeleted = 0
                                and op.PropertyID = @PropID
                                and co.AttributeValue collate database_default = op.[Value] collate database_default )

	select ent.id as entity_id, o.ID as object_id, ent.object_key, o.TypeID as type_id
	into #subsys_mapping
	from monitor.Entity ent inner join reporter.Object o on UPPER(ent.object_key) = UPPER(o.ObjectKey)
	where ent.delete_time is null and o.DeletionID = -1

	-- OBJECT MAPPING
	-- approved
    create table #approvedObjects
        (
            ObjectID int ,
            GroupObjectID int ,
            ObjectKey nvarchar(max) collate database_default,
            TypeID tinyint ,
            CreationID int ,
			GroupName nvarchar(max) collate database_default,
            CategoryName nvarchar(max) collate database_default
        )
	;
	/*
	   public enum RequestStatusEnum : int
		{
			Detected = 1,
			Uncategorized = 2,
			AutoApproved = 3,
			RequireApproval = 4,
			Approved = 5,
			ExcludedFromCategorization = 6
		}
	*/

	insert  #approvedObjects
    select  distinct -- silver bullet
			map.object_id ,
            gr.ID ,
            gr.ObjectKey ,
            case map.type_id when 0 then 1 else map.type_id end as TypeID ,
            gr.CreationID,
            gr.[Name],
            gr.CategoryName
	from #IncomingRequestsTmp requests
		inner join #subsys_mapping map on requests.[Object] = map.entity_id
			left join #catObjects cats on cats.CategoryID = requests.Category
			left join #PolicyItemGroupTmp pipm on pipm.ID = requests.PolicyItemGroup
		inner join #groupObjects gr on gr.GroupID = pipm.[Group] or (pipm.[Group] is null and gr.GroupID < 0 and gr.CategoryID = cats.ID)
	where 
		--requests.RequestStatus in (2, 3, 5) -- ? != 6
		requests.RequestStatus between 2 and 5 -- no need to wait for manual approval +4 
	order by gr.CategoryName

	-- excluded
    create table #excludedObjects ( ObjectID int )
	;with excl as
	(
		SELECT ir.[Object] FROM #IncomingRequestsTmp ir 
		INNER JOIN #UniqueCat c ON c.[ID] = ir.[Category] 
		WHERE c.[Name] = 'Excluded' AND IsNull(c.[ByTags], 0) = 0
	)
    insert  #excludedObjects
            select  map.object_id as ID
			from excl
					inner join #subsys_mapping map on excl.[Object] = map.entity_id

	-- OBJECT MAPPING : object to group link
        set @PropID = 686
        truncate table #BVObjectPropertyTable
        insert  #BVObjectPropertyTable
                select  ID
                from    [reporter].[GetUpToDatePropertyIDsForProperty](@DBWriterSessionID,1, @PropID)
	-- add
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        null ,
                        CreationID ,
						CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        0 ,
                        0 ,
                        @PropID ,
                        co.ObjectKey ,
                        GroupObjectID ,
                        TypeID ,
                        @ObjectTypeGroup ,
                        null ,
                        null
                from    #approvedObjects co
                where   not exists ( select 1
                                     from   reporter.ObjectProperty op
                                            join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ObjectID 
                                     where  op.IsDeleted = 0
                                            and op.PropertyID = @PropID
                                            and op.ParentID = co.GroupObjectID)
	-- remove
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        PropKey ,
                        CreationID ,
						CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        1 ,
                        Callout ,
                        PropertyID ,
                        Value ,
                        ParentID ,
                        ObjectTypeID ,
                        ParentTypeID ,
                        IntValue ,
                        DateTimeValue
                from    reporter.ObjectProperty op
                        inner join #BVObjectPropertyTable at on op.ID = at.ID
                where   op.IsDeleted = 0
                        and op.PropertyID = @PropID
                        and not exists ( select 1
                                         from   #approvedObjects ao
                                         where  ao.ObjectID = op.ObjectID
                                                and ao.GroupObjectID = op.ParentID )
                                                
                                                
	-- OBJECT MAPPING : BV Group
        set @PropID = 567
        truncate table #BVObjectPropertyTable
        insert  #BVObjectPropertyTable
                select  ID
                from    [reporter].[GetUpToDatePropertyIDsForProperty](@DBWriterSessionID,1, @PropID)
	-- add
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        co.ObjectKey,
                        CreationID,
    					CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        0 ,
                        0 ,
                        @PropID,
                        co.GroupName,
                        null,
                        null,
                        null,
                        null,
                        null
                from    #approvedObjects co
                where   not exists ( select 1
                                     from   reporter.ObjectProperty op
                                            inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ObjectID
                                     where  op.IsDeleted = 0
                                            and op.PropertyID = @PropID
                                            and co.ObjectKey collate database_default = op.PropKey  collate database_default
                                            and op.Value collate database_default = co.GroupName collate database_default)
	-- remove
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        PropKey ,
                        CreationID ,
						CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        1 ,
                        Callout ,
                        PropertyID ,
                        Value ,
                        ParentID ,
                        ObjectTypeID ,
                        ParentTypeID ,
                        IntValue ,
                        DateTimeValue
                from    reporter.ObjectProperty op
                        inner join #BVObjectPropertyTable at on op.ID = at.ID
                where   op.IsDeleted = 0
                        and op.PropertyID = @PropID
                        and not exists ( select 1
                                         from   #approvedObjects ao
                                         where  ao.ObjectID = op.ObjectID
												and ao.ObjectKey collate database_default = op.PropKey collate database_default
                                                and ao.GroupName collate database_default = op.Value collate database_default )
	-- OBJECT MAPPING : BV Category
        set @PropID = 642
        truncate table #BVObjectPropertyTable
        insert  #BVObjectPropertyTable
                select  ID
                from    [reporter].[GetUpToDatePropertyIDsForProperty](@DBWriterSessionID,1, @PropID)
	-- add
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        co.ObjectKey,
                        CreationID,
						CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        0 ,
                        0 ,
                        @PropID,
                        co.CategoryName,
                        null,
                        null,
                        null,
                        null,
                        null
                from    #approvedObjects co
                where   not exists ( select 1
                                     from   reporter.ObjectProperty op
                                            inner join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ObjectID
                                     where  op.IsDeleted = 0
                                            and op.PropertyID = @PropID
                                            and co.ObjectKey collate database_default = op.PropKey  collate database_default
                                            and op.Value collate database_default = co.CategoryName collate database_default)
	-- remove
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        PropKey ,
                        CreationID ,
    					CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        1 ,
                        Callout ,
                        PropertyID ,
                        Value ,
                        ParentID ,
                        ObjectTypeID ,
                        ParentTypeID ,
                        IntValue ,
                        DateTimeValue
                from    reporter.ObjectProperty op
                        inner join #BVObjectPropertyTable at on op.ID = at.ID
                where   op.IsDeleted = 0
                        and op.PropertyID = @PropID
                        and not exists ( select 1
                                         from   #approvedObjects ao
                                         where  ao.ObjectID = op.ObjectID
												and ao.ObjectKey collate database_default = op.PropKey collate database_default
                                                and ao.CategoryName collate database_default = op.Value collate database_default )
                                                
	-- OBJECT MAPPING : excluded objects
        set @PropID = 715
        truncate table #BVObjectPropertyTable
        insert  #BVObjectPropertyTable
                select  ID
                from    [reporter].[GetUpToDatePropertyIDsForProperty](@DBWriterSessionID,1, @PropID)
	-- add
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        null ,
                        @DBWriterSessionID ,
                        @DBWriterSessionID ,
                        0 ,
                        0 ,
                        @PropID ,
                        null ,
                        null ,
                        null ,
                        null ,
                        1 ,
                        null
                from    #excludedObjects co
                where   not exists ( select 1
                                     from   reporter.ObjectProperty op
                                            join #BVObjectPropertyTable at on op.ID = at.ID and op.ObjectID = co.ObjectID
                                     where  op.IsDeleted = 0
                                            and op.PropertyID = @PropID )
	-- remove
        insert  reporter.ObjectProperty
                ( ObjectID ,
                  PropKey ,
                  CreationID ,
                  ModificationID ,
                  IsDeleted ,
                  Callout ,
                  PropertyID ,
                  Value ,
                  ParentID ,
                  ObjectTypeID ,
                  ParentTypeID ,
                  IntValue ,
                  DateTimeValue
                )
                select  ObjectID ,
                        PropKey ,
                        CreationID ,
						CASE WHEN CreationID > @DBWriterSessionID THEN CreationID ELSE @DBWriterSessionID END,
                        1 ,
                        Callout ,
                        PropertyID ,
                        Value ,
                        ParentID ,
                        ObjectTypeID ,
                        ParentTypeID ,
                        IntValue ,
                        DateTimeValue
                from    reporter.ObjectProperty op
                        join #BVObjectPropertyTable at on op.ID = at.ID
                where   op.IsDeleted = 0
                        and op.PropertyID = @PropID
                        and not exists ( select 1
                                         from   #excludedObjects ao
                                         where  ao.ObjectID = op.ObjectID )
    end
go");

			// The procedure below leaves out every link whose child object is listed in
			// RootObjectVisibility, the table HideDeletedRoots rebuilds. An object that is hidden
			// and reached only as a child therefore gets no new location value from it.
			migrationBuilder.DropProcedureIfExists(@"[reporter].[AddAggregateLocationProperty]");

			// Writes @AggregatePropertyID for objects under the XML roots as a '>'-joined chain of
			// ancestor names, built level by level from the chain links listed here. Only the
			// newest link rows up to @SessionID count. An object with several parents first loses
			// the links whose parent has property 712 equal to 'RootResourcePool', and then keeps
			// only links of its lowest chain ID. Example: a child of root A gets '>A', and its own
			// child under B gets '>A>B'. A changed location becomes a new row that keeps the old
			// CreationID, while a first location uses @SessionID.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[AddAggregateLocationProperty] ( @SessionID int
, @RootObjectsXml xml
, @AggregatePropertyID int
)
AS
SET NOCOUNT ON
DECLARE @RootObjects as table (id int)
INSERT @RootObjects(id)
SELECT  y.id.value('.', 'INT') id
FROM @RootObjectsXml.nodes('/root/id') AS y ( id )
create table #Chain
(
ID int,
ChainID int,
ParentType tinyint,
ChildType tinyint,
IgnoreParent bit null,
IgnoreChild bit null
)
INSERT INTO #Chain
select 626,                             6,                              0,                              24,                             null, null union
select 627,                             6,                              0,                              29,                             null, null union
select 628,                             6,                              0,                              51,                             null, null union
select 629,                             6,                              0,                              52,                             null, null union
select 630,                             6,                              1,                              24,                             null, null union
select 631,                             6,                              1,                              29,                             null, null union
select 632,                             6,                              1,                              51,                             null, null union
select 633,                             6,                              1,                              52,                             null, null union
select 636,                             6,                              2,                              3,                              null, null union
select 637,                             6,                              2,                              4,                              null, null union
select 638,                             6,                              2,                              5,                              null, null union
select 639,                             6,                              2,                              6,                              null, null union
select 640,                             6,                              2,                              7,                              null, null union
select 641,                             6,                              2,                              8,                              null, null union
select 642,                             6,                              2,                              9,                              null, null union
select 643,                             6,                              2,                              10,                             null, null union
select 644,                             6,                              2,                              11,                             null, null union
select 645,                             6,                              2,                              12,                             null, null union
select 646,                             6,                              2,                              16,                             null, null union
select 647,                             6,                              2,                              17,                             null, null union
select 648,                             6,                              2,                              18,                             null, null union
select 649,                             6,                              2,                              27,                             null, null union
select 650,                             6,                              2,                              29,                             null, null union
select 651,                             6,                              2,                              30,                             null, null union
select 652,                             6,                              2,                              31,                             null, null union
select 653,                             6,                              2,                              32,                             null, null union
select 654,                             6,                              2,                              56,                             null, null union
select 656,                             6,                              2,                              70,                             null, null union
select 657,                             6,                              3,                              3,                              null, null union
select 658,                             6,                              3,                              21,                             null, null union
select 659,                             6,                              3,                              29,                             null, null union
select 660,                             6,                              3,                              79,                             null, null union
select 661,                             6,                              4,                              3,                              null, null union
select 662,                             6,                              4,                              4,                              null, null union
select 663,                             6,                              4,                              29,                             null, null union
select 664,                             6,                              4,                              56,                             null, null union
select 665,                             6,                              5,                              9,                              null, null union
select 666,                             6,                              6,                              5,                              null, null union
select 667,                             6,                              9,                              29,                             null, null union
select 668,                             6,                              10,                             22,                             null, null union
select 669,                             6,                              11,                             10,                             null, null union
select 670,                             6,                              12,                             10,                             null, null union
select 671,                             6,                              12,                             44,                             null, null union
select 672,                             6,                              12,                             45,                             null, null union
select 673,                             6,                              12,                             46,                             null, null union
select 674,                             6,                              12,                             47,                             null, null union
select 675,                             6,                              12,                             48,                             null, null union
select 676,                             6,                              12,                             49,                             null, null union
select 677,                             6,                              12,                             50,                             null, null union
select 678,                             6,                              13,                             0,                              null, null union
select 679,                             6,                              13,                             1,                              null, null union
select 680,                             6,                              13,                             2,                              null, null union
select 681,                             6,                              13,                             4,                              null, null union
select 684,                             6,                              13,                             17,                             null, null union
select 685,                             6,                              13,                             29,                             null, null union
select 686,                             6,                              13,                             61,                             null, null union
select 687,                             6,                              13,                             82,                             null, null union
select 688,                             6,                              13,                             83,                             null, null union
select 689,                             6,                              13,                             84,                             null, null union
select 690,                             6,                              13,                             85,                             null, null union
select 691,                             6,                              14,                             2,                              null, null union
select 692,                             6,                              14,                             4,                              null, null union
select 696,                             6,                              14,                             17,                             null, null union
select 697,                             6,                              14,                             29,                             null, null union
select 698,                             6,                              15,                             2,                              null, null union
select 699,                             6,                              15,                             4,                              null, null union
select 700,                             6,                              15,                             17,                             null, null union
select 701,                             6,                              15,                             29,                             null, null union
select 702,                             6,                              17,                             4,                              null, null union
select 703,                             6,                              19,                             13,                             null, null union
select 704,                             6,                              19,                             14,                             null, null union
select 706,                             6,                              19,                             23,                             null, null union
select 707,                             6,                              19,                             29,                             null, null union
select 708,                             6,                              19,                             53,                             null, null union
select 709,                             6,                              19,                             64,                             null, null union
select 710,                             6,                              19,                             69,                             null, null union
select 711,                             6,                              22,                             43,                             null, null union
select 712,                             6,                              25,                             2,                              null, null union
select 713,                             6,                              25,                             13,                             null, null union
select 714,                             6,                              25,                             14,                             null, null union
select 716,                             6,                              25,                             19,                             null, null union
select 717,                             6,                              25,                             26,                             null, null union
select 718,                             6,                              26,                             13,                             null, null union
select 719,                             6,                              26,                             14,                             null, null union
select 721,                             6,                              26,                             85,                             null, null union
select 722,                             6,                              29,                             55,                             null, null union
select 723,                             6,                              30,                             36,                             null, null union
select 724,                             6,                              31,                             33,                             null, null union
select 725,                             6,                              32,                             41,                             null, null union
select 726,                             6,                              33,                             34,                             null, null union
select 727,                             6,                              34,                             35,                             null, null union
select 728,                             6,                              36,                             38,                             null, null union
select 729,                             6,                              36,                             39,                             null, null union
select 730,                             6,                              36,                             40,                             null, null union
select 731,                             6,                              39,                             37,                             null, null union
select 732,                             6,                              41,                             22,                             null, null union
select 733,                             6,                              41,                             42,                             null, null union
select 734,                             6,                              51,                             39,                             null, null union
select 735,                             6,                              51,                             40,                             null, null union
select 737,                             6,                              56,                             3,                              null, null union
select 738,                             6,                              56,                             4,                              null, null union
select 739,                             6,                              56,                             56,                             null, null union
select 740,                             6,                              56,                             57,                             null, null union
select 741,                             6,                              56,                             58,                             null, null union
select 742,                             6,                              56,                             59,                             null, null union
select 743,                             6,                              56,                             60,                             null, null union
select 744,                             6,                              61,                             62,                             null, null union
select 745,                             6,                              61,                             81,                             null, null union
select 746,                             6,                              62,                             63,                             null, null union
select 747,                             6,                              63,                             2,                              null, null union
select 748,                             6,                              64,                             2,                              null, null union
select 749,                             6,                              65,                             66,                             null, null union
select 750,                             6,                              66,                             77,                             null, null union
select 751,                             6,                              67,                             65,                             null, null union
select 752,                             6,                              67,                             77,                             null, null union
select 753,                             6,                              67,                             78,                             null, null union
select 754,                             6,                              70,                             71,                             null, null union
select 755,                             6,                              70,                             72,                             null, null union
select 756,                             6,                              70,                             73,                             null, null union
select 757,                             6,                              70,                             74,                             null, null union
select 758,                             6,                              70,                             75,                             null, null union
select 759,                             6,                              75,                             43,                             null, null union
select 760,                             6,                              81,                             63,                             null, null union
select 761,                             6,                              82,                             29,                             null, null union
select 762,                             6,                              82,                             82,                             null, null union
select 763,                             6,                              83,                             83,                             null, null union
select 764,                             6,                              84,                             61,                             null, null union
select 765,                             6,                              84,                             84,                             null, null union
select 766,                             6,                              85,                             2,                              null, null union
select 767,                             6,                              85,                             4,                              null, null union
select 768,                             6,                              85,                             13,                             null, null union
select 769,                             6,                              85,                             14,                             null, null union
select 771,                             6,                              85,                             17,                             null, null union
select 772,                             6,                              19,                             54,                             null, null union
select 773,                             6,                              14,                             13,                             null, null union
select 774,                             6,                              2,                              69,                             null, null union
select 776,                             6,                              13,                             14,                             null, null union
select 777,                             6,                              14,                             14,                             null, null union
select 778,                             6,                              19,                             15,                             null, null union
select 779,                             6,                              13,                             15,                             null, null union
select 780,                             6,                              14,                             15,                             null, null union
select 782,                             6,                              25,                             15,                             null, null union
select 783,                             6,                              26,                             15,                             null, null union
select 784,                             6,                              85,                             15,                             null, null union
select 785,                             6,                              25,                             86,                             null, null union
select 786,                             6,                              86,                             87,                             null, null union
select 787,                             6,                              87,                             88,                             null, null union
select 788,                             6,                              89,                             88,                             null, null union
select 789,                             6,                              87,                             89,                             null, null union
select 790,                             6,                              88,                             90,                             null, null union
select 791,                             6,                              90,                             91,                             null, null union
select 792,                             6,                              87,                             87,                             null, null union
select 793,                             6,                              25,                             88,                             null, null union
select 794,                             6,                              88,                             98,                             null, null union
select 795,                             6,                              88,                             99,                             null, null union
select 796,                             6,                              88,                             93,                             null, null union
select 797,                             6,                              90,                             96,                             null, null union
select 798,                             6,                              89,                             93,                             null, null union
select 799,                             6,                              25,                             89,                             null, null

IF object_id('tempdb..#IDs') IS NOT NULL DROP TABLE #IDs;

CREATE TABLE #IDs	(
					ID int unique
					,ObjectID INT
					,ParentID INT
					,[Skip] tinyint null
					,ChainID int
					,MinChainID int null
					,ValidParentID int null
					,ParentType int
					,ChildType int
					,Location nvarchar(max) collate database_default
					,ParentName nvarchar(max) collate database_default
					,SessionID int
					,ObjectName nvarchar(max) collate database_default
					)

CREATE TABLE #IDS_Current (ID int)

INSERT INTO #IDS_Current
	SELECT MAX(op.ID) as ID
	FROM [reporter].ObjectProperty op 
	WHERE ModificationID <= @SessionID
	GROUP BY ObjectID,PropertyID,PropKey,ParentID
	option( hash group )  -- temporary implementation, need to be replaced with a solution without HASH GROUP hint

INSERT #IDs (ID
			,ObjectID
			,ParentID
			,[Skip]
			,ChainID
			,ParentType
			,ChildType
			,SessionID
			)
SELECT o.ID
		, o.ObjectID
		, o.ParentID
		, ch.IgnoreChild
		, ch.ID
		, o.ParentTypeID
		, o.ObjectTypeID
		,o.ModificationID
FROM reporter.[ObjectProperty] as o
inner join #Chain as ch on o.ParentTypeID = ch.[ParentType] AND o.ObjectTypeID  = ch.[ChildType]
left join [reporter].RootObjectVisibility rov on rov.[Object] = o.ObjectID
WHERE o.IsDeleted = 0 
	AND (o.ParentID IS NOT NULL)
	AND rov.[Object] is null -- exclude hidden

delete #IDs
  where ID not in
    ( select ID from #IDS_Current );

CREATE INDEX idx_ParentID on #IDs(ParentID) include(ObjectID)

DELETE FROM s
FROM #IDs s
		INNER JOIN (select lnk.ObjectID -- but if object've got some others links to parent
					from #IDs lnk
					group by lnk.ObjectID
					having count(distinct lnk.ParentID) > 1) mpp on s.ObjectID = mpp.ObjectID
WHERE 
	exists(select 1 
	       from reporter.ObjectProperty op 
		   where op.ObjectID = s.ParentID and op.PropertyID = 712 and op.ModificationID <= @SessionID and op.Value = 'RootResourcePool')

UPDATE obj
SET obj.MinChainID = s.MinChainID
FROM #IDs obj
INNER JOIN
(
SELECT  ObjectID, MIN(ChainID) as MinChainID
FROM  #IDs
GROUP BY ObjectID
) s
on s.ObjectID = obj.ObjectID and s.MinChainID = obj.ChainID

UPDATE obj
SET  obj.ValidParentID = obj1.ParentID
FROM #IDs obj
INNER JOIN #IDs obj1 ON obj1.ObjectID = obj.ObjectID and obj.MinChainID = obj1.ChainID
DELETE FROM #IDs WHERE MinChainID is null

CREATE TABLE #names (ID int,ObjectID int,Name nvarchar(max) collate database_default)

INSERT INTO #names(ID,ObjectID,Name)
select op.ID, op.ObjectID, op.Value
from reporter.ObjectProperty op
join
(
select ID = max(op.ID)
from [reporter].ObjectProperty op --with (READCOMMITTED)
where ModificationID <= @SessionID AND PropertyID = 17
group by ObjectID,PropKey,ParentID
) act on op.ID = act.ID


INSERT INTO #IDs (ID,ObjectID,ParentID)
SELECT 0,r.id,r.id
FROM @RootObjects r
WHERE not exists (SELECT * FROM #IDs where #IDs.ObjectID = r.id)

UPDATE i
SET i.ObjectName=n.Name ,i.ParentName=n1.Name
FROM #IDs i
LEFT JOIN #names n on n.ObjectID=i.ObjectID
JOIN #names n1 on n1.ObjectID=i.ValidParentID
CREATE INDEX idx_ValidParentID on #IDs(ValidParentID)

/*-- build tree
;WITH ObjTree (ObjectID, ParentID, [Level], Location, SkipChild,SI)
AS
(
SELECT i.ObjectID
, ParentID
,0
,ISNULL(Location,'') --CAST(n.Name as nvarchar(max))
,CAST (0 as tinyint)
,SessionID
FROM #IDs i
WHERE i.ObjectID IN (SELECT id FROM @RootObjects)
UNION ALL
SELECT obj.ObjectID
, obj.ValidParentID
, [Level]+1
, ISNULL(ot.Location,'') + '>' + ISNULL(obj.ParentName,'')
, obj.[Skip]
,SessionID
FROM #IDs obj
INNER JOIN ObjTree ot on ot.ObjectID=obj.ValidParentID
WHERE obj.ParentName is not null       -- exclude links, etc.
)
*/
/*=============================================================================*/
DECLARE @Level     int
SET     @Level     = 1
IF object_id('tempdb..#ObjTree') IS NOT NULL DROP TABLE #ObjTree
CREATE TABLE #ObjTree (
ObjectID INT,
ParentID INT,
[Level]  INT,
SkipChild TINYINT NULL,
Location nvarchar(max) collate database_default
)
CREATE CLUSTERED INDEX IDX_ObjectID_Level ON #ObjTree
(
ObjectID,[Level]
)
INSERT  #ObjTree (ObjectID, ParentID, [Level], SkipChild, Location)
SELECT  i.ObjectID
, i.ParentID
,0
,CAST (0 as tinyint)
,isnull(ObjectName,'')
FROM #IDs i
WHERE i.ObjectID IN (SELECT id FROM @RootObjects)

WHILE (1=1)
BEGIN
INSERT  #ObjTree (ObjectID, ParentID, [Level], SkipChild, Location)
SELECT obj.ObjectID
, obj.ValidParentID
, ot.[Level]+1
, CAST(obj.[Skip] as tinyint)
, CASE WHEN ot.[Level]=0 THEN '>' + ISNULL(obj.ParentName,'') ELSE ISNULL(ot.Location,'') + '>' + ISNULL(obj.ParentName,'') END
FROM #IDs obj
INNER JOIN #ObjTree ot on ot.ObjectID=obj.ValidParentID AND ot.[Level] = @Level-1
WHERE obj.ParentName is not null       -- exclude links, etc.
IF @@ROWCOUNT = 0
BREAK
SET @Level = @Level+1
END

/*================= add locations =======================================*/
CREATE TABLE #newLocation (ObjectID INT, Location nvarchar(max) collate database_default)
CREATE INDEX idx_ObjectID on #newLocation(ObjectID)
INSERT INTO #newLocation
SELECT DISTINCT ObjectID, Location FROM #ObjTree
WHERE ISNULL(SkipChild,0)=0 --AND ISNULL(Location,'') <> ''
CREATE TABLE #oldLocation (ObjectID int, Location nvarchar(max)  collate database_default, CreationID int)
CREATE INDEX idx_ObjectID on #oldLocation(ObjectID)
INSERT INTO #oldLocation
SELECT ObjectID, Value, CreationID
FROM [reporter].LatestObjectProperty
WHERE PropertyID = @AggregatePropertyID
insert into [reporter].ObjectProperty ([ObjectID], [PropKey], [CreationID], [ModificationID], [IsDeleted], [Callout], [PropertyID], [Value], [ParentID], [ObjectTypeID], [ParentTypeID], [IntValue], [DateTimeValue])
select
new.ObjectID   as ObjectID,
NULL     as PropKey,
old.CreationID   as CreationID,
@SessionID    as ModificationID,
0      as IsDeleted,
0      as Callout,
@AggregatePropertyID as PropertyID,
new.Location   as [Value],
null     as ParentID,
null     as ObjectTypeID,
null     as ParentTypeID,
null     as IntValue,
null     as DateTimeValue
from #oldLocation as old
join #newLocation as new
on (old.ObjectID = new.ObjectID) and (old.Location != new.Location)
where exists (select * from reporter.Object o where o.ID = new.ObjectID)


insert into [reporter].[ObjectProperty] ([ObjectID], [PropKey], [CreationID], [ModificationID], [IsDeleted], [Callout], [PropertyID], [Value], [ParentID], [ObjectTypeID], [ParentTypeID], [IntValue], [DateTimeValue])
select
new.ObjectID,
NULL     as PropKey,
@SessionID    as CreationID,
@SessionID    as ModificationID,
0      as IsDeleted,
0      as Callout,
@AggregatePropertyID as PropertyID,
new.Location   as [Value],
NULL     as ParentID,
NULL     as ObjectTypeID,
NULL     as ParentTypeID,
NULL     as IntValue,
null     as DateTimeValue
from  #newLocation as new
left join #oldLocation as old
on new.ObjectID = old.ObjectID where old.ObjectID is null
and exists (select * from reporter.Object o where o.ID = new.ObjectID)
GO");

			// The procedure below purges tasks that SynchronizeReporter marked with IsDeleted and
			// a fresh ModificationDate. @Date therefore decides how long such a task stays
			// available for AddCollectionJobWithName to revive.
			migrationBuilder.DropProcedureIfExists(@"[reporter].[DeleteOutOfDateReporterObjects]");

			// Purges rows soft-deleted at or before @Date, children before parents so that foreign
			// keys hold. Reporting links and DatastoresToIgnore go before containers, containers
			// before tasks, DBWriterSession before TaskSession before Task, and values and history
			// before widgets, reports and folders. Large tables are deleted in TOP batches until a
			// pass deletes nothing: 45000 sessions take passes of 20000, 20000, 5000 and 0. A task
			// that still owns any container row is kept, and so is anything a reporting task
			// container references. With @RemoveMissing = 1, folders below a purged folder and
			// their reports go too.
			migrationBuilder.Sql(@"CREATE PROCEDURE [reporter].[DeleteOutOfDateReporterObjects]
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

--FK_DatastoresToIgnore_TaskContainer constraint
delete DTI from reporter.DatastoresToIgnore DTI inner join [reporter].[TaskContainer] TC on DTI.[TaskContainer] = TC.[ID] where TC.[IsDeleted] = 1 and TC.[ModificationDate] <= @Date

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
--FK_DBWriterSession_TaskSession constraint
while @Deleted > 0
begin
	delete top (20000) from [reporter].[DBWriterSession]
		from [reporter].[DBWriterSession] w
			inner join [reporter].[TaskSession] as s on (w.TaskSession = s.ID)
			inner join #TaskIdsToDelete as i on (s.TaskID = i.Id)
	set @Deleted = @@ROWCOUNT
end

set @Deleted = 1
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


--FK_rs_ReportHistory_rs_Report constraint
set @Deleted = 1
while @Deleted > 0
begin
	delete top (10000) from [reporter].[rs_ReportHistory]
		from [reporter].[rs_ReportHistory] h
			inner join #ReportsIdsToDelete as r on (h.rs_Report = r.Id)
	set @Deleted = @@ROWCOUNT
end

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

END");

			// 157266 Job cleanup for decommissioned servers - regression after issue 156775
			migrationBuilder.DropProcedureIfExists(@"[reporter].[SynchronizeReporter]");

			// Applies one server add or remove to the collection tasks. It does nothing when
			// EnableServerSyncronization is 0, but a NULL flag does not stop it. On add, live
			// 'root' containers for @Server are each updated. If there are none, a name from
			// TaskNameFromServer goes to AddCollectionJobWithName, which may revive a deleted
			// task, and then HideDeletedRoots runs. On remove, the matching containers are marked
			// deleted. Then every live task of type 0, 7, 8 or 9 left without a live container, on
			// any server, is marked deleted with '_' + newid() appended. Infrastructure 1 with
			// root type 1 or 2 forces port 8100.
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

			exec reporter.[AddCollectionJobWithName] @Name, @Server, 1, @ApiVersion, @Login, @Password, @Port, @UseSSL, @ProxyAddress, @ProxyPort, @ProxyLogin,
				@ProxyPassword, @ProxyType, @Infrastructure, @RootType, @InstanceUuid, @RootID
			
			exec reporter.HideDeletedRoots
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

			// The procedure below reads properties 17, 566, 583, 668, 686 and 715, each of which
			// AddBusinessViewItemsNew writes. It expects its caller, such as
			// rs_Common_GetInfrastructureTree, to have created #BVObjectTable with an ObjectId
			// column before the call.
			migrationBuilder.DropProcedureIfExists(@"[reporter].[rs_FillBVObjectTable]");

			// Turns a business view XML selection into object IDs in the caller's #BVObjectTable.
			// If #bvTable already exists, the caller gets only that parsed table. Objects with a
			// live property 715 drop out. An object reaches a group through 686, the group reaches
			// its category through 566, and names come from 17. INTERSECT keeps an object that
			// matches a selected group in every selected category of its type. Example: with
			// Owner/Finance and Site/North chosen, an object in both counts 2 of 2 and stays,
			// while one only in Finance counts 1 and is dropped. UNION keeps any match.
			migrationBuilder.Sql(@"
-- last mod.: 31.06.2021
create procedure [reporter].[rs_FillBVObjectTable]
		(		@SessionID int = null , -- session
				@BusinessView nvarchar(max) = null,
				@ObjectTypes nvarchar(1024) = null,
				@SID nvarchar(300) = null,
				@Rule varchar(50) = 'INTERSECT' -- INTERSECT / UNION
		)
as 
begin
	 set nocount on;

	 set @Rule = UPPER(isnull(@Rule, 'INTERSECT'));
	
	if isnull(@BusinessView, '') = '' 
		return;
         
	declare @call_from_proc bit
	 
	if object_id('tempdb..#bvTable','U') is null
	begin
		create table #bvTable
			(
			CategoryID int,
			CategoryName nvarchar(300) collate database_default ,
			CategoryTitle nvarchar(300) collate database_default ,
			GroupTitle nvarchar(300) collate database_default ,
			GroupValue nvarchar(300) collate database_default ,
			ObjectType int,
			Infrastructure int,
			DistinctCount int
			);     
			set @call_from_proc=0
	end 
		else	
			set @call_from_proc=1

     declare @bv xml
     set @bv = replace(@BusinessView, '<custom:businessview>', '<custom:businessview xmlns:custom=""http://www.w3.org/2001/XMLSchema-instance"">');
        
     ;with xmlnamespaces (default 'http://www.w3.org/2001/XMLSchema-instance')
	insert #bvTable
			( CategoryID ,
			  CategoryName ,
			  CategoryTitle ,
			  GroupTitle ,
			  GroupValue
			)
	select
	 ParamValues.grp.value('../@ID', 'int') as CategoryID -- ID from [bv_monitor].[Category]
	,ParamValues.grp.value('../@Name', 'nvarchar(300)') as CategoryName -- Category Attribute
	,ParamValues.grp.value('../@Title', 'nvarchar(300)') as CategoryTitle -- Category Name
	,ParamValues.grp.value('@Title', 'nvarchar(300)') as GroupTitle -- Group Name
	,ParamValues.grp.value('.', 'nvarchar(300)') as GroupValue -- Group Attribute
	from @bv.nodes('/businessview/category/group') as ParamValues(grp)		  

	update bvt
	set bvt.ObjectType = cat.ObjectType
		,bvt.Infrastructure = cat.Infrastructure
	from #bvTable bvt
	join bv_monitor.Category cat on cat.ID = bvt.CategoryID

	update bvt
	set bvt.DistinctCount = (select count(distinct CategoryTitle) from #bvTable b where b.ObjectType=bvt.ObjectType)
	from #bvTable bvt
	join bv_monitor.Category cat on cat.ID = bvt.CategoryID

--select * from #bvTable 
	  
	-- call from rs_RawData
	if @call_from_proc=1
	begin
		return     
	end

     create table #otFilter(id int not null unique)
     create table #map(bv_type int not null, rep_type int not null)   
     --create table #BVObjectPropertyTable ( ID int not null unique) 
     create table #all_objects(object_id int not null, type_id int not null)        

	create table #category_type(CategoryTitle nvarchar(300) collate database_default not null, TypeID int not null)    
		create table #all
		(
		 ObjectID int
		,TypeID int
		,ParentID int
		,PropertyID int
		,Value nvarchar(max) collate database_default
		,IsDeleted int
		)

     create table #categorization_info
     (
		 ObjectID int not null
		,ObjectTypeID int
		,GroupTitle nvarchar(max) collate database_default
		,CategoryTitle  nvarchar(max) collate database_default
     )		
	
     insert  #otFilter(id)
             select distinct
                     number
             from    [reporter].[GetIntListFromStr](@ObjectTypes)
             union select 65
             union select 66
           
     -- local/shared VWare
     if exists(select * from #otFilter where id in (0,1))
		insert  #otFilter(id)
		select distinct ids.id
		from (select 1 as id union all select 0) ids 
				left join #otFilter ot on ids.id = ot.id
		where ot.id is null

	                
	--> Map types HV -> VWare:
	                        
     insert  into #map( bv_type, rep_type )
     select 1, 93 
     union all select 1, 115
     union all select 2, 88 
     union all select 3, 90 
     union all select 15, 89 

--select * from #map

	--> Actual props
     declare @Session int; set @Session = 0;
     
     if ( @SessionID is null ) 
         set @Session = (select max(ID) from [reporter].[Session])
     else 
         set @Session = @SessionID
    
	insert into #all_objects( object_id, type_id )
	select o.ID, o.TypeID from reporter.Object o join #otFilter ot on o.TypeID = ot.id
	where (o.CreationID <= @Session and ( o.DeletionID = -1 or o.DeletionID > @Session))	

	create clustered index idx_#all_objects on #all_objects(object_id)

	select ID = max( op.ID )
    into #GetUpToDatePropertyIDsForPropertyList
    from reporter.[ObjectProperty] op
      inner join
        #all_objects o on o.[object_id] = op.ObjectID
      inner join
        reporter.[Session] s on s.ID = op.ModificationID
    where op.ModificationID <= @Session
      and op.PropertyID in( 17, 566, 583, 668, 686, 715 )
      and s.IsCommited = 1
    group by op.ObjectID, op.PropertyID, op.ParentID, op.PropKey;

	select op.ID, op.ObjectID, o.TypeID, op.PropertyID, op.ParentID, op.Value, op.IsDeleted
	into #BVObjectPropertyTable
	from #GetUpToDatePropertyIDsForPropertyList lop
	inner join reporter.ObjectProperty op on op.ID = lop.ID
	inner join reporter.Object o on o.ID = op.ObjectID

	create clustered index idx_#bvobjectpropertytable on #BVObjectPropertyTable(ObjectID)

	delete
	from #all_objects
	where exists(select 1 from #BVObjectPropertyTable opExcl					
						where opExcl.ObjectID = #all_objects.object_id  
							and opExcl.PropertyID = 715 
							and opExcl.IsDeleted = 0 )

     
	-- check permissions
	if @SID is not null 
	begin
		-- bv objects with parents
		select object_id
				,type_id	
				,op.ParentID
		into #bv_objects
		from #all_objects a
		left join 	
		(
		select ObjectID,ParentID
		from #BVObjectPropertyTable op 
		where op.PropertyID in (566,583)							--_LINK_BV_Category_
		) op on op.ObjectID=a.object_id
		where type_id in (65,66) 
			 
		select p.ObjectID
				,t.type_id as TypeID
				,t.ParentID
				,p.IsRestricted
		into #allowed
		from reporter.ResolvedPermissions p
		join #bv_objects t on t.object_id=p.ObjectID
		where p.[SID]=@SID --and isnull(IsRestricted,0)=0

		delete from #all_objects 
		where object_id not in (select ObjectID from #allowed where isnull(IsRestricted,0)=0) and type_id=65
			
		delete from #all_objects
		where object_id in (	select a.object_id 
									from #all_objects a 
									join #bv_objects b on a.object_id=b.object_id
									where a.type_id=66 and b.ParentID not in (select object_id from #all_objects where type_id=65)
								)	
									
		delete from #all_objects 
		where object_id in (select ObjectID from #allowed where isnull(IsRestricted,0)=1) and type_id=66
	end
	---

--select * from #all_objects

     delete from ids
     from #BVObjectPropertyTable ids
			left join #all_objects o on ids.ObjectID = o.object_id 
	where o.object_id is null and not o.type_id in(65 , 66)

	/*
		65	BV_Category
		66	BV_Group		
	*/
	
	insert into #category_type(CategoryTitle, TypeID)
	select 
		 max(case op.PropertyID when 17 then op.Value else null end)
		,cast(max(case op.PropertyID when 668 then op.Value else null end) as int)
	from #all_objects o 
	inner join #BVObjectPropertyTable op on o.object_id = op.ObjectID
	where o.type_id = 65 and op.PropertyID in (17, 668)
	group by o.object_id
	having max(case op.PropertyID when 17 then op.Value else null end) = any(select CategoryTitle from #bvTable)

	delete from ct 
	from #category_type ct
		left join #bvTable bvt on bvt.CategoryTitle = ct.CategoryTitle and isnull( bvt.ObjectType, ct.TypeID ) = ct.TypeID
	where bvt.CategoryTitle is null

	--> compleate category -> type table
	insert into #category_type(CategoryTitle, TypeID)
	select distinct ct.CategoryTitle, hvt.rep_type
	from #category_type ct join #map hvt on ct.TypeID = hvt.bv_type

	insert into #category_type(CategoryTitle, TypeID)
	select distinct ct.CategoryTitle, at.TypeId
	from #category_type ct 
		cross join (select distinct bv_type as TypeId from #map 
					union  all
					select distinct rep_type as TypeId from #map
					union all
					select distinct o.[type_id] as TypeID
					  from #all_objects o
					    inner join
					      #BVObjectPropertyTable op on op.ObjectID = o.[object_id]
					  where op.PropertyID = 686
				   ) at
	where ct.TypeID = 0 -- i.e. all supported types (hardcode)

	delete from #category_type where TypeID = 0

--select * from #category_type

	--<
    insert into #all
            ( ObjectID ,
			TypeID,
            ParentID ,
            PropertyID ,
            Value,
            IsDeleted
            )
	select   op.ObjectID, op.TypeID, op.ParentID, op.PropertyID, op.Value, IsDeleted
	from     #BVObjectPropertyTable op
	where op.PropertyID in (17, 566, 686) and op.IsDeleted = 0	

--select * from #all return
			
     insert into #categorization_info
             ( ObjectID ,
               ObjectTypeID ,
               GroupTitle ,
               CategoryTitle
             )
	select distinct
			bvc_lnk.ObjectID ,
			bvc_lnk.TypeID,
			group_name.Value as GroupTitle ,
			category_name.Value as CategoryTitle
	from     #all bvc_lnk
			join #all bvg_lnk on bvg_lnk.ObjectID = bvc_lnk.ParentID
								   and bvg_lnk.PropertyID = 566 --and bvg_lnk.IsDeleted = 0
			join #all group_name on group_name.ObjectID = bvc_lnk.ParentID
									  and group_name.PropertyID = 17
			join #all category_name on category_name.ObjectID = bvg_lnk.ParentID
									  and category_name.PropertyID = 17
	where    bvc_lnk.PropertyID = 686 --and bvc_lnk.IsDeleted = 0				
		and exists (
			select * from #category_type 
			where CategoryTitle = category_name.Value and TypeID = bvc_lnk.TypeID 
		)

--select * from #categorization_info

	-- (336070) update BV (VWare) reporter types instead of HV types , because in BV now we use VWare types and we can't rely on Infrastructure property
	update cat
	set cat.ObjectTypeID = m.bv_type
	from #categorization_info cat
	join #map m on m.rep_type=cat.ObjectTypeID 

	--update bvt
	--set bvt.ObjectType = m.rep_type
	--from #bvTable bvt
	--join #map m on m.bv_type=bvt.ObjectType and bvt.Infrastructure=1

--select * from #categorization_info

	if @Rule = 'INTERSECT'
		insert into #BVObjectTable
		select cats.ObjectID
		from #bvTable bv
				inner join
					(   -- categorized objects	
						select  
								bv.CategoryTitle ,
								bv.GroupTitle ,
								vals.ObjectID,
								vals.ObjectTypeID
						from #bvTable bv
						join #categorization_info vals on vals.CategoryTitle = bv.CategoryTitle and vals.GroupTitle = bv.GroupTitle
						union all
						-- uncategorized objects
						select distinct
							ct.CategoryTitle,
							'Uncategorized',
							o.object_id,
							o.type_id
						from #category_type ct 
								join (select distinct CategoryTitle from #bvTable where GroupTitle = 'Uncategorized') uc on ct.CategoryTitle = uc.CategoryTitle
								join #all_objects o on ct.TypeID = o.type_id
								left join ( select distinct #categorization_info.ObjectID, #categorization_info.CategoryTitle
											from #categorization_info
										) cat on o.object_id = cat.ObjectID and ct.CategoryTitle = cat.CategoryTitle
						where cat.ObjectID is null
					) cats on bv.CategoryTitle = cats.CategoryTitle and bv.GroupTitle = cats.GroupTitle
						and bv.ObjectType=cats.ObjectTypeID														--(335628)
		group by cats.ObjectID
				,cats.ObjectTypeID																		--(335628)
		having count(distinct bv.CategoryTitle) = (select top 1 DistinctCount from #bvTable b where b.ObjectType=cats.ObjectTypeID)	--num of object categories = num of selected categories of this type
		--having count(distinct bv.CategoryTitle) = (select count(distinct CategoryTitle) from #bvTable)		--(335628)
		
	if @Rule = 'UNION'
		insert into #BVObjectTable
		select cats.ObjectID
		from #bvTable bv
				inner join
					(   -- categorized objects	
						select  
								bv.CategoryTitle ,
								bv.GroupTitle ,
								vals.ObjectID
						from #bvTable bv
								join #categorization_info vals on vals.CategoryTitle = bv.CategoryTitle and vals.GroupTitle = bv.GroupTitle
						union all
						-- uncategorized objects
						select distinct
							ct.CategoryTitle,
							'Uncategorized',
							o.object_id
						from #category_type ct 
								join (select distinct CategoryTitle from #bvTable where GroupTitle = 'Uncategorized') uc on ct.CategoryTitle = uc.CategoryTitle
								join #all_objects o on ct.TypeID = o.type_id
								left join ( select distinct #categorization_info.ObjectID, #categorization_info.CategoryTitle
											from #categorization_info
										) cat on o.object_id = cat.ObjectID and ct.CategoryTitle = cat.CategoryTitle
						where cat.ObjectID is null
					) cats on bv.CategoryTitle = cats.CategoryTitle and bv.GroupTitle = cats.GroupTitle
		group by cats.ObjectID	

end");
		}
	}
}
