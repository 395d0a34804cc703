/*
 * Defines the complete Entity Framework Core model for SQL Server as it stands once
 * MonitorSyncMigration has been applied: the tables in the reporter, common and monitor schemas,
 * with their columns, keys, indexes, seed rows and foreign keys. BuildTargetModel makes two passes
 * over the same ModelBuilder. The first pass gives each entity its properties, key, indexes and
 * table. The second pass, which starts again at Dashboard, reopens entities by name and only adds
 * relationships, so every entity named in a HasOne or WithOne call already exists when it is
 * linked. Entities are named by string rather than by CLR type, so this description does not
 * follow later edits to the entity classes in the imported namespaces.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities.Common;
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
    public partial class MonitorSyncMigration : Migration
    {
        /// <summary>
        /// Builds the target model of this migration; it only describes state and runs no SQL
        /// itself. A modelBuilder.Entity call with a name that was already configured adds to that
        /// entity rather than replacing it. The relationship pass further down relies on this: its
        /// calls extend the entities defined above with foreign keys.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Sets model-wide options. Any table without its own schema lands in reporter.
            // Generated identifiers are capped at 128 characters, which is the SQL Server limit.
            // Integer keys default to IDENTITY columns that the database numbers on insert. Every
            // ToTable call below also names its schema explicitly.
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // User accounts in the common schema. In the relationship pass, dashboard widgets, the
            // three permission tables, dashboard and report public access, user roles, reports and
            // the reporting task containers all point here, so many reporter tables depend on
            // these rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Common.CommonUser", b =>
            {
                // Identity key. While Id still holds 0, EF leaves it out of the INSERT and reads
                // back the number the database assigns; the property name Id maps to the
                // upper-case column ID.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Deleted is a nullable datetime timestamp rather than a flag. Whether it holds a
                // value decides which rows fall under the filtered unique index below.
                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<string>("DisplayName")
                    .HasColumnName("DisplayName")
                    .HasMaxLength(500);

                // Domain and Name are both required and capped at 170 characters, so they map to
                // non-null nvarchar(170) columns; they are the first two columns of
                // UniqueKey_User.
                b.Property<string>("Domain")
                    .IsRequired()
                    .HasColumnName("Domain")
                    .HasMaxLength(170);

                b.Property<string>("Email")
                    .HasColumnName("Email")
                    .HasMaxLength(256);

                // IsRole is a nullable bit, so a user row can leave it unset as well as true or
                // false. Nothing in this model checks it against the Role table.
                b.Property<bool?>("IsRole")
                    .HasColumnName("IsRole");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(170);

                // Sid is optional here and up to 500 characters, while MonitorUser.Sid below is
                // required and up to 512, so the two user tables do not hold the same rules for
                // it.
                b.Property<string>("Sid")
                    .HasColumnName("SID")
                    .HasMaxLength(500);

                b.HasKey("Id");

                // The filter keeps every row with a null Deleted out of this index. Two rows with
                // Name and Domain equal and Deleted null both pass. Two rows that also share the
                // same Deleted timestamp are refused.
                b.HasIndex("Name", "Domain", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_User")
                    .HasFilter("[Deleted] IS NOT NULL");

                // Maps to common.User. MonitorUser below maps to a table of the same name in the
                // monitor schema, so only the schema argument keeps the two tables apart in SQL.
                b.ToTable("User", "common");
            });

            // Mail server settings. The key is the Host string itself, so the table holds at most
            // one row per host value, and every other column is optional.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Common.EmailSettings", b =>
            {
                // Host is both the key and the only required value, capped at 255 characters;
                // changing a row's host means changing its primary key.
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

                b.Property<string>("Password")
                    .HasColumnName("Password")
                    .HasDefaultValue("");

                // Port, Timeout, UseCredentials and UseSsl are all nullable, so a settings row can
                // leave any of them unset and readers must handle null for each.
                b.Property<int?>("Port")
                    .HasColumnName("Port");

                b.Property<int?>("Timeout")
                    .HasColumnName("Timeout");

                b.Property<bool?>("UseCredentials")
                    .HasColumnName("UseCredentials");

                b.Property<bool?>("UseSsl")
                    .HasColumnName("UseSSL");

                b.HasKey("Host");

                // The table name EMailSetting differs in spelling and number from the entity name
                // EmailSettings; SQL written by hand must use the table name given here.
                b.ToTable("EMailSetting", "common");
            });

            // User table of the monitor schema, with lower-case, underscore-separated column
            // names. It takes part in no relationship in this model, so no other table here
            // references its rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Monitor.MonitorUser", b =>
            {
                // The column is id in lower case, and the other columns follow the same style
                // (created_time, last_update, local_user_password). SQL written against CommonUser
                // column names does not carry over to this table.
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

                b.Property<string>("LocalUserPassword")
                    .HasColumnName("local_user_password")
                    .HasMaxLength(1024)
                    .HasDefaultValue("");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("name")
                    .HasMaxLength(512);

                // Sid is required here, unlike CommonUser.Sid, and Domain, Name and Sid each allow
                // up to 512 characters.
                b.Property<string>("Sid")
                    .IsRequired()
                    .HasColumnName("sid")
                    .HasMaxLength(512);

                // Only the identity key is declared. No unique index covers Name, Domain or Sid,
                // so the database accepts two rows with the same values in all three.
                b.HasKey("Id");

                b.ToTable("User", "monitor");
            });

            // A dashboard. It may show a normal image and a hover image from DashboardImage.
            // Through the relationship pass it owns widgets, permission rows, at most one
            // public-access row and reporting task containers.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Author is required and up to 500 characters, while Name is optional, so a
                // dashboard can be saved without a name but not without an author.
                b.Property<string>("Author")
                    .IsRequired()
                    .HasColumnName("Author")
                    .HasMaxLength(500);

                b.Property<string>("DashboardColor")
                    .HasColumnName("DashboardColor")
                    .HasMaxLength(10);

                // Both image ids are nullable foreign keys to DashboardImage. DashboardImage is
                // keyed by a ResourceLibrary id, so each value here is also a resource id. The
                // property names end in Id, but the columns do not.
                b.Property<int?>("DashboardImageHoverId")
                    .HasColumnName("DashboardImageHover");

                b.Property<int?>("DashboardImageId")
                    .HasColumnName("DashboardImage");

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                // The property Description is stored in the column named Config, so SQL written by
                // hand must read Config to get a dashboard's description.
                b.Property<string>("Description")
                    .HasColumnName("Config");

                // Infrastructure is a nullable int with no database default here, unlike the
                // non-nullable Infrastructure columns of ExtensionItemWidget, ExtensionModule and
                // RsReportDefinition, which default to 2.
                b.Property<int?>("Infrastructure")
                    .HasColumnName("Infrastructure");

                // Layout defaults to 1 in the database. Because it is a non-nullable byte marked
                // ValueGeneratedOnAdd, EF treats 0 as unset and omits it from the INSERT. Setting
                // Layout to 0 in code therefore stores 1, while setting it to 3 stores 3.
                b.Property<byte>("Layout")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Layout")
                    .HasDefaultValueSql("((1))");

                b.Property<string>("Name")
                    .HasColumnName("Name")
                    .HasMaxLength(255);

                // Position is a required int with no default, so a new dashboard is inserted with
                // whatever value the code sets, 0 included.
                b.Property<int>("Position")
                    .HasColumnName("Position");

                b.Property<bool>("Publish")
                    .HasColumnName("Publish");

                b.Property<string>("SampleSignature")
                    .HasColumnName("SampleSignature")
                    .HasMaxLength(1024);

                // Visible has no HasColumnName call, so its column is named Visible by convention.
                // Being bool?, it may hold null as well as true or false.
                b.Property<bool?>("Visible");

                b.HasKey("Id");

                // These two indexes back the image foreign keys, so finding the dashboards that
                // use an image is an index seek rather than a table scan.
                b.HasIndex("DashboardImageHoverId");

                b.HasIndex("DashboardImageId");

                b.ToTable("Dashboard", "reporter");
            });

            // Marks a ResourceLibrary entry as a dashboard image. Its key ResourceLibraryId is
            // also its foreign key to ResourceLibrary (see the relationship pass), so each
            // resource has at most one DashboardImage row. The database never numbers this key;
            // the code must supply an existing resource id.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
            {
                b.Property<int>("ResourceLibraryId")
                    .HasColumnName("ResourceLibrary");

                // Custom is bool? in code but non-null in the database, with a default of 1
                // (true). When Custom is null, EF leaves the column out of the INSERT and the row
                // stores true. An explicit false is written as false.
                b.Property<bool?>("Custom")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Custom")
                    .HasDefaultValueSql("((1))");

                b.HasKey("ResourceLibraryId");

                b.ToTable("DashboardImage", "reporter");
            });

            // Holds a token that grants public access to one dashboard on behalf of one user. The
            // relationship pass ties it one-to-one to both Dashboard and CommonUser.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("DashboardId")
                    .HasColumnName("DashboardId");

                // Token is required and has no length cap, so it maps to a non-null nvarchar(max)
                // column and cannot itself be used as an index key.
                b.Property<string>("Token")
                    .IsRequired()
                    .HasColumnName("Token");

                b.Property<int>("UserId")
                    .HasColumnName("UserId");

                b.HasKey("Id");

                // Unique on DashboardId alone, so a dashboard has at most one public-access row;
                // the WithOne link to Dashboard in the relationship pass rests on this.
                b.HasIndex("DashboardId")
                    .IsUnique();

                // Unique on UserId alone, so a user holds at most one public-access row across all
                // dashboards. If user 7 already has a token for dashboard 5, inserting one for
                // user 7 and dashboard 6 fails.
                b.HasIndex("UserId")
                    .IsUnique();

                b.HasIndex("DashboardId", "UserId")
                    .IsUnique();

                b.ToTable("DashboardPublicAccess", "reporter");
            });

            // One widget placed on a dashboard. It may refer to an extension item widget, a report
            // and a user, all optional, and it owns data fields, layouts and parameter values
            // through the relationship pass.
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

                // DashboardId maps to the column Dashboard, and the same pattern holds for
                // ExtensionItemWidget, Report and User below: the property ends in Id, but the
                // column is the bare entity name.
                b.Property<int>("DashboardId")
                    .HasColumnName("Dashboard");

                b.Property<int?>("ExtensionItemWidgetId")
                    .HasColumnName("ExtensionItemWidget");

                // Height defaults to 300 in the database. As a non-nullable int generated on add,
                // a Height of 0 in code is left out of the INSERT and stored as 300, while 250 is
                // stored as 250.
                b.Property<int>("Height")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Height")
                    .HasDefaultValueSql("((300))");

                b.Property<int>("Position")
                    .HasColumnName("Position");

                // ReportDatasource and Caption have no length cap, so both map to nvarchar(max).
                b.Property<string>("ReportDatasource")
                    .HasColumnName("ReportDatasource");

                b.Property<int?>("ReportId")
                    .HasColumnName("Report");

                // ReportIsCustom is a nullable bit with no default, so a widget without a report
                // can leave it null.
                b.Property<bool?>("ReportIsCustom")
                    .HasColumnName("ReportIsCustom");

                b.Property<int?>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                // One plain index per foreign key column (dashboard, extension widget, report,
                // user), so joins and deletes checked from the principal side can seek instead of
                // scan.
                b.HasIndex("DashboardId");

                b.HasIndex("ExtensionItemWidgetId");

                b.HasIndex("ReportId");

                b.HasIndex("UserId");

                b.ToTable("DashboardWidget", "reporter");
            });

            // Fields a widget uses, each with an aggregate function. The key is the triple
            // (widget, field type, field name), so a widget can list the same field name under two
            // field types but not twice under the same type.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField", b =>
            {
                b.Property<int>("DashboardWidgetId")
                    .HasColumnName("DashboardWidget");

                // FieldType is a byte, so it ranges from 0 to 255 and maps to tinyint. No lookup
                // table in this model constrains its values.
                b.Property<byte>("FieldType")
                    .HasColumnName("FieldType");

                // FieldName is part of the primary key, so its column is non-null even though
                // IsRequired is not called, and it holds at most 340 characters.
                b.Property<string>("FieldName")
                    .HasColumnName("FieldName")
                    .HasMaxLength(340);

                // AggregateFunction is required, up to 100 characters, so every field row must
                // name one.
                b.Property<string>("AggregateFunction")
                    .IsRequired()
                    .HasColumnName("AggregateFunction")
                    .HasMaxLength(100);

                b.HasKey("DashboardWidgetId", "FieldType", "FieldName");

                // Lists the key columns in the order widget, name, type, so searches by widget and
                // field name can seek on this index, while the key itself orders by widget and
                // field type.
                b.HasIndex("DashboardWidgetId", "FieldName", "FieldType")
                    .IsUnique()
                    .HasName("UniqueKey_DashboardWidgetDataField");

                b.ToTable("DashboardWidgetDataField", "reporter");
            });

            // Position and size of a widget for one layout type, with its own identity key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Height")
                    .HasColumnName("Height");

                // LayoutType is a plain int with no lookup table in this model; together with
                // WidgetId it decides uniqueness below.
                b.Property<int>("LayoutType")
                    .HasColumnName("LayoutType");

                b.Property<int>("WidgetId")
                    .HasColumnName("WidgetId");

                b.Property<int>("Width")
                    .HasColumnName("Width");

                // X and Y are stored in the columns PositionX and PositionY; Height and Width keep
                // their own names.
                b.Property<int>("X")
                    .HasColumnName("PositionX");

                b.Property<int>("Y")
                    .HasColumnName("PositionY");

                b.HasKey("Id");

                b.HasIndex("WidgetId");

                // Unique on (LayoutType, WidgetId), so a widget has at most one layout per layout
                // type. A second layout of type 2 for widget 10 is refused, while a layout of type
                // 3 for widget 10 is accepted.
                b.HasIndex("LayoutType", "WidgetId")
                    .IsUnique();

                b.ToTable("DashboardWidgetLayout", "reporter");
            });

            // The value a dashboard widget supplies for one extension item parameter, keyed by the
            // pair of widget and parameter.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetParameterValue", b =>
            {
                b.Property<int>("DashboardWidgetId")
                    .HasColumnName("DashboardWidget");

                b.Property<int>("ExtensionItemParameterId")
                    .HasColumnName("ExtensionItemParameter");

                b.Property<string>("AdditionalValue")
                    .HasColumnName("AdditionalValue");

                // Value is required and unbounded, while AdditionalValue is optional and
                // unbounded, so both map to nvarchar(max).
                b.Property<string>("Value")
                    .IsRequired()
                    .HasColumnName("Value");

                // The composite key allows at most one value per widget per parameter. Changing a
                // widget's value means updating this row; inserting a second row for the same pair
                // fails.
                b.HasKey("DashboardWidgetId", "ExtensionItemParameterId");

                // The index is named IX_ExtensionItemParameter. It serves lookups by parameter,
                // because the key's leading column is the widget.
                b.HasIndex("ExtensionItemParameterId")
                    .HasName("IX_ExtensionItemParameter");

                b.ToTable("DashboardWidgetParameterValue", "reporter");
            });

            // A deployment project in utbl_CP_Project. It has a state, items and at most one
            // calculation result, all linked in the relationship pass.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // CompletedDate, CreatedDate, DueDate and ModifiedDate map to the columns
                // Completed, Created, Due and Modified. They set no column type, so they use the
                // datetime2 type EF Core maps DateTime to on SQL Server, not the datetime type
                // used by many other tables here.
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

                // Datastores is a single optional string of up to 2048 characters, not a separate
                // table, so the model holds no per-datastore rows for a project.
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

                // NeedCalculation is a required bit with no default, so the code decides its value
                // on every insert.
                b.Property<bool>("NeedCalculation")
                    .HasColumnName("NeedCalculation");

                // ProjectStateId, stored in the column ProjectState, must match one of the seeded
                // rows of utbl_CP_ProjectState, because the foreign key below checks it.
                b.Property<int>("ProjectStateId")
                    .HasColumnName("ProjectState");

                b.HasKey("Id");

                b.HasIndex("ProjectStateId");

                b.ToTable("utbl_CP_Project", "reporter");
            });

            // The calculation result of one project, keyed by the project id itself, so each
            // project has at most one result row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
            {
                b.Property<int>("ProjectId")
                    .HasColumnName("Project");

                // CalculationResult is a SQL Server xml column. The database parses what is
                // written, so text that is not well-formed XML is rejected on insert or update.
                b.Property<string>("CalculationResult")
                    .HasColumnName("CalculationResult")
                    .HasColumnType("xml");

                // CalculationStateId, stored in the column CalcState, refers to one of the five
                // seeded calculation states.
                b.Property<int>("CalculationStateId")
                    .HasColumnName("CalcState");

                b.HasKey("ProjectId");

                b.HasIndex("CalculationStateId");

                b.ToTable("utbl_CP_ProjectCalculationResult", "reporter");
            });

            // Lookup of calculation states, filled by the seed rows below.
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

                // Seed rows for the calculation states. HasData fixes the ids 1 to 5 even though
                // ID is an identity column, so the migration inserts them with explicit ids.
                // CalculationStateId values 1 to 5 in the result table refer to these rows.
                b.HasData(
                    new {
                        Id = 1,
                        Name = "Needs to be calculated"
                    },
                    new {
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

            // One item of a deployment project. It is typed by ProjectItemType, has an action from
            // ProjectItemActionType and carries optional resource figures.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Count, Cpu, DiskIo, Memory and Storage are nullable ints, so an item may leave
                // any of them unset, and readers must treat null separately from 0.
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

                // VirtualCpus and VirtualDisks are short?, stored as smallint in the columns vCPUs
                // and vDisks, so values above 32767 cannot be stored.
                b.Property<short?>("VirtualCpus")
                    .HasColumnName("vCPUs");

                b.Property<short?>("VirtualDisks")
                    .HasColumnName("vDisks");

                // The three indexes that follow back the project, action type and item type
                // foreign keys.
                b.HasKey("Id");

                b.HasIndex("ProjectId");

                b.HasIndex("ProjectItemActionTypeId");

                b.HasIndex("ProjectItemTypeId");

                b.ToTable("utbl_CP_ProjectItem", "reporter");
            });

            // Lookup of item action types, filled by two seed rows.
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

                // The seed rows fix ids 1 and 2. ProjectItemActionTypeId in utbl_CP_ProjectItem
                // must hold one of these ids, since the foreign key checks it.
                b.HasData(
                    new {
                        Id = 1,
                        Name = "Add"
                    },
                    new
                    {
                        Id = 2,
                        Name = "Evict"
                    });
            });

            // Lookup of item types, filled by two seed rows.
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

                // Seed rows with ids 1 and 2. ProjectItemTypeId in utbl_CP_ProjectItem must match
                // one of them.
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

            // Load limits and a reference host for deployment calculations, stored in
            // utbl_CP_Settings and seeded with a single row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectSettings", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // CpuMaxLoad, DiskIoMaxLoad, MemoryMaxLoad and StorageMaxLoad are required ints
                // with no database default; the seed row below supplies them.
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

                // VirtualCpuPerCore is short?, stored as smallint in the column vCpusPerCore.
                b.Property<short?>("VirtualCpuPerCore")
                    .HasColumnName("vCpusPerCore");

                b.HasKey("Id");

                b.ToTable("utbl_CP_Settings", "reporter");

                // One seed row with ID 1: CPU 80, and disk I/O, memory and storage 90 each. The
                // reference host fields and VirtualCpuPerCore are not given, so they start as
                // null.
                b.HasData(
                    new {
                        Id = 1,
                        CpuMaxLoad = 80,
                        DiskIoMaxLoad = 90,
                        MemoryMaxLoad = 90,
                        StorageMaxLoad = 90
                    });
            });

            // Lookup of project states, filled by two seed rows.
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

                // Seed rows with ids 1 and 2. A project's ProjectStateId must point at one of
                // them.
                b.HasData(
                    new {
                        Id = 1,
                        Name = "Pending"
                    },
                    new
                    {
                        Id = 2,
                        Name = "Completed"
                    });
            });

            // One item of an extension module. Through the relationship pass it carries
            // parameters, widget data sources, at most one widget and at most one report
            // definition.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                // ExtensionModuleId, stored in the column ExtensionModule, is a required link to
                // the owning module.
                b.Property<int>("ExtensionModuleId")
                    .HasColumnName("ExtensionModule");

                // FreeVersion is bool? in code, non-null in the database, with a default of 1. A
                // null in code is left out of the INSERT and stored as true, while an explicit
                // false is stored as false.
                b.Property<bool?>("FreeVersion")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("FreeVersion")
                    .HasDefaultValueSql("((1))");

                // ObjectType is a nullable byte with no relationship here, so the database does
                // not check it against the ObjectType table.
                b.Property<byte?>("ObjectType")
                    .HasColumnName("ObjectType");

                b.Property<bool?>("Sidvisibility")
                    .HasColumnName("SIDVisibility");

                b.HasKey("Id");

                b.HasIndex("ExtensionModuleId");

                b.ToTable("ExtensionItem", "reporter");
            });

            // Definition of one parameter of an extension item: display text, grouping, placement,
            // numeric limits, validation and where its value comes from.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // ColumnIndex, Index and PageIndex are bytes, so each ranges from 0 to 255. Only
                // Index is required.
                b.Property<byte?>("ColumnIndex")
                    .HasColumnName("ColumnIndex");

                // DataSourceId is an optional link to ExtensionItemWidgetDataSource. It keeps its
                // own name as the column name.
                b.Property<int?>("DataSourceId")
                    .HasColumnName("DataSourceId");

                b.Property<string>("DefaultValue")
                    .HasColumnName("DefaultValue");

                b.Property<string>("Dependence")
                    .HasColumnName("Dependence")
                    .HasMaxLength(150);

                // The property DisplayName lives in the column Name, while the property Name below
                // lives in the column ParamName, so SQL that selects Name gets the display text.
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

                // Index is a required byte with no default, so every parameter has a position from
                // 0 to 255 that the code must set.
                b.Property<byte>("Index")
                    .HasColumnName("Index");

                b.Property<int?>("LabelWidth")
                    .HasColumnName("LabelWidth");

                // MinValue and MaxValue are independent nullable ints. No constraint in this model
                // relates them to each other or to the stored values.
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

                // Postback is a string column whose database default is the expression ((1)). When
                // Postback is null, EF omits it from the INSERT and SQL Server converts that
                // default to text for the row.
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

                // SpparamName maps to SPParamName and SqlSelectCommand to SQLSelectCommand; both
                // are capped at 300 characters.
                b.Property<string>("SpparamName")
                    .HasColumnName("SPParamName")
                    .HasMaxLength(300);

                b.Property<string>("SqlSelectCommand")
                    .HasColumnName("SQLSelectCommand")
                    .HasMaxLength(300);

                // Validator allows up to 2048 characters, more than any other text column of this
                // entity.
                b.Property<string>("Validator")
                    .HasColumnName("Validator")
                    .HasMaxLength(2048);

                b.Property<string>("ValueType")
                    .HasColumnName("ValueType")
                    .HasMaxLength(10);

                b.Property<bool>("Visible")
                    .HasColumnName("Visible");

                b.HasKey("Id");

                // These indexes back the three foreign keys: data source, owning item and
                // parameter type.
                b.HasIndex("DataSourceId");

                b.HasIndex("ExtensionItemId");

                b.HasIndex("ExtensionParameterTypeId");

                b.ToTable("ExtensionItemParameter", "reporter");
            });

            // The widget form of an extension item. Its ID is not an identity column, so the code
            // must supply the id on insert.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
            {
                b.Property<int>("Id")
                    .HasColumnName("ID");

                // CssId, PreviewImageId and SourceCodeId are stored in the columns CSS,
                // PreviewImage and SourceCode. Each is an optional link to a ResourceLibrary row.
                b.Property<int?>("CssId")
                    .HasColumnName("CSS");

                b.Property<string>("Description")
                    .HasColumnName("Description")
                    .HasMaxLength(2048);

                // DisplayName is required and unbounded, while Name is required and capped at 300
                // characters.
                b.Property<string>("DisplayName")
                    .IsRequired()
                    .HasColumnName("DisplayName");

                // ExtensionItemId is nullable, so a widget can exist without an extension item;
                // the filtered unique index below governs the non-null values.
                b.Property<int?>("ExtensionItemId")
                    .HasColumnName("ExtensionItem");

                // Infrastructure defaults to 2 in the database. As a non-nullable int generated on
                // add, 0 in code is left out of the INSERT and stored as 2.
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

                // ReportBased is bool? in code and non-null in the database with a default of 1,
                // so a null in code is stored as true.
                b.Property<bool?>("ReportBased")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ReportBased")
                    .HasDefaultValueSql("((1))");

                b.Property<int?>("SourceCodeId")
                    .HasColumnName("SourceCode");

                b.HasKey("Id");

                b.HasIndex("CssId");

                // Unique only among rows with an ExtensionItem. The filter drops nulls, so any
                // number of widgets may have no item while each item has at most one widget, as
                // the one-to-one link requires. Without the filter, SQL Server would treat the
                // nulls as equal and allow only one.
                b.HasIndex("ExtensionItemId")
                    .IsUnique()
                    .HasFilter("[ExtensionItem] IS NOT NULL");

                b.HasIndex("PreviewImageId");

                b.HasIndex("SourceCodeId");

                b.ToTable("ExtensionItemWidget", "reporter");
            });

            // A data source of an extension item, named by SourceName and SourceAlias. Its
            // parameters live in ExtensionItemWidgetDataSourceParameters.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("ExtensionItemId")
                    .HasColumnName("ExtensionItemId");

                // RequireParameters is a required bit with no default.
                b.Property<bool>("RequireParameters")
                    .HasColumnName("RequireParameters");

                b.Property<string>("SourceAlias")
                    .HasColumnName("SourceAlias")
                    .HasMaxLength(1024);

                b.Property<string>("SourceName")
                    .HasColumnName("SourceName")
                    .HasMaxLength(1024);

                // SourceType is a byte with no lookup table in this model, so its values are not
                // checked by the database.
                b.Property<byte>("SourceType")
                    .HasColumnName("SourceType");

                b.HasKey("Id");

                // The index is named IX_ExtensionItemId and backs the required link to
                // ExtensionItem.
                b.HasIndex("ExtensionItemId")
                    .HasName("IX_ExtensionItemId");

                b.ToTable("ExtensionItemWidgetDataSources", "reporter");
            });

            // A parameter of one widget data source: its name, its type as a short text, and an
            // optional default value.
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

                // ParameterType is text of at most 10 characters, not a link to
                // ExtensionParameterType.
                b.Property<string>("ParameterType")
                    .HasColumnName("ParameterType")
                    .HasMaxLength(10);

                // WidgetDataSourceId is a required link to the owning data source, indexed under
                // the name below.
                b.Property<int>("WidgetDataSourceId")
                    .HasColumnName("WidgetDataSourceId");

                b.HasKey("Id");

                b.HasIndex("WidgetDataSourceId")
                    .HasName("IX_WidgetDataSourceId");

                b.ToTable("ExtensionItemWidgetDataSourceParameters", "reporter");
            });

            // An installed extension module. Items, cache procedures and resource library entries
            // point back to it, and it may have a preview image.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Basic is a nullable bit, so a module can leave it unset.
                b.Property<bool?>("Basic")
                    .HasColumnName("Basic");

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<string>("Description")
                    .HasColumnName("Description");

                // ExtensionModuleTypeId is a byte matching the byte key of ExtensionModuleType; it
                // is stored in the column ExtensionModuleType.
                b.Property<byte>("ExtensionModuleTypeId")
                    .HasColumnName("ExtensionModuleType");

                // FreeVersion follows the same rule as ExtensionItem.FreeVersion: a null in code
                // is stored as true, and false is stored as false.
                b.Property<bool?>("FreeVersion")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("FreeVersion")
                    .HasDefaultValueSql("((1))");

                // Infrastructure defaults to 2, so 0 in code is stored as 2, as with
                // ExtensionItemWidget.
                b.Property<int>("Infrastructure")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Infrastructure")
                    .HasDefaultValueSql("((2))");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                // Order is a required int with no default, so the code sets it on every insert.
                b.Property<int>("Order")
                    .HasColumnName("Order");

                b.Property<int?>("PreviewImageId")
                    .HasColumnName("PreviewImage");

                b.Property<bool?>("Sidvisibility")
                    .HasColumnName("SIDVisibility");

                b.Property<string>("Signature")
                    .HasColumnName("Signature");

                // Uid is optional and capped at 100 characters. No unique index is declared on it.
                b.Property<string>("Uid")
                    .HasColumnName("UID")
                    .HasMaxLength(100);

                // Version is a required int with no default.
                b.Property<int>("Version")
                    .HasColumnName("Version");

                b.HasKey("Id");

                b.HasIndex("ExtensionModuleTypeId");

                b.HasIndex("PreviewImageId");

                b.ToTable("ExtensionModule", "reporter");
            });

            // Lookup of module types keyed by a byte that the database does not generate. Whoever
            // inserts a row picks an id from 0 to 255, and ExtensionModule.ExtensionModuleTypeId
            // must match one of these ids.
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

            // Parameter types keyed by a byte the code supplies. Each carries a behavior text,
            // three flags and optional CSS and source-code resources.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionParameterType", b =>
            {
                b.Property<byte>("Id")
                    .HasColumnName("ID");

                // Behavior holds at most 32 characters and is optional.
                b.Property<string>("Behavior")
                    .HasColumnName("Behavior")
                    .HasMaxLength(32);

                b.Property<int?>("CssId")
                    .HasColumnName("CSS");

                // HasExternalStore, HasSaveProcedure and IsCustom are required bits with no
                // defaults.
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

                b.ToTable("ExtensionParameterType", "reporter");
            });

            // A single-column table: the site name is both the whole row and its key, so each site
            // name appears at most once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.BusinessviewTaskContainer", b =>
            {
                b.Property<string>("SiteName")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("SiteName")
                    .HasMaxLength(1024);

                b.HasKey("SiteName");

                b.ToTable("BusinessviewTaskContainers", "reporter");
            });

            // Names three procedures (Commit, Rollback and Update), each up to 128 characters, for
            // one extension module. The module link is required.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // The 128-character cap equals the identifier length cap set at the top of the
                // model.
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

            // Links a parent object type to a child object type within a chain. Both type ids are
            // bytes that reference ObjectType.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Chain", b =>
            {
                b.Property<int>("ChainId")
                    .HasColumnName("ChainID");

                b.Property<byte>("ChildTypeId")
                    .HasColumnName("ChildType");

                b.Property<byte>("ParentTypeId")
                    .HasColumnName("ParentType");

                // IgnoreChild and IgnoreParent are nullable bits, so each pair can leave them
                // unset.
                b.Property<bool?>("IgnoreChild")
                    .HasColumnName("IgnoreChild");

                b.Property<bool?>("IgnoreParent")
                    .HasColumnName("IgnoreParent");

                // With the key (ChainId, ChildTypeId, ParentTypeId), a child-parent type pair
                // appears once per chain. Chain 1 may hold (child 4, parent 2) and (child 5,
                // parent 2), but not the first pair twice.
                b.HasKey("ChainId", "ChildTypeId", "ParentTypeId");

                // The three single-column indexes below are named IDX_ChainID, IDX_ChildType and
                // IDX_ParentType. They let searches by child type or parent type alone seek rather
                // than scan.
                b.HasIndex("ChainId")
                    .HasName("IDX_ChainID");

                b.HasIndex("ChildTypeId")
                    .HasName("IDX_ChildType");

                b.HasIndex("ParentTypeId")
                    .HasName("IDX_ParentType");

                b.ToTable("Chain", "reporter");
            });

            // A single-column table whose identity key is the version number.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatabaseVersion", b =>
            {
                // CurrentVersion is int? in code, yet as the key its column is non-null. As an
                // identity column, the database numbers each inserted row.
                b.Property<int?>("CurrentVersion")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("current_version")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.HasKey("CurrentVersion");

                b.ToTable("DatabaseVersion", "reporter");
            });

            // Datastore names to skip for one task container. The relationship pass shows which
            // container table the TaskContainer column points to.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Name is required and up to 300 characters. No unique index exists, so the same
                // name can be listed twice for one container.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                // TaskContainerId is stored in the column TaskContainer and indexed to back its
                // foreign key.
                b.Property<int>("TaskContainerId")
                    .HasColumnName("TaskContainer");

                b.HasKey("Id");

                b.HasIndex("TaskContainerId");

                b.ToTable("DatastoresToIgnore", "reporter");
            });

            // Event types passed between a child object type and a parent object type. Both type
            // ids are bytes that reference ObjectType.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.EventPropagationMap", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<byte>("ChildTypeId")
                    .HasColumnName("ChildTypeID");

                // EventType is required and up to 100 characters, and nothing stops the same type
                // pair from being listed with the same event twice.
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

            // The current value of each property of each object, one row per (ObjectId, PropKey).
            // The value can sit in a text, an integer or a datetime column.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.LatestObjectProperty", b =>
            {
                b.Property<int>("ObjectId")
                    .HasColumnName("ObjectID");

                // PropKey is part of the key, so its column is non-null even though IsRequired is
                // not called, and it is at most 300 characters.
                b.Property<string>("PropKey")
                    .HasColumnName("PropKey")
                    .HasMaxLength(300);

                b.Property<bool>("Callout")
                    .HasColumnName("Callout");

                // CreationId and ModificationId take part in no relationship here, unlike the same
                // columns of ObjectProperty, so the database does not check them against
                // DBWriterSession.
                b.Property<int>("CreationId")
                    .HasColumnName("CreationID");

                // DateTimeValue, IntValue (bigint) and Value are all nullable, so a row can fill
                // any combination of them, and readers choose which one to read.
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

                // The primary key is made nonclustered so that the clustered index can go to
                // PropertyId below; SQL Server allows one clustered index per table.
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

                // This PropertyId index is the clustered one, so rows of the same property are
                // stored together. Because it is not unique, SQL Server adds a hidden uniquifier
                // to repeated values.
                b.HasIndex("PropertyId")
                    .IsClustered();

                // Named IDX_LatestObjectProperty_ParentToObject. It orders by ObjectId, then
                // PropertyId, then ParentId, so lookups by object and property can seek on it.
                b.HasIndex("ObjectId", "PropertyId", "ParentId")
                    .HasName("IDX_LatestObjectProperty_ParentToObject");

                b.HasIndex("ParentId", "Value", "IntValue", "DateTimeValue", "ObjectId", "PropertyId", "PropKey")
                    .HasName("IDX_LatestObjectProperty_ObjectPropertyValue");

                b.ToTable("LatestObjectProperty", "reporter");
            });

            // The central object table. Each row has a type, the DBWriterSession that created it
            // and an optional key. Property rows, permissions, tree caches, root visibility and
            // video report data all reference it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("CreationId")
                    .HasColumnName("CreationID");

                // DeletionId defaults to -1 in the database. As an int? generated on add, a null
                // in code is left out of the INSERT, so a newly saved object reads back -1 rather
                // than null. Any other value, 0 included, is stored as given.
                b.Property<int?>("DeletionId")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("DeletionID")
                    .HasDefaultValueSql("((-1))");

                // ObjectKey is optional and up to 1024 characters. No unique index exists, so two
                // objects can share a key.
                b.Property<string>("ObjectKey")
                    .HasColumnName("ObjectKey")
                    .HasMaxLength(1024);

                b.Property<byte>("TypeId")
                    .HasColumnName("TypeID");

                b.HasKey("Id");

                b.HasIndex("CreationId");

                b.HasIndex("TypeId")
                    .HasName("IDX_TypeID");

                // IX_Object orders by ObjectKey, then Id, so looking up objects by key can return
                // their ids from the index alone.
                b.HasIndex("ObjectKey", "Id")
                    .HasName("IX_Object");

                b.ToTable("Object", "reporter");
            });

            // An audit description for an object type and an optional property.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectAuditPropertyMap", b =>
            {
                // ID is not database-generated, so the inserting code supplies it.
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

            // A history of property values. Each row records one value of one property of one
            // object, together with the DBWriterSession that created it, the one that last
            // modified it, and an IsDeleted flag.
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

                // IsDeleted is a required bit, and it is the last column of IDX_IsDeleted below.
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

                // The primary key is named PK_ObjectProperties and kept nonclustered, which leaves
                // the clustered index to ModificationId.
                b.HasKey("Id")
                    .HasName("PK_ObjectProperties")
                    .HasAnnotation("SqlServer:Clustered", false);

                b.HasIndex("CreationId");

                // Clustered on ModificationId, so rows are stored in order of the writer session
                // that modified them. Because the index is not unique, SQL Server adds a hidden
                // uniquifier for repeated ids.
                b.HasIndex("ModificationId")
                    .IsClustered()
                    .HasName("IDX_ModificationID");

                b.HasIndex("ObjectId");

                b.HasIndex("ObjectTypeId");

                b.HasIndex("ParentId");

                b.HasIndex("ParentTypeId");

                b.HasIndex("PropertyId");

                // IDX_IsDeleted starts with Id, which is unique on its own, and carries the
                // object, parent, both type ids and IsDeleted, so reads of those columns by id can
                // be answered from this index.
                b.HasIndex("Id", "ObjectId", "ParentId", "ObjectTypeId", "ParentTypeId", "IsDeleted")
                    .HasName("IDX_IsDeleted");

                b.ToTable("ObjectProperty", "reporter");
            });

            // Lookup of object types with a byte key that the code supplies, so at most 256 types
            // can exist. Objects, property rows, chains, event maps and audit maps all point here.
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

                // Infrastructure is stored in the column InfrastructureID. It is a required int
                // with no default and no relationship.
                b.Property<int>("Infrastructure")
                    .HasColumnName("InfrastructureID");

                // Name is required, up to 50 characters and non-Unicode, so it maps to
                // varchar(50), and characters outside the column's code page are not kept as
                // written.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(50)
                    .IsUnicode(false);

                b.Property<bool>("ShowInBusinessView")
                    .HasColumnName("ShowInBusinessView");

                // ShowInChangeManagement and ShowInRs are bool? in code, non-null with a default
                // of 1 in the database, so a null in code is stored as true.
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

            // Definition of a property that objects can carry. It has display data, a report name
            // and flags for where it is shown, and is grouped through PropertyPropertyGroup.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Property", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Comments")
                    .HasColumnName("Comments")
                    .HasMaxLength(300);

                // CreatedDate is a non-nullable datetime defaulting to 1753-01-01, the earliest
                // value datetime holds. EF treats the CLR default 0001-01-01 as unset and omits
                // the column, so a Property saved without a date gets 1753-01-01, while a date set
                // in code is written as given and must not be earlier.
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

                // ShowInChangeManagement, ShowInRs and ShowInVisio follow one rule: a null in code
                // is omitted from the INSERT and stored as true.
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

            // A named group of properties. Membership is kept in the PropertyPropertyGroup join
            // table.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyGroup", b =>
            {
                // The key column is id in lower case, unlike the ID columns of the surrounding
                // tables.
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

            // Join table linking properties to the object types that have them. The composite key
            // allows each pair once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.PropertyObjectType", b =>
            {
                b.Property<byte>("ObjectTypeId")
                    .HasColumnName("ObjectType");

                b.Property<int>("PropertyId")
                    .HasColumnName("Property");

                b.HasKey("ObjectTypeId", "PropertyId");

                // The index on PropertyId serves lookups from the property side, since the key
                // leads with ObjectTypeId.
                b.HasIndex("PropertyId");

                b.ToTable("PropertyObjectType", "reporter");
            });

            // Join table linking properties to property groups. Each pair appears once, and the
            // index below serves lookups by property.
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

            // Marks an object as visible at root level. A row's presence is the whole fact, keyed
            // by the object id, which is also its foreign key to Object.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
            {
                b.Property<int>("ObjectId")
                    .HasColumnName("Object");

                b.HasKey("ObjectId");

                b.ToTable("RootObjectVisibility", "reporter");
            });

            // Cached tree placement of objects per chain. Each (ChainId, ObjectId) pair appears
            // once, with an optional parent object.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.UitreeCache", b =>
            {
                b.Property<int>("ChainId")
                    .HasColumnName("ChainID");

                b.Property<int>("ObjectId")
                    .HasColumnName("ObjectID");

                // ParentId is nullable, so an object can be cached at the top of a chain's tree.
                // Both ObjectId and ParentId are indexed for their links to Object.
                b.Property<int?>("ParentId")
                    .HasColumnName("ParentID");

                b.HasKey("ChainId", "ObjectId");

                b.HasIndex("ObjectId");

                b.HasIndex("ParentId");

                b.ToTable("UITreeCache", "reporter");
            });

            // An object tree with a level, parent ids and path strings for each object and type.
            // It has no relationships in this model.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.ViSessionTree", b =>
            {
                b.Property<int>("ObjectId")
                    .HasColumnName("ObjectID");

                b.Property<byte>("ObjectTypeId")
                    .HasColumnName("ObjectTypeID");

                b.Property<short>("Level")
                    .HasColumnName("Level");

                // ObjectPath and TypePath are non-Unicode varchar(4000) columns, so each holds at
                // most 4000 characters.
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

                // The primary key (ObjectId, ObjectTypeId) is nonclustered. The clustered index is
                // IX_ObjectID below, on ObjectId alone, so rows of one object with different types
                // sit together.
                b.HasKey("ObjectId", "ObjectTypeId")
                    .HasAnnotation("SqlServer:Clustered", false);

                // Marking this index as clustered is what the nonclustered key above leaves room
                // for. Because it is not unique, SQL Server adds a hidden uniquifier when an
                // object has several types.
                b.HasIndex("ObjectId")
                    .IsClustered()
                    .HasName("IX_ObjectID");

                b.HasIndex("ObjectId", "ParentId", "ObjectTypeId")
                    .HasName("IX_ObjectTypeID");

                b.ToTable("VISessionTree", "reporter");
            });

            // Grants a user or a role a permission level on a dashboard. User and Role are both
            // nullable, so a row can target either one.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionDashboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("DashboardId")
                    .HasColumnName("Dashboard");

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                // PermissionLevel is a nullable int with no lookup table in this model.
                b.Property<int?>("PermissionLevel")
                    .HasColumnName("PermissionLevel");

                b.Property<int?>("RoleId")
                    .HasColumnName("Role");

                b.Property<int?>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("DashboardId");

                b.HasIndex("RoleId");

                // Unique on (User, Role, Dashboard, Deleted) only where User, Role and Deleted all
                // hold values. A row with a null in any of them falls outside the index, so two
                // rows granting user 3 dashboard 8 with Role and Deleted null are both accepted.
                b.HasIndex("UserId", "RoleId", "DashboardId", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_PermissionDasboard")
                    .HasFilter("[User] IS NOT NULL AND [Role] IS NOT NULL AND [Deleted] IS NOT NULL");

                b.ToTable("PermissionDashboard", "reporter");
            });

            // Grants a user or a role access to an object, with the same columns and filtered
            // uniqueness as PermissionDashboard but keyed to Object.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionObject", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                // The same filtered pattern as UniqueKey_PermissionDasboard: uniqueness holds only
                // for rows where User, Role and Deleted are all non-null.
                b.HasIndex("UserId", "RoleId", "ObjectId", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_PermissionObject")
                    .HasFilter("[User] IS NOT NULL AND [Role] IS NOT NULL AND [Deleted] IS NOT NULL");

                b.ToTable("PermissionObject", "reporter");
            });

            // Grants a user or a role access to a report, following the PermissionObject layout
            // but pointing at rs_Report.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionReport", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Filtered like the other two permission tables, so rows with a null User, Role or
                // Deleted can repeat.
                b.HasIndex("UserId", "RoleId", "ReportId", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_PermissionReport")
                    .HasFilter("[User] IS NOT NULL AND [Role] IS NOT NULL AND [Deleted] IS NOT NULL");

                b.ToTable("PermissionReport", "reporter");
            });

            // Resolved access levels. Because the key is the SID alone, the table holds at most
            // one row per SID, whatever ObjectId that row names.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.ResolvedPermission", b =>
            {
                // Sid is the key and capped at 184 characters.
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

                // ObjectId, TechParentId and VcdParentId are nullable bigint columns with no
                // relationships, so none of them is checked against Object.
                b.HasKey("Sid");

                // IX_ResolvedPermissions adds ObjectId after Sid. Since Sid alone is already
                // unique, each Sid maps to one ObjectId in this index.
                b.HasIndex("Sid", "ObjectId")
                    .HasName("IX_ResolvedPermissions");

                b.ToTable("ResolvedPermissions", "reporter");
            });

            // The same columns and key as ResolvedPermissions, in a separate table without the
            // extra index.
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

            // A named role. Users join it through UserRole, and the three permission tables can
            // grant rights to it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.Role", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Role names are unique only among rows with a non-null Deleted, the same filtered
                // pattern as UniqueKey_User.
                b.HasIndex("Name", "Deleted")
                    .IsUnique()
                    .HasName("UniqueKey_Role")
                    .HasFilter("[Deleted] IS NOT NULL");

                b.ToTable("Role", "reporter");
            });

            // A named chain of users.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserChain", b =>
            {
                // ID is not database-generated, so the code supplies it.
                b.Property<int>("Id")
                    .HasColumnName("ID");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(256);

                b.HasKey("Id");

                b.ToTable("UserChain", "reporter");
            });

            // Links a user to a role. UserId is required and RoleId is optional.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserRole", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                b.Property<int?>("RoleId")
                    .HasColumnName("Role");

                // RoleType has no HasColumnName call, so its column is named RoleType. It is a
                // nullable int.
                b.Property<int?>("RoleType");

                b.Property<int>("UserId")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("RoleId");

                b.HasIndex("UserId");

                b.ToTable("UserRole", "reporter");
            });

            // A writer session tied one-to-one to a TaskSession. Objects, property rows and video
            // report data name the writer session that created or modified them.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("TaskSessionId")
                    .HasColumnName("TaskSession");

                b.HasKey("Id");

                // Unique on TaskSessionId, so a task session has at most one writer session,
                // matching the WithOne link in the relationship pass.
                b.HasIndex("TaskSessionId")
                    .IsUnique();

                b.ToTable("DBWriterSession", "reporter");
            });

            // Pairs of ID and Initiator strings, each up to 512 characters. Both columns make up
            // the key, so neither may be null and each pair appears once.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportCacheAuditUser", b =>
            {
                b.Property<string>("Id")
                    .HasColumnName("ID")
                    .HasMaxLength(512);

                b.Property<string>("Initiator")
                    .HasColumnName("Initiator")
                    .HasMaxLength(512);

                // Because both parts of the composite key are strings, no identity is involved,
                // and the code must set both values before saving.
                b.HasKey("Id", "Initiator");

                b.ToTable("ReportCache_Audit_Users", "reporter");
            });

            // The same two-column key layout as ReportCache_Audit_Users, for a separate table.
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

            // The same two-column key layout again, for the table
            // ReportCache_BackupRestoreSession_Users.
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

            // Holds a public-access token for one report on behalf of one user, mirroring
            // DashboardPublicAccess.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("ReportId")
                    .HasColumnName("ReportId");

                b.Property<string>("Token")
                    .IsRequired()
                    .HasColumnName("Token");

                b.Property<int>("UserId")
                    .HasColumnName("UserId");

                b.HasKey("Id");

                // Unique on ReportId, so a report has at most one public-access row.
                b.HasIndex("ReportId")
                    .IsUnique();

                // Unique on UserId, so a user holds at most one report public-access row. A token
                // for user 4 on report 9 blocks another for user 4 on report 11.
                b.HasIndex("UserId")
                    .IsUnique();

                b.HasIndex("ReportId", "UserId")
                    .IsUnique();

                b.ToTable("ReportPublicAccess", "reporter");
            });

            // Maps reporter object ids (int) to monitor object ids (bigint). The pair forms the
            // key.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReporterMonitorMapping", b =>
            {
                b.Property<int>("ReporterObjectId")
                    .HasColumnName("ReporterObjectID");

                // MonitorObjectId is a long, so it maps to bigint, while ReporterObjectId is an
                // int.
                b.Property<long>("MonitorObjectId")
                    .HasColumnName("MonitorObjectID");

                b.HasKey("ReporterObjectId", "MonitorObjectId");

                // This unique index repeats the pair in reverse order, so lookups that start from
                // a monitor id can seek on it.
                b.HasIndex("MonitorObjectId", "ReporterObjectId")
                    .IsUnique()
                    .HasName("IX_ReporterMonitorMapping");

                b.ToTable("ReporterMonitorMapping", "reporter");
            });

            // A tree of report folders. Parent points to another folder, and reports and folder
            // reporting tasks point into folders.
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

                // OverwriteChildSchedule is a nullable bit, so a folder can leave it unset.
                b.Property<bool?>("OverwriteChildSchedule")
                    .HasColumnName("OverwriteChildSchedule");

                b.Property<int?>("ParentId")
                    .HasColumnName("Parent");

                b.Property<string>("TenantSid")
                    .HasColumnName("TenantSID")
                    .HasMaxLength(300);

                // User is a plain int? column with no relationship in this model, so the database
                // does not check it against any user table.
                b.Property<int?>("User")
                    .HasColumnName("User");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                // Folder names are unique per parent, user and system flag, but only where Parent
                // and User are both set. Folders with a null Parent or a null User, such as those
                // at the top of the tree, may share a name.
                b.HasIndex("Name", "ParentId", "User", "IsSystem")
                    .IsUnique()
                    .HasName("UniqueKey_rs_Folder")
                    .HasFilter("[Parent] IS NOT NULL AND [User] IS NOT NULL");

                b.ToTable("rs_Folder", "reporter");
            });

            // A report instance. It uses one report definition, may sit in a folder, may have a
            // parent report and may belong to a user.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Author")
                    .HasColumnName("Author")
                    .HasMaxLength(200);

                // Definition is optional and unbounded here, while RsReportDefinition.Definition
                // is required.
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

                // ParentId is stored in the column rs_ReportOwner and is the self-reference to a
                // parent report in the relationship pass.
                b.Property<int?>("ParentId")
                    .HasColumnName("rs_ReportOwner");

                b.Property<bool>("Publish")
                    .HasColumnName("Publish");

                b.Property<int?>("RsFolderId")
                    .HasColumnName("rs_Folder");

                b.Property<int>("RsReportDefinitionId")
                    .HasColumnName("rs_ReportDefinition");

                // RsReportId is a string stored in the column ReportID. It is separate from the
                // integer key in the column ID, so SQL must not confuse the two.
                b.Property<string>("RsReportId")
                    .HasColumnName("ReportID")
                    .HasMaxLength(200);

                b.Property<string>("SampleSignature")
                    .HasColumnName("SampleSignature")
                    .HasMaxLength(1024);

                b.Property<string>("Sid")
                    .HasColumnName("SID")
                    .HasMaxLength(160);

                // UserId has no HasColumnName call, so its column is named UserId. It links to
                // CommonUser in the relationship pass.
                b.Property<int?>("UserId");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                b.HasIndex("RsFolderId");

                b.HasIndex("RsReportDefinitionId");

                b.HasIndex("UserId");

                b.ToTable("rs_Report", "reporter");
            });

            // A report definition that shares its ID with an ExtensionItem.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
            {
                // ID is not generated: it is also the foreign key to ExtensionItem, so the code
                // must set it to the id of the owning extension item.
                b.Property<int>("Id")
                    .HasColumnName("ID");

                // CustomChart and EnableUicache are bool? in code, non-null with a default of 1,
                // so a null in code is stored as true.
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

                // Infrastructure defaults to 2, so 0 in code is stored as 2.
                b.Property<int>("Infrastructure")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Infrastructure")
                    .HasDefaultValueSql("((2))");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnName("Name")
                    .HasMaxLength(300);

                // ReportType is a required byte with no lookup table.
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

            // History entries of a report. Each entry records who acted and an optional template.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
            {
                // Date is a datetime column, which stores times in steps of about 3 milliseconds.
                // Two entries for the same report whose times round to the same value collide on
                // the key.
                b.Property<DateTime>("Date")
                    .HasColumnName("Date")
                    .HasColumnType("datetime");

                // RsReportId is int? in code, but as part of the key its column is non-null, so
                // every history row needs a report.
                b.Property<int?>("RsReportId")
                    .HasColumnName("rs_Report");

                // ReportTemplate is a nullable int with no relationship in this model.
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

            // The value of one extension item parameter for one report.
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

                // Unlike DashboardWidgetParameterValue, this table has its own identity key, so
                // the same report and parameter pair can appear more than once.
                b.HasKey("Id");

                b.HasIndex("ExtensionItemParameterId");

                b.HasIndex("RsReportId");

                b.ToTable("rs_ReportParameterValue", "reporter");
            });

            // Join table between tag lists and report definitions.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportTag", b =>
            {
                b.Property<int>("ReportTagListId")
                    .HasColumnName("ReportTagList");

                b.Property<int>("RsReportDefinitionId")
                    .HasColumnName("rs_ReportDefinition");

                // The composite key is named PK_ReportTag, so each tag and definition pair appears
                // once.
                b.HasKey("ReportTagListId", "RsReportDefinitionId")
                    .HasName("PK_ReportTag");

                b.HasIndex("RsReportDefinitionId");

                b.ToTable("rs_ReportTag", "reporter");
            });

            // A tag text of up to 2048 characters, linked to report definitions through
            // rs_ReportTag.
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

            // Per writer session and host: capacity, VM count and an optional cluster. SessionId,
            // HostId and ClusterId point to DBWriterSession and Object rows.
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

                // With the key (SessionId, HostId), each host appears once per session, so session
                // 12 can list host 40 only once.
                b.HasKey("SessionId", "HostId");

                b.HasIndex("ClusterId");

                b.HasIndex("HostId");

                b.ToTable("VideoReportData", "reporter");
            });

            // Stored files. Data holds the bytes, Filename the name and ResourceTypeId the type,
            // and many extension and dashboard tables reference these rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("Id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Data is required and unbounded, so it maps to a non-null varbinary(max) column.
                b.Property<byte[]>("Data")
                    .IsRequired()
                    .HasColumnName("Data");

                b.Property<DateTime?>("Deleted")
                    .HasColumnName("Deleted")
                    .HasColumnType("datetime");

                // ExtensionModuleId is optional, so a resource does not have to belong to a
                // module.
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

            // Resource types with a byte key the code supplies, a required MIME type of up to 250
            // characters and a name.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Resources.ResourceType", b =>
            {
                b.Property<byte>("Id")
                    .HasColumnName("ID");

                // Mimetype is stored in the column MIMEType.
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

            // A scheduled task header in the table Task. Sessions, and at most one container row
            // of each container kind, point back to it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("CreatedDate")
                    .HasColumnName("CreatedDate");

                // The property Deleted is a required bit stored in the column IsDeleted, unlike
                // the nullable Deleted timestamps of other tables.
                b.Property<bool>("Deleted")
                    .HasColumnName("IsDeleted");

                b.Property<string>("Description")
                    .HasColumnName("Description");

                b.Property<DateTime?>("ModificationDate")
                    .HasColumnName("ModificationDate");

                // ScheduleSettings defaults to the four-letter text null, not to SQL NULL. When
                // the property is null, EF omits it and the column receives that string, so
                // readers get text rather than a database null.
                b.Property<string>("ScheduleSettings")
                    .HasColumnName("ScheduleSettings")
                    .HasDefaultValue("null");

                // TaskName is stored in the column Name.
                b.Property<string>("TaskName")
                    .HasColumnName("Name");

                b.Property<int>("TaskType")
                    .HasColumnName("TaskType");

                b.HasKey("Id");

                b.ToTable("Task", "reporter");
            });

            // One run of a task. Sessions can nest through ParentSessionId, and each owns log rows
            // and at most one writer session.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("EndDate")
                    .HasColumnName("EndDate");

                // IsCommited, Manually and Visible are required bits with no defaults. The
                // property and column keep the spelling IsCommited.
                b.Property<bool>("IsCommited")
                    .HasColumnName("IsCommited");

                b.Property<bool>("Manually")
                    .HasColumnName("Manually");

                // ParentSessionId is stored in the column ParentSessionID and is nullable, so a
                // session can stand at the top.
                b.Property<int?>("ParentSessionId")
                    .HasColumnName("ParentSessionID");

                // Progress is a byte, so it ranges from 0 to 255.
                b.Property<byte>("Progress")
                    .HasColumnName("Progress");

                b.Property<DateTime?>("StartDate")
                    .HasColumnName("StartDate");

                // Status is a byte stored in the column StatusID. No lookup table in this model
                // constrains it.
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

            // A log line of a task session, with free-text details and an optional timestamp.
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

                // The table is named SessionLog, not TaskSessionLog.
                b.ToTable("SessionLog", "reporter");
            });

            // A license report kept in three formats.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicenseReport", b =>
            {
                // ID is not database-generated, so the code supplies it.
                b.Property<int>("Id")
                    .HasColumnName("ID");

                b.Property<DateTime>("CreationDate")
                    .HasColumnName("CreationDate")
                    .HasColumnType("datetime");

                // ReportCsv, ReportExcel and ReportPdf are optional byte arrays, so they map to
                // varbinary(max) columns that may each be null.
                b.Property<byte[]>("ReportCsv")
                    .HasColumnName("ReportCSV");

                b.Property<byte[]>("ReportExcel")
                    .HasColumnName("ReportEXCEL");

                b.Property<byte[]>("ReportPdf")
                    .HasColumnName("ReportPDF");

                b.HasKey("Id");

                b.ToTable("LicenseReport", "reporter");
            });

            // A licensed host with its name, object key and CPU count.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.LicensedHost", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Cpucount is a byte stored in the column CPUCount, so it ranges from 0 to 255.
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

            // Same shape as LicensedHost, in the separate table LicensedHyperVHost.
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

            // Notification switch and per-outcome flags. NotificationIsOn is required, and the
            // three outcome flags are nullable.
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

            // Server-wide settings, with report header branding and the SSRS-named connection,
            // identity, snapshot and timeout columns.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Server.ServerSetting", b =>
            {
                // Id has no HasColumnName call, so its column is named Id, unlike the ID columns
                // of most tables here.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<bool>("BusinessViewEnabled")
                    .HasColumnName("BusinessViewEnabled");

                // CustomReportHeader is an optional byte array stored as varbinary(max). Its name
                // is kept separately in CustomReportHeaderName.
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

                // ScheduleKey is optional and up to 50 characters.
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

                // SSRSSnapshotMaxSizeMB defaults to 10. As a non-nullable int generated on add, 0
                // in code is stored as 10.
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

                // SsrsuseBaseIdentity is a nullable bit.
                b.Property<bool?>("SsrsuseBaseIdentity")
                    .HasColumnName("SSRSUseBaseIdentity");

                b.HasKey("Id");

                b.ToTable("ServerSettings", "reporter");
            });

            // Status of a running service: display name, last update, log path, machine name,
            // version and wait threshold.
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

                // WaitThreshold is int? with a database default of 10000. A null in code is left
                // out of the INSERT and stored as 10000, while an explicit 0 is stored as 0.
                b.Property<int?>("WaitThreshold")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("WaitThreshold")
                    .HasDefaultValueSql("((10000))");

                b.HasKey("Id");

                b.ToTable("ServiceState", "reporter");
            });

            // Connection settings of a TaskContainerHyperV task container, one per task, as the
            // unique TaskId index enforces.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // ApiVersion is required with no database default here, unlike
                // TaskContainerEvteTo.ApiVersion, so the code must set it.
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

                // Unique on TaskId, so a task has at most one container of this kind.
                b.HasIndex("TaskId")
                    .IsUnique();

                b.ToTable("TaskContainerHyperV", "reporter");
            });

            // A reporting task: which report to run, for which user, with email and report
            // settings stored as text.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerReporting", b =>
            {
                // No property here calls HasColumnName, so every column is named after its
                // property (Id, EmailSettings, ReportId, ReportSettings, TaskId, UserId).
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // EmailSettings and ReportSettings default to the text null, the same pattern as
                // TaskBase.ScheduleSettings.
                b.Property<string>("EmailSettings")
                    .HasDefaultValue("null");

                b.Property<int>("ReportId");

                b.Property<string>("ReportSettings")
                    .HasDefaultValue("null");

                b.Property<int>("TaskId");

                b.Property<int?>("UserId");

                b.HasKey("Id");

                b.HasIndex("ReportId");

                // Unique on TaskId, so each task has at most one reporting container.
                b.HasIndex("TaskId")
                    .IsUnique();

                b.HasIndex("UserId");

                b.ToTable("TaskContainerReporting", "reporter");
            });

            // A reporting task for a dashboard. It has the same layout as TaskContainerReporting,
            // with DashboardId in place of ReportId.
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

            // A reporting task for a folder. It has the same layout again, with FolderId in place
            // of ReportId.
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

            // Connection settings of a TaskContainerVcloud container, with no port or root object
            // columns. The unique TaskId index makes it one per task.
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

            // A task container stored in the table TaskContainer. It holds server, credentials,
            // proxy settings and the root object it starts from, and DatastoresToIgnore rows
            // attach to it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ID")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // ApiVersion is required and defaults to the text 2.0. When the property is null,
                // EF leaves it out and the database fills in 2.0, so a required column can be
                // saved from a null property.
                b.Property<string>("ApiVersion")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ApiVersion")
                    .HasMaxLength(50)
                    .HasDefaultValueSql("('2.0')");

                b.Property<DateTime?>("CreatedDate")
                    .HasColumnName("CreatedDate")
                    .HasColumnType("datetime");

                // InstanceUuid is optional and at most 38 characters.
                b.Property<string>("InstanceUuid")
                    .HasColumnName("InstanceUuid")
                    .HasMaxLength(38);

                b.Property<bool>("IsDeleted")
                    .HasColumnName("IsDeleted");

                b.Property<bool>("IsRoot")
                    .HasColumnName("IsRoot");

                // IsVirtualCenter is bool? in code, non-null with a default of 1, so a null in
                // code is stored as true.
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

                // ProxyAddress, ProxyLogin, ProxyPassword, ProxyPort and ProxyType are all
                // optional, so a container without a proxy leaves them unset.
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

                b.ToTable("TaskContainer", "reporter");
            });

            // The second pass: each entity is reopened by name to add its foreign keys. HasOne
            // names the principal, WithMany or WithOne names the inverse navigation on it, and
            // HasConstraintName fixes the name of the constraint in the database.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", b =>
            {
                // Two separate links to DashboardImage, for the hover and the normal image, each
                // with its own inverse collection. Both keys are nullable, so a dashboard may have
                // neither image.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "DashboardImageHover")
                    .WithMany("DashboardDashboardImageHovers")
                    .HasForeignKey("DashboardImageHoverId")
                    .HasConstraintName("FK_Dashboard_DashboardImageHover");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "DashboardImage")
                    .WithMany("DashboardDashboardImages")
                    .HasForeignKey("DashboardImageId")
                    .HasConstraintName("FK_Dashboard_DashboardImage");
            });

            // One-to-one with ResourceLibrary through the shared key. A DashboardImage row can
            // only be inserted for an existing resource id, and no cascade is set.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "ResourceLibrary")
                    .WithOne("DashboardImage")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage", "ResourceLibraryId")
                    .HasConstraintName("FK_DashboardImage_ResourceLibrary");
            });

            // Both links cascade, so deleting the dashboard or the user removes the public-access
            // row along with it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard", "Dashboard")
                    .WithOne("PublicAccess")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "DashboardId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithOne("DashboardPublicAccess")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess", "UserId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // None of these four links sets OnDelete, so no cascade is declared. A dashboard that
            // still has widgets cannot be deleted until they are removed.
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

                // A widget can point to an RsReport. Without a cascade, a report still used by a
                // widget cannot be deleted.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                    .WithMany("DashboardWidgets")
                    .HasForeignKey("ReportId")
                    .HasConstraintName("FK_DashboardWidget_rs_Report");

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("DashboardWidgets")
                    .HasForeignKey("UserId")
                    .HasConstraintName("FK_DashboardWidget_User");
            });

            // Cascade: deleting a widget deletes its data field rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                    .WithMany("DashboardWidgetDataFields")
                    .HasForeignKey("DashboardWidgetId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_DashboardWidgetDataField_DashboardWidget");
            });

            // Cascade: deleting a widget deletes its layout rows. The foreign key column is
            // WidgetId, not DashboardWidgetId.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget", "DashboardWidget")
                    .WithMany("DashboardWidgetLayouts")
                    .HasForeignKey("WidgetId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Neither link cascades, so a widget's parameter values must be deleted before the
            // widget or the extension item parameter they reference.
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

            // Cascade from state: deleting a project state row would delete every project in that
            // state and, through the cascades below, their items and calculation results.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectState", "ProjectState")
                    .WithMany("Projects")
                    .HasForeignKey("ProjectStateId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_utbl_CP_Project_utbl_CP_ProjectState");
            });

            // The calculation state is a many-side lookup that cascades to results.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationState", "CalculationState")
                    .WithMany("CalculationResults")
                    .HasForeignKey("CalculationStateId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("DF__utbl_CP_P__CalcS__2E9BCA86");

                // This link is one-to-one through the shared ProjectId key, so deleting a project
                // deletes its result.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                    .WithOne("CalculationResult")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectCalculationResult", "ProjectId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // All three links cascade, so removing a project, an action type or an item type
            // removes the matching items.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItem", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProject", "Project")
                    .WithMany("ProjectItems")
                    .HasForeignKey("ProjectId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_Project");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemActionType", "ItemActionType")
                    .WithMany("ProjectItems")
                    .HasForeignKey("ProjectItemActionTypeId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemActionType");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.DeploymentProjects.DeploymentProjectItemType", "ItemType")
                    .WithMany("ProjectItems")
                    .HasForeignKey("ProjectItemTypeId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemType");
            });

            // No cascade: an extension module with items cannot be deleted until its items are
            // gone.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                    .WithMany("ExtensionItems")
                    .HasForeignKey("ExtensionModuleId")
                    .HasConstraintName("FK_ExtensionItem_ExtensionModule");
            });

            // WithMany() without an inverse navigation means ExtensionItemWidgetDataSource has no
            // collection of the parameters that refer to it. No constraint name is given.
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

            // Three links go to ResourceLibrary under different navigations (Css, PreviewImage and
            // SourceCode), and each inverse collection is distinct, so EF can tell them apart.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidget", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Resources.ResourceLibrary", "Css")
                    .WithMany("ExtensionItemWidgetCsses")
                    .HasForeignKey("CssId")
                    .HasConstraintName("FK_ExtensionItemWidget_CSS");

                // SetNull: deleting an extension item clears ExtensionItemId on its widget instead
                // of deleting the widget. The filtered unique index above lets many widgets hold
                // that null.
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

            // No cascade from ExtensionItem to its data sources, so the data sources must be
            // removed first.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                    .WithMany("ExtensionItemWidgetDataSources")
                    .HasForeignKey("ExtensionItemId")
                    .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItem_ExtensionItemId");
            });

            // No cascade from a data source to its parameters, so the parameters must be removed
            // before the data source.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSourceParameter", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemWidgetDataSource", "WidgetDataSource")
                    .WithMany("ExtensionItemWidgetDataSourceParameters")
                    .HasForeignKey("WidgetDataSourceId")
                    .HasConstraintName("FK_reporter.ExtensionItemWidgetDataSourceParameters_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId");
            });

            // The module type and preview image links carry no cascade. Deleting a type or an
            // image that modules still use is refused.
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

            // A parameter type may reference a CSS resource and a source-code resource, and
            // neither link cascades.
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

            // No cascade: cache procedure rows hold on to their module until they are deleted.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.CacheProcedure", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionModule", "ExtensionModule")
                    .WithMany("CacheProcedures")
                    .HasForeignKey("ExtensionModuleId")
                    .HasConstraintName("FK_CacheProcedures_ExtensionModule");
            });

            // ChildType and ParentType both point to ObjectType, and the two inverse collections
            // keep the roles apart.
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

            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.DatastoresToIgnore", b =>
            {
                // The column is called TaskContainer and points to the EvteTo container table,
                // whose name is TaskContainer.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskContainerEvteTo")
                    .WithMany("DatastoresToIgnores")
                    .HasForeignKey("TaskContainerId")
                    .HasConstraintName("FK_DatastoresToIgnore_TaskContainer");
            });

            // The same two-role link to ObjectType as Chain, with separate inverse collections for
            // the child and the parent.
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

            // Objects cascade from the writer session that created them, so deleting a
            // DBWriterSession deletes every object it created. The ObjectType link has no cascade.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "Creation")
                    .WithMany("Objects")
                    .HasForeignKey("CreationId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_Object_DBWriterSession");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "Type")
                    .WithMany("Objects")
                    .HasForeignKey("TypeId")
                    .HasConstraintName("FK_Object_ObjectType");
            });

            // Neither link cascades. PropertyId is nullable, so an audit map row can exist without
            // a property.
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

            // The creation and modification sessions link to DBWriterSession without a cascade, so
            // a session still named by property rows cannot be deleted.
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

                // Of the seven links, only this one cascades: deleting an object deletes its own
                // property rows.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                    .WithMany("ObjectPropertyObjectIds")
                    .HasForeignKey("ObjectId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_ObjectProperty_Object");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.ObjectType", "ObjectType")
                    .WithMany("ObjectPropertyObjectTypeIds")
                    .HasForeignKey("ObjectTypeId")
                    .HasConstraintName("FK_ObjectProperty_ObjectType");

                // Parent is a second link to Object, through ParentId, with no cascade. An object
                // still named as the parent in property rows of other objects cannot be deleted,
                // even though its own property rows would cascade.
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

            // The join rows block deletion of a referenced object type or property, since neither
            // link cascades.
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

            // The same non-cascading pattern, for property group membership.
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

            // One-to-one with Object through the shared key, and no cascade is set.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.NotSorted.Object", "Object")
                    .WithOne("RootObjectVisibility")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.NotSorted.RootObjectVisibility", "ObjectId")
                    .HasConstraintName("FK_RootObjectVisibility_Object");
            });

            // Two links to Object, for the object itself and its parent. Neither cascades.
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

            // Dashboard, role and user links are all non-cascading, so granted rows must be
            // removed before any of them.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionDashboard", b =>
            {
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

            // The same three non-cascading links as PermissionDashboard, with Object in place of
            // Dashboard.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionObject", b =>
            {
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

            // The same three non-cascading links, with RsReport as the target.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.PermissionReport", b =>
            {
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

            // The Role link is optional and has no cascade, while the User link cascades, so
            // deleting a user deletes that user's role rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Permissions.UserRole", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Permissions.Role", "Role")
                    .WithMany("UserRoles")
                    .HasForeignKey("RoleId");

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("UserRoles")
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Cascade from TaskSession to its writer session. Together with the cascades from
            // writer session to Object and from Object to ObjectProperty, deleting a task session
            // reaches down to the objects it wrote and their property rows, as far as the
            // non-cascading links allow.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "TaskSession")
                    .WithOne("DbwriterSession")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.ReportData.DbwriterSession", "TaskSessionId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Both links cascade: deleting the report or the user removes the report public-access
            // row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "Report")
                    .WithOne("PublicAccess")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "ReportId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithOne("ReportPublicAccess")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.ReportPublicAccess", "UserId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The self-reference carries no cascade, so a folder with subfolders cannot be deleted
            // until they are gone.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsFolder", "Parent")
                    .WithMany("InverseParent")
                    .HasForeignKey("ParentId")
                    .HasConstraintName("FK_rs_Folder_rs_Folder");
            });

            // Of the four report links, only the definition link cascades. The parent report,
            // folder and user links leave reports in place and block deletion of a referenced
            // principal.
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

                // Cascade: deleting a report definition deletes every report built on it and,
                // through further cascades, their history, parameter values, public access and
                // reporting tasks.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinition")
                    .WithMany("RsReports")
                    .HasForeignKey("RsReportDefinitionId")
                    .HasConstraintName("FK_rs_Report_rs_ReportDefinition")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("Cyleno.Reporter.Entities.Common.CommonUser", "User")
                    .WithMany("Reports")
                    .HasForeignKey("UserId");
            });

            // Shared-key one-to-one with cascade: deleting extension item 42 deletes definition 42
            // and, through the report cascade, every report that uses it.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItem", "ExtensionItem")
                    .WithOne("RsReportDefinition")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "Id")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_rs_ReportDefinition_ExtensionItem");

                // The owner link is a self-reference without a cascade.
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReportDefinition", "RsReportDefinitionOwner")
                    .WithMany("InverseRsReportDefinitionOwner")
                    .HasForeignKey("RsReportDefinitionOwnerId")
                    .HasConstraintName("FK_rs_ReportDefinition_rs_ReportDefinition");
            });

            // Cascade: deleting a report deletes its history rows.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportHistory", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                    .WithMany("RsReportHistories")
                    .HasForeignKey("RsReportId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_rs_ReportHistory_rs_Report");
            });

            // Both links cascade, so removing either the report or the parameter removes the value
            // row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Reports.RsReportParameterValue", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter", "ExtensionItemParameter")
                    .WithMany("RsReportParameterValues")
                    .HasForeignKey("ExtensionItemParameterId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_rs_ReportParameterValue_ExtensionItemParameter");

                b.HasOne("Cyleno.Reporter.Entities.Reporter.Reports.RsReport", "RsReport")
                    .WithMany("RsReportParameterValues")
                    .HasForeignKey("RsReportId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_rs_ReportParameterValue_rs_Report");
            });

            // Neither tag link cascades, so tag rows must be removed before either the tag list or
            // the definition.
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

            // Cluster, Host and Session all lack a cascade, so video rows block deletion of their
            // objects and of their writer session.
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

            // Neither link cascades. ExtensionModuleId is optional, while ResourceTypeId is
            // required.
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

            // ParentSession is an optional self-reference without a cascade, so a session with
            // child sessions cannot be deleted first. The Task link cascades, so deleting a task
            // deletes its sessions.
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

            // Cascade: deleting a session deletes its log lines.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSessionLog", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskSession", "Session")
                    .WithMany("SessionLogs")
                    .HasForeignKey("SessionId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // One-to-one with the task, with a cascade, so deleting a task deletes its
            // TaskContainerHyperV row.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskContainerHyperV")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerHyperV", "TaskId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The report, task and user links all cascade, so deleting any of the three deletes
            // this reporting task row.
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

            // Here the User link is SetNull, unlike in TaskContainerReporting: deleting a user
            // keeps the dashboard task and clears its UserId.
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

            // The same rule as the dashboard reporting task: the folder and task links cascade,
            // while deleting the user only clears UserId.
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

            // One-to-one with the task, with a cascade, as for the other container kinds.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskContainerVcloud")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerVcloud", "TaskId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The TaskContainerEvteTo row is deleted with its task. Its DatastoresToIgnore rows
            // have no cascade, so they must be gone before that delete can succeed.
            modelBuilder.Entity("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", b =>
            {
                b.HasOne("Cyleno.Reporter.Entities.Reporter.Scheduling.TaskBase", "Task")
                    .WithOne("TaskContainerEvteTo")
                    .HasForeignKey("Cyleno.Reporter.Entities.Reporter.Tasks.TaskContainerEvteTo", "TaskId")
                    .OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
