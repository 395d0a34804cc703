using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Collector.EF.Migrations.SQLite;

namespace MelneRio.Collector.EF.Migrations.Sqlite
{
    /// <summary>
    /// Adds the removal-notification flag (CollectionEntity.Remove, BackupCollectionResourceEntity.Remove) that the
    /// model maps and Init does not create; the SQL Server set adds it in its own Remove migration.
    /// </summary>
    [DbContext(typeof(FullSqliteMigrationContext))]
    [Migration("00000000000001_Remove")]
    public class Remove : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(name: "remove", table: "collector_collection", type: "INTEGER", nullable: true);
            migrationBuilder.AddColumn<bool>(name: "remove", table: "backup_model_collection_resource", type: "INTEGER", nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(name: "remove", table: "collector_collection");
            migrationBuilder.DropColumn(name: "remove", table: "backup_model_collection_resource");
        }
    }
}
