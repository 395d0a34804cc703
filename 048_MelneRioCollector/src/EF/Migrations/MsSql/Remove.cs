using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    /// <summary>
    /// Adds the removal-notification flag (CollectionEntity.Remove, BackupCollectionResourceEntity.Remove) that the
    /// model snapshot holds and no migration of the tree adds. Nullable: a collection without a value counts as
    /// flagged (GetRemoveNotificationFlag).
    /// </summary>
    [DbContext(typeof(FullMsSqlMigrationContext))]
    [Migration("202408151700363_Remove")]
    public class Remove : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(name: "remove", schema: "collector", table: "collection", type: "bit", nullable: true);
            migrationBuilder.AddColumn<bool>(name: "remove", schema: "backup.model", table: "collection_resource", type: "bit", nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(name: "remove", schema: "collector", table: "collection");
            migrationBuilder.DropColumn(name: "remove", schema: "backup.model", table: "collection_resource");
        }
    }
}
