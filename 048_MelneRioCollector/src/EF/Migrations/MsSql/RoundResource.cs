/*
 * Adds a nullable bigint column "round" to the backup.model collection_resource table and removes
 * it again when the migration is rolled back. BuildTargetModel describes the whole entity model as
 * it stands once that column exists. EF Core's migrator picks this class through its DbContext and
 * Migration attributes, then calls Up to move a database forward or Down to move it back.
 * BuildTargetModel works in three passes over string-named entity types: each entity's columns,
 * keys, indexes and table; then each foreign key and its delete rule; then the navigations on the
 * principal side.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Collector.Backup.EF.Full;

#nullable disable

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    /// <summary>
    /// The DbContext attribute limits this migration to FullMsSqlMigrationContext. The Migration
    /// identifier decides where it sorts among that context's migrations, and it is the key written
    /// to the migrations history table to mark the migration as applied.
    /// </summary>
    [DbContext(typeof(FullMsSqlMigrationContext))]
    [Migration("202305301529445_RoundResource")]
    public class RoundResource : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, every row already in collection_resource simply gets
            // NULL in round, so no default value has to be picked for existing data. The name, the
            // schema, the bigint type and the nullability must match the Round property that
            // BuildTargetModel declares for BackupCollectionResourceEntity. If they differ, the
            // next model diff will try to alter the column.
            migrationBuilder.AddColumn<long>(
                name: "round",
                schema: "backup.model",
                table: "collection_resource",
                type: "bigint",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in round. Applying the migration
            // again brings the column back with NULL in each row, not with the old values. Schema
            // and table must name the same table as Up, or the drop targets a different or missing
            // object.
            migrationBuilder.DropColumn(
                name: "round",
                schema: "backup.model",
                table: "collection_resource");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Every ToTable call below passes its own schema, so the default "collector" covers
            // only objects that name none. The limit of 128 is SQL Server's identifier length, and
            // EF shortens any key, index or constraint name it builds that would be longer.
            // ProductVersion records which EF Core version produced the model.
            modelBuilder.HasDefaultSchema("collector")
                .HasAnnotation("ProductVersion", "7.0.4")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Sets IDENTITY as the model-wide strategy for generated integer keys. Each entity
            // below still calls UseIdentityColumn on its own Id, and with the default seed and
            // increment of 1 the first row inserted gets id 1, the next gets 2, and so on.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // Join entity for a many-to-many between BackupCollectionResourceEntity and
            // BackupTaskResourceEntity. It has no CLR class and is known by this string name
            // alone. Each row pairs one collection resource with one task resource.
            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    // The property name differs from the column name, so hand-written SQL must use
                    // collection_id while EF code uses CollectionResourcesId. The relationship
                    // section further down binds this property as the foreign key to
                    // BackupCollectionResourceEntity.
                    b.Property<int>("CollectionResourcesId")
                        .HasColumnType("int")
                        .HasColumnName("collection_id");

                    // Holds the BackupTaskResourceEntity id, stored in column task_id. Like
                    // collection_id it is a non-null int, so a join row can never point at only
                    // one side.
                    b.Property<int>("TaskResourceId")
                        .HasColumnType("int")
                        .HasColumnName("task_id");

                    // The composite key rejects a second row with the same pair. For example, (3,
                    // 8) can be stored once, while (3, 9) and (4, 8) are distinct rows.
                    b.HasKey("CollectionResourcesId", "TaskResourceId");

                    // Lookups by collection_id can already use the composite key, because that
                    // column comes first in it. This separate index serves lookups starting from
                    // task_id, including the foreign key check when a task resource is deleted.
                    b.HasIndex("TaskResourceId");

                    // EF quotes identifiers, so the dots are part of the table name and not schema
                    // separators. In SQL the table is addressed as
                    // [collector.backup].[resource.collection.set]. Unlike the two entities it
                    // joins, it lives in collector.backup and not in backup.model.
                    b.ToTable("resource.collection.set", "collector.backup");
                });

            // Argument rows belong to a backup method resource through method_id. Their column
            // layout matches ArgumentEntity in the collector schema, except for the table they map
            // to.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    // ValueGeneratedOnAdd together with the identity column means SQL Server
                    // assigns id on insert, and EF reads it back after SaveChanges. A new entity
                    // should leave Id at 0, because an explicit value would be sent in the INSERT,
                    // and SQL Server refuses that on an identity column unless IDENTITY_INSERT is
                    // on.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<bool>("IsArray")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    // The column is named "in", which is a T-SQL reserved word. EF brackets it in
                    // the SQL it emits, but hand-written queries must write [in].
                    b.Property<bool>("IsIn")
                        .HasColumnType("bit")
                        .HasColumnName("in");

                    b.Property<bool>("IsOut")
                        .HasColumnType("bit")
                        .HasColumnName("out");

                    // A value-type property declared as int? maps to a NULL-able column, while
                    // plain int, bool and long properties map to NOT NULL columns. Meta is
                    // therefore the one optional number on this entity.
                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    // A string property without IsRequired becomes a nullable nvarchar(max)
                    // column, so Name may hold NULL. SQL Server does not allow an nvarchar(max)
                    // column as an index key, so indexing Name would first need a bounded length.
                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    // No HasColumnName is given, so the column takes the property name method_id
                    // as it stands. The required foreign key to BackupMethodResourceEntity is
                    // declared in the relationship section.
                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // This index backs joins from a method to its arguments and the cascade delete
                    // that removes them. Being non-unique, it lets one method own any number of
                    // arguments.
                    b.HasIndex("method_id");

                    b.ToTable("argument_resource", "backup.model");
                });

            // Links two backup member resources: member_id is the member being described, and
            // associator_member_id is the member it is associated with. Both columns are NOT NULL
            // ints pointing at the same member_resource table.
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

                    // The unique index makes a member resource the subject of at most one
                    // associator row. associator_member_id has only a plain index, so many rows
                    // may name the same associator member.
                    b.HasIndex("member_id")
                        .IsUnique();

                    // This table sits in collector.backup like the join table and
                    // resource.referer. The other backup tables use backup.model.
                    b.ToTable("resource.associator", "collector.backup");
                });

            // Holds one backup row per ClassEntity, keyed to it by the unique class_id. The rest
            // of the columns are flags and free text stored alongside that link.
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

                    // The columns "table" and "update" carry T-SQL reserved words as names. EF
                    // quotes them, but raw SQL must write [table] and [update].
                    b.Property<string>("Table")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("table");

                    b.Property<bool>("Tombstone")
                        .HasColumnType("bit")
                        .HasColumnName("tombstone");

                    b.Property<bool>("Update")
                        .HasColumnType("bit")
                        .HasColumnName("update");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // class_id is NOT NULL, so this unique index needs no filter: a ClassEntity id
                    // can appear here at most once, and every row must name one.
                    b.HasIndex("class_id")
                        .IsUnique();

                    b.ToTable("class", "backup.model");
                });

            // Backup copy of a class definition that may hang off a collector ResourceEntity
            // through an optional resource_id. Its member and collection resources point back at
            // it through their class_id columns.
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

                    // Uid is a NOT NULL uniqueidentifier with no index over it, so the database
                    // does not stop two class resources from sharing a Uid.
                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<bool>("Update")
                        .HasColumnType("bit")
                        .HasColumnName("update");

                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("version");

                    // resource_id is nullable, so a class resource can exist with no collector
                    // resource behind it.
                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // SQL Server treats NULL as a value in a unique index. Without the filter,
                    // only one row could have a NULL resource_id. With it, any number of rows may
                    // hold NULL, while two rows both holding, say, 5 make the second insert fail.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("class_resource", "backup.model");
                });

            // A backup collection only carries the link to its collector CollectionEntity. Its
            // filter, incremental state and relatives hang off it from their own tables.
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

                    // This makes the link one-to-one: a CollectionEntity id may appear in at most
                    // one backup collection row.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("collection", "backup.model");
                });

            // This is the entity whose table gains the round column in Up. Each of its four
            // foreign keys is nullable, so a collection resource can exist without a class, a
            // filter, an incremental resource or a collector resource.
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

                    // Fracture and Round are both long? mapped to bigint, so either can be NULL
                    // independently of the other.
                    b.Property<long?>("Fracture")
                        .HasColumnType("bigint")
                        .HasColumnName("fracture");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    // Must stay in step with the AddColumn in Up: column "round", bigint,
                    // nullable. Rows that existed before the migration hold NULL here until
                    // something writes a value.
                    b.Property<long?>("Round")
                        .HasColumnType("bigint")
                        .HasColumnName("round");

                    b.Property<int?>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("filter_id")
                        .HasColumnType("int");

                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // class_id, filter_id and incremental_id get plain indexes, so many collection
                    // resources may share one class, filter or incremental resource. Only
                    // resource_id below is unique.
                    b.HasIndex("class_id");

                    b.HasIndex("filter_id");

                    b.HasIndex("incremental_id");

                    // Same filtered-unique pattern as for class resources: each collector resource
                    // backs at most one collection resource, and rows with NULL resource_id are
                    // not limited.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("collection_resource", "backup.model");
                });

            // The filter of a backup collection. The unique collection_id allows at most one
            // filter per collection, and Type and Explicit hold its settings.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Explicit is a nullable nvarchar(max), so a filter row may store no explicit
                    // text at all.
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

            // Resource-side counterpart of the filter, attached to an optional collector resource.
            // Collection resources select one through filter_id.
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

            // Links one backup incremental state to a time window given by Lower and Upper. It may
            // also point at a backup member.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // A SQL Server datetime starts at the year 1753 and rounds to .000, .003 or
                    // .007 seconds. DateTime.MinValue cannot be stored, and a value read back may
                    // differ from the in-memory value by a few milliseconds.
                    b.Property<DateTime>("Lower")
                        .HasColumnType("datetime")
                        .HasColumnName("lower");

                    b.Property<DateTime>("Upper")
                        .HasColumnType("datetime")
                        .HasColumnName("upper");

                    b.Property<int>("incremental_id")
                        .HasColumnType("int");

                    b.Property<int?>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // incremental_id is unique and NOT NULL, so each incremental state has at most
                    // one historical row, and every historical row belongs to one.
                    b.HasIndex("incremental_id")
                        .IsUnique();

                    // member_id is nullable and non-unique, so one backup member may be named by
                    // many historical rows, or by none.
                    b.HasIndex("member_id");

                    b.ToTable("historical", "backup.model");
                });

            // Incremental state of one backup collection. LowerUsn and Usn are optional bigints,
            // and the iteration, historical and usn tables hang off it.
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

                    // The unique index makes incremental state one-to-one with a backup
                    // collection.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("incremental", "backup.model");
                });

            // Resource-side incremental settings. Accumulated and Operative are NOT NULL ints,
            // while Initial and Increment are optional text.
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

                    // Same filtered-unique index as the other resource links, so each collector
                    // resource carries at most one incremental resource.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("incremental_resource", "backup.model");
                });

            // A bigint range from Lower to Upper recorded for an incremental state. Unlike
            // historical, where Lower and Upper are datetimes, the bounds here are long values.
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

                    // The non-unique index lets one incremental state own many iteration rows.
                    b.HasIndex("incremental_id");

                    b.ToTable("iteration", "backup.model");
                });

            // One backup row per collector MemberEntity, enforced by the unique member_id.
            // Historical rows may point at it.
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

            // Backup copy of a member definition. Its required class_id ties it to a backup class
            // resource, and its method, predicate, reference, referer and associator rows point
            // back at it.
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

                    // The column is named "key", a T-SQL reserved word, so raw SQL must write
                    // [key]. The same holds for the key columns of MemberEntity, RecordEntity and
                    // both relative tables.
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

                    // class_id is not unique, so one class resource holds many member resources.
                    b.HasIndex("class_id");

                    b.ToTable("member_resource", "backup.model");
                });

            // Method data attached to a backup member resource. Its arguments live in
            // argument_resource.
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

                    // A member resource can have at most one method row, because member_id is
                    // unique.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method_resource", "backup.model");
                });

            // Predicate data attached to a backup member resource. The unique member_id allows at
            // most one predicate per member resource.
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

            // One backup row per collector RecordEntity, enforced by the unique record_id.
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

            // Marks a backup member resource as a reference and may name the class resource it
            // refers to. class_id is nullable, while member_id is required and unique.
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

            // Pairs a member resource with the member resource that refers to it. As with
            // associators, only member_id is unique, so one referer member may be named by many
            // rows.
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

            // Relative keys of a backup collection. Key is plain nvarchar(max) here, whereas the
            // collector-side relative table stores its key as xml.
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

                    // The non-unique index lets one backup collection hold many relative keys.
                    b.HasIndex("collection_id");

                    b.ToTable("relative", "backup.model");
                });

            // One backup row per collector TaskEntity, enforced by the unique task_id.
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

            // Links a collector ResourceEntity to a backup task resource. resource_id is NOT NULL,
            // so every row must name a resource.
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

                    // resource_id is NOT NULL, so this unique index needs no filter: each resource
                    // appears at most once.
                    b.HasIndex("resource_id")
                        .IsUnique();

                    b.ToTable("task_resource", "backup.model");
                });

            // Entries of an incremental state's usn queue.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    // Id is a bigint identity, so ids can climb to 9,223,372,036,854,775,807
                    // instead of the 2,147,483,647 an int key allows.
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    b.Property<long>("Usn")
                        .HasColumnType("bigint")
                        .HasColumnName("usn");

                    // incremental_id is nullable, so a usn row can exist without belonging to any
                    // incremental state.
                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("usn", "backup.model");
                });

            // Collector-side argument table. It has the same columns as argument_resource but
            // lives in the collector schema and belongs to MethodEntity.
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

            // Collector-side associator, again with two foreign keys into the same member table.
            // Only member_id is unique.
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

            // Class definitions in the collector schema. The table has no foreign keys of its own,
            // but members, collections, relatives and references point at it.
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

                    // Origin is a nullable uniqueidentifier, unlike Uid, which is NOT NULL. The
                    // same pair appears on collections and tasks.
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

            // A collection belongs to one class and one task through required keys, and may own
            // one log.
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

                    // CollectionEntity also carries Round as a nullable bigint, the same shape
                    // that Up gives backup collection_resource.
                    b.Property<long?>("Round")
                        .HasColumnType("bigint")
                        .HasColumnName("round");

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

                    // The filter lets many collections have no log, while a log can belong to at
                    // most one collection.
                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("task_id");

                    b.ToTable("collection", "collector");
                });

            // A named component that may own one log and one property set. Both links are optional
            // and unique, with NULLs left unrestricted by the filters.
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

            // The table name "concurrency.group" contains a dot, so it is written
            // [collector].[concurrency.group] in SQL. Tasks point at it through the
            // concurrency_group column.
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

            // Resource-side concurrency group settings, attached to at most one collector resource
            // through a filtered-unique resource_id.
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

            // A timestamped entry that may belong to a log. log_id is nullable and non-unique, so
            // a log holds many entries.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Time uses the datetime type, so the 1753 lower bound and the rounding to
                    // about 3 ms apply here too.
                    b.Property<DateTime>("Time")
                        .HasColumnType("datetime")
                        .HasColumnName("time");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("log_id");

                    b.ToTable("entry", "collector");
                });

            // Keys attached to a collection, with a bigint identity id. Many eraser rows may share
            // a collection.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    // On an xml column SQL Server parses the string on insert and rejects text
                    // that is not well-formed XML. What it returns keeps the content but not
                    // necessarily the original text layout.
                    b.Property<string>("Key")
                        .HasColumnType("xml")
                        .HasColumnName("key");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("eraser", "collector");
                });

            // Hosts are identified by Name and Uid. Tasks reference them through the required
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

            // A log row holds only a name. Collections, components and tasks may each point at one
            // log, and entries attach to it in any number.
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

            // Collector-side member definition with the same columns as member_resource, owned by
            // a ClassEntity through class_id.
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

            // Collector-side method of a member, with at most one per member through the unique
            // member_id.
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

            // Patch rows hold a Uid and an xml Details document. No other table here points at
            // them.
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

            // Collector-side predicate, at most one per member.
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

            // A typed property inside a property set. It can point at two value rows, one for the
            // current value and one for the default.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // This column is named is_array, unlike the "array" columns of the member and
                    // argument tables.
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

                    // default_value_id and value_id are both nullable and point at the same value
                    // table, so a property may lack either value.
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

            // A property set carries only an identity key. Its content lives in the property rows
            // that name it through set_id, and in the one component that may own it.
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

            // Key/value records of a collection.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // IsUnicode(false) stores Key and Value as varchar(max), so characters outside
                    // the column's code page are not kept as written, unlike the nvarchar columns
                    // elsewhere.
                    b.Property<string>("Key")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)")
                        .HasColumnName("key");

                    b.Property<string>("Value")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)")
                        .HasColumnName("value");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("record", "collector");
                });

            // Collector-side reference: a member that refers to a class. Both keys are required,
            // and member_id is unique.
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

            // Collector-side referer pairing, with the same two-keys-into-member layout as the
            // associator.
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

            // Relative keys with a bigint id, an Event number and an xml Key. A relative must name
            // a class, while the collection is optional.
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

            // The resource row that backup class, collection, filter, incremental and task
            // resources and concurrency group resources attach to, each at most once. Body is xml,
            // and Version is a nullable int.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Body")
                        .HasColumnType("xml")
                        .HasColumnName("body");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<int?>("Version")
                        .HasColumnType("int")
                        .HasColumnName("version");

                    b.HasKey("Id");

                    b.ToTable("resource", "collector");
                });

            // A task runs for one host and one user. It may belong to a concurrency group and may
            // own one log.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // The property is ConcurrencyGroupId, but the column is concurrency_group. Raw
                    // SQL has to use the column name.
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

                    b.HasIndex("ConcurrencyGroupId");

                    b.HasIndex("host_id");

                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("user_id");

                    b.ToTable("task", "collector");
                });

            // Users own tasks through the required user_id. "user" is a T-SQL reserved word, so
            // raw SQL must write [collector].[user].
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

            // The typed value tables have no identity and no ValueGeneratedOnAdd on Id. Their Id
            // is copied from the ValueEntity row they extend, so a Bool row for value 12 also has
            // id 12.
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

            // Base row for a stored value, with its own identity id and a Type number. The typed
            // tables value.Bool, value.DateTime, value.Guid, value.Int, value.Long and
            // value.String share its key.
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

            // Relationship pass. Both join-table keys are required with NoAction, so deleting a
            // collection resource or task resource that is still paired in resource.collection.set
            // is refused by the database until those join rows are removed.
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

            // Deleting a backup method resource deletes its argument rows. Argument is the
            // dependent side, and method_id is required.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "MethodResource")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MethodResource");
                });

            // Both foreign keys point at member_resource. SQL Server refuses two cascading keys
            // from one table to the same parent, because a single delete would reach the row by
            // two paths. So only associator_member_id cascades, and deleting a member resource
            // still named in member_id is rejected.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "AssociatorMemberResource")
                        .WithMany()
                        .HasForeignKey("associator_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Associator")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("AssociatorMemberResource");

                    b.Navigation("MemberResource");
                });

            // Deleting a ClassEntity removes its backup class row through the required cascading
            // class_id.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithOne("BackupClass")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", "class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            // The cascade acts only on rows whose resource_id equals the deleted resource's id.
            // Rows holding NULL there are untouched.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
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

            // ClassResource uses NoAction, so a class resource still named by a collection
            // resource cannot be deleted. The filter, incremental and resource links set no delete
            // rule, so optional keys get EF's default ClientSetNull: EF nulls the key in tracked
            // rows, while the database itself takes no action.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction);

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
                    // Part of a cascade chain. Deleting a CollectionEntity removes its
                    // BackupCollection, which removes its filter, its incremental state and its
                    // relatives, and the incremental state in turn removes its historical,
                    // iteration and usn rows.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Filter")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupFilterResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithOne("Historical")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", "incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Kept as NoAction on purpose. Deleting a ClassEntity already cascades to
                    // historical rows through collection, backup collection and incremental state,
                    // and a cascade here would open a second path through member and backup
                    // member, which SQL Server forbids.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "Member")
                        .WithMany("Historicals")
                        .HasForeignKey("member_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    b.Navigation("Incremental");

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    // Required and cascading, so incremental state never outlives its backup
                    // collection.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Incremental")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupIncrementalResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
                {
                    // Iterations are removed with their incremental state, and iteration rows
                    // without one cannot exist because incremental_id is NOT NULL.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("Iterations")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    // Deleting a collector member deletes its backup member. The historical rows
                    // that name that backup member block the delete, because of the NoAction rule
                    // above.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("BackupMember")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    // Deleting a backup class resource cascades to its member resources, and from
                    // each of them to that member's method, predicate and reference rows, and to
                    // arguments beyond the method.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("MemberResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ClassResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
                {
                    // Deleting a collection cascades to its records and from each record to its
                    // backup record row.
                    b.HasOne("MelneRio.Collector.EF.Full.RecordEntity", "Record")
                        .WithOne("BackupRecord")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", "record_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Record");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    // No delete rule, so this optional link gets ClientSetNull. Class resources
                    // already cascade to reference rows through member resources, so a second
                    // cascade from class_id would give the same row two delete paths.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany()
                        .HasForeignKey("class_id");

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
                    // Same two-keys-into-one-table layout as the associator. Only
                    // referer_member_id cascades, so deleting a member resource that is still the
                    // member_id of a referer row is rejected.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Referer")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRefererResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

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
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.TaskEntity", "Task")
                        .WithOne("BackupTask")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", "task_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    // Deleting a collector resource removes its backup task resource. Join rows in
                    // resource.collection.set that still name it then block that delete under
                    // their NoAction rule.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupTaskResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    // A cascade on a nullable key. Deleting an incremental state removes its
                    // queued usn rows, while usn rows with NULL incremental_id stay.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("UsnQueue")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    // Cascade chain on the collector side: deleting a ClassEntity removes its
                    // members, each member's method, and each method's arguments.
                    b.HasOne("MelneRio.Collector.EF.Full.MethodEntity", "Method")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Method");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
                {
                    // Like the backup associator, only associator_member_id cascades. Deleting a
                    // member that still has an associator row keyed on member_id is rejected.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "AssociatorMember")
                        .WithMany()
                        .HasForeignKey("associator_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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
                    // A collection is deleted when either its class or its task is deleted, since
                    // both keys are required and cascading. The log link is optional with no
                    // delete rule, so a log still used by a collection cannot be removed at the
                    // database level.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Collections")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Collection")
                        .HasForeignKey("MelneRio.Collector.EF.Full.CollectionEntity", "log_id");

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
                    // Both component links are optional one-to-ones with no delete rule. Deleting
                    // a log or property set that a component still names fails in the database
                    // unless EF first nulls log_id or set_id on a tracked component.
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
                    // Deleting a resource removes its concurrency group resource, if one exists.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("ConcurrencyGroupResource")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ConcurrencyGroupResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    // Deleting a log removes its entries. Entries whose log_id is NULL are
                    // unaffected.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithMany("Entries")
                        .HasForeignKey("log_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Log");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    // WithMany() names no collection on CollectionEntity, so erasers can be
                    // navigated only from the eraser side. They are still deleted with their
                    // collection.
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany()
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    // Members are owned by their class: deleting the class removes them, together
                    // with everything that cascades from a member.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Members")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.EF.Full.MethodEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.EF.Full.PredicateEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    // The two value links name no inverse navigation and set no delete rule. A
                    // value row still used as a property's current or default value cannot be
                    // deleted until those keys are cleared. set_id, by contrast, cascades from the
                    // property set.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "DefaultValueEntity")
                        .WithMany()
                        .HasForeignKey("default_value_id");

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
                    // The member link is NoAction because deleting a ClassEntity already cascades
                    // to reference rows directly through class_id. A cascade from members as well
                    // would give each reference row two delete paths from the same class.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany()
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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
                    // Only referer_member_id cascades, matching the associator pattern. A member
                    // still used as member_id by a referer row cannot be deleted.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Referer")
                        .HasForeignKey("MelneRio.Collector.EF.Full.RefererEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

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
                    // NoAction on a required key means a class with relative rows cannot be
                    // deleted until they are gone. The collection link is optional with the
                    // default ClientSetNull.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Relatives")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id");

                    b.Navigation("Class");

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    // Optional link with no delete rule, so a concurrency group that tasks still
                    // point at cannot be deleted by the database. The property ConcurrencyGroupId
                    // serves as the foreign key.
                    b.HasOne("MelneRio.Collector.EF.Full.ConcurrencyGroupEntity", "ConcurrencyGroup")
                        .WithMany("Task")
                        .HasForeignKey("ConcurrencyGroupId");

                    // Deleting a host, or a user, removes its tasks. From there the delete
                    // cascades to the tasks' collections, their records and backup rows, and the
                    // tasks' backup task rows.
                    b.HasOne("MelneRio.Collector.EF.Full.HostEntity", "Host")
                        .WithMany("Tasks")
                        .HasForeignKey("host_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Each log may be owned by at most one task, enforced by the filtered unique
                    // index on log_id. The link is optional and has no delete rule.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Task")
                        .HasForeignKey("MelneRio.Collector.EF.Full.TaskEntity", "log_id");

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
                    // The foreign key is the primary key Id itself, making this a shared-key
                    // one-to-one. Deleting value 12 removes the value.Bool row with id 12, and a
                    // Bool row cannot be inserted for an id that has no value row.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Bool")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueBoolEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
                {
                    // Same shared-key layout for DateTime values, which also take on SQL Server
                    // datetime's range and rounding.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("DateTime")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueDateTimeEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueGuidEntity", b =>
                {
                    // Shared-key typed table for Guid values, deleted together with its value row.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Guid")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueGuidEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueIntEntity", b =>
                {
                    // Shared-key typed table for int values.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Int")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueIntEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueLongEntity", b =>
                {
                    // Shared-key typed table for long values, stored as bigint.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Long")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueLongEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueStringEntity", b =>
                {
                    // Shared-key typed table for string values, stored as nullable nvarchar(max).
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("String")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueStringEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            // Principal-side pass. These calls register the collection and inverse navigations
            // that the WithMany and WithOne calls above named, and each string must match those
            // names exactly.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");

                    b.Navigation("MemberResources");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    // Filter and Incremental are single references because of the unique
                    // collection_id indexes, while Relatives is a collection.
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
                    // Historical is a single reference, while Iterations and UsnQueue are
                    // collections, matching the WithOne and WithMany calls on those entities.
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
                    // All five are single references, one per dependent table, each kept unique by
                    // its member_id index.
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
                    // BackupClass is the single backup row. Collections, Members and Relatives are
                    // collections of dependents that name this class.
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
                    // Collection, Component and Task are single owners, each held to one per log
                    // by the filtered unique indexes. Entries is a collection.
                    b.Navigation("Collection");

                    b.Navigation("Component");

                    b.Navigation("Entries");

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    // The member is the principal of six one-to-one links, each backed by a unique
                    // member_id index in its dependent table.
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
                    // The single Component plus the Properties collection are everything that
                    // points at a property set.
                    b.Navigation("Component");

                    b.Navigation("Properties");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Navigation("BackupRecord");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    // Each of these six navigations is a one-to-one, kept so by a filtered or
                    // plain unique resource_id index in the dependent table.
                    b.Navigation("BackupClassResource");

                    b.Navigation("BackupCollectionResource");

                    b.Navigation("BackupFilterResource");

                    b.Navigation("BackupIncrementalResource");

                    b.Navigation("BackupTaskResource");

                    b.Navigation("ConcurrencyGroupResource");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    // BackupTask is the one backup row, and Collections holds the task's
                    // collections.
                    b.Navigation("BackupTask");

                    b.Navigation("Collections");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.UserEntity", b =>
                {
                    b.Navigation("Tasks");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
                    // One navigation per typed value table. Each is a single reference because the
                    // typed row shares the value's key.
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
