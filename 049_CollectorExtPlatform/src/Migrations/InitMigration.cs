/*
 * Creates and removes the SQL Server schema "collector.exp" with five tables: hosts and users,
 * tasks that point at both, collections that belong to a task, and records that belong to a
 * collection. Up ensures the schema exists, creates the tables parent-first so each foreign key's
 * principal table is already there, then adds the indexes. Down drops the tables child-first, so
 * no drop is blocked by a foreign key still pointing at it. BuildTargetModel states the same
 * entities, keys, indexes and relationships as an Entity Framework Core model, which EF exposes as
 * this migration's target model. Every foreign key cascades, so deleting a host or user removes
 * its tasks, their collections and their records.
 */
namespace Collector.ExtPlatform.Migrations {
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using global::Collector.Nutanix.Impl;

    /// <summary>
    /// DbContext ties this migration to CollectorDbContext, so it is applied only when that context
    /// is migrated; EF orders migrations by the id string in the Migration attribute.
    /// </summary>
    [DbContext(typeof(CollectorDbContext))]
    [Migration("20191225140822_InitMigration")]
    public class InitMigration : Migration
    {
        /// <summary>
        /// Applies the migration; the order of steps matters because a foreign key can only name a
        /// table that already exists.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The dot is part of the schema name, not a separator, and every table and index below
            // repeats this exact name.
            migrationBuilder.EnsureSchema(
                name: "collector.exp");

            // Hosts has no foreign keys, so it can be created before Tasks, which references it;
            // Name cannot be null.
            migrationBuilder.CreateTable(
                name: "Hosts",
                schema: "collector.exp",
                columns: table => new
                {
                    HostId = table.Column<Guid>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    LastUseTime = table.Column<DateTimeOffset>(nullable: false)
                },
                constraints: table =>
                {
                    // No column default is set for HostId, so a new key comes from EF when an
                    // entity is added, as the ValueGeneratedOnAdd setting in BuildTargetModel
                    // specifies.
                    table.PrimaryKey("PK_Hosts", x => x.HostId);
                });

            // Shaped like Hosts, with an added required Password column; Tasks also references
            // this table.
            migrationBuilder.CreateTable(
                name: "Users",
                schema: "collector.exp",
                columns: table => new
                {
                    UserId = table.Column<Guid>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    Password = table.Column<string>(nullable: false),
                    LastUseTime = table.Column<DateTimeOffset>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.UserId);
                });

            // TaskType and State are stored as plain ints, and TaskName is capped at 1024
            // characters while the other strings have no length limit; HostId and UserId are
            // non-null, so every task row must point at an existing host and an existing user.
            migrationBuilder.CreateTable(
                name: "Tasks",
                schema: "collector.exp",
                columns: table => new
                {
                    TaskId = table.Column<Guid>(nullable: false),
                    TaskType = table.Column<int>(nullable: false),
                    TaskName = table.Column<string>(maxLength: 1024, nullable: true),
                    HostId = table.Column<Guid>(nullable: false),
                    UserId = table.Column<Guid>(nullable: false),
                    InfrastructureId = table.Column<string>(nullable: true),
                    PlatformId = table.Column<string>(nullable: true),
                    PlatformName = table.Column<string>(nullable: true),
                    PlatformUrl = table.Column<string>(nullable: true),
                    LastUseTime = table.Column<DateTimeOffset>(nullable: false),
                    State = table.Column<int>(nullable: false),
                    StateDescription = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Tasks", x => x.TaskId);
                    // Deleting a host deletes its tasks, and that delete carries on through
                    // Collections to Records.
                    table.ForeignKey(
                        name: "FK_Tasks_Hosts_HostId",
                        column: x => x.HostId,
                        principalSchema: "collector.exp",
                        principalTable: "Hosts",
                        principalColumn: "HostId",
                        onDelete: ReferentialAction.Cascade);
                    // Same rule for users: deleting a user removes its tasks and everything below
                    // them.
                    table.ForeignKey(
                        name: "FK_Tasks_Users_UserId",
                        column: x => x.UserId,
                        principalSchema: "collector.exp",
                        principalTable: "Users",
                        principalColumn: "UserId",
                        onDelete: ReferentialAction.Cascade);
                });

