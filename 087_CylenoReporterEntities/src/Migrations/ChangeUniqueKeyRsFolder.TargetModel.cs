/*
 * Describes, through EF Core's string-keyed model builder, the whole relational model that holds
 * once this migration has run: the default schema, each entity's table, columns, keys, indexes and
 * seed rows, and then the relationships between them. The method makes two passes over the same
 * builder. The first block for each entity fixes its columns and indexes. A later block for each
 * dependent entity reopens it by the same name to add foreign keys, navigation names and delete
 * rules. Entities are named by full type-name strings, not CLR types, and nothing is kept outside
 * the ModelBuilder passed in.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.DeploymentProjects;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.Permissions;
using Cyleno.Reporter.Entities.Reporter.ReportData;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Entities.Reporter.Tasks;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// ChangeUniqueKeyRsFolder.
    /// </summary>
    public partial class ChangeUniqueKeyRsFolder : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// EF Core calls this override to get the model this migration leads to. The calls only
        /// describe the schema and run no SQL. A property whose name differs from its column, such
        /// as Dashboard.Description stored in Config, is tied to that column only by the
        /// HasColumnName call made here.
        /// </summary>
        protected override void BuildTargetModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
        {
            // Tables without an explicit schema fall back to "reporter", though each ToTable call
            // below names its schema anyway. The identifier-length annotation caps the key, index
            // and constraint names EF Core derives at 128 characters, the SQL Server limit. The
            // model-wide strategy makes generated integer keys IDENTITY columns unless a property
            // states otherwise.
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // CommonUser and MonitorUser both map to a table called User. They stay apart only
            // because one is placed in schema common and the other in schema monitor, so moving
            // either into the same schema as the other would make them collide. CommonUser is the
            // user that folders, reports, widgets, tickets and reporting tasks point at in the
            // relationship blocks further down.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Common.CommonUser", b =>
                {
                    // Database-assigned IDENTITY key stored in column ID. On insert, an Id left at
                    // 0 is omitted and the value SQL Server assigns is read back into the entity.
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Nullable timestamp typed as SQL datetime instead of the datetime2 EF Core
                    // would choose for a DateTime. datetime keeps time in steps of about 3
                    // milliseconds over a narrower range, so a value round-tripped through this
                    // column can come back slightly rounded.
                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(500);

                    // Domain and Name are both required and capped at 170 characters. A CommonUser
                    // cannot be saved with either one null. A longer value is rejected by SQL
                    // Server as truncation rather than shortened by EF Core.
                    b.Property<global::System.String>("Domain")
                        .IsRequired()
                        .HasColumnName("Domain")
                        .HasMaxLength(170);

                    b.Property<global::System.String>("Email")
                        .HasColumnName("Email")
                        .HasMaxLength(256);

                    b.Property<global::System.Boolean?>("IsRole")
                        .HasColumnName("IsRole");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(170);

                    // No column name is given, so the column takes the property name RoleType. As
                    // a non-nullable int it is always written, and it holds 0 when code never sets
                    // it.
                    b.Property<global::System.Int32>("RoleType");

                    // Optional and capped at 500 characters here, whereas MonitorUser declares its
                    // sid column required. The two user tables therefore differ on whether a row
                    // may exist without a SID.
                    b.Property<global::System.String>("Sid")
                        .HasColumnName("SID")
                        .HasMaxLength(500);

                    b.HasKey("Id");

                    b.ToTable("User", "common");
                });

            // Uses lower-case column names such as id, created_time and last_update, unlike most
            // tables in this model. Hand-written SQL against monitor.User must use these
            // spellings.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Monitor.MonitorUser", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Both timestamps are nullable datetime columns with no database default. Any
                    // value they hold comes from the code that saves the row.
                    b.Property<global::System.DateTime?>("CreatedTime")
                        .HasColumnName("created_time")
                        .HasColumnType("datetime");

                    // Domain, Name and Sid are all required and allow up to 512 characters, far
                    // wider than the 170 allowed for Domain and Name in common.User. A
                    // 300-character name fits here but would be rejected if copied into
                    // common.User.
                    b.Property<global::System.String>("Domain")
                        .IsRequired()
                        .HasColumnName("domain")
                        .HasMaxLength(512);

                    b.Property<global::System.DateTime?>("LastUpdate")
                        .HasColumnName("last_update")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("LocalUserPassword")
                        .HasColumnName("local_user_password")
                        .HasMaxLength(1024)
                        .HasDefaultValue("");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("name")
                        .HasMaxLength(512);

                    b.Property<global::System.String>("Sid")
                        .IsRequired()
                        .HasColumnName("sid")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("User", "monitor");
                });

            // A dashboard carries display settings and two optional image links, a normal one and
            // a hover one, both into DashboardImage. Widgets, public access and reporting task
            // containers attach to a dashboard through relationships declared later.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Author")
                        .IsRequired()
                        .HasColumnName("Author")
                        .HasMaxLength(500);

                    b.Property<global::System.String>("DashboardColor")
                        .HasColumnName("DashboardColor")
                        .HasMaxLength(10);

                    // Foreign key for the hover image, stored in column DashboardImageHover
                    // without an Id suffix. Because it is nullable, a dashboard can exist with no
                    // hover image; the same holds for the plain image below.
                    b.Property<global::System.Int32?>("DashboardImageHoverId")
                        .HasColumnName("DashboardImageHover");

                    b.Property<global::System.Int32?>("DashboardImageId")
                        .HasColumnName("DashboardImage");

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    // The Description property is stored in the column named Config. SQL reading
                    // Config sees what the code calls the description, and renaming either side
                    // alone breaks the mapping.
                    b.Property<global::System.String>("Description")
                        .HasColumnName("Config");

                    // Nullable int with no database default, unlike the Infrastructure columns on
                    // ExtensionModule, ExtensionItemWidget and RsReportDefinition, which SQL
                    // Server fills when the value is left unset.
                    b.Property<global::System.Int32?>("Infrastructure")
                        .HasColumnName("Infrastructure");

                    b.Property<global::System.String>("Name")
                        .HasColumnName("Name")
                        .HasMaxLength(255);

                    // Position is a required int with no database default, so a dashboard saved
                    // without setting it stores 0. Publish below behaves the same way and stores
                    // false.
                    b.Property<global::System.Int32>("Position")
                        .HasColumnName("Position");

                    b.Property<global::System.Boolean>("Publish")
                        .HasColumnName("Publish");

                    b.Property<global::System.String>("SampleSignature")
                        .HasColumnName("SampleSignature")
                        .HasMaxLength(1024);

                    b.HasKey("Id");

                    // Separate indexes on both image keys let lookups, and the foreign key checks
                    // made when an image is deleted, find referencing dashboards without scanning
                    // the table.
                    b.HasIndex("DashboardImageHoverId");

                    b.HasIndex("DashboardImageId");

                    b.ToTable("Dashboard", "reporter");
                });

            // DashboardImage has no key of its own. Its primary key is ResourceLibraryId, which is
            // also the foreign key of a one-to-one link to ResourceLibrary declared later. An
            // image row can exist only for an existing library row, and each library entry has at
            // most one image.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
                {
                    b.Property<global::System.Int32>("ResourceLibraryId")
                        .HasColumnName("ResourceLibrary");

                    // Nullable in the CLR but required in the database, with SQL default 1. On
                    // insert a null value is left out, so SQL Server stores 1, while an explicit
                    // false is sent as written. With a plain bool, false would be
                    // indistinguishable from unset and would be replaced by the default.
                    b.Property<global::System.Boolean?>("Custom")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Custom")
                        .HasDefaultValueSql("((1))");

                    b.HasKey("ResourceLibraryId");

                    b.ToTable("DashboardImage", "reporter");
                });

            // Links one dashboard and one user to an optional web API ticket that acts as the
            // access token. The indexes below make each of these three references unique within
            // the table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Nullable Guid that holds the key of a WebApiTicket. Rows without a token
                    // keep it null.
                    b.Property<global::System.Guid?>("AccessTokenId")
                        .HasColumnName("AccessTokenId");

                    b.Property<global::System.Int32>("DashboardId")
                        .HasColumnName("DashboardId");

                    b.Property<global::System.Int32>("UserId")
                        .HasColumnName("UserId");

                    b.HasKey("Id");

                    // Because of the filter, uniqueness applies only among non-null values. Many
                    // rows may have no token, but two rows cannot share one ticket. For example,
                    // rows with tokens A, null and null are accepted, while a further row with
                    // token A is rejected.
                    b.HasIndex("AccessTokenId")
                        .IsUnique()
                        .HasFilter("[AccessTokenId] IS NOT NULL");

                    // Unique on its own, so a dashboard has at most one public-access row. A
                    // second row for dashboard 5 is rejected whatever user it names.
                    b.HasIndex("DashboardId")
                        .IsUnique();

                    // Also unique on its own, so a user appears in at most one row across all
                    // dashboards. Giving user 9 access to dashboard 5 and then to dashboard 6
                    // fails on the second insert.
                    b.HasIndex("UserId")
                        .IsUnique();

                    b.HasIndex("DashboardId", "UserId")
                        .IsUnique();

                    b.ToTable("DashboardPublicAccess", "reporter");
                });

            // A widget on a dashboard, with optional links to an extension item widget, a report
            // and a user. Its data fields, layouts and parameter values are kept in the three
            // tables that follow, each referring back to the widget id.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Caption")
                        .HasColumnName("Caption");

                    b.Property<global::System.Int32>("ColumnIndex")
                        .HasColumnName("ColumnIndex");

                    // Required link to the owning dashboard, stored in column Dashboard. The
                    // relationship block declares no delete rule for it.
                    b.Property<global::System.Int32>("DashboardId")
                        .HasColumnName("Dashboard");

                    b.Property<global::System.Int32?>("ExtensionItemWidgetId")
                        .HasColumnName("ExtensionItemWidget");

                    // Required int whose database default is 300. Because it is non-nullable and
                    // marked as generated on add, a Height left at 0 is treated as unset and
                    // omitted, so SQL Server stores 300. A widget therefore cannot be inserted
                    // with Height 0 through EF Core, while 450 is stored as given.
                    b.Property<global::System.Int32>("Height")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Height")
                        .HasDefaultValueSql("((300))");

                    b.Property<global::System.Int32>("Position")
                        .HasColumnName("Position");

                    // Free text with no length cap, so it maps to nvarchar(max) on SQL Server, as
                    // Caption above does.
                    b.Property<global::System.String>("ReportDatasource")
                        .HasColumnName("ReportDatasource");

                    b.Property<global::System.Int32?>("ReportId")
                        .HasColumnName("Report");

                    // Nullable flag stored alongside ReportId. Nothing in this model ties its
                    // value to whether ReportId is set.
                    b.Property<global::System.Boolean?>("ReportIsCustom")
                        .HasColumnName("ReportIsCustom");

                    // The column name User is also a SQL keyword. EF Core brackets the identifiers
                    // it emits, so migrations handle it, but hand-written SQL must quote it as
                    // [User].
                    b.Property<global::System.Int32?>("UserId")
                        .HasColumnName("User");

                    b.HasKey("Id");

                    b.HasIndex("DashboardId");

                    b.HasIndex("ExtensionItemWidgetId");

                    b.HasIndex("ReportId");

                    b.HasIndex("UserId");

                    b.ToTable("DashboardWidget", "reporter");
                });

            // Stores the fields a widget uses, one row per field name and field type. There is no
            // identity column, so the three key columns together identify a row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField", b =>
                {
                    b.Property<global::System.Int32>("DashboardWidgetId")
                        .HasColumnName("DashboardWidget");

                    b.Property<global::System.Byte>("FieldType")
                        .HasColumnName("FieldType");

                    // FieldName is part of the primary key and capped at 340 characters, which
                    // keeps the key within SQL Server's 900-byte index key limit. The key takes 4
                    // bytes for the widget id, 1 for the byte type and up to 680 for 340 nvarchar
                    // characters, 685 in all.
                    b.Property<global::System.String>("FieldName")
                        .HasColumnName("FieldName")
                        .HasMaxLength(340);

                    // Required, so every field row names an aggregate function, capped at 100
                    // characters.
                    b.Property<global::System.String>("AggregateFunction")
                        .IsRequired()
                        .HasColumnName("AggregateFunction")
                        .HasMaxLength(100);

                    b.HasKey("DashboardWidgetId", "FieldType", "FieldName");

                    // Covers the same three columns as the primary key, with FieldName placed
                    // before FieldType, which gives a second lookup order. Its uniqueness already
                    // follows from the key.
                    b.HasIndex("DashboardWidgetId", "FieldName", "FieldType")
                        .IsUnique()
                        .HasName("UniqueKey_DashboardWidgetDataField");

                    b.ToTable("DashboardWidgetDataField", "reporter");
                });

            // Position and size of a widget for one layout type. A row is identified by its own
            // identity Id rather than by widget and layout type.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Int32>("Height")
                        .HasColumnName("Height");

                    b.Property<global::System.Int32>("LayoutType")
                        .HasColumnName("LayoutType");

                    b.Property<global::System.Int32>("WidgetId")
                        .HasColumnName("WidgetId");

                    b.Property<global::System.Int32>("Width")
                        .HasColumnName("Width");

                    // X and Y are stored as PositionX and PositionY, so SQL that refers to columns
                    // by name must use those names.
                    b.Property<global::System.Int32>("X")
                        .HasColumnName("PositionX");

                    b.Property<global::System.Int32>("Y")
                        .HasColumnName("PositionY");

                    b.HasKey("Id");

                    // Needed alongside the composite index below, because that one leads with
                    // LayoutType and cannot serve lookups or foreign key checks by WidgetId alone.
                    b.HasIndex("WidgetId");

                    // Each widget has at most one layout per layout type. Widget 7 may have one
                    // row for type 1 and one for type 2, but a second row for type 1 is rejected.
                    b.HasIndex("LayoutType", "WidgetId")
                        .IsUnique();

                    b.ToTable("DashboardWidgetLayout", "reporter");
                });

            // Holds the value a widget gives to each extension item parameter. The composite key
            // allows one value per pair of widget and parameter.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetParameterValue", b =>
                {
                    b.Property<global::System.Int32>("DashboardWidgetId")
                        .HasColumnName("DashboardWidget");

                    b.Property<global::System.Int32>("ExtensionItemParameterId")
                        .HasColumnName("ExtensionItemParameter");

                    // AdditionalValue may be null, while Value below is required and unbounded as
                    // nvarchar(max), so every row carries a main value.
                    b.Property<global::System.String>("AdditionalValue")
                        .HasColumnName("AdditionalValue");

                    b.Property<global::System.String>("Value")
                        .IsRequired()
                        .HasColumnName("Value");

                    b.HasKey("DashboardWidgetId", "ExtensionItemParameterId");

                    // The primary key leads with DashboardWidgetId, so this separately named index
                    // is what lets lookups by parameter id avoid a scan.
                    b.HasIndex("ExtensionItemParameterId")
                        .HasName("IX_ExtensionItemParameter");

                    b.ToTable("DashboardWidgetParameterValue", "reporter");
                });

            // Deployment project header rows stored in table utbl_CP_Project. Items, a calculation
            // result and a state attach to a project through relationships declared further down.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // The timestamps here have no explicit column type, so they become datetime2,
                    // unlike the datetime columns many other tables use. CompletedDate, DueDate
                    // and ModifiedDate are optional, while CreatedDate is required.
                    b.Property<global::System.DateTime?>("CompletedDate")
                        .HasColumnName("Completed");

                    // ContainerExternalId, ContainerName, CreatedBy and Name are all required, so
                    // a project cannot be saved until all four are set. Their caps differ: 255,
                    // 512, 512 and 1024 characters.
                    b.Property<global::System.String>("ContainerExternalId")
                        .IsRequired()
                        .HasColumnName("ContainerExternalID")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("ContainerName")
                        .IsRequired()
                        .HasColumnName("ContainerName")
                        .HasMaxLength(512);

                    b.Property<global::System.String>("CreatedBy")
                        .IsRequired()
                        .HasColumnName("CreatedBy")
                        .HasMaxLength(512);

                    b.Property<global::System.DateTime>("CreatedDate")
                        .HasColumnName("Created");

                    // Datastores is a single string of up to 2048 characters rather than a related
                    // table.
                    b.Property<global::System.String>("Datastores")
                        .HasColumnName("Datastores")
                        .HasMaxLength(2048);

                    b.Property<global::System.String>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(512);

                    b.Property<global::System.DateTime?>("DueDate")
                        .HasColumnName("Due");

                    // ModifiedBy has no length cap and becomes nvarchar(max), unlike CreatedBy,
                    // which is limited to 512 characters.
                    b.Property<global::System.String>("ModifiedBy")
                        .HasColumnName("ModifiedBy");

                    b.Property<global::System.DateTime?>("ModifiedDate")
                        .HasColumnName("Modified");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(1024);

                    // Required flag with no database default, so it stores false unless code sets
                    // it.
                    b.Property<global::System.Boolean>("NeedCalculation")
                        .HasColumnName("NeedCalculation");

                    // Required link to one of the seeded project states, 1 Pending or 2 Completed.
                    // An id with no matching state row fails the foreign key on save.
                    b.Property<global::System.Int32>("ProjectStateId")
                        .HasColumnName("ProjectState");

                    b.HasKey("Id");

                    b.HasIndex("ProjectStateId");

                    b.ToTable("utbl_CP_Project", "reporter");
                });

            // One calculation result per project. ProjectId is both the primary key and the
            // foreign key of the one-to-one link to DeploymentProject declared later, so the
            // project id also identifies its result.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
                {
                    b.Property<global::System.Int32>("ProjectId")
                        .HasColumnName("Project");

                    // Stored as SQL xml. SQL Server checks that the text is well-formed XML when
                    // it is written, so malformed text makes the save fail.
                    b.Property<global::System.String>("CalculationResult")
                        .HasColumnName("CalculationResult")
                        .HasColumnType("xml");

                    // Required link to one of the five seeded calculation states below.
                    b.Property<global::System.Int32>("CalculationStateId")
                        .HasColumnName("CalcState");

                    b.HasKey("ProjectId");

                    b.HasIndex("CalculationStateId");

                    b.ToTable("utbl_CP_ProjectCalculationResult", "reporter");
                });

            // Lookup table of calculation states for results. Its rows are fixed by the seed data
            // below.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_CalcState", "reporter");

                    // The seed rows give explicit ids even though Id is an identity column, and EF
                    // Core inserts them with those ids. In a seeded database, id 1 is Needs to be
                    // calculated, id 2 is Passed, id 3 is Failed and id 5 is In Progress. Editing
                    // an id here changes which row each number refers to.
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

            // One row per project item, typed by one of the seeded item types and action types,
            // with optional resource figures.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Count, Cpu, DiskIo, Memory and Storage are all optional ints, so an item may
                    // omit any of them. VirtualCpus and VirtualDisks are 16-bit and hold at most
                    // 32767.
                    b.Property<global::System.Int32?>("Count")
                        .HasColumnName("Count");

                    b.Property<global::System.Int32?>("Cpu")
                        .HasColumnName("CPU");

                    b.Property<global::System.Int32?>("DiskIo")
                        .HasColumnName("DiskIO");

                    // ExternalId is optional and has no length cap.
                    b.Property<global::System.String>("ExternalId")
                        .HasColumnName("ExternalID");

                    b.Property<global::System.Int32?>("Memory")
                        .HasColumnName("Memory");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(512);

                    // Three required foreign keys. Each is indexed below and each cascades on
                    // delete, as declared in the relationship block.
                    b.Property<global::System.Int32>("ProjectId")
                        .HasColumnName("Project");

                    b.Property<global::System.Int32>("ProjectItemActionTypeId")
                        .HasColumnName("ProjectItemActionType");

                    b.Property<global::System.Int32>("ProjectItemTypeId")
                        .HasColumnName("ProjectItemType");

                    b.Property<global::System.Int32?>("Storage")
                        .HasColumnName("Storage");

                    b.Property<global::System.Int16?>("VirtualCpus")
                        .HasColumnName("vCPUs");

                    b.Property<global::System.Int16?>("VirtualDisks")
                        .HasColumnName("vDisks");

                    b.HasKey("Id");

                    b.HasIndex("ProjectId");

                    b.HasIndex("ProjectItemActionTypeId");

                    b.HasIndex("ProjectItemTypeId");

                    b.ToTable("utbl_CP_ProjectItem", "reporter");
                });

            // Seeded lookup of item actions: id 1 is Add and id 2 is Evict.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Name")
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

            // Seeded lookup of item types: id 1 is Virtual Machine and id 2 is Host.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Name")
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

            // Settings table for deployment projects, seeded with a single row whose id is 1.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectSettings", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // The four max-load figures are required ints without database defaults. The
                    // seeded row sets CPU to 80 and disk I/O, memory and storage to 90.
                    b.Property<global::System.Int32>("CpuMaxLoad")
                        .HasColumnName("CpuMaxLoad");

                    b.Property<global::System.Int32>("DiskIoMaxLoad")
                        .HasColumnName("DiskIOMaxLoad");

                    b.Property<global::System.Int32>("MemoryMaxLoad")
                        .HasColumnName("MemoryMaxLoad");

                    // The reference host fields and VirtualCpuPerCore are optional, and the seed
                    // leaves them null. Code reading the seeded row has to allow for those values
                    // being missing.
                    b.Property<global::System.String>("ReferenceHostExternalId")
                        .HasColumnName("ReferenceHostExternalID")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("ReferenceHostName")
                        .HasColumnName("ReferenceHostName")
                        .HasMaxLength(512);

                    b.Property<global::System.Int32>("StorageMaxLoad")
                        .HasColumnName("StorageMaxLoad");

                    b.Property<global::System.Int16?>("VirtualCpuPerCore")
                        .HasColumnName("vCpusPerCore");

                    b.HasKey("Id");

                    b.ToTable("utbl_CP_Settings", "reporter");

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

            // Seeded lookup of project states, id 1 Pending and id 2 Completed, referenced by
            // DeploymentProject.ProjectStateId.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Name")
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

            // An extension item belongs to one extension module. Relationships declared later
            // attach its parameters, properties and widget data sources, plus at most one widget
            // and at most one report definition.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    // Required link to the owning module, stored in column ExtensionModule.
                    b.Property<global::System.Int32>("ExtensionModuleId")
                        .HasColumnName("ExtensionModule");

                    // Nullable in the CLR but required in the database, with SQL default 1. A null
                    // on insert lets SQL Server store 1, while an explicit false is kept.
                    b.Property<global::System.Boolean?>("FreeVersion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("FreeVersion")
                        .HasDefaultValueSql("((1))");

                    // Optional byte. No relationship in this model ties it to ObjectType, even
                    // though ObjectType also uses a byte key.
                    b.Property<global::System.Byte?>("ObjectType")
                        .HasColumnName("ObjectType");

                    b.Property<global::System.Boolean?>("Sidvisibility")
                        .HasColumnName("SIDVisibility");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleId");

                    b.ToTable("ExtensionItem", "reporter");
                });

            // Describes one input parameter of an extension item: display and stored names, type,
            // page placement, limits, validation and grouping text.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Byte?>("ColumnIndex")
                        .HasColumnName("ColumnIndex");

                    b.Property<global::System.Int32?>("DataSourceId")
                        .HasColumnName("DataSourceId");

                    b.Property<global::System.String>("DefaultValue")
                        .HasColumnName("DefaultValue");

                    b.Property<global::System.String>("Dependence")
                        .HasColumnName("Dependence")
                        .HasMaxLength(150);

                    // DisplayName is stored in column Name, while the Name property further down
                    // is stored in ParamName. Property and column names cross over, so SQL reading
                    // Name returns what code calls DisplayName.
                    b.Property<global::System.String>("DisplayName")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("EmptyText")
                        .HasColumnName("EmptyText")
                        .HasMaxLength(150);

                    b.Property<global::System.Int32>("ExtensionItemId")
                        .HasColumnName("ExtensionItem");

                    // Byte foreign key matching the byte key of ExtensionParameterType, so only
                    // ids from 0 to 255 can be referenced.
                    b.Property<global::System.Byte>("ExtensionParameterTypeId")
                        .HasColumnName("ExtensionParameterType");

                    b.Property<global::System.String>("Group")
                        .HasColumnName("Group")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("GroupDirection")
                        .HasColumnName("GroupDirection")
                        .HasMaxLength(150);

                    b.Property<global::System.String>("GroupName")
                        .HasColumnName("GroupName")
                        .HasMaxLength(150);

                    b.Property<global::System.String>("GroupType")
                        .HasColumnName("GroupType")
                        .HasMaxLength(150);

                    b.Property<global::System.String>("GroupValue")
                        .HasColumnName("GroupValue")
                        .HasMaxLength(300);

                    // Index and PageIndex are bytes from 0 to 255, while Order is a full int.
                    // ColumnIndex and PageIndex are optional.
                    b.Property<global::System.Byte>("Index")
                        .HasColumnName("Index");

                    b.Property<global::System.Int32?>("LabelWidth")
                        .HasColumnName("LabelWidth");

                    b.Property<global::System.Int32?>("MaxValue")
                        .HasColumnName("MaxValue");

                    b.Property<global::System.Int32?>("MinValue")
                        .HasColumnName("MinValue");

                    b.Property<global::System.String>("Name")
                        .HasColumnName("ParamName")
                        .HasMaxLength(300);

                    // Order is a SQL keyword as a column name, as are Index and Group above, so
                    // hand-written SQL must bracket them.
                    b.Property<global::System.Int32>("Order")
                        .HasColumnName("Order");

                    b.Property<global::System.Byte?>("PageIndex")
                        .HasColumnName("PageIndex");

                    b.Property<global::System.Int32?>("ParameterWidth")
                        .HasColumnName("ParameterWidth");

                    // String column whose database default is given as SQL ((1)). A null Postback
                    // on insert is omitted, and SQL Server stores the text 1; any value set in
                    // code is stored as given.
                    b.Property<global::System.String>("Postback")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Postback")
                        .HasMaxLength(300)
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.String>("PostfixText")
                        .HasColumnName("PostfixText")
                        .HasMaxLength(150);

                    // Required and Visible are plain required flags with no default, so each
                    // stores false unless set.
                    b.Property<global::System.Boolean>("Required")
                        .HasColumnName("Required");

                    b.Property<global::System.String>("SpparamName")
                        .HasColumnName("SPParamName")
                        .HasMaxLength(300);

                    // SqlSelectCommand is capped at 300 characters, while Validator below allows
                    // 2048.
                    b.Property<global::System.String>("SqlSelectCommand")
                        .HasColumnName("SQLSelectCommand")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("Validator")
                        .HasColumnName("Validator")
                        .HasMaxLength(2048);

                    b.Property<global::System.String>("ValueType")
                        .HasColumnName("ValueType")
                        .HasMaxLength(10);

                    b.Property<global::System.Boolean>("Visible")
                        .HasColumnName("Visible");

                    b.HasKey("Id");

                    // DataSourceId points at ExtensionItemWidgetDataSource through a relationship
                    // that has no collection on the other side. This index supports that link, and
                    // the two below support the item and parameter type links.
                    b.HasIndex("DataSourceId");

                    b.HasIndex("ExtensionItemId");

                    b.HasIndex("ExtensionParameterTypeId");

                    b.ToTable("ExtensionItemParameter", "reporter");
                });

            // Free-form name and value pairs for an extension item. Name is capped at 300
            // characters, while Value is unbounded.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemProperty", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Int32>("ExtensionItemId")
                        .HasColumnName("ExtensionItemId");

                    b.Property<global::System.String>("Name")
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("Value")
                        .HasColumnName("Value");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionItemId");

                    b.ToTable("ExtensionItemProperty", "reporter");
                });

            // Widget definition linked to at most one extension item, with optional links to CSS,
            // preview image and source code entries in ResourceLibrary.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
                {
                    // Id has no value generation configured, so the caller must set it before
                    // insert. Unlike most keys in this model, it is not an identity column.
                    b.Property<global::System.Int32>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.Int32?>("CssId")
                        .HasColumnName("CSS");

                    b.Property<global::System.String>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(2048);

                    b.Property<global::System.String>("DisplayName")
                        .IsRequired()
                        .HasColumnName("DisplayName");

                    b.Property<global::System.Int32?>("ExtensionItemId")
                        .HasColumnName("ExtensionItem");

                    // Required int with SQL default 2. An Infrastructure left at 0 is treated as
                    // unset, so SQL Server stores 2. As a result, 0 cannot be inserted through EF
                    // Core, while 1 or 3 is stored as given.
                    b.Property<global::System.Int32>("Infrastructure")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Infrastructure")
                        .HasDefaultValueSql("((2))");

                    // Required flag without a default, so it stores false unless set.
                    b.Property<global::System.Boolean>("IsCustom")
                        .HasColumnName("IsCustom");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.Int32?>("PreviewImageId")
                        .HasColumnName("PreviewImage");

                    // Nullable in the CLR but required with SQL default 1. Leaving it null on
                    // insert stores 1, and an explicit false is kept.
                    b.Property<global::System.Boolean?>("ReportBased")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ReportBased")
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.Int32?>("SourceCodeId")
                        .HasColumnName("SourceCode");

                    b.HasKey("Id");

                    b.HasIndex("CssId");

                    // Unique only among rows that have an extension item. Many widgets may have
                    // none, but an item is linked by at most one widget. The filter names the
                    // column ExtensionItem, not the property name.
                    b.HasIndex("ExtensionItemId")
                        .IsUnique()
                        .HasFilter("[ExtensionItem] IS NOT NULL");

                    b.HasIndex("PreviewImageId");

                    b.HasIndex("SourceCodeId");

                    b.ToTable("ExtensionItemWidget", "reporter");
                });

            // Named data sources of an extension item, each with a source type byte and a
            // RequireParameters flag. Its parameters are stored in
            // ExtensionItemWidgetDataSourceParameters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Int32>("ExtensionItemId")
                        .HasColumnName("ExtensionItemId");

                    b.Property<global::System.Boolean>("RequireParameters")
                        .HasColumnName("RequireParameters");

                    b.Property<global::System.String>("SourceAlias")
                        .HasColumnName("SourceAlias")
                        .HasMaxLength(1024);

                    b.Property<global::System.String>("SourceName")
                        .HasColumnName("SourceName")
                        .HasMaxLength(1024);

                    b.Property<global::System.Byte>("SourceType")
                        .HasColumnName("SourceType");

                    b.HasKey("Id");

                    // Named explicitly IX_ExtensionItemId, so the database index keeps that name
                    // rather than one EF Core would derive.
                    b.HasIndex("ExtensionItemId")
                        .HasName("IX_ExtensionItemId");

                    b.ToTable("ExtensionItemWidgetDataSources", "reporter");
                });

            // Parameters of a widget data source: a name, a type text of up to 10 characters and
            // an optional default of up to 1024.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("DefaultValue")
                        .HasColumnName("DefaultValue")
                        .HasMaxLength(1024);

                    b.Property<global::System.String>("ParameterName")
                        .HasColumnName("ParameterName")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("ParameterType")
                        .HasColumnName("ParameterType")
                        .HasMaxLength(10);

                    // Required link to the owning data source, indexed under the explicit name
                    // IX_WidgetDataSourceId.
                    b.Property<global::System.Int32>("WidgetDataSourceId")
                        .HasColumnName("WidgetDataSourceId");

                    b.HasKey("Id");

                    b.HasIndex("WidgetDataSourceId")
                        .HasName("IX_WidgetDataSourceId");

                    b.ToTable("ExtensionItemWidgetDataSourceParameters", "reporter");
                });

            // An extension module groups extension items, cache procedures and resource library
            // entries. It is typed by ExtensionModuleType and can point at a preview image in
            // ResourceLibrary.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Boolean?>("Basic")
                        .HasColumnName("Basic");

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Description")
                        .HasColumnName("Description");

                    // Byte foreign key to the byte key of ExtensionModuleType.
                    b.Property<global::System.Byte>("ExtensionModuleTypeId")
                        .HasColumnName("ExtensionModuleType");

                    b.Property<global::System.Boolean?>("FreeVersion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("FreeVersion")
                        .HasDefaultValueSql("((1))");

                    // Defaults to 2 in SQL, as on ExtensionItemWidget, so a 0 left in code becomes
                    // 2 on insert.
                    b.Property<global::System.Int32>("Infrastructure")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Infrastructure")
                        .HasDefaultValueSql("((2))");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    // Order and Version are required ints with no database default, so both store
                    // 0 when not set.
                    b.Property<global::System.Int32>("Order")
                        .HasColumnName("Order");

                    b.Property<global::System.Int32?>("PreviewImageId")
                        .HasColumnName("PreviewImage");

                    b.Property<global::System.Boolean?>("Sidvisibility")
                        .HasColumnName("SIDVisibility");

                    // Signature is an unbounded string, while Uid below is capped at 100
                    // characters.
                    b.Property<global::System.String>("Signature")
                        .HasColumnName("Signature");

                    b.Property<global::System.String>("Uid")
                        .HasColumnName("UID")
                        .HasMaxLength(100);

                    b.Property<global::System.Int32>("Version")
                        .HasColumnName("Version");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleTypeId");

                    b.HasIndex("PreviewImageId");

                    b.ToTable("ExtensionModule", "reporter");
                });

            // Byte-keyed lookup with no value generation, so each row is inserted with its own id
            // from 0 to 255.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModuleType", b =>
                {
                    b.Property<global::System.Byte>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("ExtensionModuleType", "reporter");
                });

            // Byte-keyed parameter type with no value generation, so ids come from whoever inserts
            // the rows. Two optional links into ResourceLibrary, one for CSS and one for source
            // code, are declared in the relationship block.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", b =>
                {
                    b.Property<global::System.Byte>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.String>("Behavior")
                        .HasColumnName("Behavior")
                        .HasMaxLength(32);

                    b.Property<global::System.Int32?>("CssId")
                        .HasColumnName("CSS");

                    // HasExternalStore, HasSaveProcedure and IsCustom are required flags without
                    // defaults.
                    b.Property<global::System.Boolean>("HasExternalStore")
                        .HasColumnName("HasExternalStore");

                    b.Property<global::System.Boolean>("HasSaveProcedure")
                        .HasColumnName("HasSaveProcedure");

                    b.Property<global::System.Boolean>("IsCustom")
                        .HasColumnName("IsCustom");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.Int32?>("SourceCodeId")
                        .HasColumnName("SourceCode");

                    b.Property<global::System.String>("UiType")
                        .HasColumnName("UiType")
                        .HasMaxLength(256);

                    b.HasKey("Id");

                    b.HasIndex("CssId");

                    b.HasIndex("SourceCodeId");

                    b.ToTable("ExtensionParameterType", "reporter");
                });

            // Data source attached to a parameter type. It has the same source columns as
            // ExtensionItemWidgetDataSource but hangs off ExtensionParameterType.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSource", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Byte foreign key to ExtensionParameterType, indexed below as
                    // IX_ParameterTypeId.
                    b.Property<global::System.Byte>("ParameterTypeId")
                        .HasColumnName("ParameterTypeId");

                    b.Property<global::System.Boolean>("RequireParameters")
                        .HasColumnName("RequireParameters");

                    b.Property<global::System.String>("SourceAlias")
                        .HasColumnName("SourceAlias")
                        .HasMaxLength(1024);

                    b.Property<global::System.String>("SourceName")
                        .HasColumnName("SourceName")
                        .HasMaxLength(1024);

                    b.Property<global::System.Byte>("SourceType")
                        .HasColumnName("SourceType");

                    b.HasKey("Id");

                    b.HasIndex("ParameterTypeId")
                        .HasName("IX_ParameterTypeId");

                    b.ToTable("ParameterTypeDataSource", "reporter");
                });

            // Parameters of a parameter-type data source. Compared with the widget data source
            // parameters, it adds an IsBehaviourParameter flag and an unbounded ParameterValue.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSourceParameter", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("DefaultValue")
                        .HasColumnName("DefaultValue")
                        .HasMaxLength(1024);

                    b.Property<global::System.Boolean>("IsBehaviourParameter")
                        .HasColumnName("IsBehaviourParameter");

                    b.Property<global::System.String>("ParameterName")
                        .HasColumnName("ParameterName")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("ParameterType")
                        .HasColumnName("ParameterType")
                        .HasMaxLength(10);

                    // The property ParameterTypeDataSourceId is stored in a column called
                    // WidgetDataSourceId. In this table that column points at
                    // ParameterTypeDataSource, not at ExtensionItemWidgetDataSources, even though
                    // it shares its name with the column there.
                    b.Property<global::System.Int32>("ParameterTypeDataSourceId")
                        .HasColumnName("WidgetDataSourceId");

                    b.Property<global::System.String>("ParameterValue")
                        .HasColumnName("ParameterValue");

                    b.HasKey("Id");

                    b.HasIndex("ParameterTypeDataSourceId")
                        .HasName("IX_ParameterTypeDataSourceId");

                    b.ToTable("ParameterTypeDataSourceParameter", "reporter");
                });

            // Single-column table in which SiteName is both the whole row and its key, so
            // inserting the same site name twice is rejected.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.BusinessviewTaskContainer", b =>
                {
                    b.Property<global::System.String>("SiteName")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SiteName")
                        .HasMaxLength(1024);

                    b.HasKey("SiteName");

                    b.ToTable("BusinessviewTaskContainers", "reporter");
                });

            // Holds commit, rollback and update procedure names per extension module, each up to
            // 128 characters. Update is a SQL keyword when used as a column name.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Commit")
                        .HasColumnName("Commit")
                        .HasMaxLength(128);

                    b.Property<global::System.Int32>("ExtensionModuleId")
                        .HasColumnName("ExtensionModule");

                    b.Property<global::System.String>("Rollback")
                        .HasColumnName("Rollback")
                        .HasMaxLength(128);

                    b.Property<global::System.String>("Update")
                        .HasColumnName("Update")
                        .HasMaxLength(128);

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleId");

                    b.ToTable("CacheProcedures", "reporter");
                });

            // Pairs a parent and a child object type under a chain id. The three-column key lets
            // one type pair appear in several chains and one chain hold many pairs, but accepts
            // each triple only once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Chain", b =>
                {
                    b.Property<global::System.Int32>("ChainId")
                        .HasColumnName("ChainID");

                    b.Property<global::System.Byte>("ChildTypeId")
                        .HasColumnName("ChildType");

                    b.Property<global::System.Byte>("ParentTypeId")
                        .HasColumnName("ParentType");

                    // IgnoreChild and IgnoreParent are nullable flags with no default, so a row
                    // may leave both unset.
                    b.Property<global::System.Boolean?>("IgnoreChild")
                        .HasColumnName("IgnoreChild");

                    b.Property<global::System.Boolean?>("IgnoreParent")
                        .HasColumnName("IgnoreParent");

                    b.HasKey("ChainId", "ChildTypeId", "ParentTypeId");

                    // Each key column also gets its own named index. Because the key leads with
                    // ChainId, IDX_ChildType and IDX_ParentType are the indexes that serve lookups
                    // by type.
                    b.HasIndex("ChainId")
                        .HasName("IDX_ChainID");

                    b.HasIndex("ChildTypeId")
                        .HasName("IDX_ChildType");

                    b.HasIndex("ParentTypeId")
                        .HasName("IDX_ParentType");

                    b.ToTable("Chain", "reporter");
                });

            // A single identity column that is also the key. The CLR type is nullable, but as a
            // key column it cannot hold null.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatabaseVersion", b =>
                {
                    b.Property<global::System.Int32?>("CurrentVersion")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("current_version")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.HasKey("CurrentVersion");

                    b.ToTable("DatabaseVersion", "reporter");
                });

            // Each row links to a EvteTo task container through the "TaskContainer" column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
                {
                    // Identity Id. Name is required and capped at 300 characters.
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.Int32>("TaskContainerId")
                        .HasColumnName("TaskContainer");

                    b.HasKey("Id");

                    b.HasIndex("TaskContainerId");

                    b.ToTable("DatastoresToIgnore", "reporter");
                });

            // Maps an event type name to a pair of child and parent object types. Unlike Chain, it
            // has its own identity Id, so the same combination can be stored more than once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.EventPropagationMap", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Byte>("ChildTypeId")
                        .HasColumnName("ChildTypeID");

                    b.Property<global::System.String>("EventType")
                        .IsRequired()
                        .HasColumnName("EventType")
                        .HasMaxLength(100);

                    b.Property<global::System.Byte>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.HasKey("Id");

                    b.HasIndex("ChildTypeId");

                    b.HasIndex("ParentTypeId");

                    b.ToTable("EventPropagationMap", "reporter");
                });

            // Keyed by ObjectId and PropKey, so it holds one row per object and property key. It
            // repeats the value columns of ObjectProperty but has no Id or IsDeleted column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.LatestObjectProperty", b =>
                {
                    b.Property<global::System.Int32>("ObjectId")
                        .HasColumnName("ObjectID");

                    // PropKey is part of the key and capped at 300 characters, so the key is at
                    // most 4 plus 600 bytes, 604 in all.
                    b.Property<global::System.String>("PropKey")
                        .HasColumnName("PropKey")
                        .HasMaxLength(300);

                    // Callout, CreationId, ModificationId and PropertyId are required, while
                    // ObjectTypeId, ParentId and ParentTypeId are optional.
                    b.Property<global::System.Boolean>("Callout")
                        .HasColumnName("Callout");

                    b.Property<global::System.Int32>("CreationId")
                        .HasColumnName("CreationID");

                    // The row has three nullable value slots: DateTimeValue as datetime, IntValue
                    // as a 64-bit integer, and Value stated explicitly as nvarchar(max).
                    b.Property<global::System.DateTime?>("DateTimeValue")
                        .HasColumnName("DateTimeValue")
                        .HasColumnType("datetime");

                    b.Property<global::System.Int64?>("IntValue")
                        .HasColumnName("IntValue");

                    b.Property<global::System.Int32>("ModificationId")
                        .HasColumnName("ModificationID");

                    b.Property<global::System.Byte?>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<global::System.Int32?>("ParentId")
                        .HasColumnName("ParentID");

                    b.Property<global::System.Byte?>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.Property<global::System.Int32>("PropertyId")
                        .HasColumnName("PropertyID");

                    b.Property<global::System.String>("Value")
                        .HasColumnName("Value")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("ObjectId", "PropKey");

                    b.HasIndex("ObjectId")
                        .HasName("IDX_LatestObjectPropertyObjectID");

                    b.HasIndex("ObjectTypeId")
                        .HasName("IDX_LatestObjectPropertyObjType");

                    b.HasIndex("ParentId")
                        .HasName("IDX_LatestObjectPropertyParentID");

                    b.HasIndex("ParentTypeId")
                        .HasName("IDX_LatestObjectPropertyParentType");

                    b.HasIndex("PropertyId")
                        .HasAnnotation("SqlServer:Clustered", true);

                    // Composite index leading with ObjectId, then PropertyId and ParentId, for
                    // queries that go from an object to a property and its parent.
                    b.HasIndex("ObjectId", "PropertyId", "ParentId")
                        .HasName("IDX_LatestObjectProperty_ParentToObject");

                    b.HasIndex("ParentId", "Value", "IntValue", "DateTimeValue", "ObjectId", "PropertyId", "PropKey")
                        .HasName("IDX_LatestObjectProperty_ObjectPropertyValue");

                    b.ToTable("LatestObjectProperty", "reporter");
                });

            // Each Object row has a byte type, a required creating writer session, an optional
            // deletion id and an optional key string. Property rows, UI tree entries and video
            // report data refer back to it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Int32>("CreationId")
                        .HasColumnName("CreationID");

                    // Nullable int with SQL default -1. Leaving it null on insert makes SQL Server
                    // store -1, while a value set in code is stored as given.
                    b.Property<global::System.Int32?>("DeletionId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("DeletionID")
                        .HasDefaultValueSql("((-1))");

                    b.Property<global::System.String>("ObjectKey")
                        .HasColumnName("ObjectKey")
                        .HasMaxLength(1024);

                    // Byte foreign key to ObjectType, indexed as IDX_TypeID.
                    b.Property<global::System.Byte>("TypeId")
                        .HasColumnName("TypeID");

                    b.HasKey("Id");

                    b.HasIndex("CreationId");

                    b.HasIndex("TypeId")
                        .HasName("IDX_TypeID");

                    // IX_Object is ordered by ObjectKey and then Id, so a lookup by key string
                    // finds the matching ids from the index alone.
                    b.HasIndex("ObjectKey", "Id")
                        .HasName("IX_Object");

                    b.ToTable("Object", "reporter");
                });

            // Maps an object type and an optional property to an audit description of up to 100
            // characters. Id is not value-generated, so callers supply it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectAuditPropertyMap", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.String>("ObjectAuditDescription")
                        .IsRequired()
                        .HasColumnName("ObjectAuditDescription")
                        .HasMaxLength(100);

                    b.Property<global::System.Byte>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<global::System.Int32?>("PropertyId")
                        .HasColumnName("PropertyID");

                    b.HasKey("Id");

                    b.HasIndex("ObjectTypeId");

                    b.HasIndex("PropertyId");

                    b.ToTable("ObjectAuditPropertyMap", "reporter");
                });

            // Each row ties an object, its type, an optional parent and parent type, and a
            // property definition to one value. It also records the writer sessions that created
            // and modified the row, plus a deletion flag.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectProperty", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Boolean>("Callout")
                        .HasColumnName("Callout");

                    b.Property<global::System.Int32>("CreationId")
                        .HasColumnName("CreationID");

                    b.Property<global::System.DateTime?>("DateTimeValue")
                        .HasColumnName("DateTimeValue")
                        .HasColumnType("datetime");

                    b.Property<global::System.Int64?>("IntValue")
                        .HasColumnName("IntValue");

                    // Required flag with no default. It is the last column of IDX_IsDeleted below.
                    b.Property<global::System.Boolean>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<global::System.Int32>("ModificationId")
                        .HasColumnName("ModificationID");

                    // Required link to the object, and the only link from this table that cascades
                    // on delete.
                    b.Property<global::System.Int32>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<global::System.Byte?>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    b.Property<global::System.Int32?>("ParentId")
                        .HasColumnName("ParentID");

                    b.Property<global::System.Byte?>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.Property<global::System.String>("PropKey")
                        .HasColumnName("PropKey")
                        .HasMaxLength(300);

                    b.Property<global::System.Int32>("PropertyId")
                        .HasColumnName("PropertyID");

                    // No length or type is set, so Value maps to nvarchar(max), the same type
                    // LatestObjectProperty states explicitly.
                    b.Property<global::System.String>("Value")
                        .HasColumnName("Value");

                    // The primary key is named PK_ObjectProperties and marked nonclustered, which
                    // leaves the table's clustered index free for the ModificationId index below.
                    b.HasKey("Id")
                        .HasName("PK_ObjectProperties")
                        .HasAnnotation("SqlServer:Clustered", false);

                    b.HasIndex("CreationId");

                    // Declared clustered, so the table's rows are physically ordered by
                    // ModificationId. Rows modified by the same writer session are stored
                    // together.
                    b.HasIndex("ModificationId")
                        .HasName("IDX_ModificationID")
                        .HasAnnotation("SqlServer:Clustered", true);

                    b.HasIndex("ObjectId");

                    b.HasIndex("ObjectTypeId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentTypeId");

                    b.HasIndex("PropertyId");

                    // Six-column named index that leads with Id. Because Id alone is the key, each
                    // entry is unique, and the extra columns let queries on them be answered from
                    // the index.
                    b.HasIndex("Id", "ObjectId", "ParentId", "ObjectTypeId", "ParentTypeId", "IsDeleted")
                        .HasName("IDX_IsDeleted");

                    b.ToTable("ObjectProperty", "reporter");
                });

            // Byte-keyed object type with no value generation, so ids are set by whoever inserts
            // the rows. Chains, objects, property rows and mapping tables reference it through
            // byte foreign keys.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", b =>
                {
                    b.Property<global::System.Byte>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.String>("Comments")
                        .HasColumnName("Comments")
                        .HasMaxLength(300);

                    b.Property<global::System.DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(300);

                    b.Property<global::System.Int32>("GenericType")
                        .HasColumnName("GenericType");

                    // The Infrastructure property is stored in column InfrastructureID and has no
                    // default, unlike the Infrastructure columns elsewhere that default to 2.
                    b.Property<global::System.Int32>("Infrastructure")
                        .HasColumnName("InfrastructureID");

                    // Name is required, up to 50 characters and non-Unicode (varchar). Characters
                    // outside the database code page cannot be stored faithfully.
                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(50)
                        .IsUnicode(false);

                    b.Property<global::System.Boolean>("ShowInBusinessView")
                        .HasColumnName("ShowInBusinessView");

                    // Both ShowIn flags are nullable in the CLR but required with SQL default 1. A
                    // null on insert stores 1, and an explicit false is kept.
                    b.Property<global::System.Boolean?>("ShowInChangeManagement")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInChangeManagement")
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.Boolean?>("ShowInRs")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInRS")
                        .HasDefaultValueSql("((1))");

                    b.HasKey("Id");

                    b.ToTable("ObjectType", "reporter");
                });

            // Property definition with names, report naming parts, a value type string and
            // visibility flags. ObjectProperty, ObjectAuditPropertyMap and the two junction tables
            // refer to it by id.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Comments")
                        .HasColumnName("Comments")
                        .HasMaxLength(300);

                    // Required DateTime with a SQL default literal. A CreatedDate left at
                    // default(DateTime) is treated as unset and omitted, so SQL Server supplies
                    // the default. This matters because the CLR default lies outside the datetime
                    // range and could not be stored.
                    b.Property<global::System.DateTime>("CreatedDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("('1753.01.01 00:00:00')");

                    b.Property<global::System.String>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(300);

                    b.Property<global::System.Boolean>("IsAggregate")
                        .HasColumnName("IsAggregate");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("ReportName")
                        .HasColumnName("ReportName")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("ReportNameSuffix")
                        .HasColumnName("ReportNameSuffix")
                        .HasMaxLength(255);

                    // Three flags share the pattern of nullable in the CLR, required in the
                    // database, with default 1. ShowInVisio is the one not found on ObjectType.
                    b.Property<global::System.Boolean?>("ShowInChangeManagement")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInChangeManagement")
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.Boolean?>("ShowInRs")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInRS")
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.Boolean?>("ShowInVisio")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ShowInVisio")
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.String>("ValueType")
                        .HasColumnName("ValueType")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("Property", "reporter");
                });

            // Named groups of properties. Its key column is the lower-case id, while the junction
            // table refers to it through column PropertyGroup.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyGroup", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("PropertyGroup", "reporter");
                });

            // Many-to-many junction between ObjectType and Property. The composite key accepts
            // each pair once, and the PropertyId index serves lookups from the property side,
            // which the key, led by ObjectType, cannot.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyObjectType", b =>
                {
                    b.Property<global::System.Byte>("ObjectTypeId")
                        .HasColumnName("ObjectType");

                    b.Property<global::System.Int32>("PropertyId")
                        .HasColumnName("Property");

                    b.HasKey("ObjectTypeId", "PropertyId");

                    b.HasIndex("PropertyId");

                    b.ToTable("PropertyObjectType", "reporter");
                });

            // Junction between PropertyGroup and Property with the same shape: a pair key led by
            // the group plus an index for lookups by property.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyPropertyGroup", b =>
                {
                    b.Property<global::System.Int32>("PropertyGroupId")
                        .HasColumnName("PropertyGroup");

                    b.Property<global::System.Int32>("PropertyId")
                        .HasColumnName("Property");

                    b.HasKey("PropertyGroupId", "PropertyId");

                    b.HasIndex("PropertyId");

                    b.ToTable("PropertyPropertyGroup", "reporter");
                });

            // One-column table whose key is an object id and, through the one-to-one relationship
            // below, also a foreign key to Object. Each object either has a row here or not, and
            // no other data is kept.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
                {
                    b.Property<global::System.Int32>("ObjectId")
                        .HasColumnName("Object");

                    b.HasKey("ObjectId");

                    b.ToTable("RootObjectVisibility", "reporter");
                });

            // Records a parent for each object within a chain. The key allows one row per chain
            // and object, and no relationship in this model ties ChainId to Chain.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.UitreeCache", b =>
                {
                    b.Property<global::System.Int32>("ChainId")
                        .HasColumnName("ChainID");

                    b.Property<global::System.Int32>("ObjectId")
                        .HasColumnName("ObjectID");

                    // ParentId is optional and, like ObjectId, refers to Object.
                    b.Property<global::System.Int32?>("ParentId")
                        .HasColumnName("ParentID");

                    b.HasKey("ChainId", "ObjectId");

                    b.HasIndex("ObjectId");

                    b.HasIndex("ParentId");

                    b.ToTable("UITreeCache", "reporter");
                });

            // Flattened tree of objects with level, parent ids and path strings. The key is object
            // id plus object type, so the same object id may appear under two types.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ViSessionTree", b =>
                {
                    b.Property<global::System.Int32>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<global::System.Byte>("ObjectTypeId")
                        .HasColumnName("ObjectTypeID");

                    // Level is a 16-bit int. ObjectPath and TypePath are varchar columns of up to
                    // 4000 characters, non-Unicode like ObjectType.Name.
                    b.Property<global::System.Int16>("Level")
                        .HasColumnName("Level");

                    b.Property<global::System.String>("ObjectPath")
                        .HasColumnName("ObjectPath")
                        .HasMaxLength(4000)
                        .IsUnicode(false);

                    // ParentId, ParentObjectId and ParentTypeId are all required, so every row
                    // stores values in them. No relationships are declared on any of these
                    // columns.
                    b.Property<global::System.Int32>("ParentId")
                        .HasColumnName("ParentID");

                    b.Property<global::System.Int32>("ParentObjectId")
                        .HasColumnName("ParentObjectID");

                    b.Property<global::System.Byte>("ParentTypeId")
                        .HasColumnName("ParentTypeID");

                    b.Property<global::System.String>("TypePath")
                        .HasColumnName("TypePath")
                        .HasMaxLength(4000)
                        .IsUnicode(false);

                    b.Property<global::System.Int32?>("VcrootId")
                        .HasColumnName("VCRootID");

                    b.HasKey("ObjectId", "ObjectTypeId");

                    b.HasIndex("ObjectId")
                        .HasName("IX_ObjectID")
                        .HasAnnotation("SqlServer:Clustered", true);

                    b.HasIndex("ObjectId", "ParentId", "ObjectTypeId")
                        .HasName("IX_ObjectTypeID");

                    b.ToTable("VISessionTree", "reporter");
                });

            // Holds access levels per SID. The key is the SID alone, so the table holds at most
            // one row, and thus one object id, per SID.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.ResolvedPermission", b =>
                {
                    b.Property<global::System.String>("Sid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SID")
                        .HasMaxLength(184);

                    b.Property<global::System.Int32?>("AccessLevel")
                        .HasColumnName("AccessLevel");

                    // ObjectId and the two parent ids are 64-bit and nullable. No relationship
                    // links them to Object, whose key is a 32-bit int.
                    b.Property<global::System.Int64?>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<global::System.Int64?>("TechParentId")
                        .HasColumnName("TechParentId");

                    b.Property<global::System.Int64?>("VcdParentId")
                        .HasColumnName("VcdParentId");

                    b.HasKey("Sid");

                    // Named index on SID and object id. Because SID alone is the key, each SID
                    // appears once in it.
                    b.HasIndex("Sid", "ObjectId")
                        .HasName("IX_ResolvedPermissions");

                    b.ToTable("ResolvedPermissions", "reporter");
                });

            // Same columns and the same SID key as ResolvedPermissions, but without its extra
            // index.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.ResolvedPermissionsBuffer", b =>
                {
                    b.Property<global::System.String>("Sid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SID")
                        .HasMaxLength(184);

                    b.Property<global::System.Int32?>("AccessLevel")
                        .HasColumnName("AccessLevel");

                    b.Property<global::System.Int64?>("ObjectId")
                        .HasColumnName("ObjectID");

                    b.Property<global::System.Int64?>("TechParentId")
                        .HasColumnName("TechParentId");

                    b.Property<global::System.Int64?>("VcdParentId")
                        .HasColumnName("VcdParentId");

                    b.HasKey("Sid");

                    b.ToTable("ResolvedPermissionsBuffer", "reporter");
                });

            // User chain names of up to 256 characters. Id is not value-generated, so it is
            // supplied on insert.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserChain", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(256);

                    b.HasKey("Id");

                    b.ToTable("UserChain", "reporter");
                });

            // Web API ticket with issue and expiry times, an optional refresh token and an
            // optional user. No column names are set, so each column takes its property name.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", b =>
                {
                    // Guid key marked as generated on add. EF Core creates the Guid on the client
                    // when a new ticket is added, rather than relying on an identity column.
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    // Times are DateTimeOffset, which SQL Server stores with their offset. Expires
                    // and RefreshTokenExpires may be null, while Issued is required.
                    b.Property<global::System.DateTimeOffset?>("Expires");

                    b.Property<global::System.DateTimeOffset>("Issued");

                    b.Property<global::System.String>("Name");

                    b.Property<global::System.Boolean>("Persistent");

                    b.Property<global::System.Boolean>("RefreshOnce");

                    b.Property<global::System.Guid?>("RefreshToken");

                    b.Property<global::System.DateTimeOffset?>("RefreshTokenExpires");

                    b.Property<global::System.Boolean>("RememberMe");

                    b.Property<global::System.Int32?>("UserId");

                    b.HasKey("Id");

                    // Filtered to non-null tokens and not unique. It speeds lookup by refresh
                    // token but does not stop two tickets from sharing one.
                    b.HasIndex("RefreshToken")
                        .HasFilter("[RefreshToken] IS NOT NULL");

                    b.HasIndex("UserId");

                    b.ToTable("WebApiTickets", "reporter");
                });

            // Writer session tied to one task session. Its id is what objects, property rows and
            // video report data record as their creating or modifying session.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Int32>("TaskSessionId")
                        .HasColumnName("TaskSession");

                    b.HasKey("Id");

                    // Unique, so a task session has at most one writer session. This backs the
                    // one-to-one relationship declared later.
                    b.HasIndex("TaskSessionId")
                        .IsUnique();

                    b.ToTable("DBWriterSession", "reporter");
                });

            // Pairs of id and initiator strings, each up to 512 characters, with no other columns.
            // The composite key accepts each pair once, and the two tables after this one have the
            // same shape.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheAuditUser", b =>
                {
                    b.Property<global::System.String>("Id")
                        .HasColumnName("ID")
                        .HasMaxLength(512);

                    b.Property<global::System.String>("Initiator")
                        .HasColumnName("Initiator")
                        .HasMaxLength(512);

                    b.HasKey("Id", "Initiator");

                    b.ToTable("ReportCache_Audit_Users", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheBackupJobChangeTrackingUser", b =>
                {
                    b.Property<global::System.String>("Id")
                        .HasColumnName("ID")
                        .HasMaxLength(512);

                    b.Property<global::System.String>("Initiator")
                        .HasColumnName("Initiator")
                        .HasMaxLength(512);

                    b.HasKey("Id", "Initiator");

                    b.ToTable("ReportCache_BackupJobChangeTracking_Users", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheBackupRestoreSessionUser", b =>
                {
                    b.Property<global::System.String>("Id")
                        .HasColumnName("ID")
                        .HasMaxLength(512);

                    b.Property<global::System.String>("Initiator")
                        .HasColumnName("Initiator")
                        .HasMaxLength(512);

                    b.HasKey("Id", "Initiator");

                    b.ToTable("ReportCache_BackupRestoreSession_Users", "reporter");
                });

            // Public access for reports, with the same shape and the same unique indexes as
            // DashboardPublicAccess: at most one row per report, one per user and one per token.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Guid?>("AccessTokenId")
                        .HasColumnName("AccessTokenId");

                    b.Property<global::System.Int32>("ReportId")
                        .HasColumnName("ReportId");

                    b.Property<global::System.Int32>("UserId")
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

            // Pairs a reporter object id (32-bit) with a monitor object id (64-bit). No
            // relationship in this model links either column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReporterMonitorMapping", b =>
                {
                    b.Property<global::System.Int32>("ReporterObjectId")
                        .HasColumnName("ReporterObjectID");

                    b.Property<global::System.Int64>("MonitorObjectId")
                        .HasColumnName("MonitorObjectID");

                    b.HasKey("ReporterObjectId", "MonitorObjectId");

                    // Unique index over the same two columns as the key in reverse order, so
                    // lookups by monitor id find reporter ids without a scan. The pair's
                    // uniqueness already follows from the key.
                    b.HasIndex("MonitorObjectId", "ReporterObjectId")
                        .IsUnique()
                        .HasName("IX_ReporterMonitorMapping");

                    b.ToTable("ReporterMonitorMapping", "reporter");
                });

            // Report folder that may sit under a parent folder and may belong to a user. Reports
            // and reporting task containers refer to folders through relationships declared later.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    // Required flag with no default. It is one of the five columns of the unique
                    // key below.
                    b.Property<global::System.Boolean>("IsSystem")
                        .HasColumnName("IsSystem");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(400);

                    b.Property<global::System.Boolean?>("OverwriteChildSchedule")
                        .HasColumnName("OverwriteChildSchedule");

                    // ParentId is stored in column Parent and UserId in column User. The unique
                    // key filter below uses these column names, not the property names.
                    b.Property<global::System.Int32?>("ParentId")
                        .HasColumnName("Parent");

                    b.Property<global::System.String>("TenantSid")
                        .HasColumnName("TenantSID")
                        .HasMaxLength(300);

                    b.Property<global::System.Int32?>("UserId")
                        .HasColumnName("User");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.HasIndex("UserId");

                    // Unique over name, parent, user, system flag and deletion time, but only
                    // among rows where Parent, User and Deleted are all non-null; a row with any
                    // of them null is outside the index. For example, two folders named Reports
                    // under parent 3 for user 9, with IsSystem false and equal Deleted values,
                    // conflict, while the same two rows with Deleted null are both accepted. The
                    // key width is 817 bytes: 800 for the name, 4 each for parent and user, 1 for
                    // the flag and 8 for the datetime.
                    b.HasIndex("Name", "ParentId", "UserId", "IsSystem", "Deleted")
                        .IsUnique()
                        .HasName("UniqueKey_rs_Folder")
                        .HasFilter("[Parent] IS NOT NULL AND [User] IS NOT NULL AND [Deleted] IS NOT NULL");

                    b.ToTable("rs_Folder", "reporter");
                });

            // Report instance that belongs to a report definition, may sit in a folder, may have a
            // parent report and a user, and carries its own definition text and publish flag.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Author")
                        .HasColumnName("Author")
                        .HasMaxLength(200);

                    b.Property<global::System.String>("Definition")
                        .HasColumnName("Definition");

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(1024);

                    b.Property<global::System.String>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(200);

                    // ParentId is stored in column rs_ReportOwner and RsFolderId in column
                    // rs_Folder. Both are optional.
                    b.Property<global::System.Int32?>("ParentId")
                        .HasColumnName("rs_ReportOwner");

                    b.Property<global::System.Boolean>("Publish")
                        .HasColumnName("Publish");

                    b.Property<global::System.Int32?>("RsFolderId")
                        .HasColumnName("rs_Folder");

                    // Required, and cascading per the relationship block, so deleting a definition
                    // deletes its reports.
                    b.Property<global::System.Int32>("RsReportDefinitionId")
                        .HasColumnName("rs_ReportDefinition");

                    // RsReportId is a string of up to 200 characters in column ReportID. It is
                    // separate from the int key Id in column ID, and the two are easy to confuse.
                    b.Property<global::System.String>("RsReportId")
                        .HasColumnName("ReportID")
                        .HasMaxLength(200);

                    b.Property<global::System.String>("SampleSignature")
                        .HasColumnName("SampleSignature")
                        .HasMaxLength(1024);

                    b.Property<global::System.String>("Sid")
                        .HasColumnName("SID")
                        .HasMaxLength(160);

                    // No column name is set, so the column is UserId, whereas RsFolder stores its
                    // user in column User.
                    b.Property<global::System.Int32?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.HasIndex("RsFolderId");

                    b.HasIndex("RsReportDefinitionId");

                    b.HasIndex("UserId");

                    b.ToTable("rs_Report", "reporter");
                });

            // Report definition whose Id is not value-generated. The relationship block also makes
            // Id the foreign key to ExtensionItem, so a definition takes the id of the extension
            // item it belongs to.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .HasColumnName("ID");

                    // CustomChart and EnableUicache are nullable in the CLR but required with SQL
                    // default 1. A null on insert stores 1.
                    b.Property<global::System.Boolean?>("CustomChart")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("CustomChart")
                        .HasDefaultValueSql("((1))");

                    // Definition, DisplayName and Name are required. Definition has no cap and
                    // maps to nvarchar(max).
                    b.Property<global::System.String>("Definition")
                        .IsRequired()
                        .HasColumnName("Definition");

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Description")
                        .HasColumnName("Description")
                        .HasMaxLength(500);

                    b.Property<global::System.String>("DisplayName")
                        .IsRequired()
                        .HasColumnName("DisplayName")
                        .HasMaxLength(300);

                    b.Property<global::System.Boolean?>("EnableUicache")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("EnableUICache")
                        .HasDefaultValueSql("((1))");

                    // Defaults to 2 in SQL, so a 0 left in code is replaced with 2 on insert.
                    b.Property<global::System.Int32>("Infrastructure")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Infrastructure")
                        .HasDefaultValueSql("((2))");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    // Required byte with no default, so it stores 0 unless set.
                    b.Property<global::System.Byte>("ReportType")
                        .HasColumnName("ReportType");

                    // Optional self-reference to an owning definition, stored in column
                    // rs_ReportDefinitionOwner.
                    b.Property<global::System.Int32?>("RsReportDefinitionOwnerId")
                        .HasColumnName("rs_ReportDefinitionOwner");

                    b.Property<global::System.String>("State")
                        .HasColumnName("State")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("Uid")
                        .HasColumnName("UID")
                        .HasMaxLength(100);

                    b.Property<global::System.Boolean>("Visible")
                        .HasColumnName("Visible");

                    b.HasKey("Id");

                    b.HasIndex("RsReportDefinitionOwnerId");

                    b.ToTable("rs_ReportDefinition", "reporter");
                });

            // History entries of a report, keyed by timestamp and report id, with the user who
            // made the entry and an optional template id.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
                {
                    // Date is part of the key and typed datetime, which rounds to steps of about 3
                    // milliseconds. Two entries for the same report whose times round to the same
                    // step collide on the key.
                    b.Property<global::System.DateTime>("Date")
                        .HasColumnName("Date")
                        .HasColumnType("datetime");

                    // Nullable in the CLR, but as a key column it is not nullable in the database.
                    b.Property<global::System.Int32?>("RsReportId")
                        .HasColumnName("rs_Report");

                    // Optional int with no relationship declared.
                    b.Property<global::System.Int32?>("ReportTemplate")
                        .HasColumnName("ReportTemplate");

                    b.Property<global::System.String>("UserBy")
                        .IsRequired()
                        .HasColumnName("UserBy")
                        .HasMaxLength(200);

                    b.HasKey("Date", "RsReportId");

                    b.HasIndex("RsReportId");

                    b.ToTable("rs_ReportHistory", "reporter");
                });

            // Parameter values of a report. Widget parameter values are keyed by widget and
            // parameter, but rows here have their own identity Id, so the key does not stop a
            // report from holding two values for one parameter.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("AdditionalValue")
                        .HasColumnName("AdditionalValue");

                    b.Property<global::System.Int32>("ExtensionItemParameterId")
                        .HasColumnName("ExtensionItemParameter");

                    b.Property<global::System.Int32>("RsReportId")
                        .HasColumnName("rs_Report");

                    b.Property<global::System.String>("Value")
                        .IsRequired()
                        .HasColumnName("Value");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionItemParameterId");

                    b.HasIndex("RsReportId");

                    b.ToTable("rs_ReportParameterValue", "reporter");
                });

            // Junction between tag list entries and report definitions, with the named key
            // PK_ReportTag. The extra index serves lookups by definition, the key's second column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
                {
                    b.Property<global::System.Int32>("ReportTagListId")
                        .HasColumnName("ReportTagList");

                    b.Property<global::System.Int32>("RsReportDefinitionId")
                        .HasColumnName("rs_ReportDefinition");

                    b.HasKey("ReportTagListId", "RsReportDefinitionId")
                        .HasName("PK_ReportTag");

                    b.HasIndex("RsReportDefinitionId");

                    b.ToTable("rs_ReportTag", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTagList", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Tag text is required and capped at 2048 characters.
                    b.Property<global::System.String>("Tag")
                        .IsRequired()
                        .HasColumnName("Tag")
                        .HasMaxLength(2048);

                    b.HasKey("Id");

                    b.ToTable("rs_ReportTagList", "reporter");
                });

            // Per-host figures for a writer session: a 64-bit capacity, a VM count and an optional
            // cluster. The key allows one row per session and host.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.VideoReportData", b =>
                {
                    b.Property<global::System.Int32>("SessionId")
                        .HasColumnName("SessionID");

                    b.Property<global::System.Int32>("HostId")
                        .HasColumnName("HostID");

                    b.Property<global::System.Int64>("Capacity")
                        .HasColumnName("Capacity");

                    b.Property<global::System.Int32?>("ClusterId")
                        .HasColumnName("ClusterID");

                    b.Property<global::System.Int32>("VmsCount")
                        .HasColumnName("VMsCount");

                    b.HasKey("SessionId", "HostId");

                    // The key leads with SessionId, so ClusterId and HostId each get their own
                    // index for lookups and foreign key checks.
                    b.HasIndex("ClusterId");

                    b.HasIndex("HostId");

                    b.ToTable("VideoReportData", "reporter");
                });

            // Stored resources with binary content, file name, type and optional owning module.
            // Dashboard images, widgets, parameter types and modules point into this table for
            // images, CSS and source code.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Required byte array with no cap, stored as varbinary(max).
                    b.Property<global::System.Byte[]>("Data")
                        .IsRequired()
                        .HasColumnName("Data");

                    b.Property<global::System.DateTime?>("Deleted")
                        .HasColumnName("Deleted")
                        .HasColumnType("datetime");

                    b.Property<global::System.Int32?>("ExtensionModuleId")
                        .HasColumnName("ExtensionModule");

                    b.Property<global::System.String>("Filename")
                        .IsRequired()
                        .HasColumnName("Filename")
                        .HasMaxLength(1024);

                    // Byte foreign key to the byte key of ResourceType.
                    b.Property<global::System.Byte>("ResourceTypeId")
                        .HasColumnName("ResourceType");

                    b.HasKey("Id");

                    b.HasIndex("ExtensionModuleId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("ResourceLibrary", "reporter");
                });

            // Byte-keyed resource types with a required MIME type and name. Ids are not
            // value-generated and must be supplied.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceType", b =>
                {
                    b.Property<global::System.Byte>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.String>("Mimetype")
                        .IsRequired()
                        .HasColumnName("MIMEType")
                        .HasMaxLength(250);

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ResourceType", "reporter");
                });

            // Base task row stored in table Task. Session rows and the backup, Hyper-V, reporting,
            // vCloud and EvteTo container rows refer back to it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate");

                    // The Deleted property is a bool stored in column IsDeleted, unlike the
                    // nullable Deleted timestamps on other entities.
                    b.Property<global::System.Boolean>("Deleted")
                        .HasColumnName("IsDeleted");

                    b.Property<global::System.String>("Description")
                        .HasColumnName("Description");

                    b.Property<global::System.DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate");

                    // The database default here is the four-character text null rather than SQL
                    // NULL, so a stored default reads back as that string.
                    b.Property<global::System.String>("ScheduleSettings")
                        .HasColumnName("ScheduleSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.String>("TaskName")
                        .HasColumnName("Name");

                    // Required int with no default. Nothing in this model ties it to which
                    // container table holds the task's settings.
                    b.Property<global::System.Int32>("TaskType")
                        .HasColumnName("TaskType");

                    b.HasKey("Id");

                    b.ToTable("Task", "reporter");
                });

            // A run of a task, with start and end dates, progress and status bytes, commit and
            // manual flags, visibility, and an optional parent session.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.DateTime?>("EndDate")
                        .HasColumnName("EndDate");

                    b.Property<global::System.Boolean>("IsCommited")
                        .HasColumnName("IsCommited");

                    b.Property<global::System.Boolean>("Manually")
                        .HasColumnName("Manually");

                    // Optional self-reference to a parent session. No delete rule is declared for
                    // it, unlike the cascading link to the task.
                    b.Property<global::System.Int32?>("ParentSessionId")
                        .HasColumnName("ParentSessionID");

                    // Progress and Status are bytes from 0 to 255. Status is stored in column
                    // StatusID.
                    b.Property<global::System.Byte>("Progress")
                        .HasColumnName("Progress");

                    b.Property<global::System.DateTime?>("StartDate")
                        .HasColumnName("StartDate");

                    b.Property<global::System.Byte>("Status")
                        .HasColumnName("StatusID");

                    b.Property<global::System.Int32>("TaskId")
                        .HasColumnName("TaskID");

                    b.Property<global::System.Boolean>("Visible")
                        .HasColumnName("Visible");

                    b.HasKey("Id");

                    b.HasIndex("ParentSessionId");

                    b.HasIndex("TaskId");

                    b.ToTable("TaskSession", "reporter");
                });

            // Log entries of a task session, stored in table SessionLog. LogDateTime has no column
            // type, so it is datetime2, and Details is unbounded.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("Details")
                        .HasColumnName("Details");

                    b.Property<global::System.DateTime?>("LogDateTime")
                        .HasColumnName("LogDateTime");

                    b.Property<global::System.Int32>("SessionId")
                        .HasColumnName("SessionID");

                    b.HasKey("Id");

                    b.HasIndex("SessionId");

                    b.ToTable("SessionLog", "reporter");
                });

            // License report with a creation time and three optional blobs for CSV, Excel and PDF
            // output. Id is not value-generated.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicenseReport", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .HasColumnName("ID");

                    b.Property<global::System.DateTime>("CreationDate")
                        .HasColumnName("CreationDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.Byte[]>("ReportCsv")
                        .HasColumnName("ReportCSV");

                    b.Property<global::System.Byte[]>("ReportExcel")
                        .HasColumnName("ReportEXCEL");

                    b.Property<global::System.Byte[]>("ReportPdf")
                        .HasColumnName("ReportPDF");

                    b.HasKey("Id");

                    b.ToTable("LicenseReport", "reporter");
                });

            // LicensedHost and LicensedHyperVhost share one shape in separate tables. Name and
            // object key are each required and capped at 300 characters, and the byte CPU count
            // holds at most 255.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHost", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Byte>("Cpucount")
                        .HasColumnName("CPUCount");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("ObjectKey")
                        .IsRequired()
                        .HasColumnName("ObjectKey")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("LicensedHost", "reporter");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHyperVhost", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Byte>("Cpucount")
                        .HasColumnName("CPUCount");

                    b.Property<global::System.String>("Name")
                        .IsRequired()
                        .HasColumnName("Name")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("ObjectKey")
                        .IsRequired()
                        .HasColumnName("ObjectKey")
                        .HasMaxLength(300);

                    b.HasKey("Id");

                    b.ToTable("LicensedHyperVHost", "reporter");
                });

            // Notification switches: one required on/off flag and three optional flags for
            // failure, success and warning.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.NotificationSetting", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Boolean>("NotificationIsOn")
                        .HasColumnName("NotificationIsOn");

                    b.Property<global::System.Boolean?>("OnFailure")
                        .HasColumnName("OnFailure");

                    b.Property<global::System.Boolean?>("OnSuccess")
                        .HasColumnName("OnSuccess");

                    b.Property<global::System.Boolean?>("OnWarning")
                        .HasColumnName("OnWarning");

                    b.HasKey("Id");

                    b.ToTable("NotificationSettings", "reporter");
                });

            // Server-wide settings. The key has no column name, so its column is Id, unlike the ID
            // columns of most tables here.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServerSetting", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Boolean>("BusinessViewEnabled")
                        .HasColumnName("BusinessViewEnabled");

                    b.Property<global::System.Byte[]>("CustomReportHeader")
                        .HasColumnName("CustomReportHeader");

                    b.Property<global::System.String>("CustomReportHeaderName")
                        .HasColumnName("CustomReportHeaderName")
                        .HasMaxLength(1024);

                    b.Property<global::System.DateTime?>("LastCheckForUpdates")
                        .HasColumnName("LastCheckForUpdates")
                        .HasColumnType("datetime");

                    b.Property<global::System.Int32?>("LogoAlign")
                        .HasColumnName("LogoAlign");

                    b.Property<global::System.String>("ReportViewerUri")
                        .HasColumnName("ReportViewerUri")
                        .HasMaxLength(2048);

                    b.Property<global::System.String>("ScheduleKey")
                        .HasColumnName("ScheduleKey")
                        .HasMaxLength(50);

                    // SizeMeasureValues is a required int and BusinessViewEnabled a required flag,
                    // both without defaults.
                    b.Property<global::System.Int32>("SizeMeasureValues")
                        .HasColumnName("SizeMeasureValues");

                    // No cap, so it maps to nvarchar(max). The other SSRS strings are capped:
                    // edition at 50, user name at 1024 and URI at 500.
                    b.Property<global::System.String>("SsrsconnectionString")
                        .HasColumnName("SSRSConnectionString");

                    b.Property<global::System.String>("Ssrsedition")
                        .HasColumnName("SSRSEdition")
                        .HasMaxLength(50);

                    b.Property<global::System.Boolean>("Ssrsenabled")
                        .HasColumnName("SSRSEnabled");

                    b.Property<global::System.String>("SsrsidentityPassword")
                        .HasColumnName("SSRSIdentityPassword")
                        .HasMaxLength(1024)
                        .HasDefaultValue("");

                    b.Property<global::System.String>("SsrsidentityUserName")
                        .HasColumnName("SSRSIdentityUserName")
                        .HasMaxLength(1024);

                    // Required int with SQL default 10. A value left at 0 is treated as unset, so
                    // SQL Server stores 10, while 25 is stored as given; 0 cannot be inserted
                    // through EF Core.
                    b.Property<global::System.Int32>("SsrssnapshotMaxSizeMb")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("SSRSSnapshotMaxSizeMB")
                        .HasDefaultValueSql("((10))");

                    // Optional with no default, so null means no timeout value is stored.
                    b.Property<global::System.Int32?>("Ssrstimeout")
                        .HasColumnName("SSRSTimeout");

                    b.Property<global::System.Boolean>("Ssrsupdate")
                        .HasColumnName("SSRSUpdate");

                    b.Property<global::System.String>("Ssrsuri")
                        .HasColumnName("SSRSUri")
                        .HasMaxLength(500);

                    b.Property<global::System.Boolean?>("SsrsuseBaseIdentity")
                        .HasColumnName("SSRSUseBaseIdentity");

                    b.HasKey("Id");

                    b.ToTable("ServerSettings", "reporter");
                });

            // Service status rows with display name, machine name, version, log path, last update
            // time and a wait threshold.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServiceState", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("DisplayName")
                        .HasColumnName("DisplayName")
                        .HasMaxLength(50);

                    b.Property<global::System.DateTime?>("LastUpdate")
                        .HasColumnName("LastUpdate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("LogPath")
                        .HasColumnName("LogPath")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("MachineName")
                        .HasColumnName("MachineName")
                        .HasMaxLength(100);

                    b.Property<global::System.String>("Version")
                        .HasColumnName("Version")
                        .HasMaxLength(50);

                    // Nullable int with SQL default 10000. A null on insert stores 10000, and any
                    // value set in code is stored as given.
                    b.Property<global::System.Int32?>("WaitThreshold")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("WaitThreshold")
                        .HasDefaultValueSql("((10000))");

                    b.HasKey("Id");

                    b.ToTable("ServiceState", "reporter");
                });

            // Connection settings for a backup task: server, port, SSL, credentials and root
            // object. TaskId is unique, so a task has at most one backup container.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerBackup", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.Boolean>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    // Login and Server are required, with Login capped at 50 characters and Server
                    // at 255.
                    b.Property<global::System.String>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<global::System.DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<global::System.Int32>("Port")
                        .HasColumnName("Port");

                    // 64-bit optional id. Among the task containers, only the backup container has
                    // this column.
                    b.Property<global::System.Int64?>("RootId")
                        .HasColumnName("RootId");

                    b.Property<global::System.String>("RootObjectKey")
                        .HasColumnName("RootObjectKey")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("RootObjectMoRef")
                        .HasColumnName("RootObjectMoRef")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("RootObjectName")
                        .HasColumnName("RootObjectName")
                        .HasMaxLength(255);

                    // Required int with no default.
                    b.Property<global::System.Int32>("RootType")
                        .HasColumnName("RootType");

                    b.Property<global::System.String>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<global::System.Int32>("TaskId")
                        .HasColumnName("Task");

                    b.Property<global::System.Boolean?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.Property<global::System.Boolean>("UseSsl")
                        .HasColumnName("UseSSL");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.ToTable("TaskContainerBackup", "reporter");
                });

            // Hyper-V connection settings for a task. It has the backup container's shape without
            // RootId, plus a required ApiVersion with no default, and TaskId is unique.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("ApiVersion")
                        .IsRequired()
                        .HasColumnName("ApiVersion")
                        .HasMaxLength(50);

                    b.Property<global::System.DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.Boolean>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<global::System.String>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<global::System.DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<global::System.Int32>("Port")
                        .HasColumnName("Port");

                    b.Property<global::System.String>("RootObjectKey")
                        .HasColumnName("RootObjectKey")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("RootObjectMoRef")
                        .HasColumnName("RootObjectMoRef")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("RootObjectName")
                        .HasColumnName("RootObjectName")
                        .HasMaxLength(255);

                    b.Property<global::System.Int32>("RootType")
                        .HasColumnName("RootType");

                    b.Property<global::System.String>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<global::System.Int32>("TaskId")
                        .HasColumnName("Task");

                    b.Property<global::System.Boolean?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.Property<global::System.Boolean>("UseSsl")
                        .HasColumnName("UseSSL");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.ToTable("TaskContainerHyperV", "reporter");
                });

            // Reporting settings for one report. No column names are set, so each column takes its
            // property name. TaskId is unique, which gives one reporting container per task.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // EmailSettings and ReportSettings default to the text null rather than SQL
                    // NULL, as TaskBase.ScheduleSettings does.
                    b.Property<global::System.String>("EmailSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.Int32>("ReportId");

                    b.Property<global::System.String>("ReportSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.Int32>("TaskId");

                    // Optional user whose delete rule is cascade, so removing that user removes
                    // this container. In the dashboard and folder variants, the user link is set
                    // to null instead.
                    b.Property<global::System.Int32?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("ReportId");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.HasIndex("UserId");

                    b.ToTable("TaskContainerReporting", "reporter");
                });

            // Same shape as TaskContainerReporting, with DashboardId in place of ReportId.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.Int32>("DashboardId");

                    b.Property<global::System.String>("EmailSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.String>("ReportSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.Int32>("TaskId");

                    b.Property<global::System.Int32?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("DashboardId");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.HasIndex("UserId");

                    b.ToTable("TaskContainerReportingDashboard", "reporter");
                });

            // Same shape again, with FolderId pointing at an RsFolder.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.String>("EmailSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.Int32>("FolderId");

                    b.Property<global::System.String>("ReportSettings")
                        .HasDefaultValue("null");

                    b.Property<global::System.Int32>("TaskId");

                    b.Property<global::System.Int32?>("UserId");

                    b.HasKey("Id");

                    b.HasIndex("FolderId");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.HasIndex("UserId");

                    b.ToTable("TaskContainerReportingFolder", "reporter");
                });

            // vCloud connection settings for a task. It has no port, SSL flag or root object
            // fields, and TaskId is unique.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<global::System.DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.Boolean>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<global::System.String>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<global::System.DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<global::System.String>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<global::System.Int32>("TaskId")
                        .HasColumnName("Task");

                    b.Property<global::System.Boolean?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.HasKey("Id");

                    b.HasIndex("TaskId")
                        .IsUnique();

                    b.ToTable("TaskContainerVCloud", "reporter");
                });

            // Adds an instance id, root and virtual center flags, and proxy settings to the common
            // container fields. DatastoresToIgnore rows point here.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
                {
                    b.Property<global::System.Int32>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", global::Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Required string with SQL default 2.0. A null ApiVersion on insert is
                    // omitted, so SQL Server stores 2.0, while a value set in code is stored as
                    // given.
                    b.Property<global::System.String>("ApiVersion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ApiVersion")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('2.0')");

                    b.Property<global::System.DateTime?>("CreatedDate")
                        .HasColumnName("CreatedDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("InstanceUuid")
                        .HasColumnName("InstanceUuid")
                        .HasMaxLength(38);

                    b.Property<global::System.Boolean>("IsDeleted")
                        .HasColumnName("IsDeleted");

                    b.Property<global::System.Boolean>("IsRoot")
                        .HasColumnName("IsRoot");

                    // Nullable in the CLR but required with SQL default 1. A null on insert stores
                    // 1, and an explicit false is kept.
                    b.Property<global::System.Boolean?>("IsVirtualCenter")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("IsVirtualCenter")
                        .HasDefaultValueSql("((1))");

                    b.Property<global::System.String>("Login")
                        .IsRequired()
                        .HasColumnName("Login")
                        .HasMaxLength(50);

                    b.Property<global::System.DateTime?>("ModificationDate")
                        .HasColumnName("ModificationDate")
                        .HasColumnType("datetime");

                    b.Property<global::System.String>("Password")
                        .IsRequired()
                        .HasColumnName("Password")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<global::System.Int32>("Port")
                        .HasColumnName("Port");

                    // Proxy settings are all optional: an address of up to 255 characters, a login
                    // of up to 50, a port and a byte proxy type.
                    b.Property<global::System.String>("ProxyAddress")
                        .HasColumnName("ProxyAddress")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("ProxyLogin")
                        .HasColumnName("ProxyLogin")
                        .HasMaxLength(50);

                    b.Property<global::System.String>("ProxyPassword")
                        .HasColumnName("ProxyPassword")
                        .HasMaxLength(400)
                        .HasDefaultValue("");

                    b.Property<global::System.Int32?>("ProxyPort")
                        .HasColumnName("ProxyPort");

                    b.Property<global::System.Byte?>("ProxyType")
                        .HasColumnName("ProxyType");

                    b.Property<global::System.String>("RootObjectKey")
                        .HasColumnName("RootObjectKey")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("RootObjectMoRef")
                        .HasColumnName("RootObjectMoRef")
                        .HasMaxLength(300);

                    b.Property<global::System.String>("RootObjectName")
                        .HasColumnName("RootObjectName")
                        .HasMaxLength(255);

                    b.Property<global::System.String>("Server")
                        .IsRequired()
                        .HasColumnName("Server")
                        .HasMaxLength(255);

                    b.Property<global::System.Int32>("TaskId")
                        .HasColumnName("Task");

                    b.Property<global::System.Boolean?>("UseCustomCredentials")
                        .HasColumnName("UseCustomCredentials");

                    b.Property<global::System.Boolean>("UseSsl")
                        .HasColumnName("UseSSL");

                    b.HasKey("Id");

                    // Unique, so a task has at most one EvteTo container.
                    b.HasIndex("TaskId")
                        .IsUnique();

                    // The EvteTo container uses the plain table name "TaskContainer".
                    b.ToTable("TaskContainer", "reporter");
                });

            // From here on, each block reopens an entity declared above and adds only
            // relationships. No new columns are created in these blocks.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
                {
                    // Two links from Dashboard to the same DashboardImage entity, told apart by
                    // navigation names and by their foreign keys. Neither declares a cascade.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "DashboardImageHover")
                        .WithMany("DashboardDashboardImageHovers")
                        .HasForeignKey("DashboardImageHoverId")
                        .HasConstraintName("FK_Dashboard_DashboardImageHover");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "DashboardImage")
                        .WithMany("DashboardDashboardImages")
                        .HasForeignKey("DashboardImageId")
                        .HasConstraintName("FK_Dashboard_DashboardImage");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
                {
                    // One-to-one with the foreign key on DashboardImage, whose key
                    // ResourceLibraryId doubles as the foreign key. ResourceLibrary reaches its
                    // image through the DashboardImage navigation.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "ResourceLibrary")
                        .WithOne("DashboardImage")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "ResourceLibraryId")
                        .HasConstraintName("FK_DashboardImage_ResourceLibrary");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", b =>
                {
                    // Optional one-to-one to a ticket through AccessTokenId, with no delete rule.
                    // The filtered unique index on that column enforces the one-to-one side in the
                    // database.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", "Ticket")
                        .WithOne("DashboardPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "AccessTokenId");

                    // The dashboard and user links both cascade, so deleting dashboard 5, or the
                    // user named on its row, deletes the public-access row.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                        .WithOne("PublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "DashboardId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithOne("DashboardPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "UserId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", b =>
                {
                    // None of these four links declares a delete rule, so the schema does not
                    // cascade deletion of a dashboard, report, extension item widget or user into
                    // DashboardWidget rows.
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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField", b =>
                {
                    // Deleting a widget cascades to its data fields and, through the next block,
                    // to its layouts. Its parameter values, in the block after that, have no such
                    // rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                        .WithMany("DashboardWidgetDataFields")
                        .HasForeignKey("DashboardWidgetId")
                        .HasConstraintName("FK_DashboardWidgetDataField_DashboardWidget")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                        .WithMany("DashboardWidgetLayouts")
                        .HasForeignKey("WidgetId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
                {
                    // Cascade from state to projects, so deleting seeded state 1 deletes every
                    // project in state 1.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", "ProjectState")
                        .WithMany("Projects")
                        .HasForeignKey("ProjectStateId")
                        .HasConstraintName("FK_utbl_CP_Project_utbl_CP_ProjectState")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
                {
                    // Both links cascade. The project link makes ProjectId the foreign key of a
                    // one-to-one, so deleting a project deletes its result.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", "CalculationState")
                        .WithMany("CalculationResults")
                        .HasForeignKey("CalculationStateId")
                        .HasConstraintName("DF__utbl_CP_P__CalcS__2E9BCA86")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                        .WithOne("CalculationResult")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", "ProjectId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
                {
                    // All three links cascade, so deleting a project, an action type or an item
                    // type deletes the items that refer to it.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                        .WithMany("ProjectItems")
                        .HasForeignKey("ProjectId")
                        .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_Project")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", "ItemActionType")
                        .WithMany("ProjectItems")
                        .HasForeignKey("ProjectItemActionTypeId")
                        .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemActionType")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", "ItemType")
                        .WithMany("ProjectItems")
                        .HasForeignKey("ProjectItemTypeId")
                        .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemType")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
                {
                    // Required link without a delete rule, so extension items are not cascaded
                    // when their module is removed.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                        .WithMany("ExtensionItems")
                        .HasForeignKey("ExtensionModuleId")
                        .HasConstraintName("FK_ExtensionItem_ExtensionModule");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
                {
                    // WithMany() takes no argument, so ExtensionItemWidgetDataSource has no
                    // navigation back to these parameters. DataSourceId is optional.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", "DataSource")
                        .WithMany()
                        .HasForeignKey("DataSourceId");

                    // The item and parameter type links are required and declare no delete rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithMany("ExtensionItemParameters")
                        .HasForeignKey("ExtensionItemId")
                        .HasConstraintName("FK_ExtensionItemParameter_ExtensionItem");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", "ExtensionParameterType")
                        .WithMany("ExtensionItemParameters")
                        .HasForeignKey("ExtensionParameterTypeId")
                        .HasConstraintName("FK_ExtensionItemParameter_ExtensionParameterType");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemProperty", b =>
                {
                    // Cascade, so deleting an extension item deletes its name and value
                    // properties.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithMany("ExtensionItemProperties")
                        .HasForeignKey("ExtensionItemId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
                {
                    // Three links point at ResourceLibrary in different roles: CSS, preview image
                    // and source code. Each has its own collection on ResourceLibrary and no
                    // delete rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                        .WithMany("ExtensionItemWidgetCsses")
                        .HasForeignKey("CssId")
                        .HasConstraintName("FK_ExtensionItemWidget_CSS");

                    // One-to-one with SetNull. Deleting an extension item clears ExtensionItemId
                    // on its widget instead of deleting the widget, and the filtered unique index
                    // then leaves that row out.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithOne("ExtensionItemWidget")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", "ExtensionItemId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.SetNull);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "PreviewImage")
                        .WithMany("ExtensionItemWidgetPreviewImages")
                        .HasForeignKey("PreviewImageId")
                        .HasConstraintName("FK_ExtensionItemWidget_PreviewImage");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "SourceCode")
                        .WithMany("ExtensionItemWidgetSourceCodes")
                        .HasForeignKey("SourceCodeId")
                        .HasConstraintName("FK_ExtensionItemWidget_ResourceLibrary");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
                {
                    // Required link to the owning extension item with a named constraint and no
                    // delete rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithMany("ExtensionItemWidgetDataSources")
                        .HasForeignKey("ExtensionItemId")
                        .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItem_ExtensionItemId");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", "WidgetDataSource")
                        .WithMany("ExtensionItemWidgetDataSourceParameters")
                        .HasForeignKey("WidgetDataSourceId")
                        .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSourceParameters_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId");
                });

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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", b =>
                {
                    // Two ResourceLibrary links in the CSS and source code roles, mirroring those
                    // on ExtensionItemWidget.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                        .WithMany("ExtensionParameterTypeCsses")
                        .HasForeignKey("CssId")
                        .HasConstraintName("FK_ExtensionParameterType_CSS");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "SourceCode")
                        .WithMany("ExtensionParameterTypeSourceCodes")
                        .HasForeignKey("SourceCodeId")
                        .HasConstraintName("FK_ExtensionParameterType_SourceCode");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSource", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", "ExtensionParameterType")
                        .WithMany("ParameterTypeDataSources")
                        .HasForeignKey("ParameterTypeId")
                        .HasConstraintName("FK_reporter.ParameterTypeDataSources_reporter.ParameterType_ParameterTypeId");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSourceParameter", b =>
                {
                    // The navigation is named WidgetDataSource, although its target is
                    // ParameterTypeDataSource. Its foreign key is the property stored in column
                    // WidgetDataSourceId.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ParameterTypeDataSource", "WidgetDataSource")
                        .WithMany("ParameterTypeDataSourceParameters")
                        .HasForeignKey("ParameterTypeDataSourceId")
                        .HasConstraintName("FK_reporter.ParameterTypeDataSourceParameters_reporter.ParameterTypeDataSources_ParameterTypeDataSourceId");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                        .WithMany("CacheProcedures")
                        .HasForeignKey("ExtensionModuleId")
                        .HasConstraintName("FK_CacheProcedures_ExtensionModule");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Chain", b =>
                {
                    // Two links from Chain to ObjectType, one per role, each with its own
                    // collection on ObjectType. Neither cascades.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ChildType")
                        .WithMany("ChainChildTypes")
                        .HasForeignKey("ChildTypeId")
                        .HasConstraintName("FK_Chains_ObjectTypes1");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ParentType")
                        .WithMany("ChainParentTypes")
                        .HasForeignKey("ParentTypeId")
                        .HasConstraintName("FK_Chains_ObjectTypes");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
                {
                    // Required link with no delete rule declared, so removing an EvteTo container
                    // is not cascaded into this table.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskContainerEvteTo")
                        .WithMany("DatastoresToIgnores")
                        .HasForeignKey("TaskContainerId")
                        .HasConstraintName("FK_DatastoresToIgnore_TaskContainer");
                });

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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
                {
                    // Cascade from writer session to objects, which ObjectProperty continues
                    // through its Object link. Deleting a writer session is declared to delete the
                    // objects it created and their property rows.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Creation")
                        .WithMany("Objects")
                        .HasForeignKey("CreationId")
                        .HasConstraintName("FK_Object_DBWriterSession")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "Type")
                        .WithMany("Objects")
                        .HasForeignKey("TypeId")
                        .HasConstraintName("FK_Object_ObjectType");
                });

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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectProperty", b =>
                {
                    // ObjectProperty has seven links: two to DbwriterSession for creation and
                    // modification, two to Object for object and parent, two to ObjectType for
                    // object type and parent type, and one to Property. Only the Object link
                    // cascades.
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
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
                {
                    // One-to-one in which RootObjectVisibility's key ObjectId is the foreign key.
                    // No delete rule is declared.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                        .WithOne("RootObjectVisibility")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", "ObjectId")
                        .HasConstraintName("FK_RootObjectVisibility_Object");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.UitreeCache", b =>
                {
                    // Object and Parent both point at Object with separate collections, and
                    // neither cascades.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                        .WithMany("UitreeCacheObjectIds")
                        .HasForeignKey("ObjectId")
                        .HasConstraintName("FK_UITreeCache_Object");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Parent")
                        .WithMany("UitreeCacheParentIds")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_UITreeCache_Parent");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", b =>
                {
                    // Cascade, so deleting a user deletes that user's tickets. The links from
                    // public-access rows to tickets declare no rule.
                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("WebApiAccessTokens")
                        .HasForeignKey("UserId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
                {
                    // One-to-one with the foreign key on DbwriterSession, so deleting a task
                    // session deletes its writer session.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "TaskSession")
                        .WithOne("DbwriterSession")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "TaskSessionId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", b =>
                {
                    // Mirrors the dashboard version: the ticket link has no rule, while the report
                    // and user links cascade.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.WebApiTicket", "Ticket")
                        .WithOne("ReportPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "AccessTokenId");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                        .WithOne("PublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "ReportId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithOne("ReportPublicAccess")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "UserId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
                {
                    // Self-reference in which each folder's children are listed in InverseParent.
                    // With no delete rule, a folder's children are not removed by cascade.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Parent")
                        .WithMany("InverseParent")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_rs_Folder_rs_Folder");

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("Folders")
                        .HasForeignKey("UserId");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
                {
                    // Self-reference through column rs_ReportOwner, with the inverse collection
                    // InverseRsReportOwner.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "ParentRsReport")
                        .WithMany("InverseRsReportOwner")
                        .HasForeignKey("ParentId")
                        .HasConstraintName("FK_rs_Report_rs_Report");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "RsFolder")
                        .WithMany("RsReports")
                        .HasForeignKey("RsFolderId")
                        .HasConstraintName("FK_rs_Report_rs_Folder");

                    // Cascade from definition to reports. The parent, folder and user links have
                    // no rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinition")
                        .WithMany("RsReports")
                        .HasForeignKey("RsReportDefinitionId")
                        .HasConstraintName("FK_rs_Report_rs_ReportDefinition")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("Reports")
                        .HasForeignKey("UserId");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
                {
                    // One-to-one in which RsReportDefinition.Id is the foreign key to
                    // ExtensionItem, with cascade. Following the declared rules, deleting
                    // extension item 12 deletes definition 12, then its reports, then those
                    // reports' history rows, parameter values, public-access rows and reporting
                    // task containers.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                        .WithOne("RsReportDefinition")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "Id")
                        .HasConstraintName("FK_rs_ReportDefinition_ExtensionItem")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    // Self-reference to an owning definition, with no delete rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinitionOwner")
                        .WithMany("InverseRsReportDefinitionOwner")
                        .HasForeignKey("RsReportDefinitionOwnerId")
                        .HasConstraintName("FK_rs_ReportDefinition_rs_ReportDefinition");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                        .WithMany("RsReportHistories")
                        .HasForeignKey("RsReportId")
                        .HasConstraintName("FK_rs_ReportHistory_rs_Report")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
                {
                    // Both links cascade, so deleting either the extension item parameter or the
                    // report deletes these values.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", "ExtensionItemParameter")
                        .WithMany("RsReportParameterValues")
                        .HasForeignKey("ExtensionItemParameterId")
                        .HasConstraintName("FK_rs_ReportParameterValue_ExtensionItemParameter")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                        .WithMany("RsReportParameterValues")
                        .HasForeignKey("RsReportId")
                        .HasConstraintName("FK_rs_ReportParameterValue_rs_Report")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
                {
                    // Junction links without delete rules. A tag row needs both a tag list entry
                    // and a report definition to exist.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTagList", "ReportTagList")
                        .WithMany("RsReportTags")
                        .HasForeignKey("ReportTagListId")
                        .HasConstraintName("FK_ReportTag_ReportTagList");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinition")
                        .WithMany("RsReportTags")
                        .HasForeignKey("RsReportDefinitionId")
                        .HasConstraintName("FK_ReportTag_rs_ReportDefinition");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.VideoReportData", b =>
                {
                    // Cluster and Host both point at Object, and Session points at
                    // DbwriterSession. None declares a delete rule.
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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", b =>
                {
                    // The module link is optional and the type link is required. Neither declares
                    // a delete rule.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                        .WithMany("ResourceLibraries")
                        .HasForeignKey("ExtensionModuleId")
                        .HasConstraintName("FK_ResourceLibrary_ExtensionModule");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceType", "ResourceType")
                        .WithMany("ResourceLibraries")
                        .HasForeignKey("ResourceTypeId")
                        .HasConstraintName("FK_ResourceLibrary_ResourceType");
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", b =>
                {
                    // The parent session self-reference has no rule, while the task link cascades.
                    // Deleting a task deletes its sessions, which cascades on to their logs and
                    // writer sessions.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "ParentSession")
                        .WithMany("ChildsSessions")
                        .HasForeignKey("ParentSessionId");

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithMany("Sessions")
                        .HasForeignKey("TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "Session")
                        .WithMany("SessionLogs")
                        .HasForeignKey("SessionId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerBackup", b =>
                {
                    // Each container kind is a one-to-one dependent of TaskBase whose TaskId
                    // cascades, so deleting a task deletes any container that points at it.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerBackup")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerBackup", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerHyperV")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
                {
                    // The report, task and user links all cascade here, so deleting report 4
                    // deletes every reporting container for report 4.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                        .WithMany("TaskReporting")
                        .HasForeignKey("ReportId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskReporting")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("TasksReporting")
                        .HasForeignKey("UserId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                        .WithMany("ReportingTasks")
                        .HasForeignKey("DashboardId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskReportingDashboard")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    // The user link uses SetNull, so deleting the user keeps the dashboard task
                    // container and clears its UserId.
                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("TasksReportingDashboard")
                        .HasForeignKey("UserId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", b =>
                {
                    // The folder and task links cascade, and the user link uses SetNull as in the
                    // dashboard variant.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Folder")
                        .WithMany("ReportingTasks")
                        .HasForeignKey("FolderId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskReportingFolder")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                    b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                        .WithMany("TasksReportingFolder")
                        .HasForeignKey("UserId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
                {
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerVcloud")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
                {
                    // Cascade from TaskBase, as with the other container kinds.
                    b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                        .WithOne("TaskContainerEvteTo")
                        .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskId")
                        .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
                });
        }
    }
}
