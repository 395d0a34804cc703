/*
 * Describes to EF Core, by string-named entity types, the SQL Server schema that the Init
 * migration targets: each entity's columns, keys, indexes and tables, then the foreign keys
 * between them. Main collector entities sit in the collector schema, and their backup counterparts
 * sit mostly in backup.model. Most backup rows are tied one-to-one to a main row or to a
 * ResourceEntity row by a unique index on the foreign key. The method runs in three passes. First
 * it declares scalar columns, key, indexes and table per entity, then each relationship with its
 * delete behavior, then the principal-side navigations those relationships created. Navigation
 * calls must come after the relationship that defines them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    public partial class Init : Migration
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
        // Every ToTable call below passes its own schema, so the collector default only applies to
        // a table that no call names. The identifier-length annotation tells EF to shorten the
        // index and constraint names it derives, such as IX_collection_resource_incremental_id, so
        // they fit SQL Server's 128-character limit.
        modelBuilder
            .HasDefaultSchema("collector")
            .HasAnnotation("ProductVersion", "7.0.4")
            .HasAnnotation("Relational:MaxIdentifierLength", 128);

        // Makes IDENTITY the model-wide value-generation strategy for integer keys. Each Id below
        // also calls UseIdentityColumn itself, so removing this line alone would not change those
        // columns. With no seed or increment given, SQL Server numbers new rows 1, 2, 3 and so on.
        modelBuilder.UseIdentityColumns();

        // Most entity blocks in this first pass follow one pattern. An int Id is filled by the
        // database, scalar columns get explicit lower-case names, and foreign-key columns keep the
        // property name as column name. Key, indexes and table come last. This one maps a backup
        // argument and has exactly the columns of ArgumentEntity further down.
        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
        {
// With ValueGeneratedOnAdd, EF leaves Id out of the INSERT while it holds the CLR default 0. After
// SaveChanges it reads back the identity value the server assigned, so code must not rely on Id
// before the save.
b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasColumnName("id");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

            // A bool maps to bit NOT NULL because it cannot be null. EF brackets every identifier
            // it writes, so columns named in, out or key need no special handling despite being
            // SQL keywords.
            b.Property<bool>("IsArray")
                .HasColumnType("bit")
                .HasColumnName("array");

            b.Property<bool>("IsIn")
                .HasColumnType("bit")
                .HasColumnName("in");

            b.Property<bool>("IsOut")
                .HasColumnType("bit")
                .HasColumnName("out");

            // An int? makes meta a nullable column. Name is a string with no IsRequired, so it is
            // nullable as well, like every nvarchar(max) string in this model.
            b.Property<int?>("Meta")
                .HasColumnType("int")
                .HasColumnName("meta");

            b.Property<string>("Name")
                .HasColumnType("nvarchar(max)")
                .HasColumnName("name");

            b.Property<int>("Type")
                .HasColumnType("int")
                .HasColumnName("type");

            // With no HasColumnName, the column is named method_id too. It is the foreign key to
            // BackupMethodResourceEntity set up in the relationship pass, and the non-unique index
            // below lets one method own many arguments.
            b.Property<int>("method_id")
                .HasColumnType("int");

            b.HasKey("Id");

            b.HasIndex(new[] { "method_id" });

            // The second argument is the schema, so the table is
            // [backup.model].[argument_resource]. The dot is part of the schema name and stays
            // inside the brackets, so it does not split into two names.
            b.ToTable("argument_resource", "backup.model");
        });

        // Links one backup member resource to another. member_id is uniquely indexed, so each
        // member resource has at most one associator row, while associator_member_id may repeat
        // across rows.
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

            b.HasIndex(new[] { "associator_member_id" });

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            // Like the backup referer table and unlike the other backup tables, this one goes to
            // schema collector.backup under the dotted name resource.associator. Both are single
            // bracketed identifiers, so raw SQL must write
            // [collector.backup].[resource.associator].
            b.ToTable("resource.associator", "collector.backup");
        });

        // Backup state kept beside a ClassEntity row. class_id is required and uniquely indexed,
        // which makes this a one-to-one extension with at most one backup row per class.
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

            // SQL Server cannot use an nvarchar(max) column as an index key. Related, Table and
            // the other free-text columns therefore cannot gain a plain index without a type
            // change.
            b.Property<string>("Related")
                .HasColumnType("nvarchar(max)")
                .HasColumnName("related");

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

            b.HasIndex(new[] { "class_id" })
                .IsUnique();

            b.ToTable("class", "backup.model");
        });

        // Combines ClassEntity's columns (Name, Singleton, Uid, Version) with BackupClassEntity's
        // (Bounded, Countable, Namespace, Related, Table, Tombstone, Update) in one row. The row
        // is keyed to an optional ResourceEntity.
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

            // A Guid maps to uniqueidentifier NOT NULL. No value generation is configured for Uid,
            // so the row stores whatever value the entity holds when saved.
            b.Property<Guid>("Uid")
                .HasColumnType("uniqueidentifier")
                .HasColumnName("uid");

            b.Property<bool>("Update")
                .HasColumnType("bit")
                .HasColumnName("update");

            b.Property<string>("Version")
                .HasColumnType("nvarchar(max)")
                .HasColumnName("version");

            // The nullable resource_id lets a class resource row exist with no ResourceEntity
            // behind it.
            b.Property<int?>("resource_id")
                .HasColumnType("int");

            b.HasKey("Id");

            // The filter limits the uniqueness rule to non-null values. Without it, SQL Server
            // would treat NULL as a value and allow only one row with no resource. With it, two
            // rows with resource_id 5 are rejected, while any number of rows with NULL are
            // accepted.
            b.HasIndex(new[] { "resource_id" })
                .IsUnique()
                .HasFilter("[resource_id] IS NOT NULL");

            b.ToTable("class_resource", "backup.model");
        });

        // Marks a CollectionEntity as backed up, one row per collection through the unique
        // collection_id. It is also the parent that backup filter, incremental and relative rows
        // hang from.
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

            b.HasIndex(new[] { "collection_id" })
                .IsUnique();

            b.ToTable("collection", "backup.model");
        });

        // Backup description of a collection held as a resource. It points optionally at a class
        // resource, a filter resource and an incremental resource, and at most one row exists per
        // ResourceEntity. class_id, filter_id, incremental_id and task_id get plain indexes, so
        // many rows may share those values.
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

            // Filled, Fracture and Name repeat the columns of the same names on CollectionEntity.
            // Fracture is a nullable bigint, so it stays NULL until set.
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

            b.Property<int?>("task_id")
                .HasColumnType("int");

            b.HasKey("Id");

            b.HasIndex(new[] { "class_id" });

            b.HasIndex(new[] { "filter_id" });

            b.HasIndex(new[] { "incremental_id" });

            b.HasIndex(new[] { "resource_id" })
                .IsUnique()
                .HasFilter("[resource_id] IS NOT NULL");

            b.HasIndex(new[] { "task_id" });

            b.ToTable("collection_resource", "backup.model");
        });

        // Filter settings of a backed-up collection. collection_id is required and unique, so each
        // BackupCollectionEntity has at most one filter.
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

            b.HasIndex(new[] { "collection_id" })
                .IsUnique();

            b.ToTable("filter", "backup.model");
        });

        // Filter settings stored per resource. It has the same Explicit and Type columns as
        // BackupFilterEntity and the same optional, NULL-filtered unique resource_id as the other
        // resource-backed rows.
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

            b.HasIndex(new[] { "resource_id" })
                .IsUnique()
                .HasFilter("[resource_id] IS NOT NULL");

            b.ToTable("filter_resource", "backup.model");
        });

        // Time window whose bounds are SQL datetime. That type starts at 1753-01-01 and keeps
        // about a three-hundredth of a second, so saving DateTime.MinValue fails with a range
        // error and finer fractions are rounded.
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

            // incremental_id is required and unique, so each BackupIncrementalEntity has at most
            // one historical window. member_id is optional and may repeat.
            b.Property<int>("incremental_id")
                .HasColumnType("int");

            b.Property<int?>("member_id")
                .HasColumnType("int");

            b.HasKey("Id");

            b.HasIndex(new[] { "incremental_id" })
                .IsUnique();

            b.HasIndex(new[] { "member_id" });

            b.ToTable("historical", "backup.model");
        });

        // Incremental state of a backed-up collection, at most one per BackupCollectionEntity
        // through the unique collection_id. LowerUsn and Usn are nullable bigints.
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

            b.HasIndex(new[] { "collection_id" })
                .IsUnique();

            b.ToTable("incremental", "backup.model");
        });

        // Incremental settings stored per resource. Accumulated and Operative are required ints,
        // while Increment and Initial are nullable free text.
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

            b.HasIndex(new[] { "resource_id" })
                .IsUnique()
                .HasFilter("[resource_id] IS NOT NULL");

            b.ToTable("incremental_resource", "backup.model");
        });

        // Iteration ranges as bigint pairs rather than dates. The plain index on incremental_id
        // lets one incremental own many iterations.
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

            b.HasIndex(new[] { "incremental_id" });

            b.ToTable("iteration", "backup.model");
        });

        // Marks a MemberEntity as backed up, at most one row per member through the unique
        // member_id. It is also the parent of BackupHistoricalEntity rows through their optional
        // member_id.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("member", "backup.model");
        });

        // Backup copy of a member description with exactly MemberEntity's columns. It is tied
        // through class_id to its BackupClassResourceEntity, and the plain index lets one class
        // resource own many member resources.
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

            b.Property<int>("class_id")
                .HasColumnType("int");

            b.HasKey("Id");

            b.HasIndex(new[] { "class_id" });

            b.ToTable("member_resource", "backup.model");
        });

        // Backup method description, at most one per member resource because member_id is unique.
        // Its arguments are BackupArgumentResourceEntity rows.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("method_resource", "backup.model");
        });

        // Backup predicate with a Name and an int Type, likewise at most one per member resource.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("predicate_resource", "backup.model");
        });

        // Marks a RecordEntity as backed up. record_id is required and unique, so a record has at
        // most one backup row.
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

            b.HasIndex(new[] { "record_id" })
                .IsUnique();

            b.ToTable("record", "backup.model");
        });

        // Reference from a backup member resource to a class resource. There is at most one per
        // member resource through the unique member_id, while the optional class_id may be NULL or
        // repeat.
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

            b.HasIndex(new[] { "class_id" });

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("reference_resource", "backup.model");
        });

        // Same shape as the backup associator table, but for referers. member_id is unique and
        // referer_member_id may repeat, both pointing to member resources, and the table likewise
        // goes into schema collector.backup under a dotted name.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.HasIndex(new[] { "referer_member_id" });

            b.ToTable("resource.referer", "collector.backup");
        });

        // Key strings attached to a backed-up collection. The plain collection_id index lets one
        // backup collection own many relatives, and Key here is nvarchar(max) while RelativeEntity
        // stores its Key as xml.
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

            b.HasIndex(new[] { "collection_id" });

            b.ToTable("relative", "backup.model");
        });

        // Marks a TaskEntity as backed up, at most one row per task through the unique task_id.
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

            b.HasIndex(new[] { "task_id" })
                .IsUnique();

            b.ToTable("task", "backup.model");
        });

        // Backup task row held as a resource. Here resource_id is a required int, unlike the
        // nullable resource_id of the other resource-backed rows, so its unique index needs no
        // NULL filter.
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

            b.HasIndex(new[] { "resource_id" })
                .IsUnique();

            b.ToTable("task_resource", "backup.model");
        });

        // The only backup entity with a bigint identity key. Each row holds one Usn value for an
        // optional incremental, and the plain index lets one incremental hold many of them.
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

            b.HasIndex(new[] { "incremental_id" });

            b.ToTable("usn", "backup.model");
        });

        // Main collector entities start here, all in schema collector. An argument belongs to
        // exactly one method through the required method_id.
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

            b.HasIndex(new[] { "method_id" });

            b.ToTable("argument", "collector");
        });

        // Same shape as the backup associator table. Each member has at most one associator row,
        // which names another member in associator_member_id.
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

            b.HasIndex(new[] { "associator_member_id" });

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("associator", "collector");
        });

        // The class row declares no foreign keys of its own. Members, collections, relatives,
        // references and the backup class row all point to it instead.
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

        // A collection belongs to one class and one task; both keys are required and may repeat.
        // log_id is optional, and the filtered unique index ties at most one collection to a given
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

            b.HasIndex(new[] { "class_id" });

            b.HasIndex(new[] { "log_id" })
                .IsUnique()
                .HasFilter("[log_id] IS NOT NULL");

            b.HasIndex(new[] { "task_id" });

            b.ToTable("collection", "collector");
        });

        // Component with an optional one-to-one log, using the same NULL-filtered unique index as
        // collection and task.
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

            b.HasKey("Id");

            b.HasIndex(new[] { "log_id" })
                .IsUnique()
                .HasFilter("[log_id] IS NOT NULL");

            b.ToTable("component", "collector");
        });

        // Timestamped entry. The optional log_id has a plain index, so one log holds many entries,
        // and Time is datetime with that type's range and rounding.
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

            b.HasIndex(new[] { "log_id" });

            b.ToTable("entry", "collector");
        });

        // Host identified by Name and Uid. Hosts own tasks through TaskEntity.host_id.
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

        // A log carries only a name. Collections, components, tasks and entries refer to a log,
        // and the log row refers to none of them.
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

        // Member of a class. The plain class_id index lets a class have many members, and method,
        // predicate, associator, reference and referer rows each point back at a member
        // one-to-one.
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

            b.HasIndex(new[] { "class_id" });

            b.ToTable("member", "collector");
        });

        // Method description, at most one per member through the unique member_id.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("method", "collector");
        });

        // Predicate description, at most one per member through the unique member_id.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("predicate", "collector");
        });

        // Key and Value are varchar(max) with IsUnicode(false). Text is stored in the column
        // collation's code page, and characters outside it are not kept as written. Column type
        // and IsUnicode agree, so EF also sends parameters as varchar.
        modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
        {
b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasColumnName("id");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

            // Both key and value are non-Unicode, unlike every other string column in the model,
            // which is nvarchar.
            b.Property<string>("Key")
                .HasColumnType("varchar(max)")
                .HasColumnName("key")
                .IsUnicode(false);

            b.Property<string>("Value")
                .HasColumnType("varchar(max)")
                .HasColumnName("value")
                .IsUnicode(false);

            b.Property<int>("collection_id")
                .HasColumnType("int");

            b.HasKey("Id");

            b.HasIndex(new[] { "collection_id" });

            b.ToTable("record", "collector");
        });

        // Member-to-class reference. There is one per member through the unique member_id, and
        // many per class through the plain class_id index.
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

            b.HasIndex(new[] { "class_id" });

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.ToTable("reference", "collector");
        });

        // Referer link between two members, with the same shape as the backup referer table but in
        // schema collector.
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

            b.HasIndex(new[] { "member_id" })
                .IsUnique();

            b.HasIndex(new[] { "referer_member_id" });

            b.ToTable("referer", "collector");
        });

        // Relative with a bigint identity key. Key is an xml column, so SQL Server parses the
        // string on insert and rejects text that is not well-formed XML. An xml value also cannot
        // be compared with = in SQL. class_id is required and collection_id optional.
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

            b.HasIndex(new[] { "class_id" });

            b.HasIndex(new[] { "collection_id" });

            b.ToTable("relative", "collector");
        });

        // A resource carries a name and a uid. The five backup resource tables point to it through
        // resource_id.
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

        // Task run with required host_id and user_id under plain indexes, so hosts and users each
        // own many tasks. It also has an optional log under a NULL-filtered unique index.
        modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
        {
b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasColumnName("id");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

            b.HasIndex(new[] { "host_id" });

            b.HasIndex(new[] { "log_id" })
                .IsUnique()
                .HasFilter("[log_id] IS NOT NULL");

            b.HasIndex(new[] { "user_id" });

            b.ToTable("task", "collector");
        });

        // User row with Name, Password and Uid. Password is nvarchar(max) like the other strings,
        // and nothing here sets a length limit or value conversion for it.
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

        // Second pass: relationships. This entity is named after the two types it joins, and its
        // rows pair a backup collection resource with a backup task resource. Both keys are
        // required and NoAction, so the database rejects deleting either side while a pairing row
        // still names it.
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

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
        {
// Cascade means that deleting a backup method resource deletes its argument rows in the database.
// IsRequired matches the non-nullable method_id declared earlier.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "MethodResource")
                .WithMany("Arguments")
                .HasForeignKey("method_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            // Navigation only configures a navigation that a relationship has already created, and
            // EF throws for an unknown name. Each such call therefore has to follow the HasOne or
            // WithOne that defines it.
            b.Navigation("MethodResource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
        {
// Deleting a member resource cascades to every associator row that names it as the associator.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "AssociatorMemberResource")
                .WithMany()
                .HasForeignKey("associator_member_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            // member_id uses NoAction because two cascading keys from this table to the same
            // member table would give SQL Server two cascade paths, which it refuses. As a result,
            // deleting a member resource that still has its own associator row is rejected until
            // that row is removed.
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
// Deleting a ClassEntity deletes its BackupClassEntity row. WithOne gives ClassEntity a
// BackupClass navigation that is null when no backup row exists.
b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                .WithOne("BackupClass")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", "class_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Class");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
        {
// An optional one-to-one that still cascades. Deleting a resource deletes the class resource
// pointing at it, while rows whose resource_id is NULL are untouched.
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
// With class_id optional and NoAction, the database rejects deleting a class resource that
// collection resources still point at, unless their class_id is set to NULL first.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                .WithMany("CollectionResources")
                .HasForeignKey("class_id")
                .OnDelete(DeleteBehavior.NoAction);

            // With no OnDelete, an optional key gets EF's ClientSetNull default. The database
            // constraint is NO ACTION, and EF nulls filter_id only on tracked rows, so untracked
            // rows still block deleting the filter resource.
            b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "FilterResource")
                .WithMany("CollectionResources")
                .HasForeignKey("filter_id");

            // incremental_id gets the same ClientSetNull default as filter_id.
            b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "IncrementalResource")
                .WithMany("CollectionResources")
                .HasForeignKey("incremental_id");

            // resource_id also keeps the default here. Unlike the class resource link, deleting a
            // resource that this row names fails in the database unless resource_id is cleared
            // first.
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
// Deleting a BackupCollectionEntity cascades to its single filter. With the incremental and
// relative links, deleting a CollectionEntity removes its whole backup subtree: backup collection,
// filter, relatives and incremental. Removing the incremental in turn deletes its historical
// window, iterations and usn rows.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                .WithOne("Filter")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", "collection_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Collection");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
        {
// Optional, with the default delete behavior. A resource cannot be deleted in the database while
// this row still points at it, unless EF has nulled resource_id on a tracked row.
b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                .WithOne("BackupFilterResource")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "resource_id");

            b.Navigation("Resource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
        {
// WithOne and the unique incremental_id make this one-to-one, and the window is deleted with its
// incremental.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                .WithOne("Historical")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", "incremental_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            // With member_id set to NoAction, the database rejects deleting a BackupMemberEntity
            // while historicals still refer to it.
            b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "Member")
                .WithMany("Historicals")
                .HasForeignKey("member_id")
                .OnDelete(DeleteBehavior.NoAction);

            b.Navigation("Incremental");

            b.Navigation("Member");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
        {
// At most one incremental per backup collection, deleted with it.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                .WithOne("Incremental")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "collection_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Collection");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
        {
// Optional resource_id with the default behavior, as on the filter resource.
b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                .WithOne("BackupIncrementalResource")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "resource_id");

            b.Navigation("Resource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
        {
// Iterations are many per incremental and are deleted with it.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                .WithMany("Iterations")
                .HasForeignKey("incremental_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Incremental");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
        {
// At most one backup row per member, deleted with the member.
b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                .WithOne("BackupMember")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "member_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Member");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
        {
// Member resources belong to a class resource and are deleted with it. The cascade continues to
// their method, predicate and reference rows, and through the method to its arguments.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                .WithMany("MemberResources")
                .HasForeignKey("class_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("ClassResource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
        {
// The unique member_id and WithOne allow at most one method per member resource, deleted with it.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                .WithOne("Method")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "member_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("MemberResource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
        {
// At most one predicate per member resource, deleted with it.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                .WithOne("Predicate")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", "member_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("MemberResource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
        {
// Deleting a record deletes its backup marker row.
b.HasOne("MelneRio.Collector.EF.Full.RecordEntity", "Record")
                .WithOne("BackupRecord")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", "record_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Record");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
        {
// Optional, with the default behavior and no inverse navigation. A class resource already reaches
// this table through member resource and then reference, both cascading, so a cascade here would
// add a second path that SQL Server refuses.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                .WithMany()
                .HasForeignKey("class_id");

            // The reference row is deleted with its member resource.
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
// As in the associator table, only one of the two keys to member resources cascades. This row's
// own member_id is NoAction, and the referer key cascades.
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
// Relatives are deleted with their backup collection.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                .WithMany("Relatives")
                .HasForeignKey("collection_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Collection");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
        {
// Deleting a task deletes its backup marker row.
b.HasOne("MelneRio.Collector.EF.Full.TaskEntity", "Task")
                .WithOne("BackupTask")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", "task_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Task");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
        {
// A required one-to-one with cascade, so deleting a resource deletes its backup task resource. If
// pairing rows in the join entity still name that task resource, their NoAction key makes the
// database reject the whole delete.
b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                .WithOne("BackupTaskResource")
                .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", "resource_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Resource");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
        {
// An optional key that still cascades. Usn rows of an incremental are deleted with it, and rows
// with a NULL incremental_id are kept.
b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                .WithMany("UsnQueue")
                .HasForeignKey("incremental_id")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Incremental");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
        {
// Arguments are deleted with their method.
b.HasOne("MelneRio.Collector.EF.Full.MethodEntity", "Method")
                .WithMany("Arguments")
                .HasForeignKey("method_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Method");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
        {
// Same arrangement as the backup associator. associator_member_id cascades and member_id is
// NoAction, which keeps a single cascade path from member to associator.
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
// Collections are deleted with their class and with their task. The two cascades start from
// unrelated tables, so SQL Server accepts both.
b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                .WithMany("Collections")
                .HasForeignKey("class_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            // Optional one-to-one log link with the default behavior. Deleting a log that a
            // collection still names is rejected unless EF has nulled log_id on the tracked
            // collection.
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
// A component links to a log and to a property set. Both links are optional one-to-ones with the
// default delete behavior.
b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                .WithOne("Component")
                .HasForeignKey("MelneRio.Collector.EF.Full.ComponentEntity", "log_id");

            b.HasOne("MelneRio.Collector.EF.Full.PropertySetEntity", "PropertySet")
                .WithOne("Component")
                .HasForeignKey("MelneRio.Collector.EF.Full.ComponentEntity", "set_id");

            b.Navigation("Log");

            b.Navigation("PropertySet");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
        {
// log_id is optional but cascades, so deleting a log deletes its entries and leaves entries with a
// NULL log_id.
b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                .WithMany("Entries")
                .HasForeignKey("log_id")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Log");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
        {
// Eraser rows are many per collection, have no navigation back from the collection, and are
// deleted with it.
b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                .WithMany()
                .HasForeignKey("collection_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Collection");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
        {
// Members are deleted with their class. From the member, deletes cascade on to its method,
// predicate and backup member rows. They also reach associator and referer rows that name it as
// the other member.
b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                .WithMany("Members")
                .HasForeignKey("class_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Class");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
        {
// At most one method per member through the unique member_id, deleted with the member.
b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                .WithOne("Method")
                .HasForeignKey("MelneRio.Collector.EF.Full.MethodEntity", "member_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Member");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
        {
// At most one predicate per member, deleted with it.
b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                .WithOne("Predicate")
                .HasForeignKey("MelneRio.Collector.EF.Full.PredicateEntity", "member_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Member");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
        {
// Two separate optional links to ValueEntity, default_value_id and value_id, neither with an
// inverse navigation. Both use ClientSetNull, so the database keeps a value row from being deleted
// while a property points at it.
b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "DefaultValueEntity")
                .WithMany()
                .HasForeignKey("default_value_id");

            // Properties are many per property set and are deleted with it.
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
// Records are deleted with their collection, and their backup markers are deleted with them.
b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                .WithMany("Records")
                .HasForeignKey("collection_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Collection");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.ReferenceEntity", b =>
        {
// class_id cascades and member_id is NoAction. A class already reaches this table through class to
// member to reference, so a cascade on member_id too would make two paths.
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
// Same split as the associator. member_id is NoAction and referer_member_id cascades.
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
// With class_id as NoAction, the database rejects deleting a class that still has relatives.
// collection_id is optional with the default behavior, so the database also blocks deleting a
// collection that relatives name, unless their key is nulled first.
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
            // Tasks are deleted with their host and with their user. The log link is optional and
            // does not cascade.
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

            b.Navigation("Host");

            b.Navigation("Log");

            b.Navigation("User");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
        {
// A shared-key one-to-one: the foreign key is the dependent's own Id. A ValueBoolEntity row has
// the same Id as its ValueEntity, exists at most once per value, and is deleted with it. The five
// blocks that follow use the same pattern for the other value kinds.
b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                .WithOne("Bool")
                .HasForeignKey("MelneRio.Collector.EF.Full.ValueBoolEntity", "Id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("ValueEntity");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
        {
// The date-time value kind shares its Id with its ValueEntity in the same way.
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

        // Third pass: principal-side navigations. Each name here is the inverse created by a
        // WithMany or WithOne above; these calls only configure it, and the relationships
        // themselves are fixed in the second pass.
        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
        {
b.Navigation("CollectionResources");

            b.Navigation("MemberResources");
        });

        modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
        {
// Filter and Incremental are single references from WithOne, and Relatives is a collection.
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
// Historical is a single reference, while Iterations and UsnQueue are collections of rows.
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
// Five one-to-one navigations, each null when the member resource has no row of that kind.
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
// BackupClass is the optional one-to-one backup row, and the other three are collections.
b.Navigation("BackupClass");

            b.Navigation("Collections");

            b.Navigation("Members");

            b.Navigation("Relatives");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
        {
// BackupCollection is a single reference, and Records and Relatives are collections.
b.Navigation("BackupCollection");

            b.Navigation("Records");

            b.Navigation("Relatives");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.HostEntity", b =>
        {
b.Navigation("Tasks");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
        {
// The log is the principal of four relationships. Collection, Component and Task are one-to-one,
// and Entries is a collection.
b.Navigation("Collection");

            b.Navigation("Component");

            b.Navigation("Entries");

            b.Navigation("Task");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
        {
// Five one-to-one inverses of rows keyed by member_id, plus the backup marker. Associator and
// Referer are only the rows naming this member in member_id, not those naming it as the other
// member.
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
// Component is the one-to-one inverse of ComponentEntity.set_id, and Properties the many side of
// PropertyEntity.set_id.
b.Navigation("Component");

            b.Navigation("Properties");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
        {
b.Navigation("BackupRecord");
        });

        // A resource is the principal for five optional one-to-one backup rows.
        // Each is kept at most one per resource by a unique filtered index.
        modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
        {
// On delete, the class and task backup rows cascade with the resource. The collection, filter and
// incremental backup rows keep the default behavior and block the delete instead.
b.Navigation("BackupClassResource");

            b.Navigation("BackupCollectionResource");

            b.Navigation("BackupFilterResource");

            b.Navigation("BackupIncrementalResource");

            b.Navigation("BackupTaskResource");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
        {
// BackupTask is the optional backup marker, and Collections is the task's collection runs.
b.Navigation("BackupTask");

            b.Navigation("Collections");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.UserEntity", b =>
        {
// A user's tasks, deleted with the user through the cascade on user_id.
b.Navigation("Tasks");
        });

        modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
        {
// Each value kind appears at most once per ValueEntity, but nothing in this model stops one value
// from having rows of several kinds at once.
b.Navigation("Bool");

            b.Navigation("DateTime");

            b.Navigation("Guid");

            b.Navigation("Int");

            b.Navigation("Long");

            b.Navigation("String");
        });
        }
    }
}
