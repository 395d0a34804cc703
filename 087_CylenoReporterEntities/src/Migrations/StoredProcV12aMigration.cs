/*
 * Applies three SQL scripts to the reporter database, in order, when the migration is applied. The
 * first recreates reporter.GetUITree, which builds a session's object tree, hides objects by
 * visibility, exclusion and permission, and tags license state in display names. The second
 * recreates the monitor.RestRestorePointsApps view over restore points. The third recreates
 * reportpack.rsrp_Common_GetInfrastructureTree, which returns object paths either from the
 * reporter.VISessionTree cache or by walking parent links. Each script drops any existing object
 * first, so reapplying it replaces the object rather than failing.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// EF Core records the id in the Migration attribute in its history table and orders migrations
    /// by it. Renaming the id makes databases that already ran this migration treat it as new and
    /// run it again.
    /// </summary>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20230425135521_StoredProcV12a_Migration")]
    public class StoredProcV12aMigration : Migration
    {
        /// <summary>
        /// Runs the three scripts in the order written. Passing suppressTransaction false keeps
        /// each statement inside the migration's transaction rather than running it outside one.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // GetUITree takes the newest committed, visible session (status 2 or 3) by EndDate.
            // For any other @SessionID it loads the tree through GetObjectsFromRootWithParentLink
            // into #_tree_aux_, whose extra ChainID column matches that procedure's output, then
            // copies it into #_tree_. Otherwise it reads UITreeCache. A root is any row whose
            // parent is absent, and its path is '\id\'. #Permissions must exist before
            // ResolvePermission runs so that the nested call can fill it. A row is visible when it
            // has a restricted permission, is @RootID, or no @SID was passed.
            migrationBuilder.Sql(@"
IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[reporter].[GetUITree]') AND type in (N'P', N'PC'))
	DROP PROCEDURE [reporter].[GetUITree]
GO

CREATE PROCEDURE [reporter].[GetUITree]
	@ChainID int,
	@SessionID int = null, 
	@SID nvarchar(64) = null,
    @ObjectKeyExcludeMask nvarchar(100) = null
AS
BEGIN

	declare @LastSessionID int
	select TOP 1 @LastSessionID = ID
	from reporter.Session 
	where StatusID in (2,3) and IsCommited = 1 and Visible = 1
	order by EndDate desc

	declare @RootID int
	set @RootID = reporter.GetVIObjectID ('reporter')

	create table #_tree_
	 (
	  ID [int] not null, 
	  ObjectKey [nvarchar] (1024) collate database_default null,
	  TypeID [tinyint] not null,
	  CreationID [int] not null,
	  DeletionID [int] not null,
	  Value [nvarchar] (max) collate database_default not null,
	  ParentID [int] not null
	 );
	 create table #_tree_aux_
	(
		ChainID [int],
		ID [int] not null,
		ObjectKey [nvarchar] (1024) collate database_default null,
		TypeID [tinyint] not null,
		CreationID [int] not null,
		DeletionID [int] not null,
		Value [nvarchar] (max) collate database_default not null,
		ParentID [int] not null
	);

	if (@SessionID is not null and @SessionID != @LastSessionID)
	begin 
		insert into #_tree_aux_
			exec reporter.GetObjectsFromRootWithParentLink @ChainID = @ChainID, @RootID = @RootID, @SessionID = @SessionID, @IsRecursive = 1;
		insert into #_tree_ select ID, ObjectKey, TypeID, CreationID, DeletionID, Value, ParentID from #_tree_aux_
	end
	else 
	begin
		set @SessionID = @LastSessionID

		insert into #_tree_
		select ui.ObjectID as ID, o.ObjectKey, o.TypeID, o.CreationID, o.DeletionID, lop.Value, IsNull(ui.ParentID, -1) ParentID
		from reporter.UITreeCache ui
		join reporter.LatestObjectProperty lop on ui.ObjectID = lop.ObjectID and PropertyID in (17)
		join reporter.Object o on ui.ObjectID = o.ID
		where ChainID = @ChainID
	
	end 

    create clustered index indx_tree on #_tree_ (ID);
    create nonclustered index indx_tree_parent on #_tree_ (ParentID);

	-- remove hidden
	delete from t
	from #_tree_ t
	left join reporter.RootObjectVisibility r on r.Object=t.ID
	where r.Object is not null

	-- remove excluded
	delete from #_tree_ 
	where exists (select * from [reportpack].[rsrp_Common_GetExcludedObjects] () eo where eo.reporter_id = #_tree_.ID)

	-- remove AD Tenants (328433)
	if @ChainID=1037
		delete from #_tree_ 
		where ID in (
						select rm.ReporterObjectID  
						from [monitor].[BpTenantCloud] t
						join reporter.ReporterMonitorMapping rm on rm.MonitorObjectID=t.id
						where t.type=3
					)

	-- check permissions
	create table #Permissions (ObjectID int,
							   ObjectTypeID int,
							   ParentID int,
							   ParentTypeID int,
							   IsRestricted int);

	if not @SID is null
		EXEC [reportpack].[rsrp_Common_ResolvePermission] @SessionID = @SessionID, @SID=@SID;

	with tree_path as (
		select roots.ID, roots.ObjectKey, roots.TypeID, roots.CreationID, roots.DeletionID, roots.Value, roots.ParentID, 1 as [tree_level], '\' + cast(roots.ID as varchar(max)) + '\' as tree_path
		from #_tree_ roots 
		where not exists(select * from #_tree_ links where links.ID = roots.ParentID)
		union all 
		select links.ID, links.ObjectKey, links.TypeID, links.CreationID, links.DeletionID, links.Value, links.ParentID, tree_path.tree_level + 1 as [tree_level], tree_path.tree_path + cast(links.ID as varchar(max)) + '\'
		from tree_path join #_tree_ links on links.ParentID = tree_path.ID
		where patindex('%/' + convert(varchar(max), links.ID) + '/%', tree_path.tree_path) = 0
	)
	select *
	into #tree_path
	from tree_path;

	with nodes as (
		select tree_path.ID
			,tree_path.ObjectKey
			,tree_path.TypeID
			,tree_path.CreationID
			,tree_path.DeletionID
			,tree_path.Value
			,tree_path.ParentID
			,tree_path.[tree_level]
			,tree_path.tree_path
			,case when exists (select null from #Permissions p where p.ObjectID = tree_path.ID and p.IsRestricted > 0) or tree_path.ID = @RootID or @SID is null then 0 else 1 end as hidden
			,cast(replace(tree_path, '\', '/') as hierarchyid) hierarchy_tree_path
		from #tree_path tree_path
	)
	select *
	into #nodes
	from nodes
	option (maxrecursion 0);

	create clustered index indx_nodes_hierarchy on #nodes (ID,hierarchy_tree_path);
	create nonclustered index indx_nodes on #nodes (ID,hidden,tree_level desc);

	select 
		n.ID, 
		n.ObjectKey, 
		n.TypeID, 
		n.CreationID, 
		n.DeletionID, 
		n.Value
		,case when exists(select * from #nodes _n_ where _n_.ID = n.ParentID and _n_.hidden = 1) 			
			then (select FIRST_VALUE(n2.ParentID) over (order by case when n2.hidden = 0 then n2.tree_level else 0 end desc) from #nodes n2 where n.hierarchy_tree_path.IsDescendantOf(n2.hierarchy_tree_path) = 1 )
			else n.ParentID
		end as ParentID
	into #ui_tree_tmp
	from #nodes n
	where n.hidden = 0
		and 
		not exists(	select * 
					from reporter.ObjectProperty op 
					where n.TypeID = 104 -- Backup Repository
					  and op.ObjectID = n.ID 
					  and op.PropertyID = 18
					  and op.Value in ('5', '7', '8'));
	

	-- BS Lic
	update #ui_tree_tmp
		set [Value] = t.[Value] + ' (' + case l.license_behaviour 
										when 0 then 'Unlicensed'
										when 2 then 'VM workloads only'
										when 3 then 'Non-VM workloads only'
									end + ')'		
	from #ui_tree_tmp t
	join [reportpack].[view_BpServerLicenseType] l on l.rep_bs_id=t.ID
	where TypeID=101 and l.[license_behaviour] in (0,2,3)

	;with VbmLicenseTmp as (
		select vs.id,
			rmm.ReporterObjectID,
			vs.license_behaviour
		from monitor.VbmServer as vs
			join reporter.ReporterMonitorMapping as rmm
				on vs.id = rmm.MonitorObjectID
	)
	update #ui_tree_tmp
		set [Value] = t.[Value] + ' (' + 'Unlicensed' + ')'
	from #ui_tree_tmp t
		join VbmLicenseTmp as vlt
			on t.ID = vlt.ReporterObjectID
	where t.TypeID=164
	and vlt.license_behaviour = 0;

	-- delete Perfomance Tier duplicates (378509)
	delete t
	from #ui_tree_tmp t
	where t.TypeID = 104
		and not exists( select * from reporter.ReporterMonitorMapping m where m.ReporterObjectID = t.ID );

	if (@ObjectKeyExcludeMask is null)
	begin

		select * from #ui_tree_tmp

	end
	else
	begin
		
		select * from #ui_tree_tmp
		where ObjectKey not like @ObjectKeyExcludeMask

	end
	
END
GO", suppressTransaction: false);
            // Returns one row per undeleted restore point whose resolved job has type 31. The job
            // is the top of up to two child-job hops, taken through coalesce, falling back to the
            // backup's own job. backupUid switches to the original backup b2 only when
            // external_content_mode is above 0. For servers at version 12 or later, the mode picks
            // the repository and immutability source: 0 uses the chunk extent or the backup
            // repository, 1 uses capacity storage, and 3 uses archive storage. The where clause
            // keeps only the tier rows described by its comments.
            migrationBuilder.Sql(@"
if object_id( 'monitor.RestRestorePointsApps' ) is not null
  drop view monitor.RestRestorePointsApps;
go

create view monitor.RestRestorePointsApps as
  select restorePointUid           = rp.[uid]
       , backupUid                 = case when rp.external_content_mode > 0 then isnull( b2.[uid], b1.[uid] ) else b1.[uid] end
       , applicationUidInVbr       = isnull(vmrp.vm_uid,ep.host_uid)
       , jobUid                    = j.[uid]
       , repositoryUid             = case when s.[version] < '12' and rp.external_content_mode <= ext.[type] then ext.repository_uid
                                        else case rp.external_content_mode
                                            when 0 then coalesce( ext.repository_uid, b1.repository_uid )
                                            when 1 then crp.extent_id
                                            when 3 then arp.extent_id
                                            end
                                        end
       , sizeBytes                 = rp.backup_size
       , usedSourceSizeBytes       = vmrp.original_size
       , incrementRawDataSizeBytes = b1.incremental_size
       , backupCreationDate        = rp.backup_date_utc
       , isIncremental             = rp.is_incremental
       , immutableTill             = case rp.external_content_mode
                                        when 0 then rp.immutable_till_utc
                                        when 1 then crp.immutable_till
                                        when 3 then arp.immutable_till
                                        end
       , licenseBehaviour          = s.license_behaviour
    from monitor.BpRestorePointRaw rp
      left outer join
        monitor.BpVmRestorePoint vmrp on vmrp.restore_point_uid = rp.[uid]
      inner join
        monitor.BpBackup b1 on b1.[uid] = rp.backup_uid
      left outer join
        monitor.BpBackup b2 on b2.[uid] = b1.original_uid and b2.[uid] != b1.[uid]
      left outer join
        monitor.BpChildJob cj1 on cj1.[uid] = isnull( b2.job_uid, b1.job_uid )
      left outer join
        monitor.BpChildJob cj2 on cj2.[uid] = cj1.parent_job_id
      inner join
        monitor.BpJob j on j.[uid] = coalesce( cj2.parent_job_id, cj1.parent_job_id, b2.job_uid, b1.job_uid )
      left outer join
        monitor.BpBackupRestorePointChunk rpc on rpc.backup_restore_point_id = rp.[uid]
      left outer join
        monitor.BpExtendableRepositoryExtentBase ext on ext.[uid] = rpc.extent_id
      left outer join
        monitor.BpCapacityStorage crp on crp.point_id = rp.[uid]
      left outer join
        monitor.BpArchiveStorage arp on arp.point_id = rp.[uid]
      inner join
        monitor.BpBackupServer s on s.id = rp.bp_server_id
      left outer join 
        monitor.BpBackupWithServerLink bwsl on bwsl.backup_uid = rp.backup_uid and bwsl.bp_server_id = rp.bp_server_id
      left outer join 
        monitor.BpPluginHostInfo phi on phi.server_uid = bwsl.server_uid and phi.bp_server_id = bwsl.bp_server_id
      left outer join 
        monitor.BpEpPlugin ep on ep.bios_id = phi.system_uid and ep.bp_server_id = phi.bp_server_id
    where j.[type] = 31
      and rp.delete_time is null
      and( s.[version] <  '12' and( rpc.[uid] is null or rp.external_content_mode <= ext.[type] )                                                                -- VBR backups before v12
        or s.[version] >= '12' and rp.external_content_mode = 0 and isnull( rp.is_shadow, 0 ) = 0 and isnull( rp.is_ultra_shadow, 0 ) = 0 and rpc.[uid] is null  -- Common Repositories
        or s.[version] >= '12' and rp.external_content_mode = 0 and isnull( rp.is_shadow, 0 ) = 0 and isnull( rp.is_ultra_shadow, 0 ) = 0 and ext.[type] = 0     -- SOBR Performance Tier
        or s.[version] >= '12' and rp.external_content_mode = 1 and isnull( rp.is_shadow, 0 ) = 1 and isnull( rp.is_ultra_shadow, 0 ) = 0                        -- SOBR Capacity Tier
        or s.[version] >= '12' and rp.external_content_mode = 3 and isnull( rp.is_shadow, 0 ) = 1 and isnull( rp.is_ultra_shadow, 0 ) = 1 );                     -- SOBR Archive Tier
go", suppressTransaction: false);
            // Roots come from XML or from a bracketed comma list. A caller-created #VITree is
            // filled and never selected. The VISessionTree cache is used only for the latest
            // session, with no deleted rows, a chain other than -1, a non-empty cache and
            // @DoNotUseCache 0. Otherwise chain pairs are expanded upward from the filtered child
            // types until a pass adds nothing. Each object keeps the parent from its lowest chain
            // ID, and parents are walked up into '/p/.../obj/' paths, skipping ids already in the
            // path. Chain -1 rebuilds VISessionTree and returns.
            migrationBuilder.Sql(@"
IF OBJECT_ID('[reportpack].[rsrp_Common_GetInfrastructureTree]','P') is not null
DROP  PROCEDURE [reportpack].[rsrp_Common_GetInfrastructureTree]
GO

CREATE PROCEDURE [reportpack].[rsrp_Common_GetInfrastructureTree]		@RootIDsXml xml = null ,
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

            create clustered index indx_filtertype on #filtered_by_type (ObjectID, ParentID)

			select ObjectID, ParentID, cast(ObjectPath as hierarchyid) hierarchy_ObjectPath
			into #filtered_hier
			from #filtered_by_type
						
			select id, cast(isnull(vt.ObjectPath,'/'+cast(id as nvarchar(max))+'/') as hierarchyid) as hierarchy_id
			into #roots_hier
			from #Roots r
			left join reporter.VISessionTree vt on r.id = vt.ObjectID
			

			select t.ObjectID
			into #filtered_obj			
			from #filtered_hier t			
			left join #roots_hier r on t.hierarchy_ObjectPath.IsDescendantOf(r.hierarchy_id) = 1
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
                where ChainID in (0, 1010, 1033,1031,1101)		-- common chain & folders chain & ds in folders & backup hosts (336883) & VBM objects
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
GO", suppressTransaction: false);
        }
    }
}
