using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    [DbContext(typeof(FullMsSqlMigrationContext))]
    [Migration("201905201645186_Eraser")]
    partial class Eraser
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasDefaultSchema("collector")
                .HasAnnotation("ProductVersion", "7.0.4")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .UseIdentityColumns();

            modelBuilder.Entity("BackupCollectionResourceEntityBackupTaskResourceEntity", b =>
                {
                    b.Property<int>("CollectionResourcesId")
                        .HasColumnName("collection_id")
                        .HasColumnType("int");

                    b.Property<int>("TaskResourceId")
                        .HasColumnName("task_id")
                        .HasColumnType("int");

                    b.HasKey("CollectionResourcesId", "TaskResourceId");

                    b.HasIndex("TaskResourceId");

                    b.ToTable("resource.collection.set", "collector.backup");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupArgumentResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("IsArray")
                        .HasColumnName("array")
                        .HasColumnType("bit");

                    b.Property<bool>("IsIn")
                        .HasColumnName("in")
                        .HasColumnType("bit");

                    b.Property<bool>("IsOut")
                        .HasColumnName("out")
                        .HasColumnType("bit");

                    b.Property<int?>("Meta")
                        .HasColumnName("meta")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("method_id");

                    b.ToTable("argument_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupAssociatorResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("associator_member_id")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("associator_member_id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("resource.associator", "collector.backup");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Bounded")
                        .HasColumnName("bounded")
                        .HasColumnType("bit");

                    b.Property<bool>("Countable")
                        .HasColumnName("countable")
                        .HasColumnType("bit");

                    b.Property<string>("Namespace")
                        .HasColumnName("namespace")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Related")
                        .HasColumnName("related")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Table")
                        .HasColumnName("table")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("Tombstone")
                        .HasColumnName("tombstone")
                        .HasColumnType("bit");

                    b.Property<bool>("Update")
                        .HasColumnName("update")
                        .HasColumnType("bit");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id")
                        .IsUnique();

                    b.ToTable("class", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Bounded")
                        .HasColumnName("bounded")
                        .HasColumnType("bit");

                    b.Property<bool>("Countable")
                        .HasColumnName("countable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Namespace")
                        .HasColumnName("namespace")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Related")
                        .HasColumnName("related")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("Singleton")
                        .HasColumnName("singleton")
                        .HasColumnType("bit");

                    b.Property<string>("Table")
                        .HasColumnName("table")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("Tombstone")
                        .HasColumnName("tombstone")
                        .HasColumnType("bit");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("Update")
                        .HasColumnName("update")
                        .HasColumnType("bit");

                    b.Property<string>("Version")
                        .HasColumnName("version")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("class_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("collection", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupCollectionResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Filled")
                        .HasColumnName("filled")
                        .HasColumnType("bit");

                    b.Property<long?>("Fracture")
                        .HasColumnName("fracture")
                        .HasColumnType("bigint");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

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

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Explicit")
                        .HasColumnName("explicit")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("filter", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupFilterResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Explicit")
                        .HasColumnName("explicit")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("filter_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupHistoricalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<DateTime>("Lower")
                        .HasColumnName("lower")
                        .HasColumnType("datetime");

                    b.Property<DateTime>("Upper")
                        .HasColumnName("upper")
                        .HasColumnType("datetime");

                    b.Property<int>("incremental_id")
                        .HasColumnType("int");

                    b.Property<int?>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id")
                        .IsUnique();

                    b.HasIndex("member_id");

                    b.ToTable("historical", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<long?>("LowerUsn")
                        .HasColumnName("lower_usn")
                        .HasColumnType("bigint");

                    b.Property<long?>("Usn")
                        .HasColumnName("usn")
                        .HasColumnType("bigint");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id")
                        .IsUnique();

                    b.ToTable("incremental", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("Accumulated")
                        .HasColumnName("accumulated")
                        .HasColumnType("int");

                    b.Property<string>("Increment")
                        .HasColumnName("increment")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Initial")
                        .HasColumnName("initial")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Operative")
                        .HasColumnName("operative")
                        .HasColumnType("int");

                    b.Property<int?>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique()
                        .HasFilter("[resource_id] IS NOT NULL");

                    b.ToTable("incremental_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIterationEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<long>("Lower")
                        .HasColumnName("lower")
                        .HasColumnType("bigint");

                    b.Property<long>("Upper")
                        .HasColumnName("upper")
                        .HasColumnType("bigint");

                    b.Property<int>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("iteration", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("member", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Array")
                        .HasColumnName("array")
                        .HasColumnType("bit");

                    b.Property<bool>("Key")
                        .HasColumnName("key")
                        .HasColumnType("bit");

                    b.Property<int?>("Meta")
                        .HasColumnName("meta")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Param")
                        .HasColumnName("param")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Source")
                        .HasColumnName("source")
                        .HasColumnType("int");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.ToTable("member_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Collectable")
                        .HasColumnName("collectable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("Static")
                        .HasColumnName("static")
                        .HasColumnType("bit");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupPredicateResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("predicate_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("record_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("record_id")
                        .IsUnique();

                    b.ToTable("record", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRefererResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupRelativeEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Key")
                        .HasColumnName("key")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("relative", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("task_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("task_id")
                        .IsUnique();

                    b.ToTable("task", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("resource_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("resource_id")
                        .IsUnique();

                    b.ToTable("task_resource", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("bigint")
                        .UseIdentityColumn();

                    b.Property<long>("Usn")
                        .HasColumnName("usn")
                        .HasColumnType("bigint");

                    b.Property<int?>("incremental_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("incremental_id");

                    b.ToTable("usn", "backup.model");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("IsArray")
                        .HasColumnName("array")
                        .HasColumnType("bit");

                    b.Property<bool>("IsIn")
                        .HasColumnName("in")
                        .HasColumnType("bit");

                    b.Property<bool>("IsOut")
                        .HasColumnName("out")
                        .HasColumnType("bit");

                    b.Property<int?>("Meta")
                        .HasColumnName("meta")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("method_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("method_id");

                    b.ToTable("argument", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.AssociatorEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ClassEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid?>("Origin")
                        .HasColumnName("origin")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("Singleton")
                        .HasColumnName("singleton")
                        .HasColumnType("bit");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Version")
                        .HasColumnName("version")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("class", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Filled")
                        .HasColumnName("filled")
                        .HasColumnType("bit");

                    b.Property<long?>("Fracture")
                        .HasColumnName("fracture")
                        .HasColumnType("bigint");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid?>("Origin")
                        .HasColumnName("origin")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ComponentEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EntryEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<DateTime>("Time")
                        .HasColumnName("time")
                        .HasColumnType("datetime");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("log_id");

                    b.ToTable("entry", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("bigint")
                        .UseIdentityColumn();

                    b.Property<string>("Key")
                        .HasColumnName("key")
                        .HasColumnType("xml");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("eraser", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.HostEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.ToTable("host", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("log", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Array")
                        .HasColumnName("array")
                        .HasColumnType("bit");

                    b.Property<bool>("Key")
                        .HasColumnName("key")
                        .HasColumnType("bit");

                    b.Property<int?>("Meta")
                        .HasColumnName("meta")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Param")
                        .HasColumnName("param")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Source")
                        .HasColumnName("source")
                        .HasColumnType("int");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.ToTable("member", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MethodEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("Collectable")
                        .HasColumnName("collectable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("Static")
                        .HasColumnName("static")
                        .HasColumnType("bit");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("method", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PatchEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Details")
                        .HasColumnName("details")
                        .HasColumnType("xml");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.ToTable("patch", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PredicateEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<int>("member_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("member_id")
                        .IsUnique();

                    b.ToTable("predicate", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertyEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("IsArray")
                        .HasColumnName("is_array")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("Readable")
                        .HasColumnName("readable")
                        .HasColumnType("bit");

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("Writable")
                        .HasColumnName("writable")
                        .HasColumnType("bit");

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.HasKey("Id");

                    b.ToTable("property.set", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Key")
                        .IsUnicode(false)
                        .HasColumnName("key")
                        .HasColumnType("varchar(max)");

                    b.Property<string>("Value")
                        .IsUnicode(false)
                        .HasColumnName("value")
                        .HasColumnType("varchar(max)");

                    b.Property<int>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("collection_id");

                    b.ToTable("record", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ReferenceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RefererEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RelativeEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("bigint")
                        .UseIdentityColumn();

                    b.Property<int>("Event")
                        .HasColumnName("event")
                        .HasColumnType("int");

                    b.Property<string>("Key")
                        .HasColumnName("key")
                        .HasColumnType("xml");

                    b.Property<int>("class_id")
                        .HasColumnType("int");

                    b.Property<int?>("collection_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("class_id");

                    b.HasIndex("collection_id");

                    b.ToTable("relative", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.ToTable("resource", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.TaskEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<Guid?>("Origin")
                        .HasColumnName("origin")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("Temporary")
                        .HasColumnName("temporary")
                        .HasColumnType("bit");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("host_id")
                        .HasColumnType("int");

                    b.Property<int?>("log_id")
                        .HasColumnType("int");

                    b.Property<int>("user_id")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("host_id");

                    b.HasIndex("log_id")
                        .IsUnique()
                        .HasFilter("[log_id] IS NOT NULL");

                    b.HasIndex("user_id");

                    b.ToTable("task", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.UserEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Name")
                        .HasColumnName("name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Password")
                        .HasColumnName("password")
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid>("Uid")
                        .HasColumnName("uid")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.ToTable("user", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueBoolEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id")
                        .HasColumnType("int");

                    b.Property<bool>("Value")
                        .HasColumnName("value")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.ToTable("value.Bool", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueDateTimeEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id")
                        .HasColumnType("int");

                    b.Property<DateTime>("Value")
                        .HasColumnName("value")
                        .HasColumnType("datetime");

                    b.HasKey("Id");

                    b.ToTable("value.DateTime", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueEntity", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("Type")
                        .HasColumnName("type")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.ToTable("value", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueGuidEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id")
                        .HasColumnType("int");

                    b.Property<Guid>("Value")
                        .HasColumnName("value")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.ToTable("value.Guid", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueIntEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id")
                        .HasColumnType("int");

                    b.Property<int>("Value")
                        .HasColumnName("value")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.ToTable("value.Int", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueLongEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id")
                        .HasColumnType("int");

                    b.Property<long>("Value")
                        .HasColumnName("value")
                        .HasColumnType("bigint");

                    b.HasKey("Id");

                    b.ToTable("value.Long", "collector");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ValueStringEntity", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id")
                        .HasColumnType("int");

                    b.Property<string>("Value")
                        .HasColumnName("value")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("value.String", "collector");
                });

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
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMethodResourceEntity", "MethodResource")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MethodResource");
                });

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

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.ClassEntity", "Class")
                        .WithOne("BackupClass")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupClassEntity", "class_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Class");
                });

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

                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "Member")
                        .WithMany("Historicals")
                        .HasForeignKey("member_id")
                        .OnDelete(DeleteBehavior.NoAction);

                    b.Navigation("Incremental");

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", b =>
                {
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
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("Iterations")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MemberEntity", "Member")
                        .WithOne("BackupMember")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupMemberEntity", "member_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Member");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupMemberResourceEntity", b =>
                {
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
                    b.HasOne("MelneRio.Collector.EF.Full.RecordEntity", "Record")
                        .WithOne("BackupRecord")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupRecordEntity", "record_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Record");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupReferenceResourceEntity", b =>
                {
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
                    b.HasOne("MelneRio.Collector.EF.Full.ResourceEntity", "Resource")
                        .WithOne("BackupTaskResource")
                        .HasForeignKey("MelneRio.Collector.Backup.EF.Full.BackupTaskResourceEntity", "resource_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Resource");
                });

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupUsnEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.Backup.EF.Full.BackupIncrementalEntity", "Incremental")
                        .WithMany("UsnQueue")
                        .HasForeignKey("incremental_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Incremental");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ArgumentEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.MethodEntity", "Method")
                        .WithMany("Arguments")
                        .HasForeignKey("method_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Method");
                });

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.CollectionEntity", b =>
                {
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
                    b.HasOne("MelneRio.Collector.EF.Full.LogEntity", "Log")
                        .WithMany("Entries")
                        .HasForeignKey("log_id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Log");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.EraserEntity", b =>
                {
                    b.HasOne("MelneRio.Collector.EF.Full.CollectionEntity", "Collection")
                        .WithMany()
                        .HasForeignKey("collection_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Collection");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.MemberEntity", b =>
                {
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

            modelBuilder.Entity("MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity", b =>
                {
                    b.Navigation("CollectionResources");

                    b.Navigation("MemberResources");
                });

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ClassEntity", b =>
                {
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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.LogEntity", b =>
                {
                    b.Navigation("Collection");

                    b.Navigation("Component");

                    b.Navigation("Entries");

                    b.Navigation("Task");
                });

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

            modelBuilder.Entity("MelneRio.Collector.EF.Full.PropertySetEntity", b =>
                {
                    b.Navigation("Component");

                    b.Navigation("Properties");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.RecordEntity", b =>
                {
                    b.Navigation("BackupRecord");
                });

            modelBuilder.Entity("MelneRio.Collector.EF.Full.ResourceEntity", b =>
                {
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
