/*
 * Creates the SQLite table for the notification message cache. The table has an autoincrementing
 * integer key, a GUID message id stored as text, the message type stored as an integer, and
 * required text data. Down drops the table again. BuildTargetModel records the EF model this
 * migration expects, and the DbContext attribute ties the migration to CacheDbMigrationContext.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace MelneRio.Agent.DataCollectionService.CacheDb.Migrations
{
    [DbContext(typeof(CacheDbMigrationContext))]
    [Migration("20250319170135_Init")]
    public class Init : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(name: "NotificationMessagesCache", columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    MessageId = table.Column<Guid>(type: "TEXT", nullable: false),
                    MessageType = table.Column<int>(type: "INTEGER", nullable: false),
                    Data = table.Column<string>(type: "TEXT", nullable: false)
                }, constraints: table => { table.PrimaryKey(name: "PK_NotificationMessagesCache", x => x.Id); });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "NotificationMessagesCache");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "7.0.4");

            modelBuilder.Entity("MelneRio.Agent.DataCollectionService.CacheDb.Entities.NotificationMessageCacheEntity", b =>
            {
                b.Property<long>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER");

                b.Property<string>("Data").IsRequired().HasColumnType("TEXT");

                b.Property<Guid>("MessageId").HasColumnType("TEXT");

                b.Property<int>("MessageType").HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable("NotificationMessagesCache");
            });
#pragma warning restore 612, 618
        }
    }
}
