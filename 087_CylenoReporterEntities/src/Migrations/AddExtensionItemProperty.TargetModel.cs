/*
 * Builds, through EF Core's ModelBuilder, the full relational model that the
 * AddExtensionItemProperty migration leaves in place: tables in the reporter, common and monitor
 * schemas, with their columns, keys, indexes, seed rows and foreign keys. BuildTargetModel works
 * in two passes over string-named entity types. The first pass gives each type its scalar
 * properties, column names and types, lengths, defaults, keys, indexes and table. The second pass
 * wires relationships between those same names, with delete behavior and constraint names. The
 * model includes ExtensionItemProperty, a name/value table whose rows are deleted along with their
 * ExtensionItem.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class AddExtensionItemProperty : Migration
    {
        /// <summary>
        /// EF Core calls this override to get the model the database should match once the
        /// migration is applied. The method only records metadata on modelBuilder and runs no SQL.
        /// Entity types are named by string, so the model can be built without loading the entity
        /// classes. Every entity block comes before the relationship blocks that refer back to
        /// those names.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The default schema applies to any object not given one; every ToTable call below
            // names its schema explicitly anyway. ProductVersion records which EF Core tooling
            // wrote the model. MaxIdentifierLength of 128 caps the key, index and constraint names
            // EF derives itself, truncating longer ones. The IdentityColumn strategy makes integer
            // keys that EF treats as store-generated become SQL Server IDENTITY columns.
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Maps the shared user record to common.User. Many entries in the relationship pass
            // point at it: public-access rows, web API tickets, folders, reports, dashboard
            // widgets and reporting task containers. Because of this, the delete behavior chosen
            // on each of those relationships decides what is removed or kept when a user row is
            // deleted.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Common.CommonUser", b =>
                {
                    // ValueGeneratedOnAdd together with the IdentityColumn annotation makes ID an
                    // IDENTITY column. Inserts leave it out and read back the number SQL Server
                    // assigns. The same pattern recurs on most integer keys below. Keys that lack
                    // it, such as the byte IDs of the lookup tables, must be supplied by the
                    // caller on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // HasColumnType pins the SQL type to datetime rather than the provider's
                    // default datetime2, so the range and precision are narrower. A DateTime
                    // outside datetime's range fails when SQL Server converts it on save. The same
                    // pinning appears on many Deleted, LastUpdate and CreatedDate columns below.
                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<string>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(500);

                    // IsRequired with HasMaxLength(170) yields a NOT NULL nvarchar(170) column. EF
                    // does not check the length itself, so a 171-character value reaches SQL
                    // Server and the save fails there. A null Domain fails the NOT NULL rule in
                    // the same way.
                    b.Property<string>("Domain")
                        .IsRequired()
                        .HasColumnName("Domain")
                        .HasMaxLength(170);

                    b.Property<string>("Email")
                        .HasColumnName("Email")
                        .HasMaxLength(256);

                    // A nullable bool becomes a nullable bit, so IsRole has three states: true,
                    // false or unknown. Code reading it must handle null separately from false.
                    b.Property<bool?>("IsRole")
                        .HasColumnName("IsRole");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(170);

                    // Without HasColumnName, the column takes the property name RoleType. Because
                    // the CLR type is a non-nullable int, the column is NOT NULL, and an unset
                    // value is stored as 0.
                    b.Property<int>("RoleType");

                    b.Property<string>("Sid")
                        .HasColumnName("SID")
                        .HasMaxLength(500);

                    b.HasKey("Id");

                    // The table name User also appears for MonitorUser, but in the monitor schema.
                    // The schema argument is what keeps the two tables apart, so dropping it from
                    // either call would make both entity types map to the same table.
                    b.ToTable("User", "common");
                });

            // Maps a separate user record to monitor.User with lower-case, underscore-separated
            // column names. No relationship in this model points at it. Domain, Name and Sid are
            // all required and capped at 512 characters, unlike the looser limits on CommonUser.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Monitor.MonitorUser", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("CreatedTime")
                        .HasColumnName("created_time")
                        .HasColumnType("datetime");

                    b.Property<string>("Domain")
                        .IsRequired()
                        .HasColumnName("domain")
                        .HasMaxLength(512);

                    b.Property<DateTime?>("LastUpdate")
                        .HasColumnName("last_update")
                        .HasColumnType("datetime");

                    // HasDefaultValue puts a constant DEFAULT into the column definition. SQL
                    // Server uses that default only when an INSERT leaves the column out; an
                    // explicit NULL stays NULL.
                    b.Property<string>("LocalUserPassword")
                        .HasColumnName("local_user_password")
                        .HasMaxLength(1024)
                        .HasDefaultValue("");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("name")
                        .HasMaxLength(512);

                    b.Property<string>("Sid")
                        .IsRequired()
                        .HasColumnName("sid")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("User", "monitor");
                });

            // Maps reporter.Dashboard. The two image IDs are nullable foreign keys to
            // DashboardImage, wired in the relationship pass, each backed by its own index.
            // Publish and Position are non-nullable, so unset values are stored as false and 0.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Author")
                        .IsRequired()
                        .HasColumnName("Author")
                        .HasMaxLength(500);

                    b.Property<string>("DashboardColor")
                        .HasColumnName("DashboardColor")
                        .HasMaxLength(10);

                    b.Property<int?>("DashboardImageHoverId")
                        .HasColumnName("DashboardImageHover");

                    b.Property<int?>("DashboardImageId")
                        .HasColumnName("DashboardImage");

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    // The property named Description is stored in the column Config. Raw SQL or
                    // reports that read this table must use Config, not Description.
                    b.Property<string>("Description")
                        .HasColumnName("Config");

                    b.Property<int?>("Infrastructure")
                        .HasColumnName("Infrastructure");

                    // Layout has a SQL default of 1 and is marked as generated on add. EF
                    // therefore leaves the column out of an INSERT whenever the property still
                    // holds its CLR default. For example, a new Dashboard with Layout 0 is
                    // inserted without the column and the row gets 1; an explicit 0 cannot be
                    // stored this way on insert.
                    b.Property<byte>("Layout")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Layout")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("Name")
                        .HasColumnName("Name")
                        .HasMaxLength(255);

                    b.Property<int>("Position")
                        .HasColumnName("Position");

                    b.Property<bool>("Publish")
                        .HasColumnName("Publish");

                    b.Property<string>("SampleSignature")
                        .HasColumnName("SampleSignature")
                        .HasMaxLength(1024);

                    b.HasKey("Id");

                    // These indexes back the two image foreign keys, so lookups and FK checks by
                    // image do not scan the table. Removing either index would change the schema
                    // the next time models are compared.
                    b.HasIndex("DashboardImageHoverId");

                    b.HasIndex("DashboardImageId");

                    b.ToTable("Dashboard", "reporter");
                });

            // DashboardImage has no key of its own: its key ResourceLibraryId is also the foreign
            // key of a one-to-one link to ResourceLibrary, declared below. A row can exist only
            // for an existing library entry, and at most one per entry.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
                {
                    b.Property<int>("ResourceLibraryId")
                        .HasColumnName("ResourceLibrary");

                    // The CLR type is bool? while IsRequired makes the column NOT NULL with a
                    // default of 1. Null in the object marks "not set": EF leaves the column out
                    // and SQL Server stores 1. Setting false writes false. With a plain bool,
                    // false would be the unset value and could not be inserted explicitly. The
                    // same pattern recurs on FreeVersion, ReportBased, the ShowIn flags and
                    // others.
                    b.Property<bool?>("Custom")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Custom")
                        .HasDefaultValueSql("((1))");

                    b.HasKey("ResourceLibraryId");

                    b.ToTable("DashboardImage", "reporter");
                });

            // Maps reporter.DashboardPublicAccess, which links a dashboard, a user and an optional
            // ticket GUID. The unique indexes below make the dashboard, the user and any non-null
            // ticket each appear in at most one row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<Guid?>("AccessTokenId")
                        .HasColumnName("AccessTokenId");

                    b.Property<int>("DashboardId")
                        .HasColumnName("DashboardId");

                    b.Property<int>("UserId")
                        .HasColumnName("UserId");

                    b.HasKey("Id");

                    // The filter keeps NULL tokens out of the unique index. SQL Server otherwise
                    // treats NULLs as equal and would allow only one token-less row. Two rows with
                    // a null AccessTokenId are allowed; two rows with the same GUID are rejected.
                    b.HasIndex("AccessTokenId")
                        .IsUnique()
                        .HasFilter("[AccessTokenId] IS NOT NULL");

                    // Unique on DashboardId alone: dashboard 5 can have one public-access row, and
                    // a second insert for dashboard 5 fails with a duplicate key error, whichever
                    // user it names.
                    b.HasIndex("DashboardId")
                        .IsUnique();

                    // Unique on UserId alone: a user can appear in one row across all dashboards.
                    // For example, after user 7 is linked to dashboard 5, linking user 7 to
                    // dashboard 6 fails unless the first row is removed.
                    b.HasIndex("UserId")
                        .IsUnique();

                    b.HasIndex("DashboardId", "UserId")
                        .IsUnique();

                    b.ToTable("DashboardPublicAccess", "reporter");
                });

            // Maps reporter.DashboardWidget. Foreign key columns drop the Id suffix (Dashboard,
            // ExtensionItemWidget, Report, User), and raw SQL must use those names. A widget
            // always belongs to a dashboard. The ExtensionItemWidget, report and user links are
            // all optional.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Caption")
                        .HasColumnName("Caption");

                    b.Property<int>("ColumnIndex")
                        .HasColumnName("ColumnIndex");

                    b.Property<int>("DashboardId")
                        .HasColumnName("Dashboard");

                    b.Property<int?>("ExtensionItemWidgetId")
                        .HasColumnName("ExtensionItemWidget");

                    // Height defaults to 300 in SQL and is generated on add. An int left at 0 is
                    // the CLR default, so EF leaves the column out and the row gets 300. A widget
                    // therefore cannot be inserted with height 0, but an update can still set 0.
                    b.Property<int>("Height")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Height")
                        .HasDefaultValueSql("((300))");

                    b.Property<int>("Position")
                        .HasColumnName("Position");

                    b.Property<string>("ReportDatasource")
                        .HasColumnName("ReportDatasource");

                    b.Property<int?>("ReportId")
                        .HasColumnName("Report");

                    b.Property<bool?>("ReportIsCustom")
                        .HasColumnName("ReportIsCustom");

                    b.Property<int?>("UserId")
                        .HasColumnName("User");

                    b.HasKey("Id");

                    // One index per foreign key column, matching the four relationships declared
                    // later. These let deletes and lookups from the principal side find the
                    // widgets without a scan.
                    b.HasIndex("DashboardId");

                    b.HasIndex("ExtensionItemWidgetId");

                    b.HasIndex("ReportId");

                    b.HasIndex("UserId");

                    b.ToTable("DashboardWidget", "reporter");
                });

            // Maps reporter.DashboardWidgetDataField, one row per field a widget uses. FieldName
            // is part of the key, so EF treats it as required even though no IsRequired call
            // appears. AggregateFunction is required and capped at 100 characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField", b =>
                {
                    b.Property<int>("DashboardWidgetId")
                        .HasColumnName("DashboardWidget");

                    b.Property<byte>("FieldType")
                        .HasColumnName("FieldType");

                    b.Property<string>("FieldName")
                        .HasColumnName("FieldName")
                        .HasMaxLength(340);

                    b.Property<string>("AggregateFunction")
                        .IsRequired()
                        .HasColumnName("AggregateFunction")
                        .HasMaxLength(100);

                    // The composite key makes (widget, field type, field name) unique. For
                    // example, widget 3 may hold field "Cpu" once as FieldType 1 and once as
                    // FieldType 2, but not twice as FieldType 1.
                    b.HasKey("DashboardWidgetId", "FieldType", "FieldName");

                    // The named unique index covers the same three columns in a different order.
                    // It allows no row the key would not already allow, but it lets SQL Server
                    // seek by widget and then field name.
                    b.HasIndex("DashboardWidgetId", "FieldName", "FieldType")
                        .IsUnique()
                        .HasName("UniqueKey_DashboardWidgetDataField");

                    b.ToTable("DashboardWidgetDataField", "reporter");
                });

            // Maps reporter.DashboardWidgetLayout. The single-letter properties X and Y are stored
            // in columns PositionX and PositionY. Every size and position column is a non-nullable
            // int, so an unset value is stored as 0.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Height")
                        .HasColumnName("Height");

                    b.Property<int>("LayoutType")
                        .HasColumnName("LayoutType");

                    b.Property<int>("WidgetId")
                        .HasColumnName("WidgetId");

                    b.Property<int>("Width")
                        .HasColumnName("Width");

                    b.Property<int>("X")
                        .HasColumnName("PositionX");

                    b.Property<int>("Y")
                        .HasColumnName("PositionY");

                    b.HasKey("Id");

                    b.HasIndex("WidgetId");

                    // Unique on (LayoutType, WidgetId): widget 12 may have one layout of type 1
                    // and one of type 2, but a second type-1 layout for widget 12 is rejected.
                    b.HasIndex("LayoutType", "WidgetId")
                        .IsUnique();

                    b.ToTable("DashboardWidgetLayout", "reporter");
                });

            // Maps reporter.DashboardWidgetParameterValue. The composite key (widget, parameter)
            // stores at most one value per parameter per widget, so saving again for the same pair
            // must update rather than insert. Value is required and unbounded; AdditionalValue may
            // be null.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetParameterValue", b =>
                {
                    b.Property<int>("DashboardWidgetId")
                        .HasColumnName("DashboardWidget");

                    b.Property<int>("ExtensionItemParameterId")
                        .HasColumnName("ExtensionItemParameter");

                    b.Property<string>("AdditionalValue")
                        .HasColumnName("AdditionalValue");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasColumnName("Value");

                    b.HasKey("DashboardWidgetId", "ExtensionItemParameterId");

                    // The key leads with DashboardWidgetId, so looking up all values for one
                    // parameter cannot use it. This named index serves that lookup and the FK
                    // check from ExtensionItemParameter.
                    b.HasIndex("ExtensionItemParameterId")
                        .HasName("IX_ExtensionItemParameter");

                    b.ToTable("DashboardWidgetParameterValue", "reporter");
                });

            // Maps reporter.utbl_CP_Project. The date properties map to columns without the Date
            // suffix (Created, Completed, Due, Modified). These columns carry no datetime
            // override, so they use the provider's datetime2 type. ProjectStateId is a required
            // foreign key to the state lookup.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("CompletedDate")
                        .HasColumnName("Completed");

                    b.Property<string>("ContainerExternalId")
                        .IsRequired()
                        .HasColumnName("ContainerExternalID")
                        .HasMaxLength(255);

                    b.Property<string>("ContainerName")
                        .IsRequired()
                        .HasColumnName("ContainerName")
                        .HasMaxLength(512);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnName("CreatedBy")
                        .HasMaxLength(512);

                    // CreatedDate is a non-nullable DateTime, so a project saved without setting
                    // it stores DateTime.MinValue. This works here because the column is
                    // datetime2, not datetime.
                    b.Property<DateTime>("CreatedDate")
                        .HasColumnName("Created");

                    b.Property<string>("Datastores")
                        .HasColumnName("Datastores")
                        .HasMaxLength(2048);

                    b.Property<string>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(512);

                    b.Property<DateTime?>("DueDate")
                        .HasColumnName("Due");

                    b.Property<string>("ModifiedBy")
                        .HasColumnName("ModifiedBy");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnName("Modified");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(1024);

                    // NeedCalculation is a plain non-nullable bit; an unset value is stored as
                    // false.
                    b.Property<bool>("NeedCalculation")
                        .HasColumnName("NeedCalculation");

                    b.Property<int>("ProjectStateId")
                        .HasColumnName("ProjectState");

                    b.HasKey("Id");

                    b.HasIndex("ProjectStateId");

                    b.ToTable("utbl_CP_Project", "reporter");
                });

            // Maps reporter.utbl_CP_ProjectCalculationResult. Its key ProjectId is also the
            // foreign key to DeploymentProject, so each project has at most one result row and the
            // row shares the project's ID. CalculationStateId points at the seeded
            // calculation-state lookup.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
                {
                    b.Property<int>("ProjectId")
                        .HasColumnName("Project");

                    // The xml column type makes SQL Server parse the string on write, so a value
                    // that is not well-formed XML fails the save. Null is allowed, because the
                    // property is not required.
                    b.Property<string>("CalculationResult")
                        .HasColumnName("CalculationResult")
                        .HasColumnType("xml");

                    b.Property<int>("CalculationStateId")
                        .HasColumnName("CalcState");

                    b.HasKey("ProjectId");

                    b.HasIndex("CalculationStateId");

                    b.ToTable("utbl_CP_ProjectCalculationResult", "reporter");
                });

            // Maps the calculation-state lookup utbl_CP_CalcState, whose rows are seeded below.
            // Name is required and capped at 512 characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_CalcState", "reporter");

                    // HasData seeds five rows with fixed Ids into an IDENTITY column. EF's SQL
                    // Server migrations switch on IDENTITY_INSERT to write them. Later migrations
                    // compare these rows by key, so editing or removing an entry here produces
                    // update or delete operations against the table.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Name = "Needs to be calculated"
                        },
                        new
                        {
                            Id = 2,
                            Name = "Passed"
                        },
                        new
                        {
                            Id = 3,
                            Name = "Failed"
                        },
                        new
                        {
                            Id = 4,
                            Name = "Needs to be recalculated"
                        },
                        new
                        {
                            Id = 5,
                            Name = "In Progress"
                        });
                });

            // Maps reporter.utbl_CP_ProjectItem. The resource figures are nullable ints, so
            // unknown values stay NULL rather than 0. The three foreign keys (project, action
            // type, item type) are required and each gets its own index.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("Count")
                        .HasColumnName("Count");

                    b.Property<int?>("Cpu")
                        .HasColumnName("CPU");

                    b.Property<int?>("DiskIo")
                        .HasColumnName("DiskIO");

                    b.Property<string>("ExternalId")
                        .HasColumnName("ExternalID");

                    b.Property<int?>("Memory")
                        .HasColumnName("Memory");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    b.Property<int>("ProjectId")
                        .HasColumnName("Project");

                    b.Property<int>("ProjectItemActionTypeId")
                        .HasColumnName("ProjectItemActionType");

                    b.Property<int>("ProjectItemTypeId")
                        .HasColumnName("ProjectItemType");

                    b.Property<int?>("Storage")
                        .HasColumnName("Storage");

                    // short maps to smallint, so the vCPUs and vDisks columns hold -32768 to
                    // 32767. A count above that cannot be assigned to the property without an
                    // explicit cast in C#.
                    b.Property<short?>("VirtualCpus")
                        .HasColumnName("vCPUs");

                    b.Property<short?>("VirtualDisks")
                        .HasColumnName("vDisks");

                    b.HasKey("Id");

                    b.HasIndex("ProjectId");

                    b.HasIndex("ProjectItemActionTypeId");

                    b.HasIndex("ProjectItemTypeId");

                    b.ToTable("utbl_CP_ProjectItem", "reporter");
                });

            // Maps utbl_CP_ProjectItemActionType, seeded with Ids 1 and 2. Project items reference
            // these Ids, and deleting a seeded row cascades to every item that uses it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_ProjectItemActionType", "reporter");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Name = "Add"
                        },
                        new
                        {
                            Id = 2,
                            Name = "Evict"
                        });
                });

            // Maps utbl_CP_ProjectItemType, seeded with Ids 1 and 2. Deleting one of these rows
            // cascades to the project items of that type, through the relationship declared later.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_ProjectItemType", "reporter");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Name = "Virtual Machine"
                        },
                        new
                        {
                            Id = 2,
                            Name = "Host"
                        });
                });

            // Maps utbl_CP_Settings. The four MaxLoad values are non-nullable ints. The
            // reference-host fields and VirtualCpuPerCore are optional.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectSettings", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("CpuMaxLoad")
                        .HasColumnName("CpuMaxLoad");

                    b.Property<int>("DiskIoMaxLoad")
                        .HasColumnName("DiskIOMaxLoad");

                    b.Property<int>("MemoryMaxLoad")
                        .HasColumnName("MemoryMaxLoad");

                    b.Property<string>("ReferenceHostExternalId")
                        .HasColumnName("ReferenceHostExternalID")
                        .HasMaxLength(255);

                    b.Property<string>("ReferenceHostName")
                        .HasColumnName("ReferenceHostName")
                        .HasMaxLength(512);

                    b.Property<int>("StorageMaxLoad")
                        .HasColumnName("StorageMaxLoad");

                    b.Property<short?>("VirtualCpuPerCore")
                        .HasColumnName("vCpusPerCore");

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_Settings", "reporter");

                    // A single settings row with Id 1 is seeded: CpuMaxLoad 80, and 90 for the
                    // disk, memory and storage limits. Properties not listed in the anonymous
                    // object, such as ReferenceHostName and VirtualCpuPerCore, are seeded as NULL.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            CpuMaxLoad = 80,
                            DiskIoMaxLoad = 90,
                            MemoryMaxLoad = 90,
                            StorageMaxLoad = 90
                        });
                });

            // Maps utbl_CP_ProjectState, seeded with Ids 1 and 2. Every project references one of
            // these rows. Deleting a state cascades to its projects, and from there to their items
            // and calculation results.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_ProjectState", "reporter");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Name = "Pending"
                        },
                        new
                        {
                            Id = 2,
                            Name = "Completed"
                        });
                });

            // Maps reporter.ExtensionItem, the principal for parameters, properties, one widget,
            // widget data sources and one report definition. ExtensionModuleId is required.
            // Deleted is a nullable datetime, so a row can carry a timestamp or none.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<int>("ExtensionModuleId")
                        .HasColumnName("ExtensionModule");

                    b.Property<bool?>("FreeVersion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("FreeVersion")
                        .HasDefaultValueSql("((1))");

                    // ObjectType here is a plain nullable tinyint. No relationship in this model
                    // ties it to the ObjectType table, so the database does not check its values.
                    b.Property<byte?>("ObjectType")
                        .HasColumnName("ObjectType");

                    b.Property<bool?>("Sidvisibility")
                        .HasColumnName("SIDVisibility");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleId");

                    b.ToTable("ExtensionItem", "reporter");
                });

            // Maps reporter.ExtensionItemParameter. DataSourceId optionally links to an
            // ExtensionItemWidgetDataSource. ExtensionParameterTypeId is a required tinyint
            // foreign key. ColumnIndex, PageIndex and Index are byte-sized, so their values run
            // from 0 to 255.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<byte?>("ColumnIndex")
                        .HasColumnName("ColumnIndex");

                    b.Property<int?>("DataSourceId")
                        .HasColumnName("DataSourceId");

                    b.Property<string>("DefaultValue")
                        .HasColumnName("DefaultValue");

                    b.Property<string>("Dependence")
                        .HasColumnName("Dependence")
                        .HasMaxLength(150);

                    // The property/column names are crossed in this entity: DisplayName is stored
                    // in the column Name, while the Name property below is stored in ParamName.
                    // Raw SQL must follow the column names.
                    b.Property<string>("DisplayName")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<string>("EmptyText")
                        .HasColumnName("EmptyText")
                        .HasMaxLength(150);

                    b.Property<int>("ExtensionItemId")
                        .HasColumnName("ExtensionItem");

                    b.Property<byte>("ExtensionParameterTypeId")
                        .HasColumnName("ExtensionParameterType");

                    // Group, Index and Order match T-SQL reserved words. EF brackets every
                    // identifier it emits, but hand-written SQL against this table must write
                    // [Group], [Index] and [Order].
                    b.Property<string>("Group")
                        .HasColumnName("Group")
                        .HasMaxLength(300);

                    b.Property<string>("GroupDirection")
                        .HasColumnName("GroupDirection")
                        .HasMaxLength(150);

                    b.Property<string>("GroupName")
                        .HasColumnName("GroupName")
                        .HasMaxLength(150);

                    b.Property<string>("GroupType")
                        .HasColumnName("GroupType")
                        .HasMaxLength(150);

                    b.Property<string>("GroupValue")
                        .HasColumnName("GroupValue")
                        .HasMaxLength(300);

                    b.Property<byte>("Index")
                        .HasColumnName("Index");

                    b.Property<int?>("LabelWidth")
                        .HasColumnName("LabelWidth");

                    b.Property<int?>("MaxValue")
                        .HasColumnName("MaxValue");

                    b.Property<int?>("MinValue")
                        .HasColumnName("MinValue");

                    // This Name property is stored in ParamName, not in the Name column, which
                    // holds DisplayName.
                    b.Property<string>("Name")
                        .HasColumnName("ParamName")
                        .HasMaxLength(300);

                    b.Property<int>("Order")
                        .HasColumnName("Order");

                    b.Property<byte?>("PageIndex")
                        .HasColumnName("PageIndex");

                    b.Property<int?>("ParameterWidth")
                        .HasColumnName("ParameterWidth");

                    // Postback is a string column of up to 300 characters with a SQL default and
                    // is marked generated on add. When the property is null on insert, EF leaves
                    // the column out and SQL Server applies the default expression.
                    b.Property<string>("Postback")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Postback")
                        .HasMaxLength(300)
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("PostfixText")
                        .HasColumnName("PostfixText")
                        .HasMaxLength(150);

                    b.Property<bool>("Required")
                        .HasColumnName("Required");

                    b.Property<string>("SpparamName")
                        .HasColumnName("SPParamName")
                        .HasMaxLength(300);

                    b.Property<string>("SqlSelectCommand")
                        .HasColumnName("SQLSelectCommand")
                        .HasMaxLength(300);

                    b.Property<string>("Validator")
                        .HasColumnName("Validator")
                        .HasMaxLength(2048);

                    b.Property<string>("ValueType")
                        .HasColumnName("ValueType")
                        .HasMaxLength(10);

                    b.Property<bool>("Visible")
                        .HasColumnName("Visible");

                    b.HasKey("Id");

                    // These three indexes back the data-source, item and parameter-type foreign
                    // keys. The data-source relationship is declared without a constraint name, so
                    // EF derives that name itself.
                    b.HasIndex("DataSourceId");

                    b.HasIndex("ExtensionItemId");

                    b.HasIndex("ExtensionParameterTypeId");

                    b.ToTable("ExtensionItemParameter", "reporter");
                });

            // Maps reporter.ExtensionItemProperty, a list of name/value pairs for one
            // ExtensionItem. The relationship pass makes these rows cascade-delete with their
            // item. Name is optional and capped at 300 characters. Value has no length, so it
            // becomes nvarchar(max). There is no unique index on (ExtensionItemId, Name), so the
            // model allows several rows with the same name for one item.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemProperty", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("ExtensionItemId")
                        .HasColumnName("ExtensionItemId");

                    b.Property<string>("Name")
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<string>("Value")
                        .HasColumnName("Value");

                    b.HasKey("Id");

                    // Indexes the foreign key so that loading an item's properties, and the
                    // cascade delete from ExtensionItem, can find the rows by item without
                    // scanning the table.
                    b.HasIndex("ExtensionItemId");

                    b.ToTable("ExtensionItemProperty", "reporter");
                });

            // Maps reporter.ExtensionItemWidget. Css, PreviewImage and SourceCode each point at a
            // ResourceLibrary row. ExtensionItemId optionally ties the widget one-to-one to an
            // ExtensionItem.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
                {
                    // ID has no value generation, so the caller must supply it. Inserting two
                    // widgets with the same ID fails on the primary key.
                    b.Property<int>("Id")
                        .HasColumnName("ID");

                    b.Property<int?>("CssId")
                        .HasColumnName("CSS");

                    b.Property<string>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(2048);

                    b.Property<string>("DisplayName")
                        .IsRequired()
                        .HasColumnName("DisplayName");

                    b.Property<int?>("ExtensionItemId")
                        .HasColumnName("ExtensionItem");

                    // Infrastructure defaults to 2 in SQL and is generated on add. A new widget
                    // left at 0 is inserted without the column and gets 2, so 0 cannot be stored
                    // through an EF insert.
                    b.Property<int>("Infrastructure")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Infrastructure")
                        .HasDefaultValueSql("((2))");

                    b.Property<bool>("IsCustom")
                        .HasColumnName("IsCustom");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<int?>("PreviewImageId")
                        .HasColumnName("PreviewImage");

                    // ReportBased follows the bool?/NOT NULL default pattern: null on insert gives
                    // 1, and an explicit false is written as false.
                    b.Property<bool?>("ReportBased")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ReportBased")
                        .HasDefaultValueSql("((1))");

                    b.Property<int?>("SourceCodeId")
                        .HasColumnName("SourceCode");

                    b.HasKey("Id");

                    b.HasIndex("CssId");

                    // The unique index, filtered to non-null values, enforces the one-to-one link:
                    // each ExtensionItem has at most one widget, while any number of widgets may
                    // have no item. The filter is raw SQL and names the column ExtensionItem, not
                    // the property, so renaming that column requires editing this filter too.
                    b.HasIndex("ExtensionItemId")
                        .IsUnique()
                        .HasFilter("[ExtensionItem] IS NOT NULL");

                    b.HasIndex("PreviewImageId");

                    b.HasIndex("SourceCodeId");

                    b.ToTable("ExtensionItemWidget", "reporter");
                });

            // Maps reporter.ExtensionItemWidgetDataSources, naming a source by SourceName and
            // SourceAlias (up to 1024 characters each). SourceType is a byte. Each row belongs to
            // one ExtensionItem, and the named index on ExtensionItemId serves lookups by item.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("ExtensionItemId")
                        .HasColumnName("ExtensionItemId");

                    b.Property<bool>("RequireParameters")
                        .HasColumnName("RequireParameters");

                    b.Property<string>("SourceAlias")
                        .HasColumnName("SourceAlias")
                        .HasMaxLength(1024);

                    b.Property<string>("SourceName")
                        .HasColumnName("SourceName")
                        .HasMaxLength(1024);

                    b.Property<byte>("SourceType")
                        .HasColumnName("SourceType");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionItemId")
                        .HasName("IX_ExtensionItemId");

                    b.ToTable("ExtensionItemWidgetDataSources", "reporter");
                });

            // Maps reporter.ExtensionItemWidgetDataSourceParameters, the parameters of one widget
            // data source. ParameterType is a string of up to 10 characters. The named index on
            // WidgetDataSourceId backs the required foreign key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("DefaultValue")
                        .HasColumnName("DefaultValue")
                        .HasMaxLength(1024);

                    b.Property<string>("ParameterName")
                        .HasColumnName("ParameterName")
                        .HasMaxLength(300);

                    b.Property<string>("ParameterType")
                        .HasColumnName("ParameterType")
                        .HasMaxLength(10);

                    b.Property<int>("WidgetDataSourceId")
                        .HasColumnName("WidgetDataSourceId");

                    b.HasKey("Id");

                    b.HasIndex("WidgetDataSourceId")
                        .HasName("IX_WidgetDataSourceId");

                    b.ToTable("ExtensionItemWidgetDataSourceParameters", "reporter");
                });

            // Maps reporter.ExtensionModule. It owns extension items, cache procedures and
            // resource-library entries, and it references a module type and an optional preview
            // image. Uid is capped at 100 characters, while Signature and Description are
            // unbounded.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool?>("Basic")
                        .HasColumnName("Basic");

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<string>("Description")
                        .HasColumnName("Description");

                    b.Property<byte>("ExtensionModuleTypeId")
                        .HasColumnName("ExtensionModuleType");

                    // FreeVersion uses the nullable-bool default pattern: null on insert stores 1.
                    // Infrastructure below uses the int form, where 0 on insert stores 2.
                    b.Property<bool?>("FreeVersion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("FreeVersion")
                        .HasDefaultValueSql("((1))");

                    b.Property<int>("Infrastructure")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Infrastructure")
                        .HasDefaultValueSql("((2))");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<int>("Order")
                        .HasColumnName("Order");

                    b.Property<int?>("PreviewImageId")
                        .HasColumnName("PreviewImage");

                    b.Property<bool?>("Sidvisibility")
                        .HasColumnName("SIDVisibility");

                    b.Property<string>("Signature")
                        .HasColumnName("Signature");

                    b.Property<string>("Uid")
                        .HasColumnName("UID")
                        .HasMaxLength(100);

                    b.Property<int>("Version")
                        .HasColumnName("Version");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleTypeId");

                    b.HasIndex("PreviewImageId");

                    b.ToTable("ExtensionModule", "reporter");
                });

            // Maps reporter.ExtensionModuleType with a caller-supplied byte ID, so at most 256
            // distinct IDs (0 to 255) can exist. Deleting a type is not declared to cascade to the
            // modules that use it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModuleType", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnName("ID");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("ExtensionModuleType", "reporter");
                });

            // Maps reporter.ExtensionParameterType with a caller-supplied byte ID. It is
            // referenced by extension item parameters and parameter-type data sources, and it has
            // optional Css and SourceCode links into ResourceLibrary.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnName("ID");

                    b.Property<string>("Behavior")
                        .HasColumnName("Behavior")
                        .HasMaxLength(32);

                    b.Property<int?>("CssId")
                        .HasColumnName("CSS");

                    b.Property<bool>("HasExternalStore")
                        .HasColumnName("HasExternalStore");

                    b.Property<bool>("HasSaveProcedure")
                        .HasColumnName("HasSaveProcedure");

                    b.Property<bool>("IsCustom")
                        .HasColumnName("IsCustom");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<int?>("SourceCodeId")
                        .HasColumnName("SourceCode");

                    b.Property<string>("UiType")
                        .HasColumnName("UiType")
                        .HasMaxLength(256);

                    b.HasKey("Id");

                    b.HasIndex("CssId");

                    b.HasIndex("SourceCodeId");

                    b.ToTable("ExtensionParameterType", "reporter");
                });

            // Maps reporter.ParameterTypeDataSource. It has the same source columns as the widget
            // data sources, but it is owned by a parameter type through the byte foreign key
            // ParameterTypeId.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSource", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<byte>("ParameterTypeId")
                        .HasColumnName("ParameterTypeId");

                    b.Property<bool>("RequireParameters")
                        .HasColumnName("RequireParameters");

                    b.Property<string>("SourceAlias")
                        .HasColumnName("SourceAlias")
                        .HasMaxLength(1024);

                    b.Property<string>("SourceName")
                        .HasColumnName("SourceName")
                        .HasMaxLength(1024);

                    b.Property<byte>("SourceType")
                        .HasColumnName("SourceType");

                    b.HasKey("Id");

                    b.HasIndex("ParameterTypeId")
                        .HasName("IX_ParameterTypeId");

                    b.ToTable("ParameterTypeDataSource", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSourceParameter", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("DefaultValue")
                        .HasColumnName("DefaultValue")
                        .HasMaxLength(1024);

                    b.Property<bool>("IsBehaviourParameter")
                        .HasColumnName("IsBehaviourParameter");

                    b.Property<string>("ParameterName")
                        .HasColumnName("ParameterName")
                        .HasMaxLength(300);

                    b.Property<string>("ParameterType")
                        .HasColumnName("ParameterType")
                        .HasMaxLength(10);

                    // The property ParameterTypeDataSourceId is stored in a column named
                    // WidgetDataSourceId. That column name also appears in the widget data-source
                    // parameter table, but here it points at ParameterTypeDataSource.
                    b.Property<int>("ParameterTypeDataSourceId")
                        .HasColumnName("WidgetDataSourceId");

                    b.Property<string>("ParameterValue")
                        .HasColumnName("ParameterValue");

                    b.HasKey("Id");

                    b.HasIndex("ParameterTypeDataSourceId")
                        .HasName("IX_ParameterTypeDataSourceId");

                    b.ToTable("ParameterTypeDataSourceParameter", "reporter");
                });

            // Maps reporter.BusinessviewTaskContainers, a table whose only column is its string
            // key SiteName (up to 1024 characters). Inserting the same SiteName twice fails on the
            // primary key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.BusinessviewTaskContainer", b =>
                {
                    b.Property<string>("SiteName")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SiteName")
                        .HasMaxLength(1024);

                    b.HasKey("SiteName");

                    b.ToTable("BusinessviewTaskContainers", "reporter");
                });

            // Maps reporter.CacheProcedures, three procedure names per extension module. The
            // column names Commit, Rollback and Update are T-SQL keywords and need brackets in
            // hand-written SQL.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Commit")
                        .HasColumnName("Commit")
                        .HasMaxLength(128);

                    b.Property<int>("ExtensionModuleId")
                        .HasColumnName("ExtensionModule");

                    b.Property<string>("Rollback")
                        .HasColumnName("Rollback")
                        .HasMaxLength(128);

                    b.Property<string>("Update")
                        .HasColumnName("Update")
                        .HasMaxLength(128);

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleId");

                    b.ToTable("CacheProcedures", "reporter");
                });

            // Maps reporter.Chain. Its composite key (ChainID, ChildType, ParentType) allows one
            // row per parent/child type pair within a chain. ChainId is not a foreign key in this
            // model. Only the two type columns reference ObjectType.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Chain", b =>
                {
                    b.Property<int>("ChainId")
                        .HasColumnName("ChainID");

                    b.Property<byte>("ChildTypeId")
                        .HasColumnName("ChildType");

                    b.Property<byte>("ParentTypeId")
                        .HasColumnName("ParentType");

                    b.Property<bool?>("IgnoreChild")
                        .HasColumnName("IgnoreChild");

                    b.Property<bool?>("IgnoreParent")
                        .HasColumnName("IgnoreParent");

                    b.HasKey("ChainId", "ChildTypeId", "ParentTypeId");

                    // The key leads with ChainId, so these three single-column named indexes let
                    // SQL Server seek by child type or by parent type alone, as the ObjectType
                    // foreign key checks need.
                    b.HasIndex("ChainId")
                        .HasName("IDX_ChainID");

                    b.HasIndex("ChildTypeId")
                        .HasName("IDX_ChildType");

                    b.HasIndex("ParentTypeId")
                        .HasName("IDX_ParentType");

                    b.ToTable("Chain", "reporter");
                });

            // Maps reporter.DatabaseVersion, a one-column table keyed by current_version. The key
            // is declared as an identity column, so inserts normally leave it to SQL Server.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatabaseVersion", b =>
                {
                    b.Property<int?>("CurrentVersion")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("current_version")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.HasKey("CurrentVersion");

                    b.ToTable("DatabaseVersion", "reporter");
                });

            // Maps reporter.DatastoresToIgnore, a list of names per task container.
            // TaskContainerId is stored in the column TaskContainer and points at
            // TaskContainerEvteTo, which maps to the table TaskContainer.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<int>("TaskContainerId")
                        .HasColumnName("TaskContainer");

                    b.HasKey("Id");

                    b.HasIndex("TaskContainerId");

                    b.ToTable("DatastoresToIgnore", "reporter");
                });

            // Maps reporter.EventPropagationMap: for each event type, which parent object type
            // relates to which child type. Both type columns are tinyint foreign keys to
            // ObjectType. EventType is required and capped at 100 characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.EventPropagationMap", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<byte>("ChildTypeId")
                        .HasColumnName("ChildTypeID");

                    b.Property<string>("EventType")
                        .IsRequired()
                        .HasColumnName("EventType")
                        .HasMaxLength(100);

                    b.Property<byte>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.HasKey("Id");

                    b.HasIndex("ChildTypeId");

                    b.HasIndex("ParentTypeId");

                    b.ToTable("EventPropagationMap", "reporter");
                });

            // Maps reporter.LatestObjectProperty, keyed by (ObjectID, PropKey), so each object
            // holds one row per property key. A value is stored in whichever of Value, IntValue or
            // DateTimeValue fits. No relationships are declared for this entity, so its IDs are
            // not checked against Object or Property.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.LatestObjectProperty", b =>
                {
                    b.Property<int>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<string>("PropKey")
                        .HasColumnName("PropKey")
                        .HasMaxLength(300);

                    b.Property<bool>("Callout")
                        .HasColumnName("Callout");

                    b.Property<int>("CreationId")
                        .HasColumnName("CreationID");

                    b.Property<DateTime?>("DateTimeValue")
                        .HasColumnName("DateTimeValue")
                        .HasColumnType("datetime");

                    b.Property<long?>("IntValue")
                        .HasColumnName("IntValue");

                    b.Property<int>("ModificationId")
                        .HasColumnName("ModificationID");

                    b.Property<byte?>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<int?>("ParentId")
                        .HasColumnName("ParentID");

                    b.Property<byte?>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.Property<int>("PropertyId")
                        .HasColumnName("PropertyID");

                    // HasColumnType spells out nvarchar(max) for Value. In ObjectProperty, the
                    // Value column has no length and gets nvarchar(max) from the provider.
                    b.Property<string>("Value")
                        .HasColumnName("Value")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("ObjectId", "PropKey");

                    // The four single-column named indexes let queries filter by object, object
                    // type, parent or parent type without using the composite key.
                    b.HasIndex("ObjectId")
                        .HasName("IDX_LatestObjectPropertyObjectID");

                    b.HasIndex("ObjectTypeId")
                        .HasName("IDX_LatestObjectPropertyObjType");

                    b.HasIndex("ParentId")
                        .HasName("IDX_LatestObjectPropertyParentID");

                    b.HasIndex("ParentTypeId")
                        .HasName("IDX_LatestObjectPropertyParentType");

                    // The SqlServer:Clustered annotation asks for this PropertyId index to be
                    // built as a clustered index.
                    b.HasIndex("PropertyId")
                        .HasAnnotation("SqlServer:Clustered", true);

                    b.HasIndex("ObjectId", "PropertyId", "ParentId")
                        .HasName("IDX_LatestObjectProperty_ParentToObject");

                    b.HasIndex("ParentId", "Value", "IntValue", "DateTimeValue", "ObjectId", "PropertyId", "PropKey")
                        .HasName("IDX_LatestObjectProperty_ObjectPropertyValue");

                    b.ToTable("LatestObjectProperty", "reporter");
                });

            // Maps reporter.Object. Each object is created by a DbwriterSession (CreationID), and
            // deleting that session cascades to its objects. TypeId is a tinyint foreign key to
            // ObjectType. ObjectKey may hold up to 1024 characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("CreationId")
                        .HasColumnName("CreationID");

                    // DeletionId defaults to -1 in SQL and is generated on add. A new object with
                    // DeletionId null is inserted without the column and stored as -1, so an EF
                    // insert never leaves this column NULL.
                    b.Property<int?>("DeletionId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("DeletionID")
                        .HasDefaultValueSql("((-1))");

                    b.Property<string>("ObjectKey")
                        .HasColumnName("ObjectKey")
                        .HasMaxLength(1024);

                    b.Property<byte>("TypeId")
                        .HasColumnName("TypeID");

                    b.HasKey("Id");

                    b.HasIndex("CreationId");

                    b.HasIndex("TypeId")
                        .HasName("IDX_TypeID");

                    // IX_Object covers (ObjectKey, ID) in that order, so lookups by ObjectKey can
                    // seek on this index and read the ID from it.
                    b.HasIndex("ObjectKey", "Id")
                        .HasName("IX_Object");

                    b.ToTable("Object", "reporter");
                });

            // Maps reporter.ObjectAuditPropertyMap with a caller-supplied ID. Each row ties an
            // audit description (required, up to 100 characters) to an object type. It can also
            // point at a property, because PropertyId is nullable.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectAuditPropertyMap", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("ID");

                    b.Property<string>("ObjectAuditDescription")
                        .IsRequired()
                        .HasColumnName("ObjectAuditDescription")
                        .HasMaxLength(100);

                    b.Property<byte>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<int?>("PropertyId")
                        .HasColumnName("PropertyID");

                    b.HasKey("Id");

                    b.HasIndex("ObjectTypeId");

                    b.HasIndex("PropertyId");

                    b.ToTable("ObjectAuditPropertyMap", "reporter");
                });

            // Maps reporter.ObjectProperty, the property rows of objects. Each row records the
            // DbwriterSession that created it and the one that last modified it, its object and
            // optional parent, both of their types and the Property definition. IsDeleted is a
            // plain bit column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectProperty", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Callout")
                        .HasColumnName("Callout");

                    b.Property<int>("CreationId")
                        .HasColumnName("CreationID");

                    b.Property<DateTime?>("DateTimeValue")
                        .HasColumnName("DateTimeValue")
                        .HasColumnType("datetime");

                    b.Property<long?>("IntValue")
                        .HasColumnName("IntValue");

                    b.Property<bool>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<int>("ModificationId")
                        .HasColumnName("ModificationID");

                    b.Property<int>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<byte?>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<int?>("ParentId")
                        .HasColumnName("ParentID");

                    b.Property<byte?>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.Property<string>("PropKey")
                        .HasColumnName("PropKey")
                        .HasMaxLength(300);

                    b.Property<int>("PropertyId")
                        .HasColumnName("PropertyID");

                    b.Property<string>("Value")
                        .HasColumnName("Value");

                    // The primary key is named PK_ObjectProperties and marked non-clustered. SQL
                    // Server allows one clustered index per table, and that slot goes to
                    // IDX_ModificationID below; making this key clustered would conflict with it.
                    b.HasKey("Id")
                        .HasName("PK_ObjectProperties")
                        .HasAnnotation("SqlServer:Clustered", false);

                    b.HasIndex("CreationId");

                    // Rows are clustered by ModificationID, so rows written by the same
                    // DbwriterSession are stored together on disk.
                    b.HasIndex("ModificationId")
                        .HasName("IDX_ModificationID")
                        .HasAnnotation("SqlServer:Clustered", true);

                    b.HasIndex("ObjectId");

                    b.HasIndex("ObjectTypeId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentTypeId");

                    b.HasIndex("PropertyId");

                    b.HasIndex("Id", "ObjectId", "ParentId", "ObjectTypeId", "ParentTypeId", "IsDeleted")
                        .HasName("IDX_IsDeleted");

                    b.ToTable("ObjectProperty", "reporter");
                });

            // Maps reporter.ObjectType with a caller-supplied byte ID. Many tables key their type
            // columns against it. The property Infrastructure is stored in InfrastructureID.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnName("ID");

                    b.Property<string>("Comments")
                        .HasColumnName("Comments")
                        .HasMaxLength(300);

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<string>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(300);

                    b.Property<int>("GenericType")
                        .HasColumnName("GenericType");

                    b.Property<int>("Infrastructure")
                        .HasColumnName("InfrastructureID");

                    // IsUnicode(false) makes Name a varchar(50). Characters outside the column
                    // collation's code page cannot be stored as given, and SQL Server replaces
                    // them.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(50)
                        .IsUnicode(false);

                    b.Property<bool>("ShowInBusinessView")
                        .HasColumnName("ShowInBusinessView");

                    // Both ShowIn flags use the nullable-bool default pattern: null on insert
                    // stores 1, and an explicit false stores false.
                    b.Property<bool?>("ShowInChangeManagement")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInChangeManagement")
                        .HasDefaultValueSql("((1))");

                    b.Property<bool?>("ShowInRs")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInRS")
                        .HasDefaultValueSql("((1))");

                    b.HasKey("Id");

                    b.ToTable("ObjectType", "reporter");
                });

            // Maps reporter.Property, the definitions that ObjectProperty and LatestObjectProperty
            // rows refer to by PropertyID. It also takes part in the property/object-type and
            // property/group join tables and in the audit map.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Comments")
                        .HasColumnName("Comments")
                        .HasMaxLength(300);

                    // CreatedDate is a non-nullable DateTime with a SQL default and is generated
                    // on add. A value left at default(DateTime) is left out of the INSERT, so the
                    // database default is stored. Writing default(DateTime) itself would fall
                    // outside the datetime column's range.
                    b.Property<DateTime>("CreatedDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("('1753.01.01 00:00:00')");

                    b.Property<string>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(300);

                    b.Property<bool>("IsAggregate")
                        .HasColumnName("IsAggregate");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(255);

                    b.Property<string>("ReportName")
                        .HasColumnName("ReportName")
                        .HasMaxLength(255);

                    b.Property<string>("ReportNameSuffix")
                        .HasColumnName("ReportNameSuffix")
                        .HasMaxLength(255);

                    b.Property<bool?>("ShowInChangeManagement")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInChangeManagement")
                        .HasDefaultValueSql("((1))");

                    b.Property<bool?>("ShowInRs")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInRS")
                        .HasDefaultValueSql("((1))");

                    b.Property<bool?>("ShowInVisio")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInVisio")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ValueType")
                        .HasColumnName("ValueType")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("Property", "reporter");
                });

            // Maps reporter.PropertyGroup. The key column here is lower-case id, so raw SQL must
            // match that spelling when the collation is case-sensitive.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyGroup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("PropertyGroup", "reporter");
                });

            // Maps the join table reporter.PropertyObjectType, which pairs object types with
            // properties. The composite key allows each pair once. The key leads with ObjectType,
            // so the separate index on PropertyId serves lookups and FK checks from the Property
            // side.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyObjectType", b =>
                {
                    b.Property<byte>("ObjectTypeId")
                        .HasColumnName("ObjectType");

                    b.Property<int>("PropertyId")
                        .HasColumnName("Property");

                    b.HasKey("ObjectTypeId", "PropertyId");

                    b.HasIndex("PropertyId");

                    b.ToTable("PropertyObjectType", "reporter");
                });

            // Maps the join table reporter.PropertyPropertyGroup in the same way: one row per
            // group/property pair, with an extra index on PropertyId because the key leads with
            // PropertyGroup.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyPropertyGroup", b =>
                {
                    b.Property<int>("PropertyGroupId")
                        .HasColumnName("PropertyGroup");

                    b.Property<int>("PropertyId")
                        .HasColumnName("Property");

                    b.HasKey("PropertyGroupId", "PropertyId");

                    b.HasIndex("PropertyId");

                    b.ToTable("PropertyPropertyGroup", "reporter");
                });

            // Maps reporter.RootObjectVisibility, a table whose only column is an Object ID. The
            // key is also the foreign key, so a row can exist only for an existing object, and at
            // most once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
                {
                    b.Property<int>("ObjectId")
                        .HasColumnName("Object");

                    b.HasKey("ObjectId");

                    b.ToTable("RootObjectVisibility", "reporter");
                });

            // Maps reporter.UITreeCache, keyed by (ChainID, ObjectID). ParentID optionally names
            // another Object. ChainID is not a foreign key in this model.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.UitreeCache", b =>
                {
                    b.Property<int>("ChainId")
                        .HasColumnName("ChainID");

                    b.Property<int>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<int?>("ParentId")
                        .HasColumnName("ParentID");

                    b.HasKey("ChainId", "ObjectId");

                    b.HasIndex("ObjectId");

                    b.HasIndex("ParentId");

                    b.ToTable("UITreeCache", "reporter");
                });

            // Maps reporter.VISessionTree, keyed by (ObjectID, ObjectTypeID), with parent fields,
            // a Level and two path strings. No relationships are declared for it, so none of its
            // IDs are checked against other tables.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ViSessionTree", b =>
                {
                    b.Property<int>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<byte>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<short>("Level")
                        .HasColumnName("Level");

                    // ObjectPath and TypePath are varchar(4000), a non-Unicode column, so a path
                    // longer than 4000 characters fails on save.
                    b.Property<string>("ObjectPath")
                        .HasColumnName("ObjectPath")
                        .HasMaxLength(4000)
                        .IsUnicode(false);

                    b.Property<int>("ParentId")
                        .HasColumnName("ParentID");

                    b.Property<int>("ParentObjectId")
                        .HasColumnName("ParentObjectID");

                    b.Property<byte>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.Property<string>("TypePath")
                        .HasColumnName("TypePath")
                        .HasMaxLength(4000)
                        .IsUnicode(false);

                    b.Property<int?>("VcrootId")
                        .HasColumnName("VCRootID");

                    b.HasKey("ObjectId", "ObjectTypeId");

                    // IX_ObjectID is marked clustered, so rows are physically ordered by ObjectID
                    // alone. The composite primary key does not take the clustered slot.
                    b.HasIndex("ObjectId")
                        .HasName("IX_ObjectID")
                        .HasAnnotation("SqlServer:Clustered", true);

                    b.HasIndex("ObjectId", "ParentId", "ObjectTypeId")
                        .HasName("IX_ObjectTypeID");

                    b.ToTable("VISessionTree", "reporter");
                });

            // Maps reporter.ResolvedPermissions with the key on SID (up to 184 characters). The
            // three object-related IDs are nullable longs. The named index on (SID, ObjectID)
            // serves lookups by SID and object.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.ResolvedPermission", b =>
                {
                    b.Property<string>("Sid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SID")
                        .HasMaxLength(184);

                    b.Property<int?>("AccessLevel")
                        .HasColumnName("AccessLevel");

                    b.Property<long?>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<long?>("TechParentId")
                        .HasColumnName("TechParentId");

                    b.Property<long?>("VcdParentId")
                        .HasColumnName("VcdParentId");

                    b.HasKey("Sid");

                    b.HasIndex("Sid", "ObjectId")
                        .HasName("IX_ResolvedPermissions");

                    b.ToTable("ResolvedPermissions", "reporter");
                });

            // Maps reporter.ResolvedPermissionsBuffer with the same columns and key as
            // ResolvedPermissions, but without the (SID, ObjectID) index.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.ResolvedPermissionsBuffer", b =>
                {
                    b.Property<string>("Sid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SID")
                        .HasMaxLength(184);

                    b.Property<int?>("AccessLevel")
                        .HasColumnName("AccessLevel");

                    b.Property<long?>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<long?>("TechParentId")
                        .HasColumnName("TechParentId");

                    b.Property<long?>("VcdParentId")
                        .HasColumnName("VcdParentId");

                    b.HasKey("Sid");

                    b.ToTable("ResolvedPermissionsBuffer", "reporter");
                });

            // Maps reporter.UserChain with a caller-supplied ID and a required Name of up to 256
            // characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserChain", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("ID");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(256);

                    b.HasKey("Id");

                    b.ToTable("UserChain", "reporter");
                });

            // Maps reporter.WebApiTickets. No column names are given, so columns take the property
            // names. The Guid key has no identity annotation: EF creates the GUID on the client
            // when a new ticket is added. The DateTimeOffset properties become datetimeoffset
            // columns.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTimeOffset?>("Expires");

                    b.Property<DateTimeOffset>("Issued");

                    b.Property<string>("Name");

                    b.Property<bool>("Persistent");

                    b.Property<bool>("RefreshOnce");

                    b.Property<Guid?>("RefreshToken");

                    b.Property<DateTimeOffset?>("RefreshTokenExpires");

                    b.Property<bool>("RememberMe");

                    b.Property<int?>("UserId");

                    b.HasKey("Id");

                    // A non-unique index on RefreshToken, filtered to non-null values. Tickets
                    // without a refresh token stay out of the index, and lookups by token can
                    // seek. Nothing here stops two tickets from sharing a token.
                    b.HasIndex("RefreshToken")
                        .HasFilter("[RefreshToken] IS NOT NULL");

                    b.HasIndex("UserId");

                    b.ToTable("WebApiTickets", "reporter");
                });

            // Maps reporter.DBWriterSession. The unique index on TaskSession gives each task
            // session at most one writer session. Objects, object properties and video report data
            // all reference this table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("TaskSessionId")
                        .HasColumnName("TaskSession");

                    b.HasKey("Id");

                    b.HasIndex("TaskSessionId")
                        .IsUnique();

                    b.ToTable("DBWriterSession", "reporter");
                });

            // Maps reporter.ReportCache_Audit_Users, whose rows are pairs of strings keyed by (ID,
            // Initiator). Both key parts are non-null, and each pair may appear once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheAuditUser", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnName("ID")
                        .HasMaxLength(512);

                    b.Property<string>("Initiator")
                        .HasColumnName("Initiator")
                        .HasMaxLength(512);

                    b.HasKey("Id", "Initiator");

                    b.ToTable("ReportCache_Audit_Users", "reporter");
                });

            // Same shape as the audit users table: a (ID, Initiator) pair key with 512-character
            // strings, stored in ReportCache_BackupJobChangeTracking_Users.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheBackupJobChangeTrackingUser", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnName("ID")
                        .HasMaxLength(512);

                    b.Property<string>("Initiator")
                        .HasColumnName("Initiator")
                        .HasMaxLength(512);

                    b.HasKey("Id", "Initiator");

                    b.ToTable("ReportCache_BackupJobChangeTracking_Users", "reporter");
                });

            // Same pair key again, stored in ReportCache_BackupRestoreSession_Users. No
            // relationships are declared for any of these three tables.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheBackupRestoreSessionUser", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnName("ID")
                        .HasMaxLength(512);

                    b.Property<string>("Initiator")
                        .HasColumnName("Initiator")
                        .HasMaxLength(512);

                    b.HasKey("Id", "Initiator");

                    b.ToTable("ReportCache_BackupRestoreSession_Users", "reporter");
                });

            // Maps reporter.ReportPublicAccess with the same rules as DashboardPublicAccess. Each
            // report and each user appear in at most one row. Non-null ticket GUIDs are unique,
            // while any number of rows may lack a ticket.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<Guid?>("AccessTokenId")
                        .HasColumnName("AccessTokenId");

                    b.Property<int>("ReportId")
                        .HasColumnName("ReportId");

                    b.Property<int>("UserId")
                        .HasColumnName("UserId");

                    b.HasKey("Id");

                    b.HasIndex("AccessTokenId")
                        .IsUnique()
                        .HasFilter("[AccessTokenId] IS NOT NULL");

                    b.HasIndex("ReportId")
                        .IsUnique();

                    b.HasIndex("UserId")
                        .IsUnique();

                    b.HasIndex("ReportId", "UserId")
                        .IsUnique();

                    b.ToTable("ReportPublicAccess", "reporter");
                });

            // Maps reporter.ReporterMonitorMapping. It pairs an int reporter object ID with a long
            // monitor object ID, so each pair can appear once. The unique index repeats the pair
            // in reverse order so that lookups by monitor ID can seek.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReporterMonitorMapping", b =>
                {
                    b.Property<int>("ReporterObjectId")
                        .HasColumnName("ReporterObjectID");

                    b.Property<long>("MonitorObjectId")
                        .HasColumnName("MonitorObjectID");

                    b.HasKey("ReporterObjectId", "MonitorObjectId");

                    b.HasIndex("MonitorObjectId", "ReporterObjectId")
                        .IsUnique()
                        .HasName("IX_ReporterMonitorMapping");

                    b.ToTable("ReporterMonitorMapping", "reporter");
                });

            // Maps reporter.rs_Folder, a tree through the nullable Parent column. Folders may
            // belong to a user and may be marked IsSystem. TenantSID is an optional string of up
            // to 300 characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsSystem")
                        .HasColumnName("IsSystem");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(400);

                    b.Property<bool?>("OverwriteChildSchedule")
                        .HasColumnName("OverwriteChildSchedule");

                    b.Property<int?>("ParentId")
                        .HasColumnName("Parent");

                    b.Property<string>("TenantSid")
                        .HasColumnName("TenantSID")
                        .HasMaxLength(300);

                    b.Property<int?>("UserId")
                        .HasColumnName("User");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.HasIndex("UserId");

                    // The filtered unique index stops duplicate (Name, Parent, User, IsSystem)
                    // rows only where both Parent and User are set. Two sibling folders named
                    // "Sales" with the same parent and user are rejected. Two top-level folders
                    // named "Sales" with Parent NULL are both accepted.
                    b.HasIndex("Name", "ParentId", "UserId", "IsSystem")
                        .IsUnique()
                        .HasName("UniqueKey_rs_Folder")
                        .HasFilter("[Parent] IS NOT NULL AND [User] IS NOT NULL");

                    b.ToTable("rs_Folder", "reporter");
                });

            // Maps reporter.rs_Report. A report must have an RsReportDefinition; its folder,
            // owning report and user are optional. Deleting the definition cascades to its
            // reports, while deleting a folder or owning report does not.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Author")
                        .HasColumnName("Author")
                        .HasMaxLength(200);

                    b.Property<string>("Definition")
                        .HasColumnName("Definition");

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<string>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(1024);

                    b.Property<string>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(200);

                    // ParentId is stored in the column rs_ReportOwner, which points back at
                    // rs_Report to form an owner chain.
                    b.Property<int?>("ParentId")
                        .HasColumnName("rs_ReportOwner");

                    b.Property<bool>("Publish")
                        .HasColumnName("Publish");

                    b.Property<int?>("RsFolderId")
                        .HasColumnName("rs_Folder");

                    b.Property<int>("RsReportDefinitionId")
                        .HasColumnName("rs_ReportDefinition");

                    // This is a string report identifier stored in ReportID. It is separate from
                    // the integer identity key stored in ID.
                    b.Property<string>("RsReportId")
                        .HasColumnName("ReportID")
                        .HasMaxLength(200);

                    b.Property<string>("SampleSignature")
                        .HasColumnName("SampleSignature")
                        .HasMaxLength(1024);

                    b.Property<string>("Sid")
                        .HasColumnName("SID")
                        .HasMaxLength(160);

                    // UserId has no column name, so the column is UserId, unlike the User column
                    // that RsFolder and DashboardWidget use.
                    b.Property<int?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.HasIndex("RsFolderId");

                    b.HasIndex("RsReportDefinitionId");

                    b.HasIndex("UserId");

                    b.ToTable("rs_Report", "reporter");
                });

            // Maps reporter.rs_ReportDefinition. Its ID has no value generation because it is also
            // the foreign key to ExtensionItem: a definition is inserted with the ID of an
            // existing item, and it is deleted along with that item. RsReportDefinitionOwnerId
            // forms an optional owner chain.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("ID");

                    // CustomChart and EnableUicache both follow the nullable-bool default pattern:
                    // null on insert stores 1. Infrastructure below stores 2 when left at 0.
                    b.Property<bool?>("CustomChart")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("CustomChart")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("Definition")
                        .IsRequired()
                        .HasColumnName("Definition");

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<string>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(500);

                    b.Property<string>("DisplayName")
                        .IsRequired()
                        .HasColumnName("DisplayName")
                        .HasMaxLength(300);

                    b.Property<bool?>("EnableUicache")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("EnableUICache")
                        .HasDefaultValueSql("((1))");

                    b.Property<int>("Infrastructure")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Infrastructure")
                        .HasDefaultValueSql("((2))");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<byte>("ReportType")
                        .HasColumnName("ReportType");

                    b.Property<int?>("RsReportDefinitionOwnerId")
                        .HasColumnName("rs_ReportDefinitionOwner");

                    b.Property<string>("State")
                        .HasColumnName("State")
                        .HasMaxLength(300);

                    b.Property<string>("Uid")
                        .HasColumnName("UID")
                        .HasMaxLength(100);

                    b.Property<bool>("Visible")
                        .HasColumnName("Visible");

                    b.HasKey("Id");

                    b.HasIndex("RsReportDefinitionOwnerId");

                    b.ToTable("rs_ReportDefinition", "reporter");
                });

            // Maps reporter.rs_ReportHistory, keyed by (Date, rs_Report). Date is a datetime, so
            // two history entries for the same report whose times round to the same datetime value
            // collide on the key. UserBy is required. ReportTemplate is a plain nullable int.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
                {
                    b.Property<DateTime>("Date")
                        .HasColumnName("Date")
                        .HasColumnType("datetime");

                    b.Property<int?>("RsReportId")
                        .HasColumnName("rs_Report");

                    b.Property<int?>("ReportTemplate")
                        .HasColumnName("ReportTemplate");

                    b.Property<string>("UserBy")
                        .IsRequired()
                        .HasColumnName("UserBy")
                        .HasMaxLength(200);

                    b.HasKey("Date", "RsReportId");

                    b.HasIndex("RsReportId");

                    b.ToTable("rs_ReportHistory", "reporter");
                });

            // Maps reporter.rs_ReportParameterValue with an identity key. No unique index covers
            // (report, parameter), so the model allows several values for the same parameter of
            // one report. Deleting either the report or the parameter removes the values.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("AdditionalValue")
                        .HasColumnName("AdditionalValue");

                    b.Property<int>("ExtensionItemParameterId")
                        .HasColumnName("ExtensionItemParameter");

                    b.Property<int>("RsReportId")
                        .HasColumnName("rs_Report");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasColumnName("Value");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionItemParameterId");

                    b.HasIndex("RsReportId");

                    b.ToTable("rs_ReportParameterValue", "reporter");
                });

            // Maps the join table reporter.rs_ReportTag, which pairs tags with report definitions
            // under the primary key name PK_ReportTag. The key leads with ReportTagList, so the
            // index on rs_ReportDefinition serves lookups from the definition side.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
                {
                    b.Property<int>("ReportTagListId")
                        .HasColumnName("ReportTagList");

                    b.Property<int>("RsReportDefinitionId")
                        .HasColumnName("rs_ReportDefinition");

                    b.HasKey("ReportTagListId", "RsReportDefinitionId")
                        .HasName("PK_ReportTag");

                    b.HasIndex("RsReportDefinitionId");

                    b.ToTable("rs_ReportTag", "reporter");
                });

            // Maps reporter.rs_ReportTagList. Tag is required and may hold up to 2048 characters.
            // No unique index exists, so the same tag text can be stored more than once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTagList", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Tag")
                        .IsRequired()
                        .HasColumnName("Tag")
                        .HasMaxLength(2048);

                    b.HasKey("Id");

                    b.ToTable("rs_ReportTagList", "reporter");
                });

            // Maps reporter.VideoReportData, keyed by (SessionID, HostID): one row per host per
            // writer session. HostID and ClusterID reference Object rows, and SessionID references
            // DBWriterSession. Capacity is a bigint.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.VideoReportData", b =>
                {
                    b.Property<int>("SessionId")
                        .HasColumnName("SessionID");

                    b.Property<int>("HostId")
                        .HasColumnName("HostID");

                    b.Property<long>("Capacity")
                        .HasColumnName("Capacity");

                    b.Property<int?>("ClusterId")
                        .HasColumnName("ClusterID");

                    b.Property<int>("VmsCount")
                        .HasColumnName("VMsCount");

                    b.HasKey("SessionId", "HostId");

                    b.HasIndex("ClusterId");

                    b.HasIndex("HostId");

                    b.ToTable("VideoReportData", "reporter");
                });

            // Maps reporter.ResourceLibrary, which stores files as required varbinary(max) Data
            // with a required Filename. Dashboard images, widget and parameter-type CSS, source
            // code and preview images all point here. ResourceTypeId is a required tinyint foreign
            // key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnName("Data");

                    b.Property<DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<int?>("ExtensionModuleId")
                        .HasColumnName("ExtensionModule");

                    b.Property<string>("Filename")
                        .IsRequired()
                        .HasColumnName("Filename")
                        .HasMaxLength(1024);

                    b.Property<byte>("ResourceTypeId")
                        .HasColumnName("ResourceType");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("ResourceLibrary", "reporter");
                });

            // Maps reporter.ResourceType with a caller-supplied byte ID. The property Mimetype is
            // stored in MIMEType. Both strings are required.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceType", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnName("ID");

                    b.Property<string>("Mimetype")
                        .IsRequired()
                        .HasColumnName("MIMEType")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ResourceType", "reporter");
                });

            // Maps reporter.Task, the principal for sessions and for each kind of task container.
            // Here Deleted is a bool stored in IsDeleted, not a timestamp, and TaskName is stored
            // in Name.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate");

                    b.Property<bool>("Deleted")
                        .HasColumnName("IsDeleted");

                    b.Property<string>("Description")
                        .HasColumnName("Description");

                    b.Property<DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate");

                    // The constant default is the four-character text null, not a SQL NULL. A row
                    // inserted without ScheduleSettings therefore holds that text, and code
                    // reading the column must treat it like an empty setting.
                    b.Property<string>("ScheduleSettings")
                        .HasColumnName("ScheduleSettings")
                        .HasDefaultValue("null");

                    b.Property<string>("TaskName")
                        .HasColumnName("Name");

                    b.Property<int>("TaskType")
                        .HasColumnName("TaskType");

                    b.HasKey("Id");

                    b.ToTable("Task", "reporter");
                });

            // Maps reporter.TaskSession. Each session belongs to a task and may have a parent
            // session. Progress and Status are byte-sized, and Status is stored in StatusID.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("EndDate")
                        .HasColumnName("EndDate");

                    b.Property<bool>("IsCommited")
                        .HasColumnName("IsCommited");

                    b.Property<bool>("Manually")
                        .HasColumnName("Manually");

                    b.Property<int?>("ParentSessionId")
                        .HasColumnName("ParentSessionID");

                    // Progress is a tinyint, so it holds values from 0 to 255.
                    b.Property<byte>("Progress")
                        .HasColumnName("Progress");

                    b.Property<DateTime?>("StartDate")
                        .HasColumnName("StartDate");

                    b.Property<byte>("Status")
                        .HasColumnName("StatusID");

                    b.Property<int>("TaskId")
                        .HasColumnName("TaskID");

                    b.Property<bool>("Visible")
                        .HasColumnName("Visible");

                    b.HasKey("Id");

                    b.HasIndex("ParentSessionId");

                    b.HasIndex("TaskId");

                    b.ToTable("TaskSession", "reporter");
                });

            // Maps reporter.SessionLog, the timestamped detail entries of a task session. Rows are
            // deleted along with their session.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Details")
                        .HasColumnName("Details");

                    b.Property<DateTime?>("LogDateTime")
                        .HasColumnName("LogDateTime");

                    b.Property<int>("SessionId")
                        .HasColumnName("SessionID");

                    b.HasKey("Id");

                    b.HasIndex("SessionId");

                    b.ToTable("SessionLog", "reporter");
                });

            // Maps reporter.LicenseReport with a caller-supplied ID. It holds a datetime
            // CreationDate and three optional varbinary(max) copies of the report.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicenseReport", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("ID");

                    b.Property<DateTime>("CreationDate")
                        .HasColumnName("CreationDate")
                        .HasColumnType("datetime");

                    b.Property<byte[]>("ReportCsv")
                        .HasColumnName("ReportCSV");

                    b.Property<byte[]>("ReportExcel")
                        .HasColumnName("ReportEXCEL");

                    b.Property<byte[]>("ReportPdf")
                        .HasColumnName("ReportPDF");

                    b.HasKey("Id");

                    b.ToTable("LicenseReport", "reporter");
                });

            // Maps reporter.LicensedHost. Cpucount is a tinyint (0 to 255), and Name and ObjectKey
            // are required strings of up to 300 characters. LicensedHyperVhost below has the same
            // shape in its own table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHost", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<byte>("Cpucount")
                        .HasColumnName("CPUCount");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<string>("ObjectKey")
                        .IsRequired()
                        .HasColumnName("ObjectKey")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("LicensedHost", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHyperVhost", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<byte>("Cpucount")
                        .HasColumnName("CPUCount");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<string>("ObjectKey")
                        .IsRequired()
                        .HasColumnName("ObjectKey")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("LicensedHyperVHost", "reporter");
                });

            // Maps reporter.NotificationSettings: a master NotificationIsOn bit plus three
            // nullable per-outcome flags, each of which can be true, false or NULL.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.NotificationSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("NotificationIsOn")
                        .HasColumnName("NotificationIsOn");

                    b.Property<bool?>("OnFailure")
                        .HasColumnName("OnFailure");

                    b.Property<bool?>("OnSuccess")
                        .HasColumnName("OnSuccess");

                    b.Property<bool?>("OnWarning")
                        .HasColumnName("OnWarning");

                    b.HasKey("Id");

                    b.ToTable("NotificationSettings", "reporter");
                });

            // Maps reporter.ServerSettings. Id has no column name, so the column is Id. Most of
            // the remaining columns hold the Ssrs-prefixed settings plus custom report header
            // data.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServerSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("BusinessViewEnabled")
                        .HasColumnName("BusinessViewEnabled");

                    b.Property<byte[]>("CustomReportHeader")
                        .HasColumnName("CustomReportHeader");

                    b.Property<string>("CustomReportHeaderName")
                        .HasColumnName("CustomReportHeaderName")
                        .HasMaxLength(1024);

                    b.Property<DateTime?>("LastCheckForUpdates")
                        .HasColumnName("LastCheckForUpdates")
                        .HasColumnType("datetime");

                    b.Property<int?>("LogoAlign")
                        .HasColumnName("LogoAlign");

                    b.Property<string>("ReportViewerUri")
                        .HasColumnName("ReportViewerUri")
                        .HasMaxLength(2048);

                    b.Property<string>("ScheduleKey")
                        .HasColumnName("ScheduleKey")
                        .HasMaxLength(50);

                    b.Property<int>("SizeMeasureValues")
                        .HasColumnName("SizeMeasureValues");

                    b.Property<string>("SsrsconnectionString")
                        .HasColumnName("SSRSConnectionString");

                    b.Property<string>("Ssrsedition")
                        .HasColumnName("SSRSEdition")
                        .HasMaxLength(50);

                    b.Property<bool>("Ssrsenabled")
                        .HasColumnName("SSRSEnabled");

                    b.Property<string>("SsrsidentityPassword")
                        .HasColumnName("SSRSIdentityPassword")
                        .HasMaxLength(1024)
                        .HasDefaultValue("");

                    b.Property<string>("SsrsidentityUserName")
                        .HasColumnName("SSRSIdentityUserName")
                        .HasMaxLength(1024);

                    // SsrssnapshotMaxSizeMb defaults to 10 and is generated on add. A new row left
                    // at 0 is inserted without the column and stores 10.
                    b.Property<int>("SsrssnapshotMaxSizeMb")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SSRSSnapshotMaxSizeMB")
                        .HasDefaultValueSql("((10))");

                    b.Property<int?>("Ssrstimeout")
                        .HasColumnName("SSRSTimeout");

                    b.Property<bool>("Ssrsupdate")
                        .HasColumnName("SSRSUpdate");

                    b.Property<string>("Ssrsuri")
                        .HasColumnName("SSRSUri")
                        .HasMaxLength(500);

                    b.Property<bool?>("SsrsuseBaseIdentity")
                        .HasColumnName("SSRSUseBaseIdentity");

                    b.HasKey("Id");

                    b.ToTable("ServerSettings", "reporter");
                });

            // Maps reporter.ServiceState, one row per service with its display name, log path,
            // machine name and version.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServiceState", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("LastUpdate")
                        .HasColumnName("LastUpdate")
                        .HasColumnType("datetime");

                    b.Property<string>("LogPath")
                        .HasColumnName("LogPath")
                        .HasMaxLength(255);

                    b.Property<string>("MachineName")
                        .HasColumnName("MachineName")
                        .HasMaxLength(100);

                    b.Property<string>("Version")
                        .HasColumnName("Version")
                        .HasMaxLength(50);

                    // WaitThreshold is a nullable int with a SQL default of 10000. Null on insert
                    // leaves the column out, so the row gets 10000; NULL can only be stored later
                    // by an update.
                    b.Property<int?>("WaitThreshold")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("WaitThreshold")
                        .HasDefaultValueSql("((10000))");

                    b.HasKey("Id");

                    b.ToTable("ServiceState", "reporter");
                });

            // Maps reporter.TaskContainerBackup. The unique index on Task makes it a one-to-one
            // extension of a Task row, and it is deleted along with that task. Login, Server and
            // Password are required.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerBackup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<int>("Port")
                        .HasColumnName("Port");

                    b.Property<long?>("RootId")
                        .HasColumnName("RootId");

                    b.Property<string>("RootObjectKey")
                        .HasColumnName("RootObjectKey")
                        .HasMaxLength(300);

                    b.Property<string>("RootObjectMoRef")
                        .HasColumnName("RootObjectMoRef")
                        .HasMaxLength(300);

                    b.Property<string>("RootObjectName")
                        .HasColumnName("RootObjectName")
                        .HasMaxLength(255);

                    b.Property<int>("RootType")
                        .HasColumnName("RootType");

                    b.Property<string>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<int>("TaskId")
                        .HasColumnName("Task");

                    b.Property<bool?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.Property<bool>("UseSsl")
                        .HasColumnName("UseSSL");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.ToTable("TaskContainerBackup", "reporter");
                });

            // Maps reporter.TaskContainerHyperV in the same one-to-one form. It adds a required
            // ApiVersion with no default, so every insert must set it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("ApiVersion")
                        .IsRequired()
                        .HasColumnName("ApiVersion")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<int>("Port")
                        .HasColumnName("Port");

                    b.Property<string>("RootObjectKey")
                        .HasColumnName("RootObjectKey")
                        .HasMaxLength(300);

                    b.Property<string>("RootObjectMoRef")
                        .HasColumnName("RootObjectMoRef")
                        .HasMaxLength(300);

                    b.Property<string>("RootObjectName")
                        .HasColumnName("RootObjectName")
                        .HasMaxLength(255);

                    b.Property<int>("RootType")
                        .HasColumnName("RootType");

                    b.Property<string>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<int>("TaskId")
                        .HasColumnName("Task");

                    b.Property<bool?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.Property<bool>("UseSsl")
                        .HasColumnName("UseSSL");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.ToTable("TaskContainerHyperV", "reporter");
                });

            // Maps reporter.TaskContainerReporting. No column names are given, so columns match
            // the property names. EmailSettings and ReportSettings default to the text null. Each
            // container belongs to one task and one report.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("EmailSettings")
                        .HasDefaultValue("null");

                    b.Property<int>("ReportId");

                    b.Property<string>("ReportSettings")
                        .HasDefaultValue("null");

                    b.Property<int>("TaskId");

                    b.Property<int?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("ReportId");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.HasIndex("UserId");

                    b.ToTable("TaskContainerReporting", "reporter");
                });

            // Maps reporter.TaskContainerReportingDashboard, the same layout as
            // TaskContainerReporting but pointing at a Dashboard. The unique TaskId index keeps it
            // one-to-one with its task.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("DashboardId");

                    b.Property<string>("EmailSettings")
                        .HasDefaultValue("null");

                    b.Property<string>("ReportSettings")
                        .HasDefaultValue("null");

                    b.Property<int>("TaskId");

                    b.Property<int?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("DashboardId");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.HasIndex("UserId");

                    b.ToTable("TaskContainerReportingDashboard", "reporter");
                });

            // Maps reporter.TaskContainerReportingFolder, the same layout again but pointing at an
            // RsFolder through FolderId.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("EmailSettings")
                        .HasDefaultValue("null");

                    b.Property<int>("FolderId");

                    b.Property<string>("ReportSettings")
                        .HasDefaultValue("null");

                    b.Property<int>("TaskId");

                    b.Property<int?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("FolderId");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.HasIndex("UserId");

                    b.ToTable("TaskContainerReportingFolder", "reporter");
                });

            // Maps reporter.TaskContainerVCloud, one-to-one with a task. Unlike the other
            // connection containers, it has no Port or UseSsl column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<string>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<int>("TaskId")
                        .HasColumnName("Task");

                    b.Property<bool?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.ToTable("TaskContainerVCloud", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")

                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // ApiVersion is required but has a SQL default and is generated on add. Null
                    // on insert leaves the column out and stores the default literal instead of
                    // failing the NOT NULL rule.
                    b.Property<string>("ApiVersion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ApiVersion")
                        .HasDefaultValueSql("('2.0')")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<string>("InstanceUuid")
                        .HasColumnName("InstanceUuid")
                        .HasMaxLength(38);

                    b.Property<bool>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<bool>("IsRoot")
                        .HasColumnName("IsRoot");

                    // IsVirtualCenter uses the nullable-bool default pattern: null on insert
                    // stores 1.
                    b.Property<bool?>("IsVirtualCenter")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("IsVirtualCenter")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<int>("Port")
                        .HasColumnName("Port");

                    // The proxy fields are all optional. ProxyType is a nullable tinyint and
                    // ProxyPort a nullable int, so a container without a proxy stores NULL in
                    // each.
                    b.Property<string>("ProxyAddress")
                        .HasColumnName("ProxyAddress")
                        .HasMaxLength(255);

                    b.Property<string>("ProxyLogin")
                        .HasColumnName("ProxyLogin")
                        .HasMaxLength(50);

                    b.Property<string>("ProxyPassword")
                        .HasColumnName("ProxyPassword")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<int?>("ProxyPort")
                        .HasColumnName("ProxyPort");

                    b.Property<byte?>("ProxyType")
                        .HasColumnName("ProxyType");

                    b.Property<string>("RootObjectKey")
                        .HasColumnName("RootObjectKey")
                        .HasMaxLength(300);

                    b.Property<string>("RootObjectMoRef")
                        .HasColumnName("RootObjectMoRef")
                        .HasMaxLength(300);

                    b.Property<string>("RootObjectName")
                        .HasColumnName("RootObjectName")
                        .HasMaxLength(255);

                    b.Property<string>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<int>("TaskId")
                        .HasColumnName("Task");

                    b.Property<bool?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.Property<bool>("UseSsl")
                        .HasColumnName("UseSSL");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    // The EvteTo container maps to the plain table name "TaskContainer", while the
                    // other container types carry a suffix.
                    b.ToTable("TaskContainer", "reporter");
                });

            // The relationship pass starts here. Dashboard has two separate links to
            // DashboardImage, told apart by their navigation names and foreign key columns.
            // Neither declares an OnDelete, so deleting an image is not declared to cascade to
            // dashboards.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "DashboardImageHover")
                        .WithMany("DashboardDashboardImageHovers")
                        .HasForeignKey("DashboardImageHoverId")
                        .HasConstraintName("FK_Dashboard_DashboardImageHover");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "DashboardImage")
                        .WithMany("DashboardDashboardImages")
                        .HasForeignKey("DashboardImageId")
                        .HasConstraintName("FK_Dashboard_DashboardImage");
                });

            // A one-to-one link where the dependent's key is also its foreign key. HasForeignKey
            // names the dependent type, because in a one-to-one EF cannot otherwise tell which
            // side holds the key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "ResourceLibrary")
                        .WithOne("DashboardImage")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "ResourceLibraryId")
                        .HasConstraintName("FK_DashboardImage_ResourceLibrary");
                });

            // A public-access row links one-to-one to a ticket, a dashboard and a user. Deleting
            // the dashboard or the user deletes the row. Deleting a ticket is not declared to
            // cascade, and AccessTokenId may also be null from the start.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", "Ticket")
                        .WithOne("DashboardPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "AccessTokenId");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                        .WithOne("PublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "DashboardId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithOne("DashboardPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "UserId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A widget refers to its dashboard, an optional extension widget, an optional report
            // and an optional user. None of these relationships cascade, so deleting any of the
            // principals is not declared to remove widgets.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                        .WithMany("DashboardWidgets")
                        .HasForeignKey("DashboardId")
                        .HasConstraintName("FK_DashboardWidget_Dashboard");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", "ExtensionItemWidget")
                        .WithMany("DashboardWidgets")
                        .HasForeignKey("ExtensionItemWidgetId")
                        .HasConstraintName("FK_DashboardWidget_ExtensionItemWidget");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                        .WithMany("DashboardWidgets")
                        .HasForeignKey("ReportId")
                        .HasConstraintName("FK_DashboardWidget_rs_Report");

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("DashboardWidgets")
                        .HasForeignKey("UserId")
                        .HasConstraintName("FK_DashboardWidget_User");
                });

            // Deleting a widget deletes its data fields.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                        .WithMany("DashboardWidgetDataFields")
                        .HasForeignKey("DashboardWidgetId")
                        .HasConstraintName("FK_DashboardWidgetDataField_DashboardWidget")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // No constraint name is given, so EF derives one from the table, principal and column
            // names. Deleting a widget deletes its layouts.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                        .WithMany("DashboardWidgetLayouts")
                        .HasForeignKey("WidgetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Neither link cascades. The second constraint name contains dots and must be
            // bracketed in hand-written SQL.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetParameterValue", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                        .WithMany("DashboardWidgetParameterValues")
                        .HasForeignKey("DashboardWidgetId")
                        .HasConstraintName("FK_DashboardWidgetParameterValue_DashboardWidget");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", "ExtensionItemParameter")
                        .WithMany("DashboardWidgetParameterValues")
                        .HasForeignKey("ExtensionItemParameterId")
                        .HasConstraintName("FK_reporter.DashboardWidgetParameterValue_reporter.ExtensionItemParameter_ExtensionItemParameter");
                });

            // Deleting a project state cascades to its projects, and from each project to its
            // items and calculation result. For example, deleting state 2 removes every project in
            // that state together with all their items.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", "ProjectState")
                        .WithMany("Projects")
                        .HasForeignKey("ProjectStateId")
                        .HasConstraintName("FK_utbl_CP_Project_utbl_CP_ProjectState")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A calculation result is deleted along with its state row or its project. Its
            // ProjectId key makes the link to DeploymentProject one-to-one.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", "CalculationState")
                        .WithMany("CalculationResults")
                        .HasForeignKey("CalculationStateId")
                        .HasConstraintName("DF__utbl_CP_P__CalcS__2E9BCA86")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                        .WithOne("CalculationResult")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", "ProjectId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Each of the three links cascades. Deleting a project, an action type or an item type
            // removes the items that reference it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                        .WithMany("ProjectItems")
                        .HasForeignKey("ProjectId")
                        .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_Project")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", "ItemActionType")
                        .WithMany("ProjectItems")
                        .HasForeignKey("ProjectItemActionTypeId")
                        .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemActionType")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", "ItemType")
                        .WithMany("ProjectItems")
                        .HasForeignKey("ProjectItemTypeId")
                        .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemType")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // An item must belong to a module, but deleting a module is not declared to cascade to
            // its items.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                        .WithMany("ExtensionItems")
                        .HasForeignKey("ExtensionModuleId")
                        .HasConstraintName("FK_ExtensionItem_ExtensionModule");
                });

            // WithMany() without a name means ExtensionItemWidgetDataSource has no collection
            // navigation back to parameters. Parameters still reference their item and type
            // without cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", "DataSource")
                        .WithMany()
                        .HasForeignKey("DataSourceId");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithMany("ExtensionItemParameters")
                        .HasForeignKey("ExtensionItemId")
                        .HasConstraintName("FK_ExtensionItemParameter_ExtensionItem");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", "ExtensionParameterType")
                        .WithMany("ExtensionItemParameters")
                        .HasForeignKey("ExtensionParameterTypeId")
                        .HasConstraintName("FK_ExtensionItemParameter_ExtensionParameterType");
                });

            // Deleting an ExtensionItem deletes its ExtensionItemProperty rows. For example, an
            // item with three properties loses all three when it is deleted, and no orphaned
            // properties remain.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemProperty", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithMany("ExtensionItemProperties")
                        .HasForeignKey("ExtensionItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A widget has three separate links into ResourceLibrary, told apart by navigation
            // names. The ExtensionItem link is one-to-one with SetNull: deleting the item sets the
            // widget's ExtensionItem to NULL. The filtered unique index then allows several such
            // detached widgets.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                        .WithMany("ExtensionItemWidgetCsses")
                        .HasForeignKey("CssId")
                        .HasConstraintName("FK_ExtensionItemWidget_CSS");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithOne("ExtensionItemWidget")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", "ExtensionItemId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "PreviewImage")
                        .WithMany("ExtensionItemWidgetPreviewImages")
                        .HasForeignKey("PreviewImageId")
                        .HasConstraintName("FK_ExtensionItemWidget_PreviewImage");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "SourceCode")
                        .WithMany("ExtensionItemWidgetSourceCodes")
                        .HasForeignKey("SourceCodeId")
                        .HasConstraintName("FK_ExtensionItemWidget_ResourceLibrary");
                });

            // A data source belongs to an extension item without cascade, so deleting the item is
            // not declared to remove its data sources.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithMany("ExtensionItemWidgetDataSources")
                        .HasForeignKey("ExtensionItemId")
                        .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItem_ExtensionItemId");
                });

            // A data-source parameter belongs to a widget data source, again without a declared
            // cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", "WidgetDataSource")
                        .WithMany("ExtensionItemWidgetDataSourceParameters")
                        .HasForeignKey("WidgetDataSourceId")
                        .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSourceParameters_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId");
                });

            // A module refers to its module type and an optional preview image in ResourceLibrary,
            // neither of which cascades.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModuleType", "ExtensionModuleType")
                        .WithMany("ExtensionModules")
                        .HasForeignKey("ExtensionModuleTypeId")
                        .HasConstraintName("FK_ExtensionModule_ExtensionModuleType");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "PreviewImage")
                        .WithMany("ExtensionModules")
                        .HasForeignKey("PreviewImageId")
                        .HasConstraintName("FK_ExtensionModule_PreviewImage");
                });

            // CSS and source code are two separate optional ResourceLibrary links on a parameter
            // type.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                        .WithMany("ExtensionParameterTypeCsses")
                        .HasForeignKey("CssId")
                        .HasConstraintName("FK_ExtensionParameterType_CSS");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "SourceCode")
                        .WithMany("ExtensionParameterTypeSourceCodes")
                        .HasForeignKey("SourceCodeId")
                        .HasConstraintName("FK_ExtensionParameterType_SourceCode");
                });

            // A parameter-type data source belongs to an ExtensionParameterType without cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSource", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", "ExtensionParameterType")
                        .WithMany("ParameterTypeDataSources")
                        .HasForeignKey("ParameterTypeId")
                        .HasConstraintName("FK_reporter.ParameterTypeDataSources_reporter.ParameterType_ParameterTypeId");
                });

            // The navigation is named WidgetDataSource but points at ParameterTypeDataSource
            // through ParameterTypeDataSourceId.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSourceParameter", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSource", "WidgetDataSource")
                        .WithMany("ParameterTypeDataSourceParameters")
                        .HasForeignKey("ParameterTypeDataSourceId")
                        .HasConstraintName("FK_reporter.ParameterTypeDataSourceParameters_reporter.ParameterTypeDataSources_ParameterTypeDataSourceId");
                });

            // Cache procedures belong to a module and are not removed with it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                        .WithMany("CacheProcedures")
                        .HasForeignKey("ExtensionModuleId")
                        .HasConstraintName("FK_CacheProcedures_ExtensionModule");
                });

            // A chain row points at ObjectType twice, once as child type and once as parent type,
            // with separate navigation collections on ObjectType.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Chain", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ChildType")
                        .WithMany("ChainChildTypes")
                        .HasForeignKey("ChildTypeId")
                        .HasConstraintName("FK_Chains_ObjectTypes1");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ParentType")
                        .WithMany("ChainParentTypes")
                        .HasForeignKey("ParentTypeId")
                        .HasConstraintName("FK_Chains_ObjectTypes");
                });

            // A DatastoresToIgnore row belongs to the container that maps to the TaskContainer
            // table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskContainerEvteTo")
                        .WithMany("DatastoresToIgnores")
                        .HasForeignKey("TaskContainerId")
                        .HasConstraintName("FK_DatastoresToIgnore_TaskContainer");
                });

            // Both type links of the event map point at ObjectType, with no declared cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.EventPropagationMap", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ChildType")
                        .WithMany("EventPropagationMapChildTypeIds")
                        .HasForeignKey("ChildTypeId")
                        .HasConstraintName("FK_EventPropagationMap_ChildTypeID");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ParentType")
                        .WithMany("EventPropagationMapParentTypeIds")
                        .HasForeignKey("ParentTypeId")
                        .HasConstraintName("FK_EventPropagationMap_ParentTypeID");
                });

            // Deleting a DbwriterSession cascades to the objects it created. Through the Object
            // link of ObjectProperty below, it continues on to those objects' property rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Creation")
                        .WithMany("Objects")
                        .HasForeignKey("CreationId")
                        .HasConstraintName("FK_Object_DBWriterSession")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "Type")
                        .WithMany("Objects")
                        .HasForeignKey("TypeId")
                        .HasConstraintName("FK_Object_ObjectType");
                });

            // The audit map refers to an object type and, optionally, to a property.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectAuditPropertyMap", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ObjectType")
                        .WithMany("ObjectAuditPropertyMaps")
                        .HasForeignKey("ObjectTypeId")
                        .HasConstraintName("FK_ObjectAuditPropertyMap_ObjectType");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", "Property")
                        .WithMany("ObjectAuditPropertyMaps")
                        .HasForeignKey("PropertyId")
                        .HasConstraintName("FK_ObjectAuditPropertyMap_Property");
                });

            // Of the seven links from ObjectProperty, only ObjectId cascades. Deleting an object
            // removes its own property rows, but rows that name it as Parent are not declared to
            // be removed.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectProperty", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Creation")
                        .WithMany("ObjectPropertyCreationIds")
                        .HasForeignKey("CreationId")
                        .HasConstraintName("FK_ObjectPropertyCreation_DBWriterSession");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Modification")
                        .WithMany("ObjectPropertyModificationIds")
                        .HasForeignKey("ModificationId")
                        .HasConstraintName("FK_ObjectPropertyModification_DBWriterSession");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                        .WithMany("ObjectPropertyObjectIds")
                        .HasForeignKey("ObjectId")
                        .HasConstraintName("FK_ObjectProperty_Object")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ObjectType")
                        .WithMany("ObjectPropertyObjectTypeIds")
                        .HasForeignKey("ObjectTypeId")
                        .HasConstraintName("FK_ObjectProperty_ObjectType");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Parent")
                        .WithMany("ObjectPropertyParentIds")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_ObjectProperty_ObjectParent");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ParentType")
                        .WithMany("ObjectPropertyParentTypeIds")
                        .HasForeignKey("ParentTypeId")
                        .HasConstraintName("FK_ObjectProperty_ParentType");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", "Property")
                        .WithMany("ObjectProperties")
                        .HasForeignKey("PropertyId")
                        .HasConstraintName("FK_ObjectProperty_Property");
                });

            // Both sides of the object-type/property join are required, and neither cascades.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyObjectType", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ObjectType")
                        .WithMany("PropertyObjectTypes")
                        .HasForeignKey("ObjectTypeId")
                        .HasConstraintName("FK_PropertyObjectType_ObjectType");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", "Property")
                        .WithMany("PropertyObjectTypes")
                        .HasForeignKey("PropertyId")
                        .HasConstraintName("FK_PropertyObjectType_Property");
                });

            // Both sides of the group/property join are required, and neither cascades.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyPropertyGroup", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyGroup", "PropertyGroup")
                        .WithMany("PropertyPropertyGroups")
                        .HasForeignKey("PropertyGroupId")
                        .HasConstraintName("FK_PropertyPropertyGroup_PropertyGroup");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", "Property")
                        .WithMany("PropertyPropertyGroups")
                        .HasForeignKey("PropertyId")
                        .HasConstraintName("FK_PropertyPropertyGroup_Property");
                });

            // A one-to-one link through the shared key. Deleting the Object is not declared to
            // cascade to this row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                        .WithOne("RootObjectVisibility")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", "ObjectId")
                        .HasConstraintName("FK_RootObjectVisibility_Object");
                });

            // A tree-cache row names an object and optionally a parent object, both in
            // reporter.Object.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.UitreeCache", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                        .WithMany("UitreeCacheObjectIds")
                        .HasForeignKey("ObjectId")
                        .HasConstraintName("FK_UITreeCache_Object");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Parent")
                        .WithMany("UitreeCacheParentIds")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_UITreeCache_Parent");
                });

            // Deleting a CommonUser deletes that user's web API tickets. UserId is nullable, so
            // tickets without a user are unaffected.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("WebApiAccessTokens")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a TaskSession deletes its DbwriterSession, which then removes that
            // session's objects and their property rows. Together with the TaskBase-to-session
            // cascade, deleting a task can remove all of this data.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "TaskSession")
                        .WithOne("DbwriterSession")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "TaskSessionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Same rules as dashboard public access: a report or user delete removes the row,
            // while a ticket delete is not declared to cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", "Ticket")
                        .WithOne("ReportPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "AccessTokenId");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                        .WithOne("PublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "ReportId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithOne("ReportPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "UserId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A folder may have a parent folder and a user. Neither link cascades, so deleting a
            // parent folder is not declared to remove its child folders.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Parent")
                        .WithMany("InverseParent")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_rs_Folder_rs_Folder");

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("Folders")
                        .HasForeignKey("UserId");
                });

            // Only the report-definition link cascades. Deleting a definition removes its reports,
            // and those deletes continue to their histories, parameter values and reporting tasks.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "ParentRsReport")
                        .WithMany("InverseRsReportOwner")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_rs_Report_rs_Report");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "RsFolder")
                        .WithMany("RsReports")
                        .HasForeignKey("RsFolderId")
                        .HasConstraintName("FK_rs_Report_rs_Folder");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinition")
                        .WithMany("RsReports")
                        .HasForeignKey("RsReportDefinitionId")
                        .HasConstraintName("FK_rs_Report_rs_ReportDefinition")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("Reports")
                        .HasForeignKey("UserId");
                });

            // The definition's own Id is the foreign key to ExtensionItem, so deleting the item
            // deletes its definition, and from there the definition's reports.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithOne("RsReportDefinition")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "Id")
                        .HasConstraintName("FK_rs_ReportDefinition_ExtensionItem")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinitionOwner")
                        .WithMany("InverseRsReportDefinitionOwner")
                        .HasForeignKey("RsReportDefinitionOwnerId")
                        .HasConstraintName("FK_rs_ReportDefinition_rs_ReportDefinition");
                });

            // Deleting a report deletes its history rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                        .WithMany("RsReportHistories")
                        .HasForeignKey("RsReportId")
                        .HasConstraintName("FK_rs_ReportHistory_rs_Report")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A parameter value is deleted when either its report or its ExtensionItemParameter is
            // deleted.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", "ExtensionItemParameter")
                        .WithMany("RsReportParameterValues")
                        .HasForeignKey("ExtensionItemParameterId")
                        .HasConstraintName("FK_rs_ReportParameterValue_ExtensionItemParameter")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                        .WithMany("RsReportParameterValues")
                        .HasForeignKey("RsReportId")
                        .HasConstraintName("FK_rs_ReportParameterValue_rs_Report")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Tag links join a tag list entry to a report definition, and neither side cascades.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTagList", "ReportTagList")
                        .WithMany("RsReportTags")
                        .HasForeignKey("ReportTagListId")
                        .HasConstraintName("FK_ReportTag_ReportTagList");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinition")
                        .WithMany("RsReportTags")
                        .HasForeignKey("RsReportDefinitionId")
                        .HasConstraintName("FK_ReportTag_rs_ReportDefinition");
                });

            // Cluster and host both point at reporter.Object, and the session points at
            // DBWriterSession. None of these links cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.VideoReportData", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Cluster")
                        .WithMany("VideoReportDataClusterIds")
                        .HasForeignKey("ClusterId")
                        .HasConstraintName("FK_VideoReportData_ClusterObject");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Host")
                        .WithMany("VideoReportDataHostIds")
                        .HasForeignKey("HostId")
                        .HasConstraintName("FK_VideoReportData_HostObject");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Session")
                        .WithMany("VideoReportData")
                        .HasForeignKey("SessionId")
                        .HasConstraintName("FK_VideoReportData_DBWriterSession");
                });

            // A resource refers to an optional module and a required resource type, and neither
            // cascades.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                        .WithMany("ResourceLibraries")
                        .HasForeignKey("ExtensionModuleId")
                        .HasConstraintName("FK_ResourceLibrary_ExtensionModule");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceType", "ResourceType")
                        .WithMany("ResourceLibraries")
                        .HasForeignKey("ResourceTypeId")
                        .HasConstraintName("FK_ResourceLibrary_ResourceType");
                });

            // ParentSessionId forms a session tree without cascade. Deleting a task deletes its
            // sessions.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "ParentSession")
                        .WithMany("ChildsSessions")
                        .HasForeignKey("ParentSessionId");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithMany("Sessions")
                        .HasForeignKey("TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a session deletes its log rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "Session")
                        .WithMany("SessionLogs")
                        .HasForeignKey("SessionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // One-to-one with the task, cascading on task delete. The Hyper-V, vCloud and EvteTo
            // containers below follow the same pattern.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerBackup", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerBackup")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerBackup", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerHyperV")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting the report, the task or the user deletes this reporting container. Here a
            // user delete cascades, unlike the dashboard and folder containers.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                        .WithMany("TaskReporting")
                        .HasForeignKey("ReportId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskReporting")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("TasksReporting")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting the dashboard or the task deletes the container. Deleting the user sets
            // UserId to NULL and keeps the container.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                        .WithMany("ReportingTasks")
                        .HasForeignKey("DashboardId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskReportingDashboard")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("TasksReportingDashboard")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // Deleting the folder or the task deletes the container. Deleting the user sets UserId
            // to NULL.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Folder")
                        .WithMany("ReportingTasks")
                        .HasForeignKey("FolderId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskReportingFolder")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("TasksReportingFolder")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerVcloud")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerEvteTo")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
