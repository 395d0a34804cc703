/*
 * Adds concurrency groups to the collector schema on SQL Server. Up creates a concurrency.group
 * table and a resource.concurrency.group table. It gives collector.task a nullable
 * concurrency_group column that points at concurrency.group, and it indexes both new foreign key
 * columns. Down removes the same objects in reverse order of dependency. BuildTargetModel runs no
 * SQL; it describes the whole entity model as it stands once Up has run, including the
 * task-to-group link that Up creates. Up and Down must stay mirror images, and the model must
 * agree with the tables, columns and indexes they produce.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    /// <summary>
    /// DbContext ties this migration to FullMsSqlMigrationContext, so EF lists and applies it only
    /// for that context. The Migration id is the string EF sorts migrations by, and EF writes it to
    /// its history table once Up succeeds. Changing the id makes a database that already ran Up
    /// treat the migration as not yet applied and try to create the same tables again.
    /// </summary>
    [DbContext(typeof(FullMsSqlMigrationContext))]
    [Migration("201909191606564_ConcurrencyGroup")]
    public class ConcurrencyGroup : Migration
    {
        /// <summary>
        /// Moves the database forward, one step after another, and each step needs the ones before
        /// it. concurrency.group must exist before the task foreign key can reference it. The
        /// concurrency_group column must be added to task before it can carry a constraint or an
        /// index. Up also needs collector.resource and collector.task to exist already, because it
        /// references both without creating them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each group row gets an identity id plus a required uid and grade; name and origin
            // may be NULL. No unique constraint is put on uid or on any other column here, so the
            // database accepts two groups with the same uid or name.
            migrationBuilder.CreateTable(
                name: "concurrency.group",
                schema: "collector",
                columns: table => new
                {
                    id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    uid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    grade = table.Column<int>(type: "int", nullable: false),
                    origin = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The task foreign key added further down points at this key. SQL Server only
                    // lets a foreign key reference a primary key or unique constraint, so
                    // AddForeignKey would fail if the table had no key on id.
                    table.PrimaryKey("PK_concurrency.group", x => x.id);
                });

            // Holds concurrency group settings per resource. Like concurrency.group, its id is
            // IDENTITY(1, 1): rows inserted into an empty table get 1, 2, 3 in order, and SQL
            // Server does not hand out an id again after its row is deleted. Unlike
            // concurrency.group, it has no uid or origin and links to a resource through
            // resource_id instead.
            migrationBuilder.CreateTable(
                name: "resource.concurrency.group",
                schema: "collector",
                columns: table => new
                {
                    id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    grade = table.Column<int>(type: "int", nullable: false),
                    resource_id = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The key name is PK_ followed by the table name. EF derives the same name for
                    // this table by default, so the model in BuildTargetModel needs no explicit
                    // key name to match it.
                    table.PrimaryKey("PK_resource.concurrency.group", x => x.id);
                    // ON DELETE CASCADE means deleting a row from collector.resource also deletes
                    // the group row that points at it. resource_id is nullable, so a group row may
                    // exist with no resource at all, and the cascade never touches such rows.
                    table.ForeignKey(
                        name: "FK_resource.concurrency.group_resource_resource_id",
                        column: x => x.resource_id,
                        principalSchema: "collector",
                        principalTable: "resource",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Nullable, so the column can be added to a task table that already holds rows: those
            // tasks get NULL, meaning no group, and no default value is needed. A non-nullable int
            // would need a default for every existing row.
            migrationBuilder.AddColumn<int>(
                name: "concurrency_group",
                schema: "collector",
                table: "task",
                type: "int",
                nullable: true);

            // Lets a task reference at most one concurrency group, while a group can be referenced
            // by any number of tasks. NoAction means deleting a group that any task still
            // references fails with a constraint error, so those tasks' concurrency_group must be
            // cleared or changed first. Down must pass this exact constraint name to
            // DropForeignKey.
            migrationBuilder.AddForeignKey(
                name: "FK_collector.task_collector.[concurrency.group]_concurrency_group",
                schema: "collector",
                table: "task",
                column: "concurrency_group",
                principalSchema: "collector",
                principalTable: "concurrency.group",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            // Not unique, because many tasks may share one group. The index serves lookups of a
            // group's tasks and the reference check SQL Server runs when a group is deleted. Its
            // name is also the one EF derives from table task and column concurrency_group, which
            // is why the model's HasIndex("ConcurrencyGroupId") gives no explicit name.
            migrationBuilder.CreateIndex(
                name: "IX_task_concurrency_group",
                schema: "collector",
                table: "task",
                column: "concurrency_group");

            // Unique, so each resource has at most one group row, but filtered so that rows with a
            // NULL resource_id are left out and may repeat. SQL Server treats NULL as a value in
            // an unfiltered unique index and would allow only one row without a resource. With
            // resource_id values 5, NULL and NULL, this index accepts all three rows; an
            // unfiltered one rejects the second NULL.
            migrationBuilder.CreateIndex(
                name: "IX_resource.concurrency.group_resource_id",
                schema: "collector",
                table: "resource.concurrency.group",
                column: "resource_id",
                unique: true,
                filter: "[resource_id] IS NOT NULL");
        }

        /// <summary>
        /// Undoes Up in reverse order of dependency. Running it loses every task's group assignment
        /// and every row in both new tables, because the column and the tables are dropped together
        /// with their data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Runs first. SQL Server will not drop concurrency.group while a foreign key
            // references it, and will not drop the concurrency_group column while a constraint
            // uses it. The name must match the one in Up exactly, or the drop fails because no
            // constraint is found.
            migrationBuilder.DropForeignKey(
                name: "FK_collector.task_collector.[concurrency.group]_concurrency_group",
                schema: "collector",
                table: "task");

            // The index has to go before its column, because SQL Server refuses ALTER TABLE DROP
            // COLUMN on a column that an index still depends on.
            migrationBuilder.DropIndex(
                name: "IX_task_concurrency_group",
                schema: "collector",
                table: "task");

            // Runs after the foreign key and the index are gone, because SQL Server refuses to
            // drop the column while either still refers to it. Existing tasks lose their group
            // value here.
            migrationBuilder.DropColumn(
                name: "concurrency_group",
                schema: "collector",
                table: "task");

            // Dropping the table also removes its primary key, its cascade foreign key to
            // collector.resource and its filtered unique index, so none of those needs its own
            // step. Nothing that Up created references this table, so its position relative to
            // concurrency.group does not matter.
            migrationBuilder.DropTable(
                name: "resource.concurrency.group",
                schema: "collector");

            // Runs last, after the task foreign key has been dropped; until then SQL Server would
            // reject dropping a table that a constraint references.
            migrationBuilder.DropTable(
                name: "concurrency.group",
                schema: "collector");
        }

        /// <summary>
        /// Describes the entire EF model for FullMsSqlMigrationContext as it stands after Up, not
        /// only the parts this migration touches. EF exposes it as this migration's TargetModel,
        /// and no SQL comes from it, so editing it changes no table. It is built in three passes:
        /// each entity's properties, key, indexes and table; then each relationship, configured
        /// from the dependent side; then the navigations on the principal side. Entity types are
        /// named by string rather than by CLR type.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Entities that give no schema go to collector. 128 is SQL Server's identifier length
            // limit; EF shortens derived key, index and constraint names that would exceed it, so
            // every name stays a valid identifier.
            modelBuilder.HasDefaultSchema("collector")
                .HasAnnotation("ProductVersion", "7.0.4")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY the default value-generation strategy for integer keys in this model.
            // The UseIdentityColumn calls below apply it to each key that is generated on add; the
            // typed value tables near the end skip it because their key comes from another table.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // Join entity for the many-to-many link between backup collection resources and backup
            // task resources. It is named by joining the two entity names rather than by a
            // namespace-qualified class, the form EF uses for a join entity it creates itself. Its
            // two key properties are stored in the columns collection_id and task_id.
            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    b.Property<int>("CollectionResourcesId")
                        .HasColumnType("int")
                        .HasColumnName("collection_id");

                    b.Property<int>("TaskResourceId")
                        .HasColumnType("int")
                        .HasColumnName("task_id");

                    // Composite key, so a pair can appear only once: linking the same collection
                    // resource to the same task resource twice violates the key. The key leads
                    // with CollectionResourcesId, so it also serves lookups by collection
                    // resource; the index below covers lookups by task resource.
                    b.HasKey("CollectionResourcesId", "TaskResourceId");

                    b.HasIndex("TaskResourceId");

                    // Goes to schema collector.backup, not the default collector. The dots are
                    // part of the schema and table names, so SQL Server sees one schema named
                    // collector.backup and one table named resource.collection.set.
                    b.ToTable("resource.collection.set", "collector.backup");
                });

            // Backup form of a method argument. Its columns match ArgumentEntity further down
            // (array, in, out, meta, name, type, method_id), but it lives in schema backup.model
            // and belongs to a BackupMethodResourceEntity rather than a MethodEntity.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    // ValueGeneratedOnAdd together with the identity column means EF leaves Id
                    // unset on insert and reads back the value SQL Server assigns. Setting Id by
                    // hand before insert would conflict with the IDENTITY column.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("IsArray")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    b.Property<bool>("IsIn")
                        .HasColumnType("bit")
                        .HasColumnName("in");

                    b.Property<bool>("IsOut")
                        .HasColumnType("bit")
                        .HasColumnName("out");

                    // Meta is int? while Type is int, so meta may be NULL but type always holds a
                    // number. The three bool properties map to non-null bit columns, so each is
                    // stored as 0 or 1, never NULL.
                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    // This property is named in snake case and gets no HasColumnName, so its name
                    // is also the column name. The relationship pass below makes it a required
                    // foreign key to the method resource, with cascade delete.
                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Not unique, because one method resource can have many arguments.
                    b.HasIndex("method_id");

                    b.ToTable("argument_resource", "backup.model");
                });

            // Has two keys into BackupMemberResourceEntity. member_id is the member that owns this
            // row, and associator_member_id is the member it points at; both are required ints.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("associator_member_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("associator_member_id");

                    // The unique index on member_id makes the owning side one-to-one: a member
                    // resource has at most one associator row. associator_member_id has a plain
                    // index, so many rows may point at the same member.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("resource.associator", "collector.backup");
                });

            // One row per ClassEntity, holding bit flags and text columns stored beside that
            // class. The unique, unfiltered index on a non-null class_id means every row must name
            // a class and no two rows may name the same one.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Bounded")
                        .HasColumnType("bit")
                        .HasColumnName("bounded");

                    b.Property<bool>("Countable")
                        .HasColumnType("bit")
                        .HasColumnName("countable");

                    b.Property<string>("Namespace")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("namespace");

                    b.Property<string>("Related")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("related");

                    b.Property<string>("Table")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("table");

                    // Each bool here maps to a non-null bit column, so a row always carries an
                    // explicit 0 or 1 for tombstone and update.
                    b.Property<bool>("Tombstone")
                        .HasColumnType("bit")
                        .HasColumnName("tombstone");

                    b.Property<bool>("Update")
                        .HasColumnType("bit")
                        .HasColumnName("update");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id")
                        .IsUnique();

                    b.ToTable("class", "backup.model");
                });

            // Class-level settings kept per resource. resource_id is int?, so a row can exist
            // without a resource. Uid is a required uniqueidentifier with no unique index, so the
            // database does not stop two rows from sharing a uid.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Bounded")
                        .HasColumnType("bit")
                        .HasColumnName("bounded");

                    b.Property<bool>("Countable")
                        .HasColumnType("bit")
                        .HasColumnName("countable");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<string>("Namespace")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("namespace");

                    b.Property<string>("Related")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("related");

                    b.Property<bool>("Singleton")
                        .HasColumnType("bit")
                        .HasColumnName("singleton");

                    b.Property<string>("Table")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("table");

                    b.Property<bool>("Tombstone")
                        .HasColumnType("bit")
                        .HasColumnName("tombstone");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<bool>("Update")
                        .HasColumnType("bit")
                        .HasColumnName("update");

                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("version");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Allows at most one class resource per resource and any number of rows with
                    // no resource. For example, resource_id 7 on two rows is rejected, while NULL
                    // on two rows is accepted, because the filter keeps NULL rows out of the
                    // index.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("class_resource", "backup.model");
                });

            // Links one backup row to one CollectionEntity through a required, unique
            // collection_id. It is the principal for the backup filter, incremental and relative
            // rows configured below, all of which cascade from it.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("collection", "backup.model");
                });

            // The most connected backup resource. It has optional links to a class resource, a
            // filter resource, an incremental resource and a resource, all nullable, so any of
            // them may be absent. Only resource_id is unique; the other three get plain indexes
            // because many collection resources may share one class, filter or incremental
            // resource.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Filled")
                        .HasColumnType("bit")
                        .HasColumnName("filled");

                    // Fracture is long? stored as bigint, so it takes values beyond the int range,
                    // and a row may leave it NULL.
                    b.Property<long?>("Fracture")
                        .HasColumnType("bigint")
                        .HasColumnName("fracture");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int?>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("filter_id")
                        .HasColumnType("int");

                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("filter_id");

                    b.HasIndex("incremental_id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("collection_resource", "backup.model");
                });

            // One filter per backup collection: collection_id is required and its index is unique
            // and unfiltered. Explicit is free text and Type is a plain int column.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Explicit")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("explicit");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("filter", "backup.model");
                });

            // Same columns as BackupFilterEntity, but the owner is an optional resource instead of
            // a required collection. That is why resource_id is int? and its unique index skips
            // NULL rows.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Explicit")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("explicit");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("filter_resource", "backup.model");
                });

            // A window from Lower to Upper for one incremental, since incremental_id is required
            // and unique, optionally tied to a backup member. Both bounds are SQL Server datetime,
            // which rounds fractions of a second to steps of .000, .003 or .007 (.001 is stored as
            // .000, .002 as .003), and cannot hold DateTime.MinValue, so writing a default
            // DateTime to either bound fails.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Lower")
                        .HasColumnType("datetime")
                        .HasColumnName("lower");

                    b.Property<DateTime>("Upper")
                        .HasColumnType("datetime")
                        .HasColumnName("upper");

                    b.Property<int>("incremental_id")
                        .HasColumnType("int");

                    // Optional and not unique: many windows may belong to one backup member, and a
                    // window may belong to none.
                    b.Property<int?>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id")
                        .IsUnique();

                    b.HasIndex("member_id");

                    b.ToTable("historical", "backup.model");
                });

            // One incremental per backup collection, through a required, unique collection_id.
            // LowerUsn and Usn are nullable bigints. It is the principal for one historical window
            // and for the iteration and usn rows configured below.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<long?>("LowerUsn")
                        .HasColumnType("bigint")
                        .HasColumnName("lower_usn");

                    b.Property<long?>("Usn")
                        .HasColumnType("bigint")
                        .HasColumnName("usn");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("incremental", "backup.model");
                });

            // Settings for incremental work kept per resource. Initial and Increment are nullable
            // text, while Accumulated and Operative are required ints. The filtered unique index
            // on resource_id allows one row per resource plus any number of rows without a
            // resource.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Accumulated")
                        .HasColumnType("int")
                        .HasColumnName("accumulated");

                    b.Property<string>("Increment")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("increment");

                    b.Property<string>("Initial")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("initial");

                    b.Property<int>("Operative")
                        .HasColumnType("int")
                        .HasColumnName("operative");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("incremental_resource", "backup.model");
                });

            // Lower and Upper here are bigint numbers, not datetime as in BackupHistoricalEntity.
            // incremental_id is indexed without uniqueness, so one incremental can own many
            // iterations.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<long>("Lower")
                        .HasColumnType("bigint")
                        .HasColumnName("lower");

                    b.Property<long>("Upper")
                        .HasColumnType("bigint")
                        .HasColumnName("upper");

                    b.Property<int>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("iteration", "backup.model");
                });

            // One backup row per MemberEntity, enforced by the required, unique member_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("member", "backup.model");
                });

            // Backup form of MemberEntity's columns (array, key, meta, name, param, source, type),
            // belonging to a backup class resource through a required class_id. The five
            // one-to-one tables configured below, for associator, method, predicate, reference and
            // referer, each point back at it through a unique member_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Array")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    b.Property<bool>("Key")
                        .HasColumnType("bit")
                        .HasColumnName("key");

                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<string>("Param")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("param");

                    b.Property<int>("Source")
                        .HasColumnType("int")
                        .HasColumnName("source");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    // Not unique, because a backup class resource owns many member resources; the
                    // relationship pass makes this key cascade from the class resource.
                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.ToTable("member_resource", "backup.model");
                });

            // The unique member_id gives each member resource at most one method row, and that
            // method owns any number of argument rows through method_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Collectable")
                        .HasColumnType("bit")
                        .HasColumnName("collectable");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<bool>("Static")
                        .HasColumnType("bit")
                        .HasColumnName("static");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method_resource", "backup.model");
                });

            // Like the method row, a predicate is one-to-one with its member resource, enforced by
            // the unique member_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("predicate_resource", "backup.model");
                });

            // One backup row per RecordEntity, enforced by the required, unique record_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("record_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("record_id")
                        .IsUnique();

                    b.ToTable("record", "backup.model");
                });

            // class_id is optional and not unique, so many references may target the same backup
            // class resource, and a reference may target none. member_id is required and unique,
            // so each member resource has at most one reference row.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int?>("class_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("reference_resource", "backup.model");
                });

            // Same shape as BackupAssociatorResourceEntity: a unique, required member_id for the
            // owning member and a non-unique referer_member_id for the member pointed at. It is
            // stored in schema collector.backup as resource.referer.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRefererResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.Property<int>("referer_member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.HasIndex("referer_member_id");

                    b.ToTable("resource.referer", "collector.backup");
                });

            // Many relatives per backup collection, since collection_id has a plain index. Key is
            // nvarchar(max) here, while RelativeEntity further down stores its Key as xml.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRelativeEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Key")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("key");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("relative", "backup.model");
                });

            // One backup row per TaskEntity, enforced by the required, unique task_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("task_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("task_id")
                        .IsUnique();

                    b.ToTable("task", "backup.model");
                });

            // resource_id is a required int, so its unique index needs no NULL filter, unlike the
            // optional resource links elsewhere; each resource has at most one backup task
            // resource.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique();

                    b.ToTable("task_resource", "backup.model");
                });

            // Id is long, so this table's identity is bigint and gives a much larger id range than
            // the int keys elsewhere. incremental_id is optional and not unique, so a queue of usn
            // rows can belong to one incremental or to none.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    b.Property<long>("Usn")
                        .HasColumnType("bigint")
                        .HasColumnName("usn");

                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("usn", "backup.model");
                });

            // Argument of a method in schema collector. Many arguments belong to one method,
            // through the non-unique method_id index.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("IsArray")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    b.Property<bool>("IsIn")
                        .HasColumnType("bit")
                        .HasColumnName("in");

                    b.Property<bool>("IsOut")
                        .HasColumnType("bit")
                        .HasColumnName("out");

                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("method_id");

                    b.ToTable("argument", "collector");
                });

            // Same two-key shape as the backup associator: member_id is required and unique (one
            // associator per member), and associator_member_id is required and may repeat.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("associator_member_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("associator_member_id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("associator", "collector");
                });

            // Has no foreign keys of its own. It is the principal for members, collections,
            // relatives, references and its backup row. Origin is a nullable uniqueidentifier,
            // while Uid is required.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ClassEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid?>("Origin")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("origin");

                    b.Property<bool>("Singleton")
                        .HasColumnType("bit")
                        .HasColumnName("singleton");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("version");

                    b.HasKey("Id");

                    b.ToTable("class", "collector");
                });

            // Belongs to a class and a task, both required. log_id is optional and
            // filtered-unique, so a log serves at most one collection, and any number of
            // collections may have no log.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Filled")
                        .HasColumnType("bit")
                        .HasColumnName("filled");

                    b.Property<long?>("Fracture")
                        .HasColumnType("bigint")
                        .HasColumnName("fracture");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid?>("Origin")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("origin");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.Property<int>("task_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("task_id");

                    b.ToTable("collection", "collector");
                });

            // Both links are optional one-to-one: a log and a property set can each belong to at
            // most one component. The filtered unique indexes on log_id and set_id enforce this
            // while still allowing many components with neither.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ComponentEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.Property<int?>("set_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("set_id")
                        .IsUnique()
                        .HasFilter("[set_id] IS NOT NULL");

                    b.ToTable("component", "collector");
                });

            // Model side of the concurrency.group table that Up creates. Its types and nullability
            // match that CreateTable call: identity int id, required uid and grade, nullable name
            // and origin. A change on one side without the other would leave the model describing
            // a table the database does not have.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ConcurrencyGroupEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Grade")
                        .HasColumnType("int")
                        .HasColumnName("grade");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid?>("Origin")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("origin");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("concurrency.group", "collector");
                });

            // Model side of resource.concurrency.group. The filtered unique index declared here is
            // the one Up creates under the name IX_resource.concurrency.group_resource_id.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ConcurrencyGroupResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Grade")
                        .HasColumnType("int")
                        .HasColumnName("grade");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("resource.concurrency.group", "collector");
                });

            // log_id is optional and not unique, so a log holds many entries. Time is SQL Server
            // datetime, with the same rounding and range limits noted for the backup historical
            // window.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Time")
                        .HasColumnType("datetime")
                        .HasColumnName("time");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("log_id");

                    b.ToTable("entry", "collector");
                });

            // Id is long, so this table's identity is bigint. Key is stored as SQL Server xml, so
            // the database parses the string on write and rejects text that is not well-formed
            // XML. Many eraser rows may belong to one collection.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    b.Property<string>("Key")
                        .HasColumnType("xml")
                        .HasColumnName("key");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("eraser", "collector");
                });

            // Has only a name and a required uid, and no foreign keys. Tasks point at it through
            // host_id.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.HostEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("host", "collector");
                });

            // Has only an identity id and a name. Tasks, collections, components and entries point
            // at it, the first three one-to-one through filtered unique indexes and entries
            // one-to-many.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.HasKey("Id");

                    b.ToTable("log", "collector");
                });

            // Many members belong to one class through the non-unique class_id index. Source and
            // Type are required ints, and Meta is the only nullable number.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Array")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    b.Property<bool>("Key")
                        .HasColumnType("bit")
                        .HasColumnName("key");

                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<string>("Param")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("param");

                    b.Property<int>("Source")
                        .HasColumnType("int")
                        .HasColumnName("source");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.ToTable("member", "collector");
                });

            // The unique member_id gives each member at most one method; arguments attach to the
            // method through method_id.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("Collectable")
                        .HasColumnType("bit")
                        .HasColumnName("collectable");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<bool>("Static")
                        .HasColumnType("bit")
                        .HasColumnName("static");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method", "collector");
                });

            // Details is stored as xml, so SQL Server rejects a value that is not well-formed XML.
            // No index is declared on Uid.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PatchEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Details")
                        .HasColumnType("xml")
                        .HasColumnName("details");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("patch", "collector");
                });

            // Like the method row, a predicate is one-to-one with its member through the unique
            // member_id.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("predicate", "collector");
                });

            // Has two optional links to ValueEntity, value_id for the current value and
            // default_value_id for the default, plus a required property set. The array flag goes
            // to column is_array here, not array as on the argument and member tables.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("IsArray")
                        .HasColumnType("bit")
                        .HasColumnName("is_array");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<bool>("Readable")
                        .HasColumnType("bit")
                        .HasColumnName("readable");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<bool>("Writable")
                        .HasColumnType("bit")
                        .HasColumnName("writable");

                    b.Property<int?>("default_value_id")
                        .HasColumnType("int");

                    b.Property<int>("set_id")
                        .HasColumnType("int");

                    b.Property<int?>("value_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("default_value_id");

                    b.HasIndex("set_id");

                    b.HasIndex("value_id");

                    b.ToTable("property", "collector");
                });

            // Has nothing but an identity key. It exists to be referenced: properties point at it
            // through set_id, and at most one component through its unique set_id.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.HasKey("Id");

                    b.ToTable("property.set", "collector");
                });

            // IsUnicode(false) maps Key and Value to varchar(max) rather than nvarchar(max), so
            // they use the column collation's code page. Characters outside that code page are not
            // stored as written. EF also sends their parameters as varchar.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Key")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)")
                        .HasColumnName("key");

                    b.Property<string>("Value")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)")
                        .HasColumnName("value");

                    // Many records belong to one collection, and the relationship pass makes
                    // collection_id cascade, so deleting a collection deletes its records.
                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("record", "collector");
                });

            // class_id has a plain index, so many references may point at one class. member_id is
            // unique, so each member has at most one reference.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ReferenceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("reference", "collector");
                });

            // member_id is unique (one referer row per member), and referer_member_id has a plain
            // index, so many rows may name the same referring member.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RefererEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.Property<int>("referer_member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.HasIndex("referer_member_id");

                    b.ToTable("referer", "collector");
                });

            // Id is long, giving a bigint identity. Key is xml, so non-well-formed text is
            // rejected on write. class_id is required, collection_id is optional, and both have
            // plain indexes.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RelativeEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    b.Property<int>("Event")
                        .HasColumnType("int")
                        .HasColumnName("event");

                    b.Property<string>("Key")
                        .HasColumnType("xml")
                        .HasColumnName("key");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("collection_id");
                    b.ToTable("relative", "collector");
                });

            // Has a name and a required uid. Six optional one-to-one tables point back at it
            // through resource_id; deleting a resource affects each according to the delete
            // behaviour set on that relationship below.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("resource", "collector");
                });

            // The model entity for the collector.task table, which this migration extends with the
            // concurrency_group column.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // The model's name for the concurrency_group column that Up adds. It is int?,
                    // matching the nullable column, so a task without a group keeps NULL.
                    b.Property<int?>("ConcurrencyGroupId")
                        .HasColumnType("int")
                        .HasColumnName("concurrency_group");

                    b.Property<Guid?>("Origin")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("origin");

                    b.Property<bool>("Temporary")
                        .HasColumnType("bit")
                        .HasColumnName("temporary");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<int>("host_id")
                        .HasColumnType("int");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.Property<int>("user_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // No name is given; EF derives IX_task_concurrency_group from the table and
                    // column, which is the name Up creates and Down drops.
                    b.HasIndex("ConcurrencyGroupId");

                    b.HasIndex("host_id");

                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("user_id");

                    b.ToTable("task", "collector");
                });

            // Name, Password and Uid are plain columns with no index declared. Tasks point at a
            // user through the required user_id.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.UserEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<string>("Password")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("password");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("user", "collector");
                });

            // Id is not generated and has no identity: it is both this table's key and its foreign
            // key to ValueEntity, so a bool row reuses the id of its value row. For example, the
            // value row with id 12 keeps its bool in value.Bool with id 12.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<bool>("Value")
                        .HasColumnType("bit")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    b.ToTable("value.Bool", "collector");
                });

            // Same shared-key shape as value.Bool. The value is SQL Server datetime, so it has
            // that type's rounding and range limits.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<DateTime>("Value")
                        .HasColumnType("datetime")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    b.ToTable("value.DateTime", "collector");
                });

            // The identity-keyed parent of the typed value tables. Each typed table takes its id
            // from a row here, so this row has to be inserted before any of them. Type is stored
            // as a plain int.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.HasKey("Id");

                    b.ToTable("value", "collector");
                });

            // Same shared-key shape: Id comes from the ValueEntity row and is not generated here.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueGuidEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<Guid>("Value")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    b.ToTable("value.Guid", "collector");
                });

            // Same shared-key shape as the other typed value tables.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueIntEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<int>("Value")
                        .HasColumnType("int")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    b.ToTable("value.Int", "collector");
                });

            // Only Value is long (bigint); Id stays int, because it must equal the int id of the
            // ValueEntity row.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueLongEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<long>("Value")
                        .HasColumnType("bigint")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    b.ToTable("value.Long", "collector");
                });

            // Same shared-key shape; Value is nullable nvarchar(max).
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueStringEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<string>("Value")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    b.ToTable("value.String", "collector");
                });

            // Start of the relationship pass. Both keys of the join entity are required and
            // NoAction, so the database refuses to delete a collection resource or task resource
            // while a link row still names it; the link rows must be removed first. Passing null
            // as the navigation name means neither entity exposes a navigation to the link row.
            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", null)
                        .WithMany()
                        .HasForeignKey("CollectionResourcesId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", null)
                        .WithMany()
                        .HasForeignKey("TaskResourceId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // Cascade: deleting a backup method resource deletes all of its argument rows. Because
            // the key is required, an argument cannot exist without its method.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "MethodResource")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MethodResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
                {
                    // Of the two keys into the member resource table, only this one cascades. SQL
                    // Server rejects a table that has more than one cascading path from the same
                    // table, so both keys cannot be Cascade. Deleting a member resource therefore
                    // deletes the associator rows that point at it.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "AssociatorMemberResource")
                        .WithMany()
                        .HasForeignKey("associator_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // NoAction on the owning key: deleting a member resource fails while it still
                    // owns an associator row, which must be deleted first. HasForeignKey names the
                    // dependent type because in a one-to-one EF cannot tell from the types alone
                    // which side holds the key.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Associator")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("AssociatorMemberResource");

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    // Required and Cascade: deleting a ClassEntity also deletes its one backup
                    // class row.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithOne("BackupClass")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", "class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    // Optional with Cascade: deleting a resource deletes its backup class
                    // resource, while rows whose resource_id is NULL are never touched.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupClassResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithOne("BackupCollection")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", b =>
                {
                    // NoAction: deleting a backup class resource fails while collection resources
                    // still reference it through class_id.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This relationship and the next two give no OnDelete. For an optional key EF
                    // then uses ClientSetNull, so the database constraint takes no action and EF
                    // sets the key to NULL only on dependents it is tracking. Deleting a filter
                    // resource that untracked rows still reference is rejected by the database.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "FilterResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("filter_id");

                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "IncrementalResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("incremental_id");

                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupCollectionResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", "resource_id");

                    b.Navigation("ClassResource");

                    b.Navigation("FilterResource");

                    b.Navigation("IncrementalResource");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", b =>
                {
                    // A backup collection owns at most one filter, and deleting the collection
                    // deletes it.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Filter")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    // Optional one-to-one with the default ClientSetNull behaviour, so the
                    // database does not cascade from a deleted resource to its filter resource.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupFilterResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    // Cascade from the incremental: deleting an incremental deletes its one
                    // historical window.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithOne("Historical")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", "incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // NoAction: deleting a backup member fails while historical windows still
                    // reference it, even though member_id itself may be NULL.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "Member")
                        .WithMany("Historicals")
                        .HasForeignKey("member_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    b.Navigation("Incremental");

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    // A backup collection owns at most one incremental. Deleting the collection
                    // cascades to it, and from it to the historical window, iterations and usn
                    // rows configured below.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Incremental")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    // Optional one-to-one with the default ClientSetNull behaviour; deleting the
                    // resource is not cascaded to this row by the database.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupIncrementalResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
                {
                    // Required and Cascade: each iteration dies with its incremental.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("Iterations")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    // Cascade: deleting a MemberEntity deletes its backup member row and, through
                    // the historical NoAction key, fails if windows still point at that backup
                    // member.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("BackupMember")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    // Cascade: deleting a backup class resource deletes its member resources, and
                    // through the cascades below their method, predicate and reference rows.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("MemberResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ClassResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    // One-to-one from the member resource's side, named Method. Cascade also
                    // removes this method's arguments.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
                {
                    // One-to-one with cascade: a predicate row dies with its member resource.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
                {
                    // Cascade: deleting a RecordEntity deletes its backup record.
                    b.HasOne("MelneRio.Collector.EF.Full.RecordEntity", "Record")
                        .WithOne("BackupRecord")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", "record_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Record");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    // Optional with the default ClientSetNull behaviour, so deleting a backup
                    // class resource that untracked references still target is rejected by the
                    // database rather than cascaded.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany()
                        .HasForeignKey("class_id");

                    // Required and Cascade: a reference row dies with its owning member resource.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Reference")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ClassResource");

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRefererResourceEntity", b =>
                {
                    // Mirror of the associator rule: the owning key is NoAction, so deleting a
                    // member resource fails while it owns a referer row.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Referer")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRefererResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // The pointing key cascades, so deleting a member resource deletes the referer
                    // rows that name it, which keeps only one cascade path from the member table.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "RefererMemberResource")
                        .WithMany()
                        .HasForeignKey("referer_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");

                    b.Navigation("RefererMemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRelativeEntity", b =>
                {
                    // Cascade: a backup collection's relatives are deleted with it.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
                {
                    // Cascade: deleting a TaskEntity deletes its one backup task row.
                    b.HasOne("MelneRio.Collector.EF.Full.TaskEntity", "Task")
                        .WithOne("BackupTask")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", "task_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    // Required and Cascade: deleting a resource deletes its backup task resource.
                    // Link rows in resource.collection.set are NoAction, so that delete fails
                    // while links remain.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupTaskResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    // Optional but Cascade: deleting an incremental deletes its queued usn rows,
                    // while rows with a NULL incremental_id stay.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("UsnQueue")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    // Cascade from method to arguments, the same as on the backup side.
                    b.HasOne("MelneRio.Collector.EF.Full.MethodEntity", "Method")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Method");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
                {
                    // The same split as the backup associator: the pointing key cascades, so
                    // deleting a member deletes associator rows that name it.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "AssociatorMember")
                        .WithMany()
                        .HasForeignKey("associator_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // NoAction on the owning key, so deleting a member that still owns an
                    // associator fails; SQL Server does not allow both keys into member to
                    // cascade.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Associator")
                        .HasForeignKey("MelneRio.Collector.EF.Full.AssociatorEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("AssociatorMember");

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
                    // Cascade from class: deleting a class deletes its collections, and from them
                    // their records and erasers.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Collections")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional with the default ClientSetNull behaviour: the database refuses to
                    // delete a log while a collection still references it, and EF nulls log_id
                    // only on tracked collections.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Collection")
                        .HasForeignKey("MelneRio.Collector.EF.Full.CollectionEntity", "log_id");

                    // Cascade from task, so deleting a task deletes its collections too. A
                    // collection is reachable by cascade from both its class and its task, which
                    // are different tables.
                    b.HasOne("MelneRio.Collector.EF.Full.TaskEntity", "Task")
                        .WithMany("Collections")
                        .HasForeignKey("task_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");

                    b.Navigation("Log");

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ComponentEntity", b =>
                {
                    // Both component links are optional with the default ClientSetNull behaviour,
                    // so a log or property set cannot be deleted in the database while a component
                    // still references it.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Component")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ComponentEntity", "log_id");

                    b.HasOne("MelneRio.Collector.EF.Full.PropertySetEntity", "PropertySet")
                        .WithOne("Component")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ComponentEntity", "set_id");

                    b.Navigation("Log");

                    b.Navigation("PropertySet");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ConcurrencyGroupResourceEntity", b =>
                {
                    // Matches the ON DELETE CASCADE that Up creates on resource.concurrency.group,
                    // so deleting a resource removes its group row.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("ConcurrencyGroupResource")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ConcurrencyGroupResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    // Optional but Cascade: deleting a log deletes its entries, while entries with
                    // no log are untouched.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithMany("Entries")
                        .HasForeignKey("log_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Log");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    // Required and Cascade: erasers go with their collection. WithMany() without a
                    // name means CollectionEntity exposes no eraser collection.
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany()
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    // Cascade: deleting a class deletes its members, and through the cascades
                    // below each member's method (with its arguments) and predicate.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Members")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    // One-to-one with cascade from member to method.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.EF.Full.MethodEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
                {
                    // One-to-one with cascade from member to predicate.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.EF.Full.PredicateEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    // Both value links are optional with no OnDelete, so ClientSetNull applies:
                    // the database refuses to delete a ValueEntity while a property still points
                    // at it as value or default.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "DefaultValueEntity")
                        .WithMany()
                        .HasForeignKey("default_value_id");

                    // Required and Cascade: deleting a property set deletes its properties.
                    b.HasOne("MelneRio.Collector.EF.Full.PropertySetEntity", "PropertySet")
                        .WithMany("Properties")
                        .HasForeignKey("set_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithMany()
                        .HasForeignKey("value_id");

                    b.Navigation("DefaultValueEntity");

                    b.Navigation("PropertySet");

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany("Records")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ReferenceEntity", b =>
                {
                    // Cascade from class. A reference is also reachable from class through member,
                    // since members cascade from class, so the member key below must not cascade
                    // too.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany()
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // NoAction: deleting a member fails while it still owns a reference row.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Reference")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ReferenceEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Class");

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RefererEntity", b =>
                {
                    // NoAction on the owning key, matching the associator and reference rules.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Referer")
                        .HasForeignKey("MelneRio.Collector.EF.Full.RefererEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // The pointing key cascades, so deleting a member removes referer rows that
                    // name it.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "RefererMember")
                        .WithMany()
                        .HasForeignKey("referer_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");

                    b.Navigation("RefererMember");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RelativeEntity", b =>
                {
                    // NoAction: deleting a class fails while relatives still reference it.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Relatives")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Optional with the default ClientSetNull behaviour, so a collection cannot be
                    // deleted in the database while relatives still point at it.
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id");

                    b.Navigation("Class");

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    // The relationship this migration adds. No OnDelete is given, so EF uses
                    // ClientSetNull for this optional key, which matches the NoAction constraint
                    // Up creates. The database refuses to delete a referenced group, and EF nulls
                    // ConcurrencyGroupId only on tracked tasks. WithMany("Task") is the group's
                    // collection of tasks.
                    b.HasOne("MelneRio.Collector.EF.Full.ConcurrencyGroupEntity", "ConcurrencyGroup")
                        .WithMany("Task")
                        .HasForeignKey("ConcurrencyGroupId");

                    // Cascade from host: deleting a host deletes its tasks and, through the task
                    // cascades above, their collections and backup task rows.
                    b.HasOne("MelneRio.Collector.EF.Full.HostEntity", "Host")
                        .WithMany("Tasks")
                        .HasForeignKey("host_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional one-to-one with the default ClientSetNull behaviour; the filtered
                    // unique index on log_id lets a log serve at most one task.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Task")
                        .HasForeignKey("MelneRio.Collector.EF.Full.TaskEntity", "log_id");

                    // Cascade from user, the same as from host. Host and user are different
                    // tables, so the two cascade paths into task are allowed.
                    b.HasOne("MelneRio.Collector.EF.Full.UserEntity", "User")
                        .WithMany("Tasks")
                        .HasForeignKey("user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ConcurrencyGroup");

                    b.Navigation("Host");

                    b.Navigation("Log");

                    b.Navigation("User");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
                {
                    // Shared-key one-to-one: HasForeignKey uses Id itself, so the typed row's key
                    // is the ValueEntity's key, and deleting the value row cascades to its typed
                    // row.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Bool")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueBoolEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
                {
                    // Same shared-key cascade for the datetime value.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("DateTime")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueDateTimeEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueGuidEntity", b =>
                {
                    // Same shared-key cascade for the guid value.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Guid")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueGuidEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueIntEntity", b =>
                {
                    // Same shared-key cascade for the int value.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Int")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueIntEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueLongEntity", b =>
                {
                    // Same shared-key cascade for the long value.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Long")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueLongEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueStringEntity", b =>
                {
                    // Same shared-key cascade for the string value.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("String")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueStringEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            // Start of the navigation pass. Each block lists the principal-side navigations of
            // relationships configured above; it adds no columns, keys or constraints.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");

                    b.Navigation("MemberResources");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    // A backup collection's one filter, one incremental and many relatives,
                    // matching the WithOne and WithMany names used above.
                    b.Navigation("Filter");

                    b.Navigation("Incremental");

                    b.Navigation("Relatives");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    // Navigations to the incremental's one historical window, its iterations and
                    // its usn queue.
                    b.Navigation("Historical");

                    b.Navigation("Iterations");

                    b.Navigation("UsnQueue");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    b.Navigation("Historicals");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    // The five one-to-one navigations back from member resource rows; each matches
                    // a unique member_id in its own table.
                    b.Navigation("Associator");

                    b.Navigation("Method");

                    b.Navigation("Predicate");

                    b.Navigation("Reference");

                    b.Navigation("Referer");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    b.Navigation("Arguments");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ClassEntity", b =>
                {
                    // One backup class row, plus collections, members and relatives, each tied to
                    // a relationship configured above.
                    b.Navigation("BackupClass");

                    b.Navigation("Collections");

                    b.Navigation("Members");

                    b.Navigation("Relatives");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
                    b.Navigation("BackupCollection");

                    b.Navigation("Records");

                    b.Navigation("Relatives");
                });

            // The inverse of task.concurrency_group, which gives each group its tasks. It is named
            // Task, as in WithMany("Task") above.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ConcurrencyGroupEntity", b =>
                {
                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.HostEntity", b =>
                {
                    b.Navigation("Tasks");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
                {
                    // A log can be reached from one collection, one component and one task through
                    // filtered unique keys, and from many entries.
                    b.Navigation("Collection");

                    b.Navigation("Component");

                    b.Navigation("Entries");

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    // Six inverse navigations, one per table that keys on a member id, as
                    // configured above.
                    b.Navigation("Associator");

                    b.Navigation("BackupMember");

                    b.Navigation("Method");

                    b.Navigation("Predicate");

                    b.Navigation("Reference");

                    b.Navigation("Referer");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    b.Navigation("Arguments");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    // The property set's one component and many properties.
                    b.Navigation("Component");

                    b.Navigation("Properties");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Navigation("BackupRecord");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    // The six one-to-one navigations from a resource, each backed by a filtered or
                    // required unique resource_id in its own table, including the concurrency
                    // group row Up adds.
                    b.Navigation("BackupClassResource");

                    b.Navigation("BackupCollectionResource");

                    b.Navigation("BackupFilterResource");

                    b.Navigation("BackupIncrementalResource");

                    b.Navigation("BackupTaskResource");

                    b.Navigation("ConcurrencyGroupResource");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    // The task's one backup row and its many collections.
                    b.Navigation("BackupTask");

                    b.Navigation("Collections");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.UserEntity", b =>
                {
                    b.Navigation("Tasks");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
                    // The six typed value navigations, each backed by a shared-key table whose Id
                    // equals this row's id.
                    b.Navigation("Bool");

                    b.Navigation("DateTime");

                    b.Navigation("Guid");

                    b.Navigation("Int");

                    b.Navigation("Long");

                    b.Navigation("String");
                });
#pragma warning restore 612, 618
        }
    }
}
