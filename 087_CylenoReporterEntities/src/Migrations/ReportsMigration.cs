/*
 * Reshapes the reporter database schema and its data in one forward-only EF Core migration. Up
 * runs its steps in a fixed order. It links reports to users and removes report type 1 definitions
 * whose UID repeats. It moves definition text into a new keyed table before dropping the old
 * columns. It converts each vmr_Report row whose Deleted is NULL into an rs_Report that points at
 * two newly inserted definitions, repoints the tables that referenced vmr_Report, and only then
 * drops that table and its procedures. Raw SQL batches carry the data moves, while
 * MigrationBuilder calls change the schema around them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using Cyleno.Reporter.Entities.Extensions;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// The context type binds this migration to ReporterDbContext. EF Core sorts migrations by the
    /// ID string and records it in its history table once applied, so editing the ID makes it run
    /// again as a new migration.
    /// </summary>
    [DbContext( typeof( ReporterDbContext ) )]
    [Migration( "20190411010001_ReportsMigration" )]
    public class ReportsMigration : Migration
    {
        protected override void Up( MigrationBuilder migrationBuilder )
        {
            // add created user to report
            migrationBuilder.AddColumn<int>( "UserId", "rs_Report", schema: "reporter", nullable: true );
            // UserId starts nullable so existing reports pass the constraint. The large batch
            // later fills it by matching a User's DisplayName, rebuilt as Domain\Name where Domain
            // is non-empty, to Author, or the User's SID to the report's SID. Restrict makes
            // deleting a User that a report still references fail.
            migrationBuilder.AddForeignKey(
                "FK_rs_Report_User_UserId",
                "rs_Report",
                "UserId",
                "User",
                schema: "reporter",
                principalSchema: "common",
                principalColumn: "ID",
                onUpdate: ReferentialAction.NoAction,
                onDelete: ReferentialAction.Restrict );


            // remove report duplicates created before #147356
            migrationBuilder.Sql( @"
declare @IdsToDelete table(Id int);
insert into @IdsToDelete (Id) select [ID] from [reporter].[rs_ReportDefinition] as def
	inner join 
(select [UID] from [reporter].[rs_ReportDefinition] group by [UID] having COUNT([UID]) > 1)
	as Duplicates on (def.[UID] = Duplicates.[UID])
	where [ReportType] = 1
delete from [reporter].[rs_ReportDefinition] where [ID] in (select [Id] from @IdsToDelete)
delete from [reporter].[ExtensionItem] where [ID] in (select [Id] from @IdsToDelete)" );

            // move rs_ReportDefinition definition to separate resources table and create unique index on UID to avoid #147356
            // drop definition from rs_Report and rs_ReportDefinition
            migrationBuilder.CreateTable(
                name: "DefinitionResources",
                columns: table => new
                {
                    DefinitionUid = table.Column<string>( maxLength: 100, nullable: false ),
                    DefinitionData = table.Column<string>( nullable: true )
                },
                constraints: table =>
                {
                    // DefinitionUid is the key, so the copy below fails on a UID that appears in
                    // two definition rows. The cleanup above, which deletes every report type 1
                    // row whose UID repeats, has to run before it.
                    table.PrimaryKey( "PK_DefinitionResources", x => x.DefinitionUid );
                },
                schema: "reporter" );
            // Copies each definition row that has both a UID and a Definition into
            // DefinitionResources, one insert per cursor fetch; rows with a NULL in either column
            // are left out. It must run before the Definition column is dropped below, and before
            // the foreign key, which checks existing UIDs against the rows copied here.
            migrationBuilder.Sql( @"
declare @uid nvarchar(100)
declare @definition nvarchar(max)
declare @resourceId int
declare definition_cursor cursor 

	for select [UID], [Definition] from [reporter].[rs_ReportDefinition]
	where [UID] is not null and [Definition] is not null

    open definition_cursor
	fetch next from definition_cursor into @uid, @definition;

	while @@FETCH_STATUS = 0
    begin
		insert into [reporter].[DefinitionResources]([DefinitionUid], [DefinitionData]) values(@uid, @definition)
        print @resourceId
		fetch next from definition_cursor into @uid, @definition;
    end;

close definition_cursor;  
deallocate definition_cursor;" );
            // The filter keeps NULL UIDs out of the index, so any number of definitions may lack a
            // UID, while two rows sharing the same UID value are rejected.
            migrationBuilder.CreateIndex(
                name: "IX_rs_ReportDefinition_UID",
                table: "rs_ReportDefinition",
                column: "UID",
                unique: true,
                schema: "reporter",
                filter: "[UID] IS NOT NULL" );
            // Each non-null UID must now name a DefinitionResources row, so new definitions need
            // their resource inserted first, as the large batch below does. Restrict makes
            // deleting a resource that is still in use fail.
            migrationBuilder.AddForeignKey(
                "FK_rs_ReportDefinition_DefinitionResources_UID", 
                "rs_ReportDefinition", 
                "UID",
                "DefinitionResources",
                schema: "reporter",
                principalSchema : "reporter",
                principalColumn: "DefinitionUid",
                onUpdate: ReferentialAction.NoAction,
                onDelete: ReferentialAction.Restrict );
            // Dropped only after its values were copied into DefinitionResources above.
            migrationBuilder.DropColumn(
                name: "Definition",
                table: "rs_ReportDefinition",
                schema: "reporter" );
            // Only rs_ReportDefinition's text was copied; the values in this column are not moved
            // anywhere before the drop.
            migrationBuilder.DropColumn(
                name: "Definition",
                table: "rs_Report",
                schema: "reporter" );


            // replace vmr_Report with rs_ReportDefinition+rs_Report
            // gen the definitions for Raw Data Analysis and Infrastructure - add this reports to the database
            // move parameter values
            // replace references in reporter.rs_ReportHistory and reporter.ReportingTaskSettings
            migrationBuilder.Sql( $@"
DECLARE @ModuleID int;
DECLARE @ExtItemInfrastructureID int;
DECLARE @ExtItemRawDataAnalysisID int;
DECLARE @ReportInfrastructurePropRootIDsXml int;
DECLARE @ReportInfrastructurePropIncludeVMs int;
DECLARE @ReportRawDataAnalysisPropRootIDsXml int;
insert into [reporter].[ExtensionModule]
    ([ExtensionModuleType],[Name],[Description],[Version],[Basic],[FreeVersion],[Order],[Infrastructure]
        ,[SIDVisibility], [Signature], [UID])
    values(
        1
        , 'Offline Reports'
        , 'This report pack provides general inventory configuration information generated in proprietary Cyleno report format that can be viewed with Cyleno Report Viewer only.'
        , 1, 1, 1,101 
        , 2
        ,0,'','');
SELECT @ModuleID = scope_identity();

insert into [reporter].[ExtensionItem]
    ([ExtensionModule],[SIDVisibility],[FreeVersion])
    values(@ModuleID,0,1);
SELECT @ExtItemInfrastructureID = scope_identity();

insert into [reporter].[ExtensionItem]
    ([ExtensionModule],[SIDVisibility],[FreeVersion])
    values(@ModuleID,0,1);
SELECT @ExtItemRawDataAnalysisID = scope_identity();

insert into [reporter].[DefinitionResources] ([DefinitionUid], [DefinitionData]) 
values('b9da8cd7-cf3c-4f0d-a876-e442f75a0000', '<VmrReport><VmrReportType>1</VmrReportType></VmrReport>')

insert into [reporter].[rs_ReportDefinition]
    ([ID],[Name],[DisplayName],[Description],[UID],[Visible],[ReportType],[CustomChart],[EnableUICache],[Infrastructure])
    values( @ExtItemInfrastructureID
            ,'Infrastructure Overview (Visio)'
            ,'Infrastructure Overview (Visio)'
            ,'This report provides general inventory configuration information, including all vCenter Servers, clusters, hosts, VMs, datastores, and networks in your virtual environment in Microsoft Visio format.'
            ,'b9da8cd7-cf3c-4f0d-a876-e442f75a0000'
            , 1, 5,0,0,2);

insert into [reporter].[ExtensionItemParameter]
    ([ExtensionItem],[ExtensionParameterType],[Name],[ParamName],[Index],[Required],[Visible],[DefaultValue])
    values( @ExtItemInfrastructureID, 3, 'Scope', 'RootIDsXml', 0, 1, 1, '<root><id>1000</id></root>');
SELECT @ReportInfrastructurePropRootIDsXml = scope_identity();

insert into [reporter].[ExtensionItemParameter]
    ([ExtensionItem],[ExtensionParameterType],[Name],[ParamName],[Index],[Required],[Visible],[DefaultValue])
    values( @ExtItemInfrastructureID, 10, 'IncludeVMs', 'CheckBox', 1, 1, 1, 'False');
SELECT @ReportInfrastructurePropIncludeVMs = scope_identity();

insert into [reporter].[DefinitionResources] ([DefinitionUid], [DefinitionData]) 
values('15e15c33-3545-4b07-839a-5726c48f75d9', '<VmrReport><VmrReportType>2</VmrReportType></VmrReport>')

insert into [reporter].[rs_ReportDefinition]
    ([ID],[Name],[DisplayName],[Description],[UID],[Visible],[ReportType],[CustomChart],[EnableUICache],[Infrastructure])
    values( @ExtItemRawDataAnalysisID
            ,'Raw Data Analysis'
            ,'Raw Data Analysis'
            ,'This report creates Microsoft Excel Workbook that can be used for data mining and building custom reports from templates (EvteTo only).'
            ,'15e15c33-3545-4b07-839a-5726c48f75d9'
            , 1, 5,0,0,2);
insert into [reporter].[ExtensionItemParameter]
    ([ExtensionItem],[ExtensionParameterType],[Name],[ParamName],[Index],[Required],[Visible],[DefaultValue])
    values( @ExtItemRawDataAnalysisID, 3, 'Scope', 'RootIDsXml', 0, 1, 1, '<root><id>1000</id></root>');
SELECT @ReportRawDataAnalysisPropRootIDsXml = scope_identity();

DECLARE @curId int = 0
WHILE(1 = 1)
BEGIN
  SELECT @curId = MIN([vmr_Report].ID)
  FROM [reporter].[vmr_Report] WHERE [vmr_Report].ID > @curId;
  IF @curId IS NULL BREAK;
  IF (select [Deleted] from [reporter].[vmr_Report] where ID=@curId) IS not NULL continue;

  DECLARE @ReportID int;
  DECLARE @IsVisoReport bit;
  select @IsVisoReport = (case when RawDataAnalysis=1 then 0 else 1 end) from [reporter].[vmr_Report] where ID=@curId;

  INSERT INTO [reporter].[rs_Report]
           ([rs_ReportDefinition]           
           ,[Description]
           ,[DisplayName]           
           ,[rs_Folder])
    select 
		(case when @IsVisoReport=1 then @ExtItemInfrastructureID else @ExtItemRawDataAnalysisID end)
		, [Description], [Name], [rs_Folder]
		from [reporter].[vmr_Report]
		where ID=@curId;
	SELECT @ReportID = scope_identity();
	if  @IsVisoReport=1
	BEGIN
		INSERT INTO [reporter].[rs_ReportParameterValue] 
			([rs_Report], [ExtensionItemParameter],[Value])
			select @ReportID, @ReportInfrastructurePropRootIDsXml, [RootIDsXML]	from [reporter].[vmr_Report] where ID=@curId;
		INSERT INTO [reporter].[rs_ReportParameterValue] 
			([rs_Report], [ExtensionItemParameter],[Value])
			select @ReportID, @ReportInfrastructurePropIncludeVMs, [IncludeVMs]	from [reporter].[vmr_Report] where ID=@curId;
	END
	else
	BEGIN
		INSERT INTO [reporter].[rs_ReportParameterValue] 
			([rs_Report], [ExtensionItemParameter],[Value])
			select @ReportID, @ReportRawDataAnalysisPropRootIDsXml, [RootIDsXML]	from [reporter].[vmr_Report] where ID=@curId;
	END


UPDATE [reporter].[rs_ReportHistory]
    SET [rs_Report] = @ReportID, [vmr_Report] = null
    WHERE vmr_Report=@curId;
UPDATE [reporter].[ReportingTaskSettings]
    SET [SSRSReport] = @ReportID, [VMRReport] = null
    WHERE [VMRReport]=@curId;
END



UPDATE [common].[User]
SET DisplayName = Domain + '\' + Name
WHERE Domain IS NOT NULL AND Domain <> ''

UPDATE rsr
SET rsr.UserId = u.ID
FROM [reporter].[rs_Report] rsr
INNER JOIN [common].[User] u on u.DisplayName = rsr.Author OR u.[SID] = rsr.[SID]
WHERE UserId IS NULL

UPDATE rep
SET rep.Description = def.Description
FROM reporter.rs_Report rep
INNER JOIN reporter.rs_ReportDefinition def ON rep.rs_ReportDefinition = def.ID
WHERE rep.Description = '';

with cteHADataCenters as
  ( select ObjectId       = o.ID
         , ObjectKey      = o.ObjectKey
         , LinkESX        = cast( max( case when op.PropertyID = 120 then op.ParentID else null end ) as nvarchar( 10 ) )
         , LinkHostSystem = cast( max( case when op.PropertyID = 125 then op.ParentID else null end ) as nvarchar( 10 ) )
      from reporter.[Object] o
        inner join
          reporter.LatestObjectProperty op on op.ObjectID = o.ID
      where o.TypeID = 13
        and o.ObjectKey like '%ha-datacenter'
      group by o.ID, o.ObjectKey )
update rpv
  set [Value] = dc.LinkHostSystem
  from reporter.rs_ReportDefinition rd
    inner join
      reporter.rs_Report r on r.rs_ReportDefinition = rd.ID
    inner join
      reporter.ExtensionItemParameter rp on rp.ExtensionItem = rd.ID
    inner join
      reporter.rs_ReportParameterValue rpv on rpv.rs_Report = r.ID and rpv.ExtensionItemParameter = rp.ID
    inner join
      cteHADataCenters dc on dc.LinkESX = rpv.[Value]
  where rd.[UID] = '819baaff-18e3-48e5-a354-085898a8a245'
    and rp.ParamName = 'RootID';
" );

            // Runs after the large batch, whose last statement rewrites RootID parameter values of
            // reports built on one fixed definition UID: a value equal to a matching object's
            // property 120 parent becomes that object's property 125 parent. This batch deletes
            // widget parameter values equal to exactly the literal shown.
            migrationBuilder.Sql( @"
delete from [reporter].[DashboardWidgetParameterValue] where [Value] = '1900-01-01T00:00:00'" );

            // Renames one widget parameter. The subquery compared with = must return at most one
            // row: none updates nothing, while two or more widgets named RepositoriesFreeSpace
            // make the statement raise an error.
            migrationBuilder.Sql( @"
update [reporter].[ExtensionItemParameter] set [ParamName] = 'TopN', [SPParamName] = 'TopN'
    where [ParamName] = 'CountOfDisplayed' and [ExtensionItem] 
        = (select [ID] from [reporter].[ExtensionItemWidget] where [Name] = 'RepositoriesFreeSpace')" );

            // drop foeign key and remove table vmr_Report
            migrationBuilder.DropForeignKey(
                name: "FK_rs_ReportHistory_vmr_Report",
                table: "rs_ReportHistory",
                schema: "reporter" );
            // The foreign key is dropped first because a column still under a constraint can't be
            // dropped. History rows of converted reports already had their link moved to rs_Report
            // by the large batch.
            migrationBuilder.DropColumn(
                name: "vmr_Report",
                table: "rs_ReportHistory",
                schema: "reporter" );
            // Only the constraint goes here and the VMRReport column stays. For converted reports
            // the large batch already set it to NULL and copied the link into SSRSReport.
            migrationBuilder.DropForeignKey(
                name: "FK_ReportingTaskSettings_VMRReport",
                table: "ReportingTaskSettings",
                schema: "reporter" );
            // Dropped last, once neither foreign key pointing at it remains. Its rows whose
            // Deleted was NULL now live on as rs_Report rows with their parameter values.
            migrationBuilder.DropTable(
                name: "vmr_Report",
                schema: "reporter" );

            // drop related stored procs
            migrationBuilder.DropProcedureIfExists( "[reporter].[vmr_AddReport]" );
            migrationBuilder.DropProcedureIfExists( "[reporter].[vmr_DeleteReport]" );
            migrationBuilder.DropProcedureIfExists( "[reporter].[vmr_UpdateReport]" );
            migrationBuilder.DropProcedureIfExists( "[reporter].[vmr_GetReports]" );
        }

        /// <summary>
        /// Rolling back past this migration throws NotSupportedException. The deleted duplicates,
        /// dropped columns and dropped table can't be rebuilt from what Up leaves.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// EF Core takes this target model as the schema state after Up. It carries only the
        /// default schema, the 128-character identifier limit and identity-column key generation,
        /// and no entity types.
        /// </summary>
        protected override void BuildTargetModel( ModelBuilder modelBuilder )
        {
            modelBuilder
                .HasDefaultSchema( "reporter" )
                .HasAnnotation( "ProductVersion", "2.2.0-rtm-35687" )
                .HasAnnotation( "Relational:MaxIdentifierLength", 128 )
                .HasAnnotation( "SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn );
        }
    }
}
