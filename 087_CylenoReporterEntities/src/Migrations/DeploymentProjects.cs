/*
 * Adds the reporter-schema tables behind deployment projects, fills their lookup and settings
 * tables with fixed rows, and moves any existing project data over from the reportpack schema. Up
 * first creates the four ID/Name lookup tables and the settings table, then projects, then the
 * tables that point at projects, so each foreign key finds its target table already in place. Seed
 * rows and indexes come next. The closing SQL batch needs all of these to exist, because it copies
 * old rows into them, converts timestamps, overwrites the seeded settings row and drops the old
 * tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190507153506_DeploymentProjects")]
    public partial class DeploymentProjects : Migration
    {
        /// <summary>
        /// Steps run in the order written, and later steps depend on earlier ones: the seed inserts
        /// need the tables, and the raw SQL at the end updates settings row 1 that the seed step
        /// creates.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Calculation-state lookup, seeded below with IDs 1 to 6;
            // utbl_CP_ProjectCalculationResult.CalcState stores these IDs.
            migrationBuilder.CreateTable(
                name: "utbl_CP_CalcState",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 512, nullable: false)
                },
                constraints: table =>
                {
                    // The key is the identity ID alone, so Name has no uniqueness rule and two
                    // states may share a name.
                    table.PrimaryKey("PK_utbl_CP_CalcState", x => x.ID);
                });

            // Lookup of what a project item does, seeded below as 1 Add and 2 Evict and referenced
            // by utbl_CP_ProjectItem.ProjectItemActionType.
            migrationBuilder.CreateTable(
                name: "utbl_CP_ProjectItemActionType",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 512, nullable: false)
                },
                constraints: table =>
                {
                    // Identity key that utbl_CP_ProjectItem points at through its
                    // ProjectItemActionType foreign key.
                    table.PrimaryKey("PK_utbl_CP_ProjectItemActionType", x => x.ID);
                });

            // Lookup of item kinds, seeded as 1 Virtual Machine and 2 Host and referenced by
            // utbl_CP_ProjectItem.ProjectItemType.
            migrationBuilder.CreateTable(
                name: "utbl_CP_ProjectItemType",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 512, nullable: false)
                },
                constraints: table =>
                {
                    // Identity key that the ProjectItemType foreign key on utbl_CP_ProjectItem
                    // points at.
                    table.PrimaryKey("PK_utbl_CP_ProjectItemType", x => x.ID);
                });

            // Project state lookup, seeded as 1 Pending and 2 Completed; every project row must
            // name one of these IDs.
            migrationBuilder.CreateTable(
                name: "utbl_CP_ProjectState",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 512, nullable: false)
                },
                constraints: table =>
                {
                    // Identity key that utbl_CP_Project.ProjectState points at.
                    table.PrimaryKey("PK_utbl_CP_ProjectState", x => x.ID);
                });

            // Table of load limits and reference-host settings. Nothing in this table limits it to
            // one row, but the seed and the SQL copy below both work only with ID 1.
            migrationBuilder.CreateTable(
                name: "utbl_CP_Settings",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    CpuMaxLoad = table.Column<int>(nullable: false),
                    MemoryMaxLoad = table.Column<int>(nullable: false),
                    StorageMaxLoad = table.Column<int>(nullable: false),
                    DiskIOMaxLoad = table.Column<int>(nullable: false),
                    ReferenceHostName = table.Column<string>(maxLength: 512, nullable: true),
                    ReferenceHostExternalID = table.Column<string>(maxLength: 255, nullable: true),
                    vCpusPerCore = table.Column<short>(nullable: true)
                },
                constraints: table =>
                {
                    // Identity key; the seed gives it ID 1 and the migration SQL updates that row
                    // by ID.
                    table.PrimaryKey("PK_utbl_CP_Settings", x => x.ID);
                });

            // Project header table. Name, creator, creation time, state, datastores and container
            // name are required; modification, due and completion fields may stay null.
            migrationBuilder.CreateTable(
                name: "utbl_CP_Project",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 1024, nullable: false),
                    CreatedBy = table.Column<string>(maxLength: 512, nullable: false),
                    Created = table.Column<DateTime>(nullable: false),
                    ModifiedBy = table.Column<string>(nullable: true),
                    Modified = table.Column<DateTime>(nullable: true),
                    Due = table.Column<DateTime>(nullable: true),
                    Completed = table.Column<DateTime>(nullable: true),
                    ProjectState = table.Column<int>(nullable: false),
                    Datastores = table.Column<string>(maxLength: 512, nullable: false),
                    ContainerName = table.Column<string>(maxLength: 255, nullable: false),
                    ContainerExternalID = table.Column<string>(maxLength: 2048, nullable: true),
                    NeedCalculation = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // Identity key whose values utbl_CP_ProjectItem.Project and
                    // utbl_CP_ProjectCalculationResult.Project refer to.
                    table.PrimaryKey("PK_utbl_CP_Project", x => x.ID);
                    // Cascade delete: removing a state row from utbl_CP_ProjectState also deletes
                    // every project in that state, and through the project foreign keys below,
                    // their items and calculation results.
                    table.ForeignKey(
                        name: "FK_utbl_CP_Project_utbl_CP_ProjectState",
                        column: x => x.ProjectState,
                        principalSchema: "reporter",
                        principalTable: "utbl_CP_ProjectState",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds the calculation outcome for a project as a SQL Server xml column, together
            // with its CalcState.
            migrationBuilder.CreateTable(
                name: "utbl_CP_ProjectCalculationResult",
                schema: "reporter",
                columns: table => new
                {
                    Project = table.Column<int>(nullable: false),
                    CalcState = table.Column<int>(nullable: false),
                    CalculationResult = table.Column<string>(type: "xml", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the Project column alone, so each project has at most one
                    // calculation result, and the row is both keyed by the project and dependent
                    // on it.
                    table.PrimaryKey("PK_utbl_CP_ProjectCalculationResult", x => x.Project);
                    // Ties CalcState to the calc-state lookup; deleting a state row cascades to
                    // every result that uses it.
                    table.ForeignKey(
                        name: "DF__utbl_CP_P__CalcS__2E9BCA86",
                        column: x => x.CalcState,
                        principalSchema: "reporter",
                        principalTable: "utbl_CP_CalcState",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a project deletes its calculation result row along with it.
                    table.ForeignKey(
                        name: "FK_utbl_CP_ProjectCalculationResult_utbl_CP_Project_Project",
                        column: x => x.Project,
                        principalSchema: "reporter",
                        principalTable: "utbl_CP_Project",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Items added to or evicted from a project. The resource columns, count and external
            // ID are optional, while action type, item type, project and name are required.
            migrationBuilder.CreateTable(
                name: "utbl_CP_ProjectItem",
                schema: "reporter",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn),
                    ProjectItemActionType = table.Column<int>(nullable: false),
                    ProjectItemType = table.Column<int>(nullable: false),
                    Project = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 512, nullable: false),
                    CPU = table.Column<int>(nullable: true),
                    Memory = table.Column<int>(nullable: true),
                    Storage = table.Column<int>(nullable: true),
                    DiskIO = table.Column<int>(nullable: true),
                    ExternalID = table.Column<string>(nullable: true),
                    Count = table.Column<int>(nullable: true),
                    vCPUs = table.Column<short>(nullable: true),
                    vDisks = table.Column<short>(nullable: true)
                },
                constraints: table =>
                {
                    // Identity key; the migration SQL inserts explicit values here to keep the old
                    // item IDs.
                    table.PrimaryKey("PK_utbl_CP_ProjectItem", x => x.ID);
                    // Deleting a project removes all of its items.
                    table.ForeignKey(
                        name: "FK_utbl_CP_ProjectItem_utbl_CP_Project",
                        column: x => x.Project,
                        principalSchema: "reporter",
                        principalTable: "utbl_CP_Project",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an action-type row cascades to every item that uses that action.
                    table.ForeignKey(
                        name: "FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemActionType",
                        column: x => x.ProjectItemActionType,
                        principalSchema: "reporter",
                        principalTable: "utbl_CP_ProjectItemActionType",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an item-type row cascades to every item of that type.
                    table.ForeignKey(
                        name: "FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemType",
                        column: x => x.ProjectItemType,
                        principalSchema: "reporter",
                        principalTable: "utbl_CP_ProjectItemType",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Fixed IDs, because the referencing columns store these numbers and the copied old
            // rows are expected to use the same ones.
            migrationBuilder.InsertData(
                schema: "reporter",
                table: "utbl_CP_CalcState",
                columns: new[] { "ID", "Name" },
                values: new object[,]
                {
                    { 1, "Needs to be calculated" },
                    { 2, "Passed" },
                    { 3, "Failed" },
                    { 4, "Needs to be recalculated" },
                    { 5, "In Progress" },
                    { 6, "Passed with warnings" }
                });

            // The two action types that ProjectItemActionType values must match.
            migrationBuilder.InsertData(
                schema: "reporter",
                table: "utbl_CP_ProjectItemActionType",
                columns: new[] { "ID", "Name" },
                values: new object[,]
                {
                    { 1, "Add" },
                    { 2, "Evict" }
                });

            // The two item types that ProjectItemType values must match.
            migrationBuilder.InsertData(
                schema: "reporter",
                table: "utbl_CP_ProjectItemType",
                columns: new[] { "ID", "Name" },
                values: new object[,]
                {
                    { 1, "Virtual Machine" },
                    { 2, "Host" }
                });

            // Project states; any project whose ProjectState is not 1 or 2 breaks the foreign key
            // on insert.
            migrationBuilder.InsertData(
                schema: "reporter",
                table: "utbl_CP_ProjectState",
                columns: new[] { "ID", "Name" },
                values: new object[,]
                {
                    { 1, "Pending" },
                    { 2, "Completed" }
                });

            // Column names are listed alphabetically, not in table order, and the values follow
            // that list: CpuMaxLoad 80, DiskIOMaxLoad 90, MemoryMaxLoad 90,
            // ReferenceHostExternalID null, ReferenceHostName null, StorageMaxLoad 90,
            // vCpusPerCore null.
            migrationBuilder.InsertData(
                schema: "reporter",
                table: "utbl_CP_Settings",
                columns: new[] { "ID", "CpuMaxLoad", "DiskIOMaxLoad", "MemoryMaxLoad", "ReferenceHostExternalID", "ReferenceHostName", "StorageMaxLoad", "vCpusPerCore" },
                values: new object[] { 1, 80, 90, 90, null, null, 90, null });

            // One index per foreign-key column here and below, so that lookups by the referenced
            // ID, including cascade deletes, can seek rather than scan.
            migrationBuilder.CreateIndex(
                name: "IX_utbl_CP_Project_ProjectState",
                schema: "reporter",
                table: "utbl_CP_Project",
                column: "ProjectState");

            // The Project column of this table is already covered by its primary key, so only
            // CalcState gets a separate index.
            migrationBuilder.CreateIndex(
                name: "IX_utbl_CP_ProjectCalculationResult_CalcState",
                schema: "reporter",
                table: "utbl_CP_ProjectCalculationResult",
                column: "CalcState");

            // Supports finding all items of a project, which the cascade from utbl_CP_Project also
            // needs.
            migrationBuilder.CreateIndex(
                name: "IX_utbl_CP_ProjectItem_Project",
                schema: "reporter",
                table: "utbl_CP_ProjectItem",
                column: "Project");

            // Index on the action-type foreign key column of project items.
            migrationBuilder.CreateIndex(
                name: "IX_utbl_CP_ProjectItem_ProjectItemActionType",
                schema: "reporter",
                table: "utbl_CP_ProjectItem",
                column: "ProjectItemActionType");

            // Index on the item-type foreign key column of project items.
            migrationBuilder.CreateIndex(
                name: "IX_utbl_CP_ProjectItem_ProjectItemType",
                schema: "reporter",
                table: "utbl_CP_ProjectItem",
                column: "ProjectItemType");


            // The batch runs only when all three old reportpack project tables exist; otherwise
            // the new tables keep just their seed rows. IDENTITY_INSERT keeps the old project and
            // item IDs, so the Project values in copied items and results still match their
            // projects. Projects are copied before the rows that refer to them, so the foreign key
            // checks pass. Created, Modified and Due are moved by the server's current
            // local-to-UTC hour offset: at UTC+2, DATEDIFF gives -2, so 10:00 becomes 08:00. The
            // settings update copies old values into seeded row 1; if the old settings table has
            // no rows, row 1 keeps the seeded defaults. The old tables are then dropped, the
            // tables holding project references first and the lookup tables last.
            migrationBuilder.Sql(@"
IF (OBJECT_ID(N'[reportpack].[utbl_CP_Project]', 'U') IS NOT NULL) AND
   (OBJECT_ID(N'[reportpack].[utbl_CP_ProjectItem]', 'U') IS NOT NULL) AND
   (OBJECT_ID(N'[reportpack].[utbl_CP_ProjectCalculationResult]', 'U') IS NOT NULL)
BEGIN
    -- PROJECTS
    SET IDENTITY_INSERT [reporter].[utbl_CP_Project] ON

    INSERT INTO [reporter].[utbl_CP_Project] (
         [ID], [Name], [CreatedBy], [Created], [ModifiedBy], [Modified],
         [Due], [Completed], [ProjectState], [ContainerName], [ContainerExternalID],
         [Datastores], [NeedCalculation]
    )
    SELECT
         [ID], [Name], [CreatedBy], [Created], [ModifiedBy], [Modified],
		 [Due], [Completed], [ProjectState], [ContainerName], [ContainerExternalID],
		 [Datastores], [NeedCalculation]
        FROM [reportpack].[utbl_CP_Project]
        SET IDENTITY_INSERT[reporter].[utbl_CP_Project] OFF

    UPDATE [reporter].[utbl_CP_Project]
        SET [Created] = DATEADD(hh, DATEDIFF(hh, GETDATE(), GETUTCDATE()), [Created]),
            [Modified] = DATEADD(hh, DATEDIFF(hh, GETDATE(), GETUTCDATE()), [Modified]),
            [Due] = DATEADD(hh, DATEDIFF(hh, GETDATE(), GETUTCDATE()), [Due])

	-- PROJECT ITEMS
    SET IDENTITY_INSERT [reporter].[utbl_CP_ProjectItem] ON
    INSERT INTO [reporter].[utbl_CP_ProjectItem] (
       [ID], [ProjectItemActionType], [ProjectItemType], [Project],
       [Name], [CPU], [Memory], [Storage], [DiskIO], [ExternalID],
       [Count], [vCPUs], [vDisks]
    )
    SELECT
       [ID], [ProjectItemActionType], [ProjectItemType], [Project],
       [Name], [CPU], [Memory], [Storage], [DiskIO], [ExternalID],
       [Count], [vCPUs], [vDisks]
    FROM [reportpack].[utbl_CP_ProjectItem]
        SET IDENTITY_INSERT[reporter].[utbl_CP_ProjectItem] OFF

	-- CALCULATION RESULTS
    INSERT INTO[reporter].[utbl_CP_ProjectCalculationResult] (
       [Project], [CalcState], [CalculationResult]
    )
    SELECT
       [Project], [CalcState], [CalculationResult]
    FROM[reportpack].[utbl_CP_ProjectCalculationResult]

	-- SETTINGS
    UPDATE[reporter].[utbl_CP_Settings]
    SET  [CpuMaxLoad]              = #OLD_TABLE.CpuMaxLoad
		,[MemoryMaxLoad]           = #OLD_TABLE.MemoryMaxLoad
		,[StorageMaxLoad]          = #OLD_TABLE.StorageMaxLoad
		,[DiskIOMaxLoad]           = #OLD_TABLE.DiskIOMaxLoad
		,[ReferenceHostName]       = #OLD_TABLE.ReferenceHostName
		,[ReferenceHostExternalID] = #OLD_TABLE.ReferenceHostExternalID
		,[vCpusPerCore]            = #OLD_TABLE.vCpusPerCore
	FROM
        (SELECT* FROM [reportpack].[utbl_CP_Settings]) as #OLD_TABLE
	WHERE ID = 1

    DROP TABLE[reportpack].[utbl_CP_ProjectCalculationResult]
    DROP TABLE[reportpack].[utbl_CP_ProjectItem]
    DROP TABLE[reportpack].[utbl_CP_Project]
    DROP TABLE[reportpack].[utbl_CP_Settings]
    DROP TABLE[reportpack].[utbl_CP_ProjectItemActionType]
    DROP TABLE[reportpack].[utbl_CP_ProjectItemType]
    DROP TABLE[reportpack].[utbl_CP_ProjectState]
    END");
        }
    }
}
