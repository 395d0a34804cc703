using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace MelneRio.Agent.DataCollectionService.EF.Migrations.MsSql
{
    /// <summary>
    /// The notification messages (identity ids in insertion order) and the collector's encryption key.
    /// </summary>
    [DbContext(typeof(DataCollectionServiceMsSqlMigrationContext))]
    [Migration("20250319170000_Init")]
    public class Init : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Id has no identity, so the caller supplies the Guid.
            migrationBuilder.CreateTable(name: "EncryptionKeys", columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EncryptedKey = table.Column<byte[]>(type: "varbinary(max)", nullable: false),
                    EncryptionType = table.Column<int>(type: "int", nullable: false),
                    EncryptionHint = table.Column<string>(type: "nvarchar(max)", nullable: false)
                }, constraints: table => { table.PrimaryKey(name: "PK_EncryptionKeys", x => x.Id); });

            migrationBuilder.CreateTable(name: "NotificationMessages", columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false).Annotation("SqlServer:Identity", "1, 1"),
                    MessageId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PreviousMessageId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MessageType = table.Column<int>(type: "int", nullable: false),
                    Data = table.Column<string>(type: "nvarchar(max)", nullable: false)
                }, constraints: table => { table.PrimaryKey(name: "PK_NotificationMessages", x => x.Id); });
        }

        /// <summary>
        /// The tables are dropped in reverse creation order; no foreign key links them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "NotificationMessages");
            migrationBuilder.DropTable(name: "EncryptionKeys");
        }
    }
}
