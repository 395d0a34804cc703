using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace MelneRio.Agent.DataCollectionService.EF.Migrations.SQLite
{
    /// <summary>
    /// The notification messages (ids in insertion order) and the collector's encryption key.
    /// </summary>
    [DbContext(typeof(DataCollectionServiceSqliteMigrationContext))]
    [Migration("20250319170000_Init")]
    public class Init : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The migration id matches the SQL Server one, so both providers record the same
            // history name.
            migrationBuilder.CreateTable(name: "EncryptionKeys", columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    EncryptedKey = table.Column<byte[]>(type: "BLOB", nullable: false),
                    EncryptionType = table.Column<int>(type: "INTEGER", nullable: false),
                    EncryptionHint = table.Column<string>(type: "TEXT", nullable: false)
                }, constraints: table => { table.PrimaryKey(name: "PK_EncryptionKeys", x => x.Id); });

            migrationBuilder.CreateTable(name: "NotificationMessages", columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    MessageId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PreviousMessageId = table.Column<Guid>(type: "TEXT", nullable: true),
                    MessageType = table.Column<int>(type: "INTEGER", nullable: false),
                    Data = table.Column<string>(type: "TEXT", nullable: false)
                }, constraints: table => { table.PrimaryKey(name: "PK_NotificationMessages", x => x.Id); });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The tables are dropped in reverse creation order; no foreign key links them.
            migrationBuilder.DropTable(name: "NotificationMessages");
            migrationBuilder.DropTable(name: "EncryptionKeys");
        }
    }
}