            // CollectionClass is a Guid, not a string; UpdateTime is always set, while
            // LastObjectChangeTime and LossTime may be null.
            migrationBuilder.CreateTable(
                name: "Collections",
                schema: "collector.exp",
                columns: table => new
                {
                    CollectionId = table.Column<Guid>(nullable: false),
                    CollectionClass = table.Column<Guid>(nullable: false),
                    TaskId = table.Column<Guid>(nullable: false),
                    CollectionName = table.Column<string>(maxLength: 1024, nullable: true),
                    State = table.Column<int>(nullable: false),
                    StateDescription = table.Column<string>(nullable: true),
                    UpdateTime = table.Column<DateTimeOffset>(nullable: false),
                    LastObjectChangeTime = table.Column<DateTimeOffset>(nullable: true),
                    LossTime = table.Column<DateTimeOffset>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Collections", x => x.CollectionId);
                    // Deleting a task removes its collections, which in turn removes their
                    // records.
                    table.ForeignKey(
                        name: "FK_Collections_Tasks_TaskId",
                        column: x => x.TaskId,
                        principalSchema: "collector.exp",
                        principalTable: "Tasks",
                        principalColumn: "TaskId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Id is a bigint identity column, so SQL Server, not EF, assigns it on insert;
            // RecordKey is required and at most 1024 characters, and RecordKeyHash is an int
            // stored next to it.
            migrationBuilder.CreateTable(
                name: "Records",
                schema: "collector.exp",
                columns: table => new
                {
                    Id = table.Column<long>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    CollectionId = table.Column<Guid>(nullable: false),
                    RecordKey = table.Column<string>(maxLength: 1024, nullable: false),
                    RecordKeyHash = table.Column<int>(nullable: false),
                    ChangeTime = table.Column<DateTimeOffset>(nullable: false),
                    LossTime = table.Column<DateTimeOffset>(nullable: true),
                    RecordData = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Records", x => x.Id);
                    // Deleting a collection removes all of its records.
                    table.ForeignKey(
                        name: "FK_Records_Collections_CollectionId",
                        column: x => x.CollectionId,
                        principalSchema: "collector.exp",
                        principalTable: "Collections",
                        principalColumn: "CollectionId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Supports lookups and cascade deletes by TaskId alone; the composite index below
            // cannot serve these because its leading column is CollectionClass.
            migrationBuilder.CreateIndex(
                name: "IX_Collections_TaskId",
                schema: "collector.exp",
                table: "Collections",
                column: "TaskId");

            // Leading with CollectionClass, this index serves queries that filter by class, or by
            // class and task together.
            migrationBuilder.CreateIndex(
                name: "IX_Collections_CollectionClass_TaskId",
                schema: "collector.exp",
                table: "Collections",
                columns: new[] { "CollectionClass", "TaskId" });

            // Supports finding every record of one collection, including the rows the cascade from
            // Collections deletes.
            migrationBuilder.CreateIndex(
                name: "IX_Records_CollectionId",
                schema: "collector.exp",
                table: "Records",
                column: "CollectionId");

            // Not unique, so the database itself does not stop two records in one collection from
            // having the same RecordKey.
            migrationBuilder.CreateIndex(
                name: "IX_Records_CollectionId_RecordKey",
                schema: "collector.exp",
                table: "Records",
                columns: new[] { "CollectionId", "RecordKey" });

            // Indexes the int hash instead of the 1024-character key; it is not unique either, so
            // two records in one collection may share a hash value and the hash alone cannot
            // single out a record.
            migrationBuilder.CreateIndex(
                name: "IX_Records_CollectionId_RecordKeyHash",
                schema: "collector.exp",
                table: "Records",
                columns: new[] { "CollectionId", "RecordKeyHash" });

            // Supports the host foreign key and the cascade from Hosts.
            migrationBuilder.CreateIndex(
                name: "IX_Tasks_HostId",
                schema: "collector.exp",
                table: "Tasks",
                column: "HostId");

            // Supports the user foreign key and the cascade from Users.
            migrationBuilder.CreateIndex(
                name: "IX_Tasks_UserId",
                schema: "collector.exp",
                table: "Tasks",
                column: "UserId");

        }

        /// <summary>
        /// Reverses Up by dropping the tables child-first; the collector.exp schema itself is left
        /// in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Records goes first because its foreign key references Collections.
            migrationBuilder.DropTable(
                name: "Records",
                schema: "collector.exp");

            migrationBuilder.DropTable(
                name: "Collections",
                schema: "collector.exp");

            // Tasks can only be dropped once Collections, which references it, is gone.
            migrationBuilder.DropTable(
                name: "Tasks",
                schema: "collector.exp");

            // Hosts and Users do not reference each other, so once Tasks is gone either may be
            // dropped first.
            migrationBuilder.DropTable(
                name: "Hosts",
                schema: "collector.exp");

            migrationBuilder.DropTable(
                name: "Users",
                schema: "collector.exp");
        }

        /// <summary>
        /// Describes the model as it stands after Up, using the same column types, lengths, keys
        /// and indexes that Up creates.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Entities here give no schema of their own, so this default places them all in
            // collector.exp; the identifier limit of 128 is SQL Server's, and identity is the
            // default way to generate values.
            modelBuilder
                .HasDefaultSchema("collector.exp")
                .HasAnnotation("ProductVersion", "2.2.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Entities are named by string rather than by type, so this model builds without
            // needing the entity classes themselves.
            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbCollection", b =>
                {
                    b.Property<Guid>("CollectionId")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("CollectionClass");

                    b.Property<string>("CollectionName")
                        .HasMaxLength(1024);

                    b.Property<DateTimeOffset?>("LastObjectChangeTime");

                    b.Property<DateTimeOffset?>("LossTime");

                    b.Property<int>("State");

                    b.Property<string>("StateDescription");

                    b.Property<Guid>("TaskId");

                    b.Property<DateTimeOffset>("UpdateTime");

                    b.HasKey("CollectionId");

                    b.HasIndex("TaskId");

                    // Column order matches IX_Collections_CollectionClass_TaskId in Up: class
                    // first, then task.
                    b.HasIndex("CollectionClass", "TaskId");

                    b.ToTable("Collections");
                });

            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbHost", b =>
                {
                    b.Property<Guid>("HostId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTimeOffset>("LastUseTime");

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("HostId");

                    b.ToTable("Hosts");
                });

            // The identity annotation on Id matches the column created in Up, so the database
            // assigns each record's key.
            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbRecord", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTimeOffset>("ChangeTime");

                    b.Property<Guid>("CollectionId");

                    b.Property<DateTimeOffset?>("LossTime");

                    b.Property<string>("RecordData")
                        .IsRequired();

                    // IsRequired and the 1024 limit match the non-null nvarchar column that Up
                    // creates for RecordKey.
                    b.Property<string>("RecordKey")
                        .IsRequired()
                        .HasMaxLength(1024);

                    b.Property<int>("RecordKeyHash");

                    b.HasKey("Id");

                    b.HasIndex("CollectionId");

                    b.HasIndex("CollectionId", "RecordKey");

                    b.HasIndex("CollectionId", "RecordKeyHash");

                    b.ToTable("Records");
                });

            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbTask", b =>
                {
                    b.Property<Guid>("TaskId")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("HostId");

                    b.Property<string>("InfrastructureId");

                    b.Property<DateTimeOffset>("LastUseTime");

                    b.Property<string>("PlatformId");

                    b.Property<string>("PlatformName");

                    b.Property<string>("PlatformUrl");

                    b.Property<int>("State");

                    b.Property<string>("StateDescription");

                    b.Property<string>("TaskName")
                        .HasMaxLength(1024);

                    b.Property<int>("TaskType");

                    b.Property<Guid>("UserId");

                    b.HasKey("TaskId");

                    b.HasIndex("HostId");

                    b.HasIndex("UserId");

                    b.ToTable("Tasks");
                });

            // Name and Password are both required, matching the non-null columns in the Users
            // table.
            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbUser", b =>
                {
                    b.Property<Guid>("UserId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTimeOffset>("LastUseTime");

                    b.Property<string>("Name")
                        .IsRequired();

                    b.Property<string>("Password")
                        .IsRequired();

                    b.HasKey("UserId");

                    b.ToTable("Users");
                });

            // Relationships are set in a second pass, after every entity is declared; Task is the
            // collection's navigation and Collections the task's inverse list, joined on TaskId.
            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbCollection", b =>
                {
                    b.HasOne("Collector.Nutanix.Impl.Models.DbTask", "Task")
                        .WithMany("Collections")
                        .HasForeignKey("TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Links each record to its collection through CollectionId, with Records as the
            // inverse list, and cascades deletes as in Up.
            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbRecord", b =>
                {
                    b.HasOne("Collector.Nutanix.Impl.Models.DbCollection", "Collection")
                        .WithMany("Records")
                        .HasForeignKey("CollectionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A task belongs to one host and one user; both DbHost and DbUser expose a Tasks list
            // as the inverse side, and both deletes cascade.
            modelBuilder.Entity("Collector.Nutanix.Impl.Models.DbTask", b =>
                {
                    b.HasOne("Collector.Nutanix.Impl.Models.DbHost", "Host")
                        .WithMany("Tasks")
                        .HasForeignKey("HostId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Collector.Nutanix.Impl.Models.DbUser", "User")
                        .WithMany("Tasks")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
