/*
 * Rewrites stored collection data to use the current namespace text, and gives each collection an
 * optional part identifier that can be looked up together with its class and task. Up first
 * rewrites existing Records rows, then adds the PartId column, then indexes it. Down undoes the
 * two schema steps in reverse order but leaves the rewritten record text as it is.
 * BuildTargetModel describes the whole model as it stands once Up has run, and Entity Framework
 * compares the next model change against it.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.StructuredLogging;
using Collector.ExtPlatform.Utils;

namespace Collector.ExtPlatform.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to CollectorDbContext. Entity Framework sorts
    /// migrations by the identifier in the Migration attribute, so this step runs after every
    /// migration whose identifier sorts earlier.
    /// </summary>
    [DbContext(typeof(CollectorDbContext))]
    [Migration("20200228134134_CompositeCollectionsMigration")]
    public class CompositeCollectionsMigration : Migration
    {
        /// <summary>
        /// The UPDATE names the [collector.exp] schema literally, while the schema steps use
        /// CollectorDbDefaultSchema. REPLACE swaps every occurrence of the old prefix in each
        /// RecordData value, and the new text does not contain that prefix, so running it a second
        /// time changes nothing.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Update legacy collection data, change dll path to namespace
            migrationBuilder.Sql(
                @"UPDATE [collector.exp].[Records]
                  SET [RecordData] = REPLACE([RecordData],'Collector.Nutanix.Impl','Collector.ExtPlatform')"
            );

            // Because the column is nullable, existing Collections rows simply get NULL and no
            // default value is needed. The 1024 limit makes it nvarchar(1024) on SQL Server rather
            // than nvarchar(max), and only the bounded type can be an index key column.
            migrationBuilder.AddColumn<string>(
                name: "PartId",
                table: "Collections",
                maxLength: 1024,
                schema: CollectorDbMigration.CollectorDbDefaultSchema,
                nullable: true);

            // CreateIndex is non-unique by default, so several collections may share the same
            // class, task and part, including several with a NULL part.
            migrationBuilder.CreateIndex(
                name: "IX_Collections_CollectionClass_TaskId_PartId",
                table: "Collections",
                columns: new[] { "CollectionClass", "TaskId", "PartId" },
                schema: CollectorDbMigration.CollectorDbDefaultSchema);
        }

        /// <summary>
        /// The order is the reverse of Up: SQL Server will not drop a column that an index still
        /// references, so the index goes first. The record text rewrite is not reversed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Collections_CollectionClass_TaskId_PartId",
                table: "Collections",
                schema: CollectorDbMigration.CollectorDbDefaultSchema);

            migrationBuilder.DropColumn(
                name: "PartId",
                table: "Collections",
                schema: CollectorDbMigration.CollectorDbDefaultSchema);
        }

        /// <summary>
        /// This only tells Entity Framework what the model looks like after this migration; editing
        /// it changes no table, but it must match the context's model or the next generated
        /// migration will contain spurious differences.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // IdentityColumn is the default value-generation strategy for integer keys, and it is
            // what DbRecord.Id relies on below.
            modelBuilder
                .HasDefaultSchema(CollectorDbMigration.CollectorDbDefaultSchema)
                .HasAnnotation("ProductVersion", "2.2.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Guid keys marked ValueGeneratedOnAdd get their value from Entity Framework when a
            // new entity is added without one.
            modelBuilder.Entity("Collector.ExtPlatform.Models.DbCollection", b =>
                {
                    b.Property<Guid>("CollectionId")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("CollectionClass");

                    b.Property<string>("CollectionName")
                        .HasMaxLength(1024);

                    b.Property<DateTimeOffset?>("LastObjectChangeTime");

                    b.Property<DateTimeOffset?>("LossTime");

                    // This is the column that Up adds; it has no IsRequired, so it stays nullable.
                    b.Property<string>("PartId")
                        .HasMaxLength(1024);

                    b.Property<int>("State");

                    b.Property<string>("StateDescription");

                    b.Property<Guid>("TaskId");

                    b.Property<DateTimeOffset>("UpdateTime");

                    b.HasKey("CollectionId");

                    b.HasIndex("TaskId");

                    b.HasIndex("CollectionClass", "TaskId");

                    // This third index is the one that Up creates; the two indexes above it
                    // already existed.
                    b.HasIndex("CollectionClass", "TaskId", "PartId");

                    b.ToTable("Collections");
                });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbHost", b =>
                {
                    b.Property<Guid>("HostId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTimeOffset>("LastUseTime");

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("HostId");

                    b.ToTable("Hosts");
                });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbRecord", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTimeOffset>("ChangeTime");

                    b.Property<Guid>("CollectionId");

                    b.Property<DateTimeOffset?>("LossTime");

                    // RecordData is the text that the REPLACE in Up rewrites.
                    b.Property<string>("RecordData")
                        .IsRequired();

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

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbTask", b =>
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

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbUser", b =>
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

            // Relationships are declared in separate Entity calls after all the properties. With
            // Cascade, deleting a task deletes its collections, and through the next relationship
            // deletes their records.
            modelBuilder.Entity("Collector.ExtPlatform.Models.DbCollection", b =>
                {
                    b.HasOne("Collector.ExtPlatform.Models.DbTask", "Task")
                        .WithMany("Collections")
                        .HasForeignKey("TaskId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbRecord", b =>
                {
                    b.HasOne("Collector.ExtPlatform.Models.DbCollection", "Collection")
                        .WithMany("Records")
                        .HasForeignKey("CollectionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a host or a user removes their tasks, and from there the tasks' collections
            // and records.
            modelBuilder.Entity("Collector.ExtPlatform.Models.DbTask", b =>
                {
                    b.HasOne("Collector.ExtPlatform.Models.DbHost", "Host")
                        .WithMany("Tasks")
                        .HasForeignKey("HostId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Collector.ExtPlatform.Models.DbUser", "User")
                        .WithMany("Tasks")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
