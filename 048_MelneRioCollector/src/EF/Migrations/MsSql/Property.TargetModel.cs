/*
 * Describes the SQL Server model that Entity Framework Core should see once the Property migration
 * has been applied: tables, columns, keys, indexes and foreign keys, named through type-name
 * strings rather than CLR types. The method works in three passes over the same modelBuilder. It
 * first declares scalar properties, keys, indexes and tables. It then declares relationships and
 * delete behaviour, and finally names the inverse navigations on principal types. EF merges
 * repeated Entity calls for the same name into one definition, so a table's full shape is spread
 * across these passes. Live tables sit in the collector schema, and a parallel family whose
 * columns mirror them sits mostly in backup.model.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    public partial class Property : Migration
    {
        /// <summary>
        /// EF Core reads this through the migration's TargetModel property. It only builds metadata
        /// and sends no SQL, so edits here change what EF believes the schema to be after this
        /// migration, not the database itself. Because everything is addressed by string names, a
        /// typo in an entity, property or navigation name does not fail to compile. It only shows
        /// up when EF builds or compares the model.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasDefaultSchema("collector")
                .HasAnnotation("ProductVersion", "7.0.4")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY the model-wide default for key values, with seed 1 and increment 1.
            // In a new table the first inserted row gets id 1, the second 2, and so on. The blocks
            // below still call UseIdentityColumn on each identity key individually.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // Backup copy of an argument row: the same seven data columns and the same column
            // names as ArgumentEntity in the collector schema. Here method_id points at
            // BackupMethodResourceEntity instead of MethodEntity.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    // ValueGeneratedOnAdd together with UseIdentityColumn makes id an IDENTITY
                    // column. SQL Server assigns the value on insert and EF reads it back into Id,
                    // so new entities should be added with Id left at 0. SQL Server rejects an
                    // explicit value unless IDENTITY_INSERT is switched on. An int identity stops
                    // at 2,147,483,647, and any insert after that fails.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // The CLR names IsArray, IsIn and IsOut map to the shorter columns array, in
                    // and out. IN is a T-SQL keyword, so hand-written SQL must write [in]; EF
                    // brackets every identifier itself. A bool property has no null state, so
                    // these columns are NOT NULL and a new row that never sets them stores 0.
                    b.Property<bool>("IsArray")
                        .HasColumnType("bit")
                        .HasColumnName("array");

                    b.Property<bool>("IsIn")
                        .HasColumnType("bit")
                        .HasColumnName("in");

                    b.Property<bool>("IsOut")
                        .HasColumnType("bit")
                        .HasColumnName("out");

                    // Meta is an int? and so a nullable column: a stored NULL and a stored 0 are
                    // different values and come back as null and 0.
                    b.Property<int?>("Meta")
                        .HasColumnType("int")
                        .HasColumnName("meta");

                    // Without IsRequired a string property maps to a nullable column, so Name
                    // accepts NULL as well as text of any length. SQL Server cannot use an
                    // nvarchar(max) column as an index key, so this column cannot be indexed as it
                    // stands.
                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    // Type is stored as a plain int. The model places no range or check constraint
                    // on it, so any 32-bit value is accepted.
                    b.Property<int>("Type")
                        .HasColumnType("int")
                        .HasColumnName("type");

                    // method_id has no HasColumnName, so its column keeps the property name
                    // exactly. Its link to BackupMethodResourceEntity is set in the relationship
                    // pass further down, and that link makes the column required.
                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // The index is not unique, so a method resource can own many argument rows. It
                    // also gives the database an index to use when it checks or cascades the
                    // foreign key on method_id.
                    b.HasIndex("method_id");

                    // The dot is part of the schema name, not a separator. Raw SQL must quote the
                    // whole name, as in [backup.model].[argument_resource]. Written without
                    // brackets it would be read as three separate name parts.
                    b.ToTable("argument_resource", "backup.model");
                });

            // Backup counterpart of AssociatorEntity. Each row pairs one member resource
            // (member_id) with another member resource that it associates with
            // (associator_member_id).
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Both foreign keys are non-nullable ints, so every row must name two existing
                    // BackupMemberResourceEntity rows. The relationships and their delete rules
                    // come in the second pass.
                    b.Property<int>("associator_member_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // associator_member_id has a plain index, so one member resource may be the
                    // associator target of any number of rows.
                    b.HasIndex("associator_member_id");

                    // The unique index on member_id allows at most one associator row per member
                    // resource, and this is what lets the relationship below be one-to-one.
                    // Inserting a second row with member_id 7 fails with a duplicate-key error.
                    b.HasIndex("member_id")
                        .IsUnique();

                    // This table lives in schema collector.backup under the name
                    // resource.associator, unlike most backup tables, which use backup.model. Both
                    // dots belong to the names, so raw SQL must write
                    // [collector.backup].[resource.associator].
                    b.ToTable("resource.associator", "collector.backup");
                });

            // Extends a live ClassEntity with extra backup settings. It does not copy the class's
            // Name, Uid or Version; it links to the class through class_id and adds its own flags
            // and strings.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Bounded, Countable, Tombstone and Update are NOT NULL bit columns.
                    // Namespace, Related and Table are nullable nvarchar(max).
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

                    // table and update are T-SQL reserved words. Any SQL written by hand against
                    // this table must bracket them as [table] and [update].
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

                    // The unique index on class_id allows at most one BackupClassEntity per
                    // ClassEntity. A second row with the same class_id is rejected, which is what
                    // makes the link one-to-one.
                    b.HasIndex("class_id")
                        .IsUnique();

                    b.ToTable("class", "backup.model");
                });

            // Holds in one row the columns of ClassEntity (Name, Singleton, Uid, Version) together
            // with those of BackupClassEntity (Bounded, Countable, Namespace, Related, Table,
            // Tombstone, Update). It hangs off a ResourceEntity rather than a ClassEntity. Its
            // member resources and collection resources point back to it.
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

                    // Uid is a non-nullable uniqueidentifier. No index is declared on it here, so
                    // the model does not make Uid unique, and two rows may carry the same Guid.
                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<bool>("Update")
                        .HasColumnType("bit")
                        .HasColumnName("update");

                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("version");

                    // resource_id is nullable, so a class resource may exist without any
                    // ResourceEntity.
                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // SQL Server counts NULL as a key value in a unique index, so a plain unique
                    // index would let only one row have a NULL resource_id. The filter leaves NULL
                    // rows out of the index. As a result, any number of rows may have resource_id
                    // NULL, while two rows with resource_id 5 still clash.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("class_resource", "backup.model");
                });

            // Links one live CollectionEntity to its backup data. The row holds only its own id
            // and collection_id; its Filter, Incremental and Relatives point back to it through
            // their own foreign keys.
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

                    // The unique collection_id allows at most one backup record per live
                    // collection.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("collection", "backup.model");
                });

            // Backup-side collection description carrying Filled, Fracture and Name like
            // CollectionEntity, but without Uid. It has four optional links: to a class resource,
            // a filter resource, an incremental resource and a ResourceEntity. It is paired with
            // task resources through the join entity declared later.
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

                    // Fracture is a nullable bigint, so it can hold any long value or NULL.
                    b.Property<long?>("Fracture")
                        .HasColumnType("bigint")
                        .HasColumnName("fracture");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("name");

                    // All five foreign-key columns here are nullable. A collection resource can
                    // exist with none of them set.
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

                    // Plain indexes let many collection resources share the same class, filter,
                    // incremental or task value.
                    b.HasIndex("class_id");

                    b.HasIndex("filter_id");

                    b.HasIndex("incremental_id");

                    b.HasIndex("task_id");

                    // Filtered unique index, as on the class resource: at most one collection
                    // resource per ResourceEntity, with any number of rows having no resource.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("collection_resource", "backup.model");
                });

            // Filter settings for one backup collection, made up of a free-text Explicit column
            // and an int Type. The unique collection_id below limits a backup collection to a
            // single filter.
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

            // Same two data columns as BackupFilterEntity. Instead of belonging to a backup
            // collection it optionally belongs to a ResourceEntity, and collection resources refer
            // to it through filter_id.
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

                    // At most one filter resource per ResourceEntity; rows with a NULL resource_id
                    // are exempt from the check.
                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("filter_resource", "backup.model");
                });

            // Time range kept for one backup incremental. incremental_id is required and unique,
            // and member_id optionally links a BackupMemberEntity.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // SQL Server datetime covers a narrower range than .NET DateTime and rounds to
                    // increments of about 3 milliseconds. DateTime.MinValue, which is the default
                    // of an unset property, cannot be stored, and a value read back may differ
                    // from the one written by up to a few milliseconds.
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

                    // Unique, so each incremental has at most one historical row.
                    b.HasIndex("incremental_id")
                        .IsUnique();

                    // Plain index: one backup member may be linked from many historical rows.
                    b.HasIndex("member_id");

                    b.ToTable("historical", "backup.model");
                });

            // Incremental state for one backup collection, holding two nullable bigint markers,
            // LowerUsn and Usn. It is the parent of the historical row, the iterations and the
            // queued usn rows.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Both markers are nullable, so NULL is allowed as well as any 64-bit value.
                    // The model does not require LowerUsn to be less than Usn.
                    b.Property<long?>("LowerUsn")
                        .HasColumnType("bigint")
                        .HasColumnName("lower_usn");

                    b.Property<long?>("Usn")
                        .HasColumnType("bigint")
                        .HasColumnName("usn");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Unique collection_id limits each backup collection to one incremental.
                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("incremental", "backup.model");
                });

            // Incremental settings attached optionally to a ResourceEntity. Accumulated and
            // Operative are required ints, and Increment and Initial are nullable text. Collection
            // resources refer to it through incremental_id.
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

            // A single bigint range belonging to an incremental. Both bounds are NOT NULL, and no
            // constraint keeps Lower at or below Upper.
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

                    // Not unique, so an incremental can have any number of iterations.
                    b.HasIndex("incremental_id");

                    b.ToTable("iteration", "backup.model");
                });

            // Links one live MemberEntity to backup data. The unique member_id allows at most one
            // per member. Historical rows point at it through member_id.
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

            // Backup copy of a member row: the same columns and column names as MemberEntity. Its
            // class_id points at BackupClassResourceEntity rather than ClassEntity, and it is the
            // principal for the one-to-one method, predicate, reference, referer and associator
            // resources.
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

                    // key is a T-SQL reserved word, so hand-written SQL must bracket it as [key].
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

                    // Plain index: a class resource can own many member resources.
                    b.HasIndex("class_id");

                    b.ToTable("member_resource", "backup.model");
                });

            // Backup copy of MethodEntity with the same three data columns. The unique member_id
            // makes it one-to-one with a member resource, and argument resources point to it
            // through method_id.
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

            // Backup copy of PredicateEntity: Name and an int Type, one-to-one with a member
            // resource through a unique member_id.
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

            // Links one live RecordEntity to backup data. The unique record_id allows at most one
            // per record.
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

            // Backup copy of ReferenceEntity. Here class_id is int? and nullable, while in
            // ReferenceEntity it is required, so a reference resource may point at no class
            // resource.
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

                    // Unique member_id gives each member resource at most one reference resource.
                    // class_id stays a plain index, so many reference resources may point at the
                    // same class resource.
                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("reference_resource", "backup.model");
                });

            // Backup copy of RefererEntity, pairing a member resource with the member resource
            // that refers to it.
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

                    // Also stored in schema collector.backup; raw SQL needs
                    // [collector.backup].[resource.referer].
                    b.ToTable("resource.referer", "collector.backup");
                });

            // Relative key for one backup collection. Key is nvarchar(max) here, while the live
            // RelativeEntity stores its Key as xml, so the two columns accept different content.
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

                    // Plain index: a backup collection can have many relatives.
                    b.HasIndex("collection_id");

                    b.ToTable("relative", "backup.model");
                });

            // Links one live TaskEntity to backup data. The unique task_id allows at most one per
            // task.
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

            // Ties a ResourceEntity to the task side of the backup model. It is paired with
            // collection resources through the join entity declared later.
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

                    // resource_id is a non-nullable int, so NULLs cannot occur and the unique
                    // index needs no filter. Each ResourceEntity can own at most one task
                    // resource, and every task resource must name one.
                    b.HasIndex("resource_id")
                        .IsUnique();

                    b.ToTable("task_resource", "backup.model");
                });

            // Queued update sequence numbers for an incremental. This key and the RelativeEntity
            // key are the only bigint identities in the model.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    // A bigint identity runs to 9,223,372,036,854,775,807, far beyond the
                    // 2,147,483,647 limit of the int identities used elsewhere.
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    b.Property<long>("Usn")
                        .HasColumnType("bigint")
                        .HasColumnName("usn");

                    // incremental_id is nullable, so a usn row may exist with no incremental. Many
                    // rows may share one incremental, which the plain index allows.
                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("usn", "backup.model");
                });

            // Live argument of a method. The column names array, in and out are the same as in the
            // backup copy, and method_id points at MethodEntity.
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

            // Live pair of members. member_id names the member that has the associator and
            // associator_member_id the member it associates with. As in the backup copy, member_id
            // is unique and associator_member_id is not.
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

            // Live class definition, holding Name, Singleton, a Uid and a Version string. It is
            // the principal for members, collections, relatives, references and the one-to-one
            // BackupClassEntity.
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

                    // The model declares no index on Uid, so uniqueness of class Uids is not
                    // enforced here.
                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("version");

                    b.HasKey("Id");

                    b.ToTable("class", "collector");
                });

            // Live collection owned by both a class and a task. Both foreign keys are required,
            // and log_id optionally attaches one LogEntity.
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

                    b.HasIndex("class_id");

                    // Filtered unique log_id: a log can belong to at most one collection, while
                    // any number of collections can have no log.
                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("task_id");

                    b.ToTable("collection", "collector");
                });

            // A named component that may point at one log and one property set. Each of log_id and
            // set_id is unique when not NULL, so a log or a property set is used by at most one
            // component.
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

            // Timestamped entry of a log. log_id is nullable and not unique, so a log may hold
            // many entries and an entry may belong to no log.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Time uses the same datetime type as the historical bounds, with the same
                    // range and the same rounding to about 3 ms.
                    b.Property<DateTime>("Time")
                        .HasColumnType("datetime")
                        .HasColumnName("time");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("log_id");

                    b.ToTable("entry", "collector");
                });

            // Host with a Name and a Uid. Tasks point at it through a required host_id.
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

            // Log with only an id and a Name. Collections, components and tasks refer to it
            // one-to-one, and entries refer to it many-to-one.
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

            // Live member of a class: the same columns as the backup member resource, including
            // the reserved word key, with class_id required.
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

            // Live method of a member. The unique member_id allows at most one method per member,
            // and arguments point to it.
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

            // Patch identified by a Uid, with its Details stored in an xml column.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PatchEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // In an xml column SQL Server parses the text on insert, so a string that is
                    // not well-formed XML is rejected. The server also stores the parsed form and
                    // does not keep the exact original text, such as whitespace or attribute
                    // quoting.
                    b.Property<string>("Details")
                        .HasColumnType("xml")
                        .HasColumnName("details");

                    b.Property<Guid>("Uid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("uid");

                    b.HasKey("Id");

                    b.ToTable("patch", "collector");
                });

            // Live predicate of a member: Name and an int Type. The unique member_id allows at
            // most one per member.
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

            // Typed property belonging to a property set. It has its own Uid and the Readable and
            // Writable flags, and it holds optional links to two ValueEntity rows, the current
            // value and the default value.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // This IsArray maps to column is_array, while the argument tables map their
                    // IsArray to array. Hand-written SQL must use the name of the table in hand.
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

                    // default_value_id and value_id are both nullable, so a property may have no
                    // current value, no default value, or neither.
                    b.Property<int?>("default_value_id")
                        .HasColumnType("int");

                    b.Property<int>("set_id")
                        .HasColumnType("int");

                    b.Property<int?>("value_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("default_value_id");

                    // set_id is required, and the plain index lets one property set hold many
                    // properties.
                    b.HasIndex("set_id");

                    b.HasIndex("value_id");

                    b.ToTable("property", "collector");
                });

            // A property set has no columns of its own besides the identity key. Its content is
            // the properties that point at it, plus at most one component.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.HasKey("Id");

                    // property.set is a single table name containing a dot; raw SQL must write
                    // [collector].[property.set].
                    b.ToTable("property.set", "collector");
                });

            // Key and value record of a collection. Both text columns are non-Unicode, and
            // collection_id is required.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // IsUnicode(false) with varchar(max) stores code-page text rather than UTF-16.
                    // Characters outside the database collation's code page may be replaced when
                    // saved, and EF sends parameters for these columns as varchar.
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

            // Live link from a member to the class it refers to. class_id is required here, while
            // it is nullable in the backup copy, and member_id is unique.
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

            // Live pair of members. member_id is unique, so a member has at most one referer row;
            // referer_member_id is not unique, so a member may act as referer for many rows.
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

            // Relative of a class, optionally tied to one collection. Its bigint identity key
            // allows far more rows than an int key would.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.RelativeEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                    // Event is a required int. Key is xml, so each value must be well-formed XML
                    // or the insert fails.
                    b.Property<int>("Event")
                        .HasColumnType("int")
                        .HasColumnName("event");

                    b.Property<string>("Key")
                        .HasColumnType("xml")
                        .HasColumnName("key");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    // collection_id is nullable, so a relative can exist for a class without any
                    // collection.
                    b.Property<int?>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("collection_id");

                    b.ToTable("relative", "collector");
                });

            // Resource with a Name and a Uid. It is the principal for five optional or required
            // one-to-one backup rows: class, collection, filter, incremental and task resources.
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

            // Task run on a host by a user. Both host_id and user_id are required, and log_id
            // optionally attaches one log.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Temporary is a NOT NULL bit, so an unset value saves as 0.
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

                    b.HasIndex("host_id");

                    // Filtered unique log_id: no two tasks may share a log, and tasks without a
                    // log are unrestricted.
                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("user_id");

                    b.ToTable("task", "collector");
                });

            // User with a Name, a Password text column and a Uid. Tasks point at it through a
            // required user_id.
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

            // The Id here has neither ValueGeneratedOnAdd nor an identity, because the
            // relationship pass makes it the foreign key to ValueEntity as well as the primary
            // key. A row must therefore carry the id of an existing ValueEntity. When the two
            // entities are linked by navigation and saved together, EF copies the generated
            // ValueEntity id into it.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    // The bool payload of a value, stored as a NOT NULL bit.
                    b.Property<bool>("Value")
                        .HasColumnType("bit")
                        .HasColumnName("value");

                    b.HasKey("Id");

                    // value.Bool is one table name with a dot in it, so raw SQL must write
                    // [collector].[value.Bool]. The same applies to the other value.* tables.
                    b.ToTable("value.Bool", "collector");
                });

            // DateTime payload, sharing its Id with a ValueEntity. The column is datetime, so
            // DateTime.MinValue cannot be stored and times round to about 3 ms.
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

            // Base value row. Its identity Id is the key that the six typed payload tables reuse
            // as their own Id, and Type is a required int. Properties refer to it twice, as
            // current value and as default value.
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

            // Guid payload, sharing its Id with a ValueEntity and stored as uniqueidentifier.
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

            // Int payload, sharing its Id with a ValueEntity.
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

            // Long payload, stored as bigint and sharing its Id with a ValueEntity.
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

            // String payload, stored as nullable nvarchar(max) and sharing its Id with a
            // ValueEntity.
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

            // Join entity pairing backup collection resources with backup task resources. Each row
            // names one of each through CollectionResourcesId and TaskResourceId, and a collection
            // resource and a task resource may be paired with many of the other.
            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    // Both foreign keys are required and use NoAction. Deleting a collection
                    // resource or a task resource that still has join rows fails in the database
                    // until those join rows are deleted.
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

            // Second pass: relationships and delete rules, attached to entities already declared
            // above. With Cascade, deleting a BackupMethodResourceEntity makes SQL Server delete
            // its argument resources as well.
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
                    // Two foreign keys from this table reach the same BackupMemberResourceEntity
                    // table. If both cascaded, SQL Server would refuse the constraints because of
                    // multiple cascade paths, so only associator_member_id cascades. Deleting the
                    // member named by member_id fails while this row exists.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "AssociatorMemberResource")
                        .WithMany()
                        .HasForeignKey("associator_member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // In a one-to-one, HasForeignKey takes the dependent type's name so that EF
                    // knows this side holds the key. WithOne("Associator") gives the member
                    // resource a single-valued navigation back to this row.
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
                    // Deleting a ClassEntity makes the database delete its BackupClassEntity.
                    // Without a matching class, a backup class row cannot be inserted because
                    // class_id is required.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithOne("BackupClass")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", "class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    // The relationship is optional, with no IsRequired, but it still cascades.
                    // Deleting a ResourceEntity deletes its class resource, and that in turn
                    // cascades to its member resources, their methods, predicates and references,
                    // and the arguments under them. Collection resources whose class_id points at
                    // it use NoAction and make the delete fail until they are re-pointed or
                    // removed.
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
                    // NoAction on an optional key: the database does not clear class_id. A class
                    // resource still named by any collection resource cannot be deleted until
                    // those rows are changed.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    // No OnDelete is given for an optional relationship, so EF uses its
                    // ClientSetNull default. The database constraint takes no action, and EF sets
                    // filter_id to NULL only on collection resources it is tracking when the
                    // filter resource is deleted. Untracked rows that still point at it make the
                    // delete fail.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "FilterResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("filter_id");

                    // Same ClientSetNull default: deleting an incremental resource clears
                    // incremental_id only on tracked collection resources, and any other remaining
                    // reference blocks the delete in the database.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "IncrementalResource")
                        .WithMany("CollectionResources")
                        .HasForeignKey("incremental_id");

                    // One-to-one with ResourceEntity through the filtered unique resource_id.
                    // Deleting the resource is blocked in the database while this row still points
                    // to it, unless EF has nulled the key on a tracked copy first.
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
                    // Deleting a backup collection deletes its single filter in the database.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Filter")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    // Optional one-to-one with no cascade. A ResourceEntity still referenced by a
                    // filter resource cannot be deleted until resource_id is cleared.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupFilterResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    // Deleting an incremental deletes its historical row.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithOne("Historical")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", "incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The optional member link uses NoAction. A BackupMemberEntity still named by
                    // historical rows cannot be deleted until their member_id is cleared or the
                    // rows are removed.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "Member")
                        .WithMany("Historicals")
                        .HasForeignKey("member_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    b.Navigation("Incremental");

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    // Cascade chain from the live side: deleting a CollectionEntity deletes its
                    // BackupCollectionEntity. That deletes its filter, its relatives and its
                    // incremental, and the incremental then takes its historical row, its
                    // iterations and the usn rows that point at it.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithOne("Incremental")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    // Optional one-to-one with the ClientSetNull default, so a referenced
                    // ResourceEntity is protected in the database until incremental resources stop
                    // pointing at it.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupIncrementalResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", "resource_id");

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
                {
                    // Deleting an incremental deletes all its iterations.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("Iterations")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    // Deleting a live MemberEntity deletes its BackupMemberEntity. Historical rows
                    // pointing at that backup member use NoAction and block the delete until they
                    // are cleared.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("BackupMember")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    // Deleting a class resource deletes all of its member resources in the
                    // database.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany("MemberResources")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ClassResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    // Deleting a member resource deletes its method resource, and through the
                    // cascade on method_id every argument resource of that method.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
                {
                    // The predicate resource cascades with its member resource, as the method
                    // resource does.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", "MemberResource")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MemberResource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.RecordEntity", "Record")
                        .WithOne("BackupRecord")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", "record_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Record");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    // Optional and without OnDelete, so ClientSetNull applies. WithMany() has no
                    // name, so BackupClassResourceEntity has no collection navigation listing
                    // these references.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", "ClassResource")
                        .WithMany()
                        .HasForeignKey("class_id");

                    // Unlike the associator and referer, the reference's member_id cascades.
                    // Deleting a member resource deletes its reference resource.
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
                    // The mirror image of the associator: here member_id is the NoAction side and
                    // referer_member_id the cascading one. Deleting the member that has the
                    // referer fails while this row exists, while deleting the referring member
                    // removes the row.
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
                    // Deleting a backup collection deletes its relatives.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
                {
                    // Deleting a live TaskEntity deletes its BackupTaskEntity.
                    b.HasOne("MelneRio.Collector.EF.Full.TaskEntity", "Task")
                        .WithOne("BackupTask")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", "task_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    // Required and cascading: deleting a ResourceEntity deletes its task resource.
                    // Join rows that still pair that task resource use NoAction and block the
                    // delete.
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupTaskResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    // Optional yet cascading. Usn rows with incremental_id set are deleted along
                    // with their incremental, while rows whose incremental_id is NULL are
                    // unaffected.
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("UsnQueue")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    // Deleting a live method deletes its arguments in the database.
                    b.HasOne("MelneRio.Collector.EF.Full.MethodEntity", "Method")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Method");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
                {
                    // The same split as in the backup copy: associator_member_id cascades and
                    // member_id does not, which avoids two cascade paths from MemberEntity into
                    // this table. Deleting a member that owns an associator row fails until that
                    // row is removed.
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
                    // Class and task both cascade into collections. Deleting a host or a user
                    // deletes its tasks, then their collections, then each collection's records
                    // and backup collection with everything under it. Relatives tied to those
                    // collections use ClientSetNull and can stop the chain.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Collections")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional one-to-one with a log, with no cascade. A log still named by a
                    // collection cannot be deleted until log_id is cleared.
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
                    // Both links are optional one-to-ones using the ClientSetNull default. A log
                    // or property set still used by a component is protected in the database until
                    // set_id or log_id is cleared.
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
                    // An optional but cascading key: deleting a log deletes all of its entries,
                    // while entries with a NULL log_id stay.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithMany("Entries")
                        .HasForeignKey("log_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Log");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    // WithMany() with no name gives CollectionEntity no navigation to these rows.
                    // The required cascading key means deleting a collection deletes every eraser
                    // row that points at it.
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany()
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    // Deleting a class deletes its members in the database, and through them their
                    // methods, arguments and predicates.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Members")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    // One-to-one, cascading from the member.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Method")
                        .HasForeignKey("MelneRio.Collector.EF.Full.MethodEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
                {
                    // One-to-one, cascading from the member, like the method.
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("Predicate")
                        .HasForeignKey("MelneRio.Collector.EF.Full.PredicateEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    // Both value links are optional, use ClientSetNull and have no inverse
                    // navigation. Deleting a property leaves its ValueEntity rows in place, and a
                    // ValueEntity still named by any property cannot be deleted in the database
                    // until that key is cleared.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "DefaultValueEntity")
                        .WithMany()
                        .HasForeignKey("default_value_id");

                    // Deleting a property set deletes all its properties.
                    b.HasOne("MelneRio.Collector.EF.Full.PropertySetEntity", "PropertySet")
                        .WithMany("Properties")
                        .HasForeignKey("set_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Second link to the same ValueEntity table; both links may name the same
                    // value row.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithMany()
                        .HasForeignKey("value_id");

                    b.Navigation("DefaultValueEntity");

                    b.Navigation("PropertySet");

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    // Deleting a collection deletes its records, and each record's
                    // BackupRecordEntity through the cascade on record_id.
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany("Records")
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ReferenceEntity", b =>
                {
                    // class_id cascades, so deleting a class removes the references that point at
                    // it. member_id uses NoAction: a member that still has a reference row cannot
                    // be deleted until that row goes.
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
                    // As with the backup referer, member_id does not cascade and referer_member_id
                    // does. Deleting the referring member removes the row.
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
                    // Required key with NoAction. A class that still has relatives cannot be
                    // deleted in the database. Because deleting a class also tries to delete its
                    // collections, relatives tied to those collections block that path as well.
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithMany("Relatives")
                        .HasForeignKey("class_id")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Optional link with the ClientSetNull default: a collection with relatives
                    // can only be deleted once their collection_id has been cleared.
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany("Relatives")
                        .HasForeignKey("collection_id");

                    b.Navigation("Class");

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    // Deleting a host deletes its tasks and everything those tasks own through the
                    // collection cascade.
                    b.HasOne("MelneRio.Collector.EF.Full.HostEntity", "Host")
                        .WithMany("Tasks")
                        .HasForeignKey("host_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional one-to-one with a log, guarded by the filtered unique index on
                    // log_id.
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithOne("Task")
                        .HasForeignKey("MelneRio.Collector.EF.Full.TaskEntity", "log_id");

                    // Deleting a user deletes its tasks, following the same chain as deleting a
                    // host.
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
                    // Shared-key one-to-one: the payload's own Id is the foreign key. Deleting a
                    // ValueEntity deletes its Bool payload, and a payload whose Id matches no
                    // ValueEntity cannot be inserted.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Bool")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueBoolEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
                {
                    // Same shared-key pattern for the DateTime payload; it is deleted along with
                    // its ValueEntity.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("DateTime")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueDateTimeEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueGuidEntity", b =>
                {
                    // The Guid payload follows the same rule and cascades with its ValueEntity.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Guid")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueGuidEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueIntEntity", b =>
                {
                    // The Int payload shares its key with a ValueEntity and cascades with it.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Int")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueIntEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueLongEntity", b =>
                {
                    // The Long payload shares its key with a ValueEntity and cascades with it.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("Long")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueLongEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueStringEntity", b =>
                {
                    // The String payload shares its key with a ValueEntity. Nothing in the model
                    // limits a value to a single payload type, so one id may appear in several
                    // payload tables.
                    b.HasOne("MelneRio.Collector.EF.Full.ValueEntity", "ValueEntity")
                        .WithOne("String")
                        .HasForeignKey("MelneRio.Collector.EF.Full.ValueStringEntity", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ValueEntity");
                });

            // Third pass: names the inverse navigations on principal types so that EF records both
            // ends of the relationships declared above. Renaming one here without the matching
            // WithMany or WithOne breaks model building.
            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");

                    b.Navigation("MemberResources");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    // A backup collection exposes its single filter and incremental as references
                    // and its relatives as a collection.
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
                    // UsnQueue is the collection of BackupUsnEntity rows whose incremental_id
                    // names this incremental.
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
                    // Each of these five is a single-valued navigation, matching the unique
                    // member_id indexes on the associator, method, predicate, reference and
                    // referer resources.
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
                    // BackupClass is the one-to-one extension row, and the other three are
                    // collections.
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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.HostEntity", b =>
                {
                    b.Navigation("Tasks");
                });

            // A log reaches at most one collection, component and task, but any number of entries.
            modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
                {
                    b.Navigation("Collection");

                    b.Navigation("Component");

                    b.Navigation("Entries");

                    b.Navigation("Task");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    // The same single-valued links as on the backup member resource, plus
                    // BackupMember.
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
                    // A property set reaches its one optional component and all of its properties.
                    b.Navigation("Component");

                    b.Navigation("Properties");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Navigation("BackupRecord");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    // Each ResourceEntity reaches at most one of each of these five backup
                    // resources.
                    b.Navigation("BackupClassResource");

                    b.Navigation("BackupCollectionResource");

                    b.Navigation("BackupFilterResource");

                    b.Navigation("BackupIncrementalResource");

                    b.Navigation("BackupTaskResource");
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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
                    // Each navigation reaches at most one payload row of its type, since the
                    // payload's primary key is the ValueEntity id.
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
