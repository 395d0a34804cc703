#pragma warning disable 1591
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class DashboardColors : Migration
    {
        /// <summary>
        /// Migration override that EF Core calls to obtain this migration's TargetModel. It records
        /// metadata only and issues no SQL. Editing it changes what EF Core takes the schema to be
        /// after this migration, not the database itself. Entity and navigation names are plain
        /// strings here, so a renamed class or property has to be renamed in these strings too, or
        /// the two models stop matching.
        /// </summary>
        protected override void BuildTargetModel(Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
        {
            // Model-wide settings. Tables that name no schema go into reporter. Generated
            // identifiers longer than 128 characters, the SQL Server limit, are shortened. Integer
            // keys marked ValueGeneratedOnAdd become IDENTITY columns unless an entity overrides
            // this. The ProductVersion annotation only records which tooling produced the model
            // and has no effect on the schema.
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Account row in the common schema, with an IDENTITY key stored in column ID. Deleted
            // is a nullable timestamp and is part of the unique key below. The relationships
            // declared further down make this the user that widgets, permissions, user roles and
            // reporting tasks point at.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Common.CommonUser", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // HasColumnType("datetime") selects the older SQL Server datetime type instead of
                // EF Core's default datetime2. Its range starts in 1753 and its precision is 1/300
                // of a second, so a value such as 12:00:00.001 is stored as 12:00:00.000. The same
                // column type is used for the other Deleted columns and for most timestamps in
                // this model.
                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<string>("DisplayName")
                    .HasColumnName("DisplayName")
                    .HasMaxLength(500);

                // Domain and Name are both NOT NULL and capped at 170 characters. As nvarchar they
                // take 340 bytes each, so the unique key below is 340 + 340 + 8 for the datetime =
                // 688 bytes, within SQL Server's 900-byte index key limit. If Name stays at 170,
                // Domain could grow to at most 276 characters before that key exceeds the limit.
                b.Property<string>("Domain")
                    .IsRequired()
                    .HasColumnName("Domain")
                    .HasMaxLength(170);

                b.Property<string>("Email")
                    .HasColumnName("Email")
                    .HasMaxLength(256);

                b.Property<bool?>("IsRole")
                    .HasColumnName("IsRole");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(170);

                b.Property<string>("Sid")
                    .HasColumnName("SID")
                    .HasMaxLength(500);

                b.HasKey("Id");

                // The filter covers the one nullable column of the index, so only rows whose
                // Deleted is set take part in the uniqueness check. Two rows with the same Name
                // and Domain and a null Deleted are both accepted. Two rows with the same Name,
                // Domain and Deleted value are rejected.
                b.HasIndex("Name", "Domain", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_User")
                    .HasFilter("[Deleted] IS NOT NULL");

                // Overrides the reporter default schema. MonitorUser also maps to a table called
                // User, but in the monitor schema, so the two tables never collide.
                b.ToTable("User", "common");
            });

            // Mail server settings keyed by the Host string itself rather than a numeric ID. The
            // database therefore holds at most one row per host name, and changing the host of a
            // saved row means deleting it and inserting a new one.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Common.EmailSettings", b =>
            {
                b.Property<string>("Host")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Host")
                    .HasMaxLength(255);

                b.Property<string>("From")
                    .HasColumnName("From")
                    .HasMaxLength(500);

                b.Property<string>("Login")
                    .HasColumnName("Login")
                    .HasMaxLength(255);

                // Unlike Login and From, Password has no length cap, so it maps to nvarchar(max).
                b.Property<string>("Password")
                    .HasColumnName("Password")
                    .HasDefaultValue("");

                b.Property<int?>("Port")
                    .HasColumnName("Port");

                b.Property<int?>("Timeout")
                    .HasColumnName("Timeout");

                b.Property<bool?>("UseCredentials")
                    .HasColumnName("UseCredentials");

                b.Property<bool?>("UseSSL")
                    .HasColumnName("UseSSL");

                b.HasKey("Host");

                b.ToTable("EMailSetting", "common");
            });

            // Account row in the monitor schema whose columns use lower-case, underscore-separated
            // names. The HasColumnName calls are the only link between the property names and
            // those columns, so renaming a property must leave the column names unchanged. Name,
            // Domain and Sid are required and capped at 512 characters. No unique index is
            // declared, so the database accepts duplicate accounts.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Monitor.MonitorUser", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Dashboard row with an IDENTITY key in column ID. Author is required. It has two
            // optional links into DashboardImage, a normal image and a hover image, each with its
            // own index below. Widgets, permission rows and dashboard reporting tasks all hang off
            // this entity through relationships declared in the second half of the method.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Author")
                    .IsRequired()
                    .HasColumnName("Author")
                    .HasMaxLength(500);

                // Nullable and capped at 10 characters. EF Core does not check the length before
                // saving, so a longer value reaches SQL Server and the save fails with a
                // truncation error instead of storing a shortened text.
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

                // The Description property is stored in the column named Config, so raw SQL
                // against this table must use Config. No length is set, so the column is
                // nvarchar(max).
                b.Property<string>("Description")
                    .HasColumnName("Config");

                b.Property<int?>("Infrastructure")
                    .HasColumnName("Infrastructure");

                // Layout is a tinyint with SQL default 1 and ValueGeneratedOnAdd, so EF Core omits
                // it from the INSERT while the entity still holds the CLR default 0. For example,
                // a new dashboard with Layout 0 is stored as 1, and one with Layout 2 is stored as
                // 2. A Layout of 0 can only be written by a later update.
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

                // Each image foreign key gets its own plain index. Without it, deleting a
                // DashboardImage would make SQL Server scan Dashboard to check the constraint.
                b.HasIndex("DashboardImageHoverId");

                b.HasIndex("DashboardImageId");

                b.ToTable("Dashboard","reporter");
            });

            // DashboardImage has no ID of its own. Its key, ResourceLibraryId, is also the foreign
            // key of the one-to-one link to ResourceLibrary declared further down. Each resource
            // library entry can therefore back at most one DashboardImage, and a DashboardImage is
            // inserted with the Id of an existing entry instead of getting an identity value.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
            {
                b.Property<int>("ResourceLibraryId")
                    .HasColumnName("ResourceLibrary");

                // Custom is NOT NULL in the database but nullable in the model. With a store
                // default, EF Core treats null as not set and leaves the column out, so the row
                // gets 1. An explicit false is sent and stored as 0. With a plain bool, false
                // would be the CLR default and every insert would end up as 1. Many flags in this
                // model follow the same pattern.
                b.Property<bool?>("Custom")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Custom")
                    .HasDefaultValueSql("((1))");

                b.HasKey("ResourceLibraryId");

                b.ToTable("DashboardImage","reporter");
            });

            // Widget placed on a dashboard. DashboardId is required. The links to an
            // ExtensionItemWidget, a report and a user are all optional. Each of these four
            // foreign keys gets an index below, and the relationships themselves, none of which
            // cascade, are declared in the second half of the method.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Caption")
                    .HasColumnName("Caption");

                b.Property<int>("ColumnIndex")
                    .HasColumnName("ColumnIndex");

                b.Property<int>("DashboardId")
                    .HasColumnName("Dashboard");

                b.Property<int?>("ExtensionItemWidgetId")
                    .HasColumnName("ExtensionItemWidget");

                // Height has SQL default 300 and ValueGeneratedOnAdd. A new widget whose Height is
                // still 0 is inserted without the column and ends up with 300. A caller must set
                // any other height before saving, and a height of 0 can only be stored by updating
                // the row afterwards.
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

                b.HasIndex("DashboardId");

                b.HasIndex("ExtensionItemWidgetId");

                b.HasIndex("ReportId");

                b.HasIndex("UserId");

                b.ToTable("DashboardWidget","reporter");
            });

            // Field selection for a widget with no surrogate ID. Under the composite key
            // (DashboardWidgetId, FieldType, FieldName), one widget may use the same field name
            // under different field types, but not twice under the same type. FieldName is a key
            // column, so it is NOT NULL even without IsRequired. The key takes 4 + 1 + 680 = 685
            // bytes, which the 340-character cap keeps under the 900-byte limit.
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

                b.HasKey("DashboardWidgetId", "FieldType", "FieldName");

                // Holds the same uniqueness as the key, but with FieldName before FieldType. A
                // lookup by widget and field name alone can seek on this index, which the key
                // order (widget, type, name) does not allow.
                b.HasIndex("DashboardWidgetId", "FieldName", "FieldType")
                    .IsUnique()
                    .HasName("UniqueKey_DashboardWidgetDataField");

                b.ToTable("DashboardWidgetDataField","reporter");
            });

            // Position and size of a widget for one layout type, with its own IDENTITY Id. X and Y
            // are stored in PositionX and PositionY. All six numbers are plain non-null ints, and
            // nothing in the schema limits their ranges.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Unique pair: each widget has at most one layout row per layout type, and a
                // second row with the same WidgetId and LayoutType is rejected by the database.
                // The plain WidgetId index above serves the foreign key, which cascades from
                // DashboardWidget.
                b.HasIndex("LayoutType", "WidgetId")
                    .IsUnique();

                b.ToTable("DashboardWidgetLayout","reporter");
            });

            // Value chosen for one extension item parameter on one widget. The composite key
            // (DashboardWidgetId, ExtensionItemParameterId) allows a single value per parameter
            // per widget, so changing a value means updating the existing row rather than
            // inserting another. Value is required and unbounded, and AdditionalValue is optional.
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

                // The key starts with DashboardWidgetId, so this named index is what lets lookups
                // and foreign key checks by parameter alone avoid a scan.
                b.HasIndex("ExtensionItemParameterId")
                    .HasName("IX_ExtensionItemParameter");

                b.ToTable("DashboardWidgetParameterValue","reporter");
            });

            // Project row in utbl_CP_Project. Created is required, while Completed, Due and
            // Modified are nullable. None of these four DateTime columns sets HasColumnType, so
            // they use EF Core's default datetime2 instead of the datetime used elsewhere in the
            // model. ContainerExternalID, ContainerName, CreatedBy and Name are required strings
            // with separate length caps.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.Property<DateTime>("CreatedDate")
                    .HasColumnName("Created");

                b.Property<string>("Datastores")
                    .HasColumnName("Datastores")
                    .HasMaxLength(2048);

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

                b.Property<bool>("NeedCalculation")
                    .HasColumnName("NeedCalculation");

                // Required link to DeploymentProjectState. With states 1 and 2 seeded below, a new
                // project must carry one of those Ids, or the Id of a state added later, or the
                // insert fails on the foreign key. Deleting a state cascades to its projects.
                b.Property<int>("ProjectStateId")
                    .HasColumnName("ProjectState");

                b.HasKey("Id");

                b.HasIndex("ProjectStateId");

                b.ToTable("utbl_CP_Project","reporter");
            });

            // At most one calculation result per project. ProjectId is both the key and the
            // one-to-one foreign key to DeploymentProject, so a result is inserted with its
            // project's Id and is removed by cascade when the project is deleted.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
            {
                b.Property<int>("ProjectId")
                    .HasColumnName("Project");

                // Stored as the SQL Server xml type, so the server rejects text that is not
                // well-formed XML even though the model exposes it as a plain string.
                b.Property<string>("CalculationResult")
                    .HasColumnName("CalculationResult")
                    .HasColumnType("xml");

                b.Property<int>("CalculationStateId")
                    .HasColumnName("CalcState");

                b.HasKey("ProjectId");

                b.HasIndex("CalculationStateId");

                b.ToTable("utbl_CP_ProjectCalculationResult","reporter");
            });

            // Lookup table with an IDENTITY key and five seeded rows. Migrations insert seeded
            // rows with their explicit Ids, so Ids 1 to 5 stay fixed across databases. Every
            // CalcState value in utbl_CP_ProjectCalculationResult must match one of them or a row
            // added later.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(512);

                b.HasKey("Id");

                b.ToTable("utbl_CP_CalcState","reporter");

                // EF Core compares seed rows by key. Editing a Name here makes the next generated
                // migration update that row, and removing an entry makes it delete the row.
                // Through the cascade from calculation state, such a delete would also remove the
                // results that point at it.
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

            // Line of a deployment project. Each item needs a project, an action type and an item
            // type. The last two are small seeded lookups, and all three relationships cascade.
            // Count, Cpu, DiskIo, Memory and Storage are nullable ints. VirtualCpus and
            // VirtualDisks are smallint, so each of those tops out at 32767.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Name is required and capped at 512 characters. ExternalId above has no cap and
                // maps to nvarchar(max).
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

                b.Property<short?>("VirtualCpus")
                    .HasColumnName("vCPUs");

                b.Property<short?>("VirtualDisks")
                    .HasColumnName("vDisks");

                b.HasKey("Id");

                b.HasIndex("ProjectId");

                b.HasIndex("ProjectItemActionTypeId");

                b.HasIndex("ProjectItemTypeId");

                b.ToTable("utbl_CP_ProjectItem","reporter");
            });

            // Two seeded rows: Id 1 is Add and Id 2 is Evict. Because item rows cascade from their
            // action type, deleting either seed row removes every project item that uses it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(512);

                b.HasKey("Id");

                b.ToTable("utbl_CP_ProjectItemActionType","reporter");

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

            // Two seeded item types, Id 1 and Id 2. Project items reference them through
            // ProjectItemType and cascade from them, as with the action types.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(512);

                b.HasKey("Id");

                b.ToTable("utbl_CP_ProjectItemType","reporter");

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

            // Settings table seeded with one row, Id 1. Its max-load thresholds are 80 for CPU and
            // 90 each for disk IO, memory and storage. The seed leaves ReferenceHostExternalId,
            // ReferenceHostName and VirtualCpuPerCore unset. Those three columns are nullable, so
            // the seeded row is valid.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectSettings", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("utbl_CP_Settings","reporter");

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

            // Seeded states: 1 is Pending and 2 is Completed. Deleting either row cascades to its
            // projects, and from there to their items and calculation results.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(512);

                b.HasKey("Id");

                b.ToTable("utbl_CP_ProjectState","reporter");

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

            // Item belonging to an ExtensionModule, with a nullable Deleted timestamp. FreeVersion
            // follows the nullable-but-required pattern with default 1: null on insert becomes 1,
            // and false becomes 0. ObjectType is a nullable tinyint with no relationship declared,
            // so it is not checked against the ObjectType table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.Property<byte?>("ObjectType")
                    .HasColumnName("ObjectType");

                b.Property<bool?>("Sidvisibility")
                    .HasColumnName("SIDVisibility");

                b.HasKey("Id");

                b.HasIndex("ExtensionModuleId");

                b.ToTable("ExtensionItem","reporter");
            });

            // Parameter definition of an extension item, with many optional presentation columns.
            // Two mappings are easy to confuse: the DisplayName property is stored in column Name,
            // and the Name property is stored in ParamName. Only DisplayName (column Name) is
            // required.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // ColumnIndex, Index and PageIndex are tinyint columns, so each holds 0 to 255.
                // Index is required, and the other two are nullable.
                b.Property<byte?>("ColumnIndex")
                    .HasColumnName("ColumnIndex");

                b.Property<int?>("DataSourceId")
                    .HasColumnName("DataSourceId");

                b.Property<string>("DefaultValue")
                    .HasColumnName("DefaultValue");

                b.Property<string>("Dependence")
                    .HasColumnName("Dependence")
                    .HasMaxLength(150);

                b.Property<string>("DisplayName")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                b.Property<string>("EmptyText")
                    .HasColumnName("EmptyText")
                    .HasMaxLength(150);

                b.Property<int>("ExtensionItemId")
                    .HasColumnName("ExtensionItem");

                // Required tinyint foreign key to ExtensionParameterType. The relationship below
                // has no cascade, so a parameter type still used here cannot be deleted.
                b.Property<byte>("ExtensionParameterTypeId")
                    .HasColumnName("ExtensionParameterType");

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

                b.Property<string>("Name")
                    .HasColumnName("ParamName")
                    .HasMaxLength(300);

                b.Property<byte?>("PageIndex")
                    .HasColumnName("PageIndex");

                b.Property<int?>("ParameterWidth")
                    .HasColumnName("ParameterWidth");

                // Postback is a string of up to 300 characters with SQL default 1. Leaving it null
                // makes EF Core omit the column on insert, and SQL Server converts the integer
                // default to the text 1 for this nvarchar column.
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

                b.HasIndex("ExtensionItemId");

                b.HasIndex("ExtensionParameterTypeId");

                b.ToTable("ExtensionItemParameter","reporter");
            });

            // Widget definition whose Id is not generated: there is no ValueGeneratedOnAdd and no
            // identity annotation, so callers must supply the ID, and a duplicate is rejected by
            // the key. CSS, PreviewImage and SourceCode are optional links into ResourceLibrary.
            // ExtensionItem is an optional one-to-one link.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
            {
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

                // Infrastructure has SQL default 2 and ValueGeneratedOnAdd on a non-nullable int.
                // A new widget with Infrastructure 0 is therefore inserted as 2, and 0 can only be
                // stored by a later update. ExtensionModule and RsReportDefinition use the same
                // default and rule.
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

                // Same pattern as Custom: null on insert yields 1, and an explicit false yields 0.
                b.Property<bool?>("ReportBased")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ReportBased")
                    .HasDefaultValueSql("((1))");

                b.Property<int?>("SourceCodeId")
                    .HasColumnName("SourceCode");

                b.HasKey("Id");

                b.HasIndex("CssId");

                // Unique only among rows with a non-null ExtensionItem. Any number of widgets may
                // have no item, but no two widgets can point at the same item, which is what makes
                // the WithOne mapping further down hold in the database. Because of SetNull,
                // deleting an item clears this column on its widget instead of deleting the
                // widget.
                b.HasIndex("ExtensionItemId")
                    .IsUnique()
                    .HasFilter("[ExtensionItem] IS NOT NULL");

                b.HasIndex("PreviewImageId");

                b.HasIndex("SourceCodeId");

                b.ToTable("ExtensionItemWidget","reporter");
            });

            // Data source of an extension item's widget, with an IDENTITY Id. SourceType is a
            // required tinyint code. SourceName and SourceAlias are capped at 1024 characters. The
            // parameters of a source live in ExtensionItemWidgetDataSourceParameter, linked
            // through WidgetDataSourceId without cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("ExtensionItemWidgetDataSources","reporter");
            });

            // Parameter of a widget data source. Only the WidgetDataSourceId link is required.
            // ParameterType is capped at 10 characters and DefaultValue at 1024.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("ExtensionItemWidgetDataSourceParameters","reporter");
            });

            // Module that owns extension items, cache procedures and resource library entries. On
            // insert, FreeVersion becomes 1 when left null and Infrastructure becomes 2 when left
            // at 0. Uid is capped at 100 characters and has no unique index, so the database does
            // not stop two modules from sharing a Uid. Version and Order are required ints.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<bool?>("Basic")
                    .HasColumnName("Basic");

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<string>("Description")
                    .HasColumnName("Description");

                b.Property<byte>("ExtensionModuleTypeId")
                    .HasColumnName("ExtensionModuleType");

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

                b.ToTable("ExtensionModule","reporter");
            });

            // Lookup keyed by a tinyint ID that is not generated. Rows carry explicit Ids from 0
            // to 255, and none are seeded in this model, so ExtensionModule rows can only
            // reference types that were inserted by other means.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModuleType", b =>
            {
                b.Property<byte>("Id")
                    .HasColumnName("ID");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                b.HasKey("Id");

                b.ToTable("ExtensionModuleType","reporter");
            });

            // Parameter type keyed by a caller-supplied tinyint, so at most 256 types can exist.
            // CSS and SourceCode are optional links into ResourceLibrary, each with an index. The
            // three booleans are required.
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

                b.HasKey("Id");

                b.HasIndex("CssId");

                b.HasIndex("SourceCodeId");

                b.ToTable("ExtensionParameterType","reporter");
            });

            // Table whose only column is the SiteName key, so a row stores nothing beyond a site
            // name.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.BusinessviewTaskContainer", b =>
            {
                b.Property<string>("SiteName")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("SiteName")
                    .HasMaxLength(1024);

                b.HasKey("SiteName");

                b.ToTable("BusinessviewTaskContainers","reporter");
            });

            // Row of three optional strings, Commit, Rollback and Update. Each is capped at 128
            // characters, the length of a SQL Server identifier. The row is tied to its
            // ExtensionModule by a required foreign key without cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("CacheProcedures","reporter");
            });

            // Row pairing a parent object type with a child object type under a ChainID. One
            // ChainID may appear with many type pairs, but any (ChainId, ChildType, ParentType)
            // combination appears only once. IgnoreChild and IgnoreParent are nullable flags.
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

                b.HasIndex("ChainId")
                    .HasName("IDX_ChainID");

                // ChildType and ParentType are not the leading key column, so these named indexes
                // let the two foreign keys to ObjectType be checked, and joined on, without
                // scanning Chain.
                b.HasIndex("ChildTypeId")
                    .HasName("IDX_ChildType");

                b.HasIndex("ParentTypeId")
                    .HasName("IDX_ParentType");

                b.ToTable("Chain","reporter");
            });

            // Table whose only column is the IDENTITY key current_version. Its value is assigned
            // by SQL Server on insert rather than supplied by the caller.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatabaseVersion", b =>
            {
                b.Property<int?>("CurrentVersion")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("current_version")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.HasKey("CurrentVersion");

                b.ToTable("DatabaseVersion","reporter");
            });

            // Entity for datastores to exclude. Each row belongs to a EvteTo task container.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // Required and capped at 300 characters. No unique index is declared, so the same
                // name can be listed twice for one container.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                // The column is TaskContainer. It references TaskContainer.ID, the EvteTo
                // container table, not the Hyper-V or vCloud tables.
                b.Property<int>("TaskContainerId")
                    .HasColumnName("TaskContainer");

                b.HasKey("Id");

                b.HasIndex("TaskContainerId");

                b.ToTable("DatastoresToIgnore","reporter");
            });

            // Maps an event type string to a pair of parent and child object types, each a
            // required tinyint foreign key to ObjectType. No unique constraint covers EventType
            // with the two types, so the database accepts duplicate mappings.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.EventPropagationMap", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("EventPropagationMap","reporter");
            });

            // One row per object and property key, under the composite key (ObjectId, PropKey).
            // PropKey is a key column and therefore NOT NULL; at 300 characters it takes 600
            // bytes, making the key 604 bytes. No relationship is declared, so ObjectId and
            // PropertyId are not checked against Object or Property. Values are split over Value
            // (nvarchar(max)), IntValue (bigint) and DateTimeValue (datetime).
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

                b.Property<string>("Value")
                    .HasColumnName("Value")
                    .HasColumnType("nvarchar(max)");

                // The primary key is created nonclustered. That leaves the table's single
                // clustered index to PropertyId below, so rows are stored in PropertyId order,
                // while lookups by (ObjectId, PropKey) go through the nonclustered key.
                b.HasKey("ObjectId", "PropKey")
                    .HasAnnotation("SqlServer:Clustered", false);

                b.HasIndex("ObjectId")
                    .HasName("IDX_LatestObjectPropertyObjectID");

                b.HasIndex("ObjectTypeId")
                    .HasName("IDX_LatestObjectPropertyObjType");

                b.HasIndex("ParentId")
                    .HasName("IDX_LatestObjectPropertyParentID");

                b.HasIndex("ParentTypeId")
                    .HasName("IDX_LatestObjectPropertyParentType");

                // Clustered but not unique. SQL Server adds a hidden 4-byte uniquifier to rows
                // that share a PropertyId.
                b.HasIndex("PropertyId")
                    .HasAnnotation("SqlServer:Clustered", true);

                b.HasIndex("ObjectId", "PropertyId", "ParentId")
                    .HasName("IDX_LatestObjectProperty_ParentToObject");

                b.HasIndex("ParentId", "Value", "IntValue", "DateTimeValue", "ObjectId", "PropertyId", "PropKey")
                    .HasName("IDX_LatestObjectProperty_ObjectPropertyValue");

                b.ToTable("LatestObjectProperty","reporter");
            });

            // Object row with an IDENTITY ID, a required tinyint TypeID and an ObjectKey of up to
            // 1024 characters. CreationID points at the DbwriterSession that created the object.
            // Deleting that session cascades to its objects, and from there to their
            // ObjectProperty rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("CreationId")
                    .HasColumnName("CreationID");

                // DeletionID has SQL default -1 and is int?. Leaving it null on insert stores -1,
                // while any explicit value, 0 included, is sent as given. A NULL can only be
                // written by a later update, so objects inserted without a DeletionId read back as
                // -1.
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

                b.HasIndex("ObjectKey", "Id")
                    .HasName("IX_Object");

                b.ToTable("Object","reporter");
            });

            // Map row whose ID is supplied by the caller, since it is not generated. It ties a
            // required audit description of up to 100 characters to a required object type and an
            // optional Property.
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

                b.ToTable("ObjectAuditPropertyMap","reporter");
            });

            // Property value row with an IDENTITY ID. It records an object, its property, an
            // optional parent object and parent type, and the DbwriterSessions of creation and of
            // modification. Unlike LatestObjectProperty it has no unique constraint on object and
            // property, so several rows for the same pair can coexist, each with its own IsDeleted
            // flag.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectProperty", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // The key PK_ObjectProperties is nonclustered, and IDX_ModificationID below is the
                // clustered index, so rows are stored in ModificationID order. ModificationID is
                // not unique, so SQL Server adds a uniquifier to rows that share a value.
                b.HasKey("Id")
                    .HasName("PK_ObjectProperties")
                    .HasAnnotation("SqlServer:Clustered", false);

                b.HasIndex("CreationId");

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

                b.ToTable("ObjectProperty","reporter");
            });

            // Lookup keyed by a caller-supplied tinyint ID, so at most 256 object types can exist.
            // Object, Chain, EventPropagationMap, ObjectProperty, ObjectAuditPropertyMap and
            // PropertyObjectType all reference it through tinyint columns.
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

                // IsUnicode(false) maps Name to varchar(50) instead of nvarchar, so characters
                // outside the column's code page cannot be stored as written.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(50)
                    .IsUnicode(false);

                b.Property<bool>("ShowInBusinessView")
                    .HasColumnName("ShowInBusinessView");

                // ShowInChangeManagement and ShowInRs both use the nullable-but-required pattern
                // with default 1: null on insert gives 1, and an explicit false gives 0.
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

                b.ToTable("ObjectType","reporter");
            });

            // Property catalogue row with an IDENTITY ID and a required Name of up to 255
            // characters. Objects, audit maps, object types and property groups link to it. Three
            // display flags follow the nullable-but-required pattern with default 1.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Comments")
                    .HasColumnName("Comments")
                    .HasMaxLength(300);

                // CreatedDate is a non-nullable DateTime with a SQL default literal and
                // ValueGeneratedOnAdd. A new property whose CreatedDate is still default(DateTime)
                // is inserted without the column and receives the literal, since that CLR default
                // lies before datetime's range. Any other date is stored as given.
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

                // Third flag of the same kind: a null ShowInVisio on insert is stored as 1.
                b.Property<bool?>("ShowInVisio")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ShowInVisio")
                    .HasDefaultValueSql("((1))");

                b.Property<string>("ValueType")
                    .HasColumnName("ValueType")
                    .HasMaxLength(100);

                b.HasKey("Id");

                b.ToTable("Property","reporter");
            });

            // Named property group with an IDENTITY key in column id. Properties join groups
            // through PropertyPropertyGroup.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyGroup", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                b.HasKey("Id");

                b.ToTable("PropertyGroup","reporter");
            });

            // Join table between ObjectType and Property with only the two key columns, so a
            // property is either linked to an object type or not. The key starts with ObjectType,
            // so the extra PropertyId index serves lookups and foreign key checks from the
            // property side.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyObjectType", b =>
            {
                b.Property<byte>("ObjectTypeId")
                    .HasColumnName("ObjectType");

                b.Property<int>("PropertyId")
                    .HasColumnName("Property");

                b.HasKey("ObjectTypeId", "PropertyId");

                b.HasIndex("PropertyId");

                b.ToTable("PropertyObjectType","reporter");
            });

            // Join table between PropertyGroup and Property, built the same way as
            // PropertyObjectType: the composite key allows each pairing once, and the PropertyId
            // index covers access by property.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyPropertyGroup", b =>
            {
                b.Property<int>("PropertyGroupId")
                    .HasColumnName("PropertyGroup");

                b.Property<int>("PropertyId")
                    .HasColumnName("Property");

                b.HasKey("PropertyGroupId", "PropertyId");

                b.HasIndex("PropertyId");

                b.ToTable("PropertyPropertyGroup","reporter");
            });

            // Single-column table. ObjectId is both key and one-to-one foreign key to Object, so
            // each object appears at most once, and its presence is the only thing a row records.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
            {
                b.Property<int>("ObjectId")
                    .HasColumnName("Object");

                b.HasKey("ObjectId");

                b.ToTable("RootObjectVisibility","reporter");
            });

            // Cache row keyed by (ChainId, ObjectId), with an optional ParentId. ObjectId and
            // ParentId are foreign keys to Object without cascade. ChainId has no foreign key,
            // because Chain's key is composite and ChainId alone cannot reference it.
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

                b.ToTable("UITreeCache","reporter");
            });

            // Row keyed by (ObjectId, ObjectTypeId), with no relationships declared. ObjectPath
            // and TypePath are varchar(4000) because of IsUnicode(false), and Level is a smallint.
            // ParentId, ParentObjectId and ParentTypeId are required.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ViSessionTree", b =>
            {
                b.Property<int>("ObjectId")
                    .HasColumnName("ObjectID");

                b.Property<byte>("ObjectTypeId")
                    .HasColumnName("ObjectTypeID");

                b.Property<short>("Level")
                    .HasColumnName("Level");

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

                // The key is nonclustered, and IX_ObjectID on ObjectId alone is the clustered
                // index. Rows are therefore stored by object, with SQL Server adding a uniquifier
                // where one object appears under several types.
                b.HasKey("ObjectId", "ObjectTypeId")
                    .HasAnnotation("SqlServer:Clustered", false);

                b.HasIndex("ObjectId")
                    .HasName("IX_ObjectID")
                    .HasAnnotation("SqlServer:Clustered", true);

                b.HasIndex("ObjectId", "ParentId", "ObjectTypeId")
                    .HasName("IX_ObjectTypeID");

                b.ToTable("VISessionTree","reporter");
            });

            // Grants a dashboard to a user or to a role, with an optional PermissionLevel and a
            // nullable Deleted timestamp. UserId and RoleId are both nullable, and nothing in the
            // schema requires that either one be set.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionDashboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("DashboardId")
                    .HasColumnName("Dashboard");

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<int?>("PermissionLevel")
                    .HasColumnName("PermissionLevel");

                b.Property<int?>("RoleId")
                    .HasColumnName("Role");

                b.Property<int?>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("DashboardId");

                b.HasIndex("RoleId");

                // The filter covers every nullable column of the index, so only rows where User,
                // Role and Deleted are all set are checked for uniqueness. For example, two grants
                // on dashboard 5 for user 3 with a null Role are both accepted.
                b.HasIndex("UserId", "RoleId", "DashboardId", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_PermissionDasboard")
                    .HasFilter("[User] IS NOT NULL AND [Role] IS NOT NULL AND [Deleted] IS NOT NULL");

                b.ToTable("PermissionDashboard","reporter");
            });

            // Same shape as PermissionDashboard, but it grants an Object rather than a dashboard.
            // The unique key below uses the same filter, so rows where User, Role or Deleted is
            // null are not checked.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionObject", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<int>("ObjectId")
                    .HasColumnName("Object");

                b.Property<int?>("RoleId")
                    .HasColumnName("Role");

                b.Property<int?>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("ObjectId");

                b.HasIndex("RoleId");

                b.HasIndex("UserId", "RoleId", "ObjectId", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_PermissionObject")
                    .HasFilter("[User] IS NOT NULL AND [Role] IS NOT NULL AND [Deleted] IS NOT NULL");

                b.ToTable("PermissionObject","reporter");
            });

            // Same shape again, for rs_Report rows, with ReportId required and User and Role
            // optional. None of its three foreign keys cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionReport", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<int>("ReportId")
                    .HasColumnName("Report");

                b.Property<int?>("RoleId")
                    .HasColumnName("Role");

                b.Property<int?>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("ReportId");

                b.HasIndex("RoleId");

                b.HasIndex("UserId", "RoleId", "ReportId", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_PermissionReport")
                    .HasFilter("[User] IS NOT NULL AND [Role] IS NOT NULL AND [Deleted] IS NOT NULL");

                b.ToTable("PermissionReport","reporter");
            });

            // Keyed by SID alone, so the table holds at most one row per SID even though ObjectID
            // is also stored. IX_ResolvedPermissions on (SID, ObjectID) serves lookups that filter
            // on both. As nvarchar(184), the SID takes 368 bytes, and 376 bytes with the bigint.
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

                b.ToTable("ResolvedPermissions","reporter");
            });

            // Same columns and key as ResolvedPermission, but without the secondary (SID,
            // ObjectID) index.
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

                b.ToTable("ResolvedPermissionsBuffer","reporter");
            });

            // Role with an IDENTITY key and a required Name of up to 340 characters. The unique
            // key (Name, Deleted) takes 680 + 8 = 688 bytes. Like the user key, it checks only
            // rows whose Deleted is set.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.Role", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<string>("Description")
                    .HasColumnName("Description")
                    .HasMaxLength(500);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(340);

                b.HasKey("Id");

                b.HasIndex("Name", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_Role")
                    .HasFilter("[Deleted] IS NOT NULL");

                b.ToTable("Role","reporter");
            });

            // Named row whose ID is supplied by the caller, since it is not generated. No
            // relationships are declared for it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserChain", b =>
            {
                b.Property<int>("Id")
                    .HasColumnName("ID");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(256);

                b.HasKey("Id");

                b.ToTable("UserChain","reporter");
            });

            // Links a user to a role. UserId is required and cascades from CommonUser, while
            // RoleId is optional and does not cascade. RoleType has no HasColumnName, so its
            // column keeps the property name. No unique index is declared, so the same user and
            // role can be paired more than once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserRole", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<int?>("RoleId")
                    .HasColumnName("Role");

                b.Property<int?>("RoleType");

                b.Property<int>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("RoleId");

                b.HasIndex("UserId");

                b.ToTable("UserRole","reporter");
            });

            // Writer session tied to a TaskSession. The unique index on TaskSession makes the
            // one-to-one link below hold in the database. Objects, object properties and video
            // report data refer to this session through foreign keys.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("TaskSessionId")
                    .HasColumnName("TaskSession");

                b.HasKey("Id");

                b.HasIndex("TaskSessionId")
                    .IsUnique();

                b.ToTable("DBWriterSession","reporter");
            });

            // Two-column table keyed by (ID, Initiator), both strings of up to 512 characters. The
            // two tables after it have exactly the same shape under different names.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheAuditUser", b =>
            {
                b.Property<string>("Id")
                    .HasColumnName("ID")
                    .HasMaxLength(512);

                b.Property<string>("Initiator")
                    .HasColumnName("Initiator")
                    .HasMaxLength(512);

                b.HasKey("Id", "Initiator");

                b.ToTable("ReportCache_Audit_Users","reporter");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheBackupJobChangeTrackingUser", b =>
            {
                b.Property<string>("Id")
                    .HasColumnName("ID")
                    .HasMaxLength(512);

                b.Property<string>("Initiator")
                    .HasColumnName("Initiator")
                    .HasMaxLength(512);

                b.HasKey("Id", "Initiator");

                b.ToTable("ReportCache_BackupJobChangeTracking_Users","reporter");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheBackupRestoreSessionUser", b =>
            {
                b.Property<string>("Id")
                    .HasColumnName("ID")
                    .HasMaxLength(512);

                b.Property<string>("Initiator")
                    .HasColumnName("Initiator")
                    .HasMaxLength(512);

                b.HasKey("Id", "Initiator");

                b.ToTable("ReportCache_BackupRestoreSession_Users","reporter");
            });

            // Pairs an int reporter object ID with a bigint monitor object ID. The key leads with
            // ReporterObjectID, and the unique index on the reversed order lets lookups by
            // MonitorObjectID alone seek. Both structures hold the same uniqueness.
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

                b.ToTable("ReporterMonitorMapping","reporter");
            });

            // Report folder with an optional self-reference through Parent. User is an int? column
            // with no relationship, so it is not checked against any user table. Deleted is a
            // nullable timestamp.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.Property<int?>("User")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                // Key size: Name at 400 characters takes 800 bytes, plus 4 + 4 + 1 for Parent,
                // User and IsSystem, totalling 809 bytes. The filter leaves out rows where Parent
                // or User is null, so same-named folders with no parent are not checked against
                // each other.
                b.HasIndex("Name", "ParentId", "User", "IsSystem")
                    .IsUnique()
                    .HasName("UniqueKey_rs_Folder")
                    .HasFilter("[Parent] IS NOT NULL AND [User] IS NOT NULL");

                b.ToTable("rs_Folder","reporter");
            });

            // Report row. ParentId maps to rs_ReportOwner as a self-reference, RsFolderId to
            // rs_Folder, and the required RsReportDefinitionId to rs_ReportDefinition. UserId has
            // no column name, so its column is called UserId. Definition is unbounded, and SID is
            // capped at 160 characters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.Property<int?>("ParentId")
                    .HasColumnName("rs_ReportOwner");

                b.Property<bool>("Publish")
                    .HasColumnName("Publish");

                b.Property<int?>("RsFolderId")
                    .HasColumnName("rs_Folder");

                b.Property<int>("RsReportDefinitionId")
                    .HasColumnName("rs_ReportDefinition");

                b.Property<string>("RsReportId")
                    .HasColumnName("ReportID")
                    .HasMaxLength(200);

                b.Property<string>("SampleSignature")
                    .HasColumnName("SampleSignature")
                    .HasMaxLength(1024);

                b.Property<string>("Sid")
                    .HasColumnName("SID")
                    .HasMaxLength(160);

                b.Property<int?>("UserId");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                b.HasIndex("RsFolderId");

                b.HasIndex("RsReportDefinitionId");

                b.HasIndex("UserId");

                b.ToTable("rs_Report","reporter");
            });

            // Report definition whose Id is not generated. The Id is both key and one-to-one
            // foreign key to ExtensionItem, so a definition is inserted with its extension item's
            // Id and is deleted by cascade with that item. An optional owner is a self-reference.
            // ReportType is a required tinyint.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
            {
                b.Property<int>("Id")
                    .HasColumnName("ID");

                // CustomChart and EnableUicache follow the nullable-but-required pattern: null on
                // insert gives 1, and an explicit false gives 0.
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

                b.ToTable("rs_ReportDefinition","reporter");
            });

            // History row keyed by its datetime and report. Because datetime rounds to 1/300 of a
            // second, two entries for one report need times that still differ after that rounding.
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

                b.ToTable("rs_ReportHistory","reporter");
            });

            // Parameter value of a report, with its own IDENTITY Id. No unique index covers report
            // and parameter, so unlike DashboardWidgetParameterValue, a report can hold several
            // values for one parameter. Both links cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("rs_ReportParameterValue","reporter");
            });

            // Join table between tag lists and report definitions, keyed by both columns under the
            // name PK_ReportTag. The RsReportDefinition index covers access from the definition
            // side.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
            {
                b.Property<int>("ReportTagListId")
                    .HasColumnName("ReportTagList");

                b.Property<int>("RsReportDefinitionId")
                    .HasColumnName("rs_ReportDefinition");

                b.HasKey("ReportTagListId", "RsReportDefinitionId")
                    .HasName("PK_ReportTag");

                b.HasIndex("RsReportDefinitionId");

                b.ToTable("rs_ReportTag","reporter");
            });

            // Tag text of up to 2048 characters with an IDENTITY Id. No unique index is declared,
            // so the same tag text can exist in several rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTagList", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Tag")
                    .IsRequired()
                    .HasColumnName("Tag")
                    .HasMaxLength(2048);

                b.HasKey("Id");

                b.ToTable("rs_ReportTagList","reporter");
            });

            // Per-host figures for one writer session, keyed by (SessionId, HostId). Host and
            // Cluster are Object rows, with Cluster optional. Capacity is a bigint and VmsCount an
            // int. None of the three foreign keys cascade.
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

                b.ToTable("VideoReportData","reporter");
            });

            // Stored file with an IDENTITY Id. Data is a required varbinary(max), Filename is
            // required, and ResourceType is a required tinyint link. Dashboard images, widget CSS,
            // preview images, source code and module previews all point into this table without
            // cascade, so an entry still in use cannot be deleted.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("ResourceLibrary","reporter");
            });

            // Resource type keyed by a caller-supplied tinyint, with a required MIME type of up to
            // 250 characters and a required Name of up to 150.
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

                b.ToTable("ResourceType","reporter");
            });

            // Scheduled task in table Task. The Deleted property maps to column IsDeleted, and
            // TaskName maps to Name. Sessions and each kind of task container cascade from it, so
            // deleting a task removes its sessions, their logs and writer sessions, and its
            // containers.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("CreatedDate")
                    .HasColumnName("CreatedDate");

                b.Property<bool>("Deleted")
                    .HasColumnName("IsDeleted");

                b.Property<DateTime?>("ModificationDate")
                    .HasColumnName("ModificationDate");

                // The default is the four-letter text null, not SQL NULL, so a row that receives
                // the default holds that string.
                b.Property<string>("ScheduleSettings")
                    .HasColumnName("ScheduleSettings")
                    .HasDefaultValue("null");

                b.Property<string>("TaskName")
                    .HasColumnName("Name");

                b.Property<int>("TaskType")
                    .HasColumnName("TaskType");

                b.HasKey("Id");

                b.ToTable("Task","reporter");
            });

            // One run of a task. Progress and StatusID are tinyints, so each ranges from 0 to 255.
            // ParentSessionID is an optional self-reference without cascade, so a session with
            // child sessions cannot be deleted while they remain. TaskID is required and cascades
            // from the task.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("EndDate")
                    .HasColumnName("EndDate");

                b.Property<bool>("IsCommited")
                    .HasColumnName("IsCommited");

                b.Property<bool>("Manually")
                    .HasColumnName("Manually");

                b.Property<int?>("ParentSessionId")
                    .HasColumnName("ParentSessionID");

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

                b.ToTable("TaskSession","reporter");
            });

            // Log line of a session in table SessionLog. Details is unbounded, and rows are
            // deleted by cascade with their session.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Details")
                    .HasColumnName("Details");

                b.Property<DateTime?>("LogDateTime")
                    .HasColumnName("LogDateTime");

                b.Property<int>("SessionId")
                    .HasColumnName("SessionID");

                b.HasKey("Id");

                b.HasIndex("SessionId");

                b.ToTable("SessionLog","reporter");
            });

            // Report row keyed by its datetime creation time, so two reports need times that
            // differ after datetime rounding. The CSV, Excel and PDF bodies are nullable
            // varbinary(max) columns.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicenseReport", b =>
            {
                b.Property<DateTime>("CreationDate")
                    .HasColumnName("CreationDate")
                    .HasColumnType("datetime");

                b.Property<byte[]>("ReportCsv")
                    .HasColumnName("ReportCSV");

                b.Property<byte[]>("ReportExcel")
                    .HasColumnName("ReportEXCEL");

                b.Property<byte[]>("ReportPdf")
                    .HasColumnName("ReportPDF");

                b.HasKey("CreationDate");

                b.ToTable("LicenseReport","reporter");
            });

            // Host with a required Name and ObjectKey, each up to 300 characters. CPUCount is a
            // tinyint, so it ranges from 0 to 255. No unique index is declared on ObjectKey.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHost", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("LicensedHost","reporter");
            });

            // Same columns and limits as LicensedHost, stored in its own table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHyperVhost", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("LicensedHyperVHost","reporter");
            });

            // Notification switches. NotificationIsOn is required, and the three outcome flags are
            // nullable.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.NotificationSetting", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<bool>("NotificationIsOn")
                    .HasColumnName("NotificationIsOn");

                b.Property<bool?>("OnFailure")
                    .HasColumnName("OnFailure");

                b.Property<bool?>("OnSuccess")
                    .HasColumnName("OnSuccess");

                b.Property<bool?>("OnWarning")
                    .HasColumnName("OnWarning");

                b.HasKey("Id");

                b.ToTable("NotificationSettings","reporter");
            });

            // Server-wide settings. Id has no HasColumnName, so its column is named Id.
            // SSRSConnectionString is unbounded, and LastCheckForUpdates uses datetime.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServerSetting", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Non-nullable int with SQL default 10. A new row whose value is still 0 is stored
                // as 10, and 0 can only be written by a later update.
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

                b.ToTable("ServerSettings","reporter");
            });

            // Service status row with an IDENTITY key. DisplayName, LogPath, MachineName and
            // Version are optional, each with its own length cap.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServiceState", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // int? with SQL default 10000. A null on insert is omitted and stored as 10000,
                // while any explicit value, 0 included, is sent as given.
                b.Property<int?>("WaitThreshold")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("WaitThreshold")
                    .HasDefaultValueSql("((10000))");

                b.HasKey("Id");

                b.ToTable("ServiceState","reporter");
            });

            // Connection settings of one task. ApiVersion, Login, Password and Server are
            // required, and Port and RootType are required ints. The unique index on Task allows
            // at most one such container per task, and the container is deleted by cascade with
            // its task.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("TaskContainerHyperV","reporter");
            });

            // Reporting task container. No HasColumnName is used, so every column carries its
            // property name. EmailSettings and ReportSettings default to the text null. ReportId
            // is required and cascades from RsReport. TaskId is unique, so there is one container
            // per task. UserId is optional.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("TaskContainerReporting","reporter");
            });

            // Same shape as TaskContainerReporting, but it targets a Dashboard through
            // DashboardId, which cascades from the dashboard.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("TaskContainerReportingDashboard","reporter");
            });

            // Same shape again, but it targets an RsFolder through FolderId, which cascades from
            // the folder.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("TaskContainerReportingFolder","reporter");
            });

            // Connection settings like those of TaskContainerHyperV, but without Port, UseSsl or
            // root object columns. It has the same unique Task index and cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("TaskContainerVCloud","reporter");
            });

            // Entity for a EvteTo connection of a task. Its table is named plain TaskContainer,
            // and DatastoresToIgnore points at it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // ApiVersion is required, with SQL default 2.0 and ValueGeneratedOnAdd. Leaving it
                // null on insert stores 2.0, and any explicit value is kept.
                b.Property<string>("ApiVersion")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ApiVersion")
                    .HasMaxLength(50)
                    .HasDefaultValueSql("('2.0')");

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

                // Nullable-but-required with default 1: a null IsVirtualCenter on insert is stored
                // as 1, and an explicit false as 0.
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

                b.Property<string>("ProxyAddress")
                    .HasColumnName("ProxyAddress")
                    .HasMaxLength(255);

                b.Property<string>("ProxyLogin")
                    .HasColumnName("ProxyLogin")
                    .HasMaxLength(50);

                // The proxy columns are all optional. ProxyType is a tinyint code, and ProxyPort
                // an int?.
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

                // Unique on Task, so each task has at most one EvteTo container.
                b.HasIndex("TaskId")
                    .IsUnique();

                b.ToTable("TaskContainer","reporter");
            });

            // From here on, each Entity call reopens an entity declared above and adds its foreign
            // keys. Where no OnDelete appears, the relationship uses ClientSetNull, whose database
            // constraint takes no action. Deleting a principal that is still referenced then fails
            // unless the dependents are changed or removed first.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
            {
                // Dashboard has two foreign keys to the same DashboardImage table, so each gets
                // its own navigation pair. Without separate navigations, EF Core could not tell
                // which foreign key belongs to which navigation.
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
                // In a one-to-one link either side could hold the foreign key, so HasForeignKey
                // names DashboardImage as the dependent type. There is no cascade, so a resource
                // library entry used as a dashboard image cannot be deleted.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "ResourceLibrary")
                    .WithOne("DashboardImage")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "ResourceLibraryId")
                    .HasConstraintName("FK_DashboardImage_ResourceLibrary");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", b =>
            {
                // None of the widget links cascade. A dashboard that still has widgets cannot be
                // deleted, and neither can a report, user or ExtensionItemWidget that a widget
                // points at.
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
                // Data fields are deleted with their widget.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                    .WithMany("DashboardWidgetDataFields")
                    .HasForeignKey("DashboardWidgetId")
                    .HasConstraintName("FK_DashboardWidgetDataField_DashboardWidget")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
            {
                // Layouts are deleted with their widget. No constraint name is given, so EF Core
                // derives the name from the table and column names.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                    .WithMany("DashboardWidgetLayouts")
                    .HasForeignKey("WidgetId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetParameterValue", b =>
            {
                // This link does not cascade. To delete a widget, its parameter values must be
                // deleted first; its data fields and layouts then go with it. Only after that can
                // the dashboard be deleted, which cascades to its dashboard reporting tasks.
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
                // Cascade from state to project. Deleting seeded state 1 or 2 deletes every
                // project in it, and through the cascades below, their items and calculation
                // result.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", "ProjectState")
                    .WithMany("Projects")
                    .HasForeignKey("ProjectStateId")
                    .HasConstraintName("FK_utbl_CP_Project_utbl_CP_ProjectState")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
            {
                // Deleting a calculation state deletes every result that uses it.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", "CalculationState")
                    .WithMany("CalculationResults")
                    .HasForeignKey("CalculationStateId")
                    .HasConstraintName("DF__utbl_CP_P__CalcS__2E9BCA86")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                // One-to-one with cascade. DeploymentProjectCalculationResult is named as the
                // dependent, so its ProjectId carries the foreign key.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                    .WithOne("CalculationResult")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", "ProjectId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
            {
                // An item is deleted when its project, its action type or its item type is
                // deleted, because all three links cascade.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                    .WithMany("ProjectItems")
                    .HasForeignKey("ProjectId")
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_Project")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", "ItemActionType")
                    .WithMany("ProjectItems")
                    .HasForeignKey("ProjectItemActionTypeId")
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemActionType")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", "ItemType")
                    .WithMany("ProjectItems")
                    .HasForeignKey("ProjectItemTypeId")
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemType")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
            {
                // No cascade, so a module cannot be deleted while items still belong to it.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                    .WithMany("ExtensionItems")
                    .HasForeignKey("ExtensionModuleId")
                    .HasConstraintName("FK_ExtensionItem_ExtensionModule");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
            {
                // Neither link cascades. An extension item, or a parameter type, cannot be deleted
                // while parameters still use it.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                    .WithMany("ExtensionItemParameters")
                    .HasForeignKey("ExtensionItemId")
                    .HasConstraintName("FK_ExtensionItemParameter_ExtensionItem");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", "ExtensionParameterType")
                    .WithMany("ExtensionItemParameters")
                    .HasForeignKey("ExtensionParameterTypeId")
                    .HasConstraintName("FK_ExtensionItemParameter_ExtensionParameterType");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
            {
                // Three links from ExtensionItemWidget into ResourceLibrary, for CSS, preview
                // image and source code. Each is told apart by its own navigation pair, and none
                // cascade.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                    .WithMany("ExtensionItemWidgetCsses")
                    .HasForeignKey("CssId")
                    .HasConstraintName("FK_ExtensionItemWidget_CSS");

                // Optional one-to-one with SetNull. Deleting the item clears ExtensionItem on the
                // widget, and the filtered unique index declared above keeps the link one-to-one.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                    .WithOne("ExtensionItemWidget")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", "ExtensionItemId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.SetNull);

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
                // Neither data sources nor their parameters cascade. Parameters must be deleted
                // before their data source, and data sources before their extension item.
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
                // Module type and preview image links, neither cascading.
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
                // CSS and source code links of a parameter type into ResourceLibrary, told apart
                // by navigation names. Neither cascades.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                    .WithMany("ExtensionParameterTypeCsses")
                    .HasForeignKey("CssId")
                    .HasConstraintName("FK_ExtensionParameterType_CSS");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "SourceCode")
                    .WithMany("ExtensionParameterTypeSourceCodes")
                    .HasForeignKey("SourceCodeId")
                    .HasConstraintName("FK_ExtensionParameterType_SourceCode");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
            {
                // A module cannot be deleted while cache procedure rows still point at it.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                    .WithMany("CacheProcedures")
                    .HasForeignKey("ExtensionModuleId")
                    .HasConstraintName("FK_CacheProcedures_ExtensionModule");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Chain", b =>
            {
                // Two links from Chain to ObjectType, one for each role. Neither cascades, so an
                // object type used in a chain cannot be deleted.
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
                // No cascade. A EvteTo container cannot be deleted while datastores to ignore
                // still point at it.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskContainerEvteTo")
                    .WithMany("DatastoresToIgnores")
                    .HasForeignKey("TaskContainerId")
                    .HasConstraintName("FK_DatastoresToIgnore_TaskContainer");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.EventPropagationMap", b =>
            {
                // Child and parent type links to ObjectType, neither cascading.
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
                // Objects are deleted with the writer session that created them. The ObjectType
                // link does not cascade.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Creation")
                    .WithMany("Objects")
                    .HasForeignKey("CreationId")
                    .HasConstraintName("FK_Object_DBWriterSession")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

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
                // Only the ObjectId link below cascades. When a writer session is deleted, the
                // objects it created are removed along with their properties. ObjectProperty rows
                // whose CreationId or ModificationId point at that session are not removed by
                // these links, and they make the delete fail.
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
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ObjectType")
                    .WithMany("ObjectPropertyObjectTypeIds")
                    .HasForeignKey("ObjectTypeId")
                    .HasConstraintName("FK_ObjectProperty_ObjectType");

                // Second link to Object, for the parent. It has no cascade, so an object that is
                // still the parent in some property row cannot be deleted.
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
                // Join links to ObjectType and Property without cascade. Links must be removed
                // before either side is deleted.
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
                // Join links to PropertyGroup and Property, also without cascade.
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
                // One-to-one with RootObjectVisibility named as the dependent. There is no
                // cascade, so an object with a visibility row cannot be deleted until that row is
                // removed.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                    .WithOne("RootObjectVisibility")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", "ObjectId")
                    .HasConstraintName("FK_RootObjectVisibility_Object");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.UitreeCache", b =>
            {
                // Object and parent links of the tree cache. Neither cascades, so cached rows
                // block the deletion of the objects they name.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                    .WithMany("UitreeCacheObjectIds")
                    .HasForeignKey("ObjectId")
                    .HasConstraintName("FK_UITreeCache_Object");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Parent")
                    .WithMany("UitreeCacheParentIds")
                    .HasForeignKey("ParentId")
                    .HasConstraintName("FK_UITreeCache_Parent");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionDashboard", b =>
            {
                // No permission link cascades. A dashboard, role or user that still has grant
                // rows, deleted or not, cannot be deleted.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                    .WithMany("PermissionDashboards")
                    .HasForeignKey("DashboardId")
                    .HasConstraintName("FK_PermissionDashboard_Dashboard");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.Role", "Role")
                    .WithMany("PermissionDashboards")
                    .HasForeignKey("RoleId")
                    .HasConstraintName("FK_PermissionDashboard_Role");

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("PermissionDashboards")
                    .HasForeignKey("UserId")
                    .HasConstraintName("FK_PermissionDashboard_User");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionObject", b =>
            {
                // The same rule for object grants: rows here block the deletion of the object,
                // role or user they name.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                    .WithMany("PermissionObjects")
                    .HasForeignKey("ObjectId")
                    .HasConstraintName("FK_PermissionObject_Object");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.Role", "Role")
                    .WithMany("PermissionObjects")
                    .HasForeignKey("RoleId")
                    .HasConstraintName("FK_PermissionObject_Role");

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("PermissionObjects")
                    .HasForeignKey("UserId")
                    .HasConstraintName("FK_PermissionObject_User");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionReport", b =>
            {
                // The same rule for report grants.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                    .WithMany("PermissionReports")
                    .HasForeignKey("ReportId")
                    .HasConstraintName("FK_PermissionReport_rs_Report");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.Role", "Role")
                    .WithMany("PermissionReports")
                    .HasForeignKey("RoleId")
                    .HasConstraintName("FK_PermissionReport_Role");

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("PermissionReports")
                    .HasForeignKey("UserId")
                    .HasConstraintName("FK_PermissionReport_User");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserRole", b =>
            {
                // The role link has no constraint name and no cascade, while the user link
                // cascades. Deleting a user removes their role memberships, but deleting a role
                // that still has memberships fails.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.Role", "Role")
                    .WithMany("UserRoles")
                    .HasForeignKey("RoleId");

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("UserRoles")
                    .HasForeignKey("UserId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
            {
                // One-to-one with cascade, with DbwriterSession as the dependent. For example,
                // deleting a task removes its sessions, each session's writer session, the objects
                // that writer session created, and those objects' properties.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "TaskSession")
                    .WithOne("DbwriterSession")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "TaskSessionId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
            {
                // Self-reference without cascade. A folder with subfolders cannot be deleted until
                // they are moved or removed.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Parent")
                    .WithMany("InverseParent")
                    .HasForeignKey("ParentId")
                    .HasConstraintName("FK_rs_Folder_rs_Folder");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
            {
                // A report may point at a parent report. That link, the folder link and the user
                // link do not cascade, while the definition link does.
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
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("Reports")
                    .HasForeignKey("UserId");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
            {
                // Shared-key one-to-one with cascade. Deleting an extension item deletes its
                // definition, the definition's reports, and through them report histories,
                // parameter values and reporting tasks. Dashboard widgets or permission rows still
                // pointing at those reports stop the delete.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                    .WithOne("RsReportDefinition")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "Id")
                    .HasConstraintName("FK_rs_ReportDefinition_ExtensionItem")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                // Self-reference between definitions without cascade. A definition that owns other
                // definitions cannot be deleted first.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinitionOwner")
                    .WithMany("InverseRsReportDefinitionOwner")
                    .HasForeignKey("RsReportDefinitionOwnerId")
                    .HasConstraintName("FK_rs_ReportDefinition_rs_ReportDefinition");
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
            {
                // Report history rows are deleted with their report.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                    .WithMany("RsReportHistories")
                    .HasForeignKey("RsReportId")
                    .HasConstraintName("FK_rs_ReportHistory_rs_Report")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
            {
                // Parameter values cascade from both their parameter and their report, so deleting
                // either one removes the values.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", "ExtensionItemParameter")
                    .WithMany("RsReportParameterValues")
                    .HasForeignKey("ExtensionItemParameterId")
                    .HasConstraintName("FK_rs_ReportParameterValue_ExtensionItemParameter")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                    .WithMany("RsReportParameterValues")
                    .HasForeignKey("RsReportId")
                    .HasConstraintName("FK_rs_ReportParameterValue_rs_Report")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
            {
                // Tag join rows have no cascade on either side, so a tag list or definition still
                // in use cannot be deleted.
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
                // Cluster and host are both Object links, told apart by navigation names. None of
                // the three links cascade.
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
                // Module and type links of a resource library entry, neither cascading.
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
                // Self-reference without constraint name or cascade. The task link cascades, so
                // deleting a task removes its sessions, parents and children alike.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "ParentSession")
                    .WithMany("ChildsSessions")
                    .HasForeignKey("ParentSessionId");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithMany("Sessions")
                    .HasForeignKey("TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
            {
                // Logs are deleted with their session.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "Session")
                    .WithMany("SessionLogs")
                    .HasForeignKey("SessionId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
            {
                // One-to-one with cascade and TaskContainerHyperV as the dependent, matching its
                // unique TaskId index.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskContainerHyperV")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", "TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
            {
                // All three links cascade. Deleting the report, the task or the user removes the
                // container.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                    .WithMany("TaskReporting")
                    .HasForeignKey("ReportId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskReporting")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", "TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("TasksReporting")
                    .HasForeignKey("UserId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", b =>
            {
                // The dashboard and task links cascade, but the user link uses SetNull. Deleting a
                // user only clears UserId on these containers, unlike TaskContainerReporting,
                // where the container is deleted.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                    .WithMany("ReportingTasks")
                    .HasForeignKey("DashboardId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskReportingDashboard")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingDashboard", "TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("TasksReportingDashboard")
                    .HasForeignKey("UserId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.SetNull);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", b =>
            {
                // The folder variant follows the same rules: cascade from folder and task, SetNull
                // from user.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Folder")
                    .WithMany("ReportingTasks")
                    .HasForeignKey("FolderId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskReportingFolder")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReportingFolder", "TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("TasksReportingFolder")
                    .HasForeignKey("UserId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.SetNull);
            });

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
            {
                // One-to-one with cascade, like the other task containers.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskContainerVcloud")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", "TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });

            // TaskBase ends up with six one-to-one dependents: HyperV, Vcloud, EvteTo and the
            // three reporting containers. Each has a unique index on its task foreign key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
            {
                // One-to-one with cascade: deleting a task deletes its EvteTo container.
                // Datastores to ignore still reference that container without cascade and block
                // the delete until they are removed.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskContainerEvteTo")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskId")
                    .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.Cascade);
            });
        }
    }
}
