/*
 * Describes, for SQL Server, the whole relational model that FullMsSqlMigrationContext maps. For
 * each entity it records the columns with their SQL types, the keys, the indexes, the table and
 * schema names, and every foreign-key relationship with its delete behaviour. EF Core's migration
 * tooling diffs the context's current model against this snapshot to decide what a new migration
 * must change, so the snapshot has to keep matching the schema the migrations produce. BuildModel
 * makes three passes over the same entity names: first columns, keys, indexes and tables, then
 * each dependent's relationships, then the principal-side navigations. Two families share the
 * model: collector entities in the collector schema, and backup entities (mostly in backup.model)
 * that wrap or mirror collector rows through unique foreign keys.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using MelneRio.Collector.Backup.EF.Full;
using MelneRio.Collector.EF.Full;

#nullable disable

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    /// <summary>
    /// The migration tooling finds the snapshot for a context through this attribute. Pointing it
    /// at another context type would make that context diff against this model.
    /// </summary>
    [DbContext(typeof(FullMsSqlMigrationContext))]
    internal class FullMsSqlMigrationContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Every entity is addressed by its full type name as a string, and every property by name
        /// and CLR type, so the model is rebuilt from literal metadata alone. Renaming an entity
        /// class or property changes these strings, and the next migration sees the change as a
        /// drop plus an add unless the migration is edited into a rename.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            // Entities whose ToTable call gives no schema land in collector; every ToTable here
            // passes a schema explicitly anyway. The 128 identifier limit is SQL Server's, and EF
            // shortens generated names for keys, indexes and constraints that would exceed it.
            // ProductVersion records the EF Core version that built the snapshot.
            modelBuilder
                .HasDefaultSchema("collector")
                .HasAnnotation("ProductVersion", "7.0.20")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server IDENTITY the model-wide strategy for generated integer keys, which
            // by default start at 1 and step by 1. Each auto-numbered key below also opts in
            // explicitly; the typed value tables do not, because their Id is copied from the
            // parent value row.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // A shared-type entity with no CLR class of its own: a property bag holding one link
            // between a BackupCollectionResourceEntity and a BackupTaskResourceEntity. It carries
            // only the two link columns; its relationships are declared in the second pass.
            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    // The property is named CollectionResourcesId but stored in column
                    // collection_id. The relationship pass refers to the property name, so a
                    // rename must change both places.
                    b.Property<int>("CollectionResourcesId")
                        .HasColumnType("int")
                        .HasColumnName("collection_id");

                    // Property TaskResourceId, stored as task_id. Like the other link column it is
                    // a non-nullable int, so every link row names both ends.
                    b.Property<int>("TaskResourceId")
                        .HasColumnType("int")
                        .HasColumnName("task_id");

                    // The composite key makes each pair unique: linking collection resource 3 to
                    // task resource 5 a second time violates the primary key. Neither column is
                    // identity, so callers supply both values.
                    b.HasKey("CollectionResourcesId", "TaskResourceId");

                    // Only TaskResourceId gets its own index. The primary-key index leads with
                    // CollectionResourcesId and already serves lookups and foreign-key checks on
                    // that column.
                    b.HasIndex("TaskResourceId");

                    // Table name and schema are passed separately and each is bracket-quoted by
                    // SQL Server, so the dots belong to the names themselves: the table is
                    // [collector.backup].[resource.collection.set]. Raw SQL has to quote them the
                    // same way.
                    b.ToTable("resource.collection.set", "collector.backup");
                });

            // Backup copy of an argument, attached to a backup method resource. Its columns match
            // ArgumentEntity one for one, but the table is argument_resource in backup.model.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    // Id is filled by the database on insert. EF leaves a zero Id out of the
                    // INSERT and reads back the generated value. A non-zero Id on a new entity is
                    // sent as-is, and SQL Server rejects explicit values for an IDENTITY column
                    // unless IDENTITY_INSERT is on.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // IsArray, IsIn and IsOut are stored in columns array, in and out. IN is a
                    // T-SQL keyword, so hand-written SQL must bracket it as [in]; EF quotes it
                    // itself.
                    b.Property<bool>("IsArray")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    b.Property<bool>("IsIn")
                        .HasColumnType("bit")
                        .HasColumnName("in");

                    b.Property<bool>("IsOut")
                        .HasColumnType("bit")
                        .HasColumnName("out");

                    // The only nullable number in this entity. A null Meta is stored as NULL
                    // rather than 0, so queries have to handle both.
                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    // nvarchar(max) puts no length limit on names. SQL Server cannot use a (max)
                    // column as an index key, so the type would have to change before Name could
                    // be indexed.
                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    // Type is stored as a plain int with no check constraint, so the database
                    // accepts any int value.
                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    // A property with no HasColumnName keeps its own name as the column name, so
                    // this foreign key is column method_id. It is a non-nullable int, which makes
                    // every argument belong to exactly one method resource.
                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // A non-unique index: one method resource can have many arguments. It serves
                    // loading a method's arguments and the cascade delete declared below.
                    b.HasIndex("method_id");

                    b.ToTable("argument_resource", "backup.model");
                });

            // Backup link between two member resources. member_id names the member that owns the
            // link and associator_member_id the member it points to. Unlike most backup tables, it
            // lives in the collector.backup schema.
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

                    // Non-unique, so any member resource can be the target of many associator
                    // rows.
                    b.HasIndex("associator_member_id");

                    // Unique, so a member resource owns at most one associator row. A second row
                    // for the same member_id fails on insert with a duplicate-key error.
                    b.HasIndex("member_id")
                        .IsUnique();

                    // Table resource.associator in schema collector.backup; the dots are part of
                    // the quoted names.
                    b.ToTable("resource.associator", "collector.backup");
                });

            // Per-class backup row pointing at a collector ClassEntity through class_id, holding
            // flags plus Namespace, Related and Table text.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Bounded, Countable, Tombstone and Update are non-nullable bit columns, so
                    // each row stores an explicit true or false and CLR false is written as 0.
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

                    // Column table, like update below, is a T-SQL keyword and needs bracketing in
                    // raw SQL.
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

                    // Unique and non-nullable, so each collector class has at most one backup
                    // class row. A second row for the same class fails on insert.
                    b.HasIndex("class_id")
                        .IsUnique();

                    // Table backup.model.class; collector.class is a different table in another
                    // schema.
                    b.ToTable("class", "backup.model");
                });

            // Backup description of a class held as a resource. It adds Name, Singleton, Uid and
            // Version to the flags of BackupClassEntity and links to a collector ResourceEntity
            // instead of a class.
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

                    // Uid is a non-nullable uniqueidentifier, so every row stores some Guid.
                    // Nothing in this mapping generates it, so the value comes from the code that
                    // creates the entity.
                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<bool>("Update")
                        .HasColumnType("bit")
                        .HasColumnName("update");

                    // Version here is free text, while ResourceEntity.Version is a nullable int.
                    // Copying between the two needs an explicit conversion.
                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("version");

                    // Nullable: a class resource row may exist without a ResourceEntity.
                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // SQL Server treats NULL as an ordinary value in a unique index, so an
                    // unfiltered unique index would allow only one row with a NULL resource_id.
                    // The filter keeps non-null values unique while allowing any number of NULLs.
                    // For example, rows with resource_id 4, NULL, NULL are accepted, and another 4
                    // is rejected.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("class_resource", "backup.model");
                });

            // Per-collection backup row, attached one-to-one to a collector CollectionEntity. It
            // is the principal for the backup filter, the incremental state and the backup
            // relatives.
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

                    // Unique and non-nullable: each collector collection has at most one backup
                    // collection row.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("collection", "backup.model");
                });

            // Backup description of a collection held as a resource. It repeats Filled, Fracture,
            // Name, Remove and Round from CollectionEntity and adds optional links to class,
            // filter and incremental resources.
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

                    // Fracture and Round are nullable bigint values, so null means unset, not 0.
                    b.Property<long?>("Fracture")
                        .HasColumnType("bigint")
                        .HasColumnName("fracture");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    // The database default is true. For a nullable bool, EF treats null as "not
                    // set" on insert and leaves the column out, so a row created with Remove =
                    // null is stored with true. After SaveChanges the generated value is read
                    // back, so the entity then also shows true. An explicit false is sent and
                    // kept.
                    b.Property<bool?>("Remove")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true)
                        .HasColumnName("remove");

                    b.Property<long?>("Round")
                        .HasColumnType("bigint")
                        .HasColumnName("round");

                    // All four foreign keys are nullable, so a collection resource may exist
                    // without a class, filter, incremental or resource link.
                    b.Property<int?>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("filter_id")
                        .HasColumnType("int");

                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Plain indexes on class_id, filter_id and incremental_id: many collection
                    // resources may share one class, filter or incremental resource.
                    b.HasIndex("class_id");

                    b.HasIndex("filter_id");

                    b.HasIndex("incremental_id");

                    // Filtered unique index: each ResourceEntity backs at most one collection
                    // resource, and any number of rows may leave resource_id NULL.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("collection_resource", "backup.model");
                });

            // Filter settings for a backup collection: a Type int and an Explicit text value.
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

                    // Unique on collection_id, so a backup collection has at most one filter row.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("filter", "backup.model");
                });

            // The resource form of a filter. It has the same two columns as BackupFilterEntity,
            // but links to a ResourceEntity instead of a backup collection.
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

                    // Filtered unique index: at most one filter resource per ResourceEntity, and
                    // unlinked rows are allowed in any number.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("filter_resource", "backup.model");
                });

            // A time window (Lower to Upper) attached to an incremental state, optionally naming a
            // backup member.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // SQL Server datetime covers 1753-01-01 to 9999-12-31 and rounds to steps of
                    // about 3 ms (.000, .003, .007 s). A CLR DateTime such as DateTime.MinValue in
                    // year 1 is out of range and fails on save, and 12:00:00.001 is stored as
                    // 12:00:00.000. No constraint orders Lower against Upper.
                    b.Property<DateTime>("Lower")
                        .HasColumnType("datetime")
                        .HasColumnName("lower");

                    b.Property<DateTime>("Upper")
                        .HasColumnType("datetime")
                        .HasColumnName("upper");

                    // Required and unique: an incremental state has at most one historical window,
                    // and the window cannot exist without one.
                    b.Property<int>("incremental_id")
                        .HasColumnType("int");

                    // Optional, with a non-unique index, so many windows may name the same backup
                    // member, or none.
                    b.Property<int?>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id")
                        .IsUnique();

                    b.HasIndex("member_id");

                    b.ToTable("historical", "backup.model");
                });

            // Incremental state of one backup collection: nullable Usn and LowerUsn counters. It
            // is the principal for iterations, the historical window and the usn queue.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Nullable bigint: null means no value has been recorded, which is different
                    // from 0.
                    b.Property<long?>("LowerUsn")
                        .HasColumnType("bigint")
                        .HasColumnName("lower_usn");

                    b.Property<long?>("Usn")
                        .HasColumnType("bigint")
                        .HasColumnName("usn");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Unique on collection_id: one incremental state per backup collection.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("incremental", "backup.model");
                });

            // The resource form of incremental settings: Accumulated and Operative ints and
            // Initial and Increment text, linked optionally to a ResourceEntity.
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

                    // Filtered unique index: at most one incremental resource per ResourceEntity,
                    // and NULL links are allowed in any number.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("incremental_resource", "backup.model");
                });

            // One numeric range (Lower to Upper, both non-nullable bigint) belonging to an
            // incremental state.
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

                    // Not unique, unlike the historical window, so an incremental state collects
                    // any number of iterations.
                    b.HasIndex("incremental_id");

                    b.ToTable("iteration", "backup.model");
                });

            // Backup marker row for a collector MemberEntity, and the principal for historical
            // windows that name a member.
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

                    // Unique: at most one backup row per collector member.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("member", "backup.model");
                });

            // Backup copy of a member. Its columns mirror MemberEntity, and it belongs to a backup
            // class resource through class_id.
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

                    // Column key is a T-SQL keyword and needs bracketing in raw SQL, as do array
                    // and source's neighbours when written by hand.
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

                    // Non-unique: a class resource has many member resources.
                    b.HasIndex("class_id");

                    b.ToTable("member_resource", "backup.model");
                });

            // Method details for one backup member resource: Name and the Collectable and Static
            // flags.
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

                    // Unique: a member resource has at most one method resource.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method_resource", "backup.model");
                });

            // Predicate details (Name and Type) for one backup member resource.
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

                    // Unique: at most one predicate resource per member resource.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("predicate_resource", "backup.model");
                });

            // Backup marker row for a collector RecordEntity.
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

                    // Unique: at most one backup row per collector record.
                    b.HasIndex("record_id")
                        .IsUnique();

                    b.ToTable("record", "backup.model");
                });

            // Backup reference from a member resource to an optional class resource.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Nullable here, whereas collector ReferenceEntity.class_id is required. A
                    // backup reference may therefore leave its target class unset.
                    b.Property<int?>("class_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    // Unique on member_id: one reference resource per member resource.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("reference_resource", "backup.model");
                });

            // Backup referer link between two member resources, with the same shape as the
            // associator. It is stored in schema collector.backup.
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

                    // Unique: a member resource owns at most one referer row, while
                    // referer_member_id below may repeat.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.HasIndex("referer_member_id");

                    b.ToTable("resource.referer", "collector.backup");
                });

            // Keyed item attached to a backup collection. Its Key is plain nvarchar(max), while
            // collector RelativeEntity stores Key as xml.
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

                    // Non-unique: a backup collection may have many relatives.
                    b.HasIndex("collection_id");

                    b.ToTable("relative", "backup.model");
                });

            // Backup marker row for a collector TaskEntity.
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

                    // Unique: at most one backup row per collector task.
                    b.HasIndex("task_id")
                        .IsUnique();

                    b.ToTable("task", "backup.model");
                });

            // Backup task described as a resource. It is the target side of the link table
            // resource.collection.set.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Non-nullable, so a plain unique index with no filter suffices: every task
                    // resource names exactly one ResourceEntity, and no two share one.
                    b.Property<int>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique();

                    b.ToTable("task_resource", "backup.model");
                });

            // Queue entry holding one usn value. Its key is bigint identity, giving a far larger
            // range than the int keys elsewhere.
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

                    // Nullable, so queue entries may exist without an incremental state. The
                    // non-unique index lets one state own many entries.
                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("usn", "backup.model");
                });

            // Collector argument of a method. It has the same columns as the backup argument
            // resource, stored in collector.argument.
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

            // Collector link between two members, with the same shape and unique rule as the
            // backup associator resource: the owning member_id is unique and associator_member_id
            // may repeat.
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

            // Collector class definition. It has no foreign keys itself, and members, collections,
            // relatives and the backup class row all point at it.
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

                    // Origin is a nullable uniqueidentifier, so null is a valid stored value,
                    // unlike Uid, which must always hold a Guid.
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

            // Collector collection. It must belong to one class and one task, and may have its own
            // log.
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

                    // Same default as the backup collection resource: inserting with Remove left
                    // null stores true, and an explicit false stays false.
                    b.Property<bool?>("Remove")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true)
                        .HasColumnName("remove");

                    b.Property<long?>("Round")
                        .HasColumnType("bigint")
                        .HasColumnName("round");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    // class_id and task_id are non-nullable, so a collection cannot be saved
                    // without both parents.
                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.Property<int>("task_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    // Filtered unique index on log_id: a log is used by at most one collection,
                    // and collections without a log are unrestricted.
                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("task_id");

                    b.ToTable("collection", "collector");
                });

            // Named component with an optional log and an optional property set.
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

                    // Two filtered unique indexes make both links one-to-one: a log or property
                    // set is attached to at most one component, and NULLs are allowed freely.
                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("set_id")
                        .IsUnique()
                        .HasFilter("[set_id] IS NOT NULL");

                    b.ToTable("component", "collector");
                });

            // Concurrency group with a Grade int and identity Guids. Tasks point at it through
            // their concurrency_group column.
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

                    // The table name concurrency.group contains a dot and is stored as
                    // [collector].[concurrency.group].
                    b.ToTable("concurrency.group", "collector");
                });

            // The resource form of a concurrency group: Grade and Name, plus an optional unique
            // link to a ResourceEntity.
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

                    // Unlike the other resource tables, this one is in schema collector, as table
                    // resource.concurrency.group.
                    b.ToTable("resource.concurrency.group", "collector");
                });

            // Timestamped entry of a log. Time has the datetime range and about 3 ms rounding
            // described for the historical window.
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

                    // Nullable and non-unique: a log holds many entries, and an entry may exist
                    // without a log.
                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("log_id");

                    b.ToTable("entry", "collector");
                });

            // Collection-bound key stored as xml, with a bigint identity key.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    // An xml column accepts only well-formed XML; SQL Server rejects an insert
                    // whose Key text does not parse. A null Key is allowed.
                    b.Property<string>("Key")
                        .HasColumnType("xml")
                        .HasColumnName("key");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("eraser", "collector");
                });

            // Host with a Name and Uid. Tasks require one through host_id.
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

            // Log holding only a Name. Entries, and at most one each of collection, component and
            // task, point at it.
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

            // Collector member of a class. Method, predicate, reference, referer and associator
            // rows hang off it one-to-one.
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

                    // Required foreign key to the owning class, with many members per class.
                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.ToTable("member", "collector");
                });

            // Method details of one collector member, and the parent of its arguments.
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

                    // Unique: one method per member.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method", "collector");
                });

            // Patch with a Uid and xml Details. It has no relationships in this model.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PatchEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Details must be well-formed XML or null; other text is rejected by SQL
                    // Server on insert.
                    b.Property<string>("Details")
                        .HasColumnType("xml")
                        .HasColumnName("details");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("patch", "collector");
                });

            // Predicate details of one collector member.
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

            // One property inside a property set, with its type, access flags and two optional
            // value links.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // This table names its array flag column is_array, while member tables use
                    // array. Raw SQL must use the name of the table at hand.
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

                    // default_value_id and value_id are both optional links into collector.value,
                    // and neither index is unique. The same value row may therefore be referenced
                    // by several properties, or as both default and current value of one.
                    b.Property<int?>("default_value_id")
                        .HasColumnType("int");

                    // Required: each property belongs to exactly one property set.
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

            // A property set stores only its identity key. Its contents are the properties and at
            // most one component that point at it.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.HasKey("Id");

                    // Stored as [collector].[property.set].
                    b.ToTable("property.set", "collector");
                });

            // Key/value pair belonging to a collection.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // IsUnicode(false) with varchar(max) stores single-byte text in the column's
                    // code page. Characters the code page cannot represent are converted, often to
                    // '?', so data outside it is not kept exactly.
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

                    // Non-unique: a collection has many records.
                    b.HasIndex("collection_id");

                    b.ToTable("record", "collector");
                });

            // Collector reference from a member to a required class.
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

                    // Unique on member_id: one reference per member, while many references may
                    // target the same class.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("reference", "collector");
                });

            // Collector referer link between two members. member_id is unique and
            // referer_member_id may repeat, like the associator.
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

            // Collector relative: an Event int and an xml Key, tied to a required class and an
            // optional collection, with a bigint identity key.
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

                    // Key must be well-formed XML or null.
                    b.Property<string>("Key")
                        .HasColumnType("xml")
                        .HasColumnName("key");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    // Nullable: a relative can belong to a class without belonging to any
                    // collection.
                    b.Property<int?>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("collection_id");

                    b.ToTable("relative", "collector");
                });

            // Resource with an xml Body, Name, Uid and a nullable int Version. Six different
            // one-to-one dependents may each point at one resource.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Body must be well-formed XML or null.
                    b.Property<string>("Body")
                        .HasColumnType("xml")
                        .HasColumnName("body");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    // Nullable int, so a resource may have no version number; string versions
                    // elsewhere need conversion to be stored here.
                    b.Property<int?>("Version")
                        .HasColumnType("int")
                        .HasColumnName("version");

                    b.HasKey("Id");

                    b.ToTable("resource", "collector");
                });

            // Collector task: it must have a host and user, may belong to a concurrency group, may
            // have its own log, and is the parent of collections.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Property ConcurrencyGroupId is stored in column concurrency_group. The
                    // relationship below refers to the property name, not the column name.
                    b.Property<int?>("ConcurrencyGroupId")
                        .HasColumnType("int")
                        .HasColumnName("concurrency_group");

                    b.Property<Guid?>("Origin")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("origin");

                    // Temporary is a non-nullable bit, so every task stores an explicit flag.
                    b.Property<bool>("Temporary")
                        .HasColumnType("bit")
                        .HasColumnName("temporary");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    // host_id and user_id are non-nullable, so a task cannot be saved without
                    // both.
                    b.Property<int>("host_id")
                        .HasColumnType("int");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.Property<int>("user_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Plain index on the group column: many tasks may share one concurrency group.
                    b.HasIndex("ConcurrencyGroupId");

                    b.HasIndex("host_id");

                    // Filtered unique index: a log belongs to at most one task, and tasks without
                    // a log are unrestricted.
                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("user_id");

                    b.ToTable("task", "collector");
                });

            // User with Name, Password and Uid; tasks require one. The mapping applies no
            // conversion to Password, so the column holds exactly the string the entity carries.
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

            // Typed payload of a ValueEntity. Id is neither identity nor value-generated because
            // it is also the foreign key to collector.value. For example, a value row that
            // receives Id 7 has its bool stored in value.Bool with Id 7.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    b.Property<bool>("Value")
                        .HasColumnType("bit")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    // One side table per payload type: value.Bool, value.DateTime, value.Guid,
                    // value.Int, value.Long and value.String, all in collector.
                    b.ToTable("value.Bool", "collector");
                });

            // DateTime payload, keyed by its value row's Id. It is stored as datetime, so the 1753
            // lower bound and about 3 ms rounding apply.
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

            // Base value row: an identity Id and a Type int. Its Id is the key shared with
            // whichever typed side table holds the payload.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // No constraint in this mapping ties Type to the side table that holds a row.
                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    b.HasKey("Id");

                    b.ToTable("value", "collector");
                });

            // Guid payload keyed by the value row's Id.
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

            // int payload keyed by the value row's Id.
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

            // long payload stored as bigint, keyed by the value row's Id, which stays an int.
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

            // String payload as nvarchar(max), keyed by the value row's Id. A null Value is
            // allowed.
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

            // The second pass starts here: dependents declare their relationships, reopening
            // entity types already defined above rather than creating new ones. Both sides of the
            // link table use NoAction, so the database refuses to delete a collection resource or
            // task resource while a link row still names it. Link rows must be removed first.
            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    // The null navigation name means the link entity has no navigation property of
                    // its own; it only carries the two foreign keys.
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

            // Required many-to-one with cascade: deleting a backup method resource deletes all its
            // argument resources in the same statement.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "MethodResource")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Binds the relationship to the MethodResource property on the argument type
                    // so EF can load and fix it up.
                    b.Navigation("MethodResource");
                });

            // Two relationships from this table to BackupMemberResourceEntity. Only
            // associator_member_id cascades; the owning member_id is NoAction, since SQL Server
            // rejects a table that has two cascading paths from the same parent table. Deleting
            // member resource M therefore removes associator rows that point at M, but is refused
            // while M still owns an associator row.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
                {
                    // WithMany() with no name: member resources have no collection listing the
                    // associator rows that target them.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "AssociatorMemberResource")
                        .WithMany()
                        .HasForeignKey("associator_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // WithOne("Associator") pairs with the unique member_id index to make this
                    // one-to-one.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Associator")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("AssociatorMemberResource");

                    b.Navigation("MemberResource");
                });

            // Cascade from collector class: deleting a ClassEntity deletes its backup class row.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithOne("BackupClass")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", "class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            // Optional, yet cascading: deleting a ResourceEntity deletes the class resource linked
            // to it. Rows with a NULL resource_id are untouched, and without IsRequired the row
            // may stay unlinked.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupClassResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Resource");
                });

            // Cascade from collector collection to its backup collection row. The cascade
            // continues from that row to its filter, incremental state and backup relatives below.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithOne("BackupCollection")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            // The class resource link is NoAction: deleting a class resource is refused while any
            // collection resource still names it.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    // Filter and incremental links record no OnDelete, so EF's default for an
                    // optional relationship applies. No database cascade is created, and deleting
                    // the principal is refused while rows still reference it.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "FilterResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("filter_id");

                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "IncrementalResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("incremental_id");

                    // Optional one-to-one with a resource, enforced by the filtered unique index
                    // on resource_id.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupCollectionResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", "resource_id");

                    b.Navigation("ClassResource");

                    b.Navigation("FilterResource");

                    b.Navigation("IncrementalResource");

                    b.Navigation("Resource");
                });

            // Required one-to-one with cascade: removing a backup collection removes its filter.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Filter")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            // Optional one-to-one with a resource and no recorded delete rule, so a referenced
            // resource cannot be deleted while this filter resource still points at it.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupFilterResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            // Required one-to-one with the incremental state, with cascade: deleting the state
            // removes its historical window.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithOne("Historical")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", "incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The member link is optional and NoAction: deleting a backup member is
                    // refused while a historical window still names it.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "Member")
                        .WithMany("Historicals")
                        .HasForeignKey("member_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    b.Navigation("Incremental");

                    b.Navigation("Member");
                });

            // Cascade chain: deleting a collector collection removes its backup collection, which
            // removes this incremental state. That in turn removes its iterations, its historical
            // window and its usn queue entries.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Incremental")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            // Optional one-to-one with a resource and no recorded delete rule, so the resource
            // cannot be deleted while linked here.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupIncrementalResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            // Required many-to-one with cascade: iterations disappear with their incremental
            // state.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("Iterations")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Incremental");
                });

            // Cascade from collector member to its backup member row. Historical windows naming
            // that backup member then block the delete, because their link is NoAction.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("BackupMember")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            // Required, with cascade. Deleting a class resource removes its member resources, and
            // from each of those the method, predicate and reference resources and the method's
            // arguments. Associator and referer rows whose owning member_id is removed are still
            // subject to their NoAction rule.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("MemberResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ClassResource");
                });

            // Required one-to-one: a method resource cannot exist without its member resource and
            // is deleted with it.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            // Required one-to-one with cascade, matching the method resource.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            // Cascade from collector record to its backup row.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.RecordEntity", "Record")
                        .WithOne("BackupRecord")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", "record_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Record");
                });

            // The class resource link is optional with no recorded delete rule, so a class
            // resource named here cannot be deleted until the reference is cleared or removed.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany()
                        .HasForeignKey("class_id");

                    // The owning member link cascades, so deleting a member resource removes its
                    // reference resource.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Reference")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ClassResource");

                    b.Navigation("MemberResource");
                });

            // The owning member_id is NoAction and the pointed-to referer_member_id cascades, the
            // same split as the associator, for the same two-path reason.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRefererResourceEntity", b =>
                {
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

            // Required many-to-one with cascade: backup relatives are removed with their backup
            // collection.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRelativeEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            // Cascade from collector task to its backup task row.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.TaskEntity", "Task")
                        .WithOne("BackupTask")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", "task_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Task");
                });

            // Required one-to-one with cascade: deleting a resource removes its backup task
            // resource. The link rows in resource.collection.set are NoAction and must be gone
            // first, or the delete is refused.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupTaskResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Resource");
                });

            // Optional, but cascading: entries linked to an incremental state are deleted with it,
            // and entries with a NULL incremental_id stay.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("UsnQueue")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Incremental");
                });

            // Required many-to-one with cascade: a method's arguments are deleted with it.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MethodEntity", "Method")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Method");
                });

            // The same split as the backup associator: the pointed-to member cascades, and the
            // owning member is NoAction.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
                {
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

            // Class and task links are both required and both cascade, so deleting either parent
            // removes the collection. That cascade continues to its records, erasers and backup
            // collection row.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Collections")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional one-to-one with a log and no recorded delete rule: deleting a log
                    // is refused while a collection still points at it.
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

            // Both links are optional one-to-one with no recorded delete rule, so neither the log
            // nor the property set can be deleted while this component names it.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ComponentEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Component")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ComponentEntity", "log_id");

                    b.HasOne("MelneRio.Collector.EF.Full.PropertySetEntity", "PropertySet")
                        .WithOne("Component")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ComponentEntity", "set_id");

                    b.Navigation("Log");

                    b.Navigation("PropertySet");
                });

            // Optional, but cascading: deleting a resource removes the concurrency group resource
            // linked to it.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ConcurrencyGroupResourceEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("ConcurrencyGroupResource")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ConcurrencyGroupResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Resource");
                });

            // Optional, but cascading: deleting a log deletes its entries, while entries with no
            // log stay.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithMany("Entries")
                        .HasForeignKey("log_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Log");
                });

            // Required, with cascade and no inverse navigation: erasers are removed with their
            // collection but cannot be reached from it through a navigation.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany()
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            // Required, with cascade. Deleting a class removes its members and, through them,
            // their methods, arguments and predicates. Rows owning a member through a NoAction
            // link are still checked.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Members")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            // Required one-to-one with cascade: a method goes with its member.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.EF.Full.MethodEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            // Required one-to-one with cascade: a predicate goes with its member.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.EF.Full.PredicateEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            // Both value links are optional with no recorded delete rule, so a value row cannot be
            // deleted while any property uses it as default or current value. SQL Server would in
            // any case reject two cascading paths from collector.value into this table.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "DefaultValueEntity")
                        .WithMany()
                        .HasForeignKey("default_value_id");

                    // Required, with cascade: deleting a property set deletes its properties.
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

            // Required, with cascade: records go with their collection, and each record's backup
            // row follows through its own cascade.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany("Records")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            // Here the class link cascades and the owning member link is NoAction, the reverse of
            // the backup reference resource. Deleting a class removes references to it, and
            // deleting a member is refused while it owns a reference.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ReferenceEntity", b =>
                {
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

            // The same split as the collector associator: member_id NoAction, referer_member_id
            // cascade.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RefererEntity", b =>
                {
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

            // Required and NoAction: a class cannot be deleted while any relative names it, even
            // though its collections and members cascade. The collection link is optional with no
            // recorded delete rule, so it blocks the collection's delete in the same way.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RelativeEntity", b =>
                {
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

            // Host and user links are required and cascade. Deleting a user removes their tasks,
            // then each task's collections, records and backup rows. The concurrency group and log
            // links are optional with no recorded delete rule, so a group or log in use by a task
            // cannot be deleted.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    // The foreign key is the ConcurrencyGroupId property, stored in column
                    // concurrency_group. The inverse collection on the group is named Task.
                    b.HasOne("MelneRio.Collector.EF.Full.ConcurrencyGroupEntity", "ConcurrencyGroup")
                        .WithMany("Task")
                        .HasForeignKey("ConcurrencyGroupId");

                    b.HasOne("MelneRio.Collector.EF.Full.HostEntity", "Host")
                        .WithMany("Tasks")
                        .HasForeignKey("host_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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

            // One-to-one sharing the primary key: the side table's Id is its foreign key. The
            // typed row must carry the Id of an existing value row, and is deleted by cascade with
            // that value row. The same pattern repeats for each payload type below.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Bool")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueBoolEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("DateTime")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueDateTimeEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueGuidEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Guid")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueGuidEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueIntEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Int")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueIntEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueLongEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Long")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueLongEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueStringEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("String")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueStringEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            // Third pass: principal-side navigations, declared once every relationship exists, so
            // each name binds to the inverse side of a relationship configured above.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");

                    b.Navigation("MemberResources");
                });

            // Filter and Incremental are single references, since their foreign keys are unique,
            // and Relatives is a collection.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    b.Navigation("Filter");

                    b.Navigation("Incremental");

                    b.Navigation("Relatives");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");
                });

            // Historical is a single reference because incremental_id is unique in the historical
            // table; Iterations and UsnQueue are collections.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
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

            // All five are single references, one per unique member_id index in the associator,
            // method, predicate, reference and referer resource tables.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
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

            // BackupClass is a single reference through the unique class_id index; Collections,
            // Members and Relatives are collections.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ClassEntity", b =>
                {
                    b.Navigation("BackupClass");

                    b.Navigation("Collections");

                    b.Navigation("Members");

                    b.Navigation("Relatives");
                });

            // BackupCollection is a single reference; Records and Relatives are collections.
            // Erasers have no navigation here.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
                    b.Navigation("BackupCollection");

                    b.Navigation("Records");

                    b.Navigation("Relatives");
                });

            // Despite its singular name, Task is the collection of tasks in this group.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ConcurrencyGroupEntity", b =>
                {
                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.HostEntity", b =>
                {
                    b.Navigation("Tasks");
                });

            // Collection, Component and Task are single references, each backed by its own
            // filtered unique log_id index. Those indexes are separate, so the schema does not
            // stop one log from being used by a collection, a component and a task at once.
            // Entries is a collection.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
                {
                    b.Navigation("Collection");

                    b.Navigation("Component");

                    b.Navigation("Entries");

                    b.Navigation("Task");
                });

            // Six single references, each resting on a unique member_id index in its own table.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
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

            // Component is a single reference through the unique set_id index; Properties is a
            // collection.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    b.Navigation("Component");

                    b.Navigation("Properties");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Navigation("BackupRecord");
                });

            // Six single references, one per resource_id index in its own table. Each is unique
            // per table only, so one resource can be linked from several of these tables at once.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    b.Navigation("BackupClassResource");

                    b.Navigation("BackupCollectionResource");

                    b.Navigation("BackupFilterResource");

                    b.Navigation("BackupIncrementalResource");

                    b.Navigation("BackupTaskResource");

                    b.Navigation("ConcurrencyGroupResource");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    b.Navigation("BackupTask");

                    b.Navigation("Collections");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.UserEntity", b =>
                {
                    b.Navigation("Tasks");
                });

            // Each payload navigation is a separate one-to-one, so nothing in this mapping stops a
            // value row from having rows in several typed tables.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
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
