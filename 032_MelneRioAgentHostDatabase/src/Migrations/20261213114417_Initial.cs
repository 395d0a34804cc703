using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace MelneRio.Agent.Host.Database.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every table is created in the oneAgent schema. EnsureSchema creates it only if it is
            // missing, and Down leaves the schema in place.
            migrationBuilder.EnsureSchema(
                name: "oneAgent");

            // The key is the surrogate Uid, with no unique index on AgentInstanceId or Thumbprint,
            // so several certificate rows per instance are allowed. As nvarchar(max), Thumbprint
            // cannot be an index key column in SQL Server.
            migrationBuilder.CreateTable(
                name: "AgentCertificates",
                schema: "oneAgent",
                columns: table => new
                {
                    Uid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AgentInstanceId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Thumbprint = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CertificateType = table.Column<int>(type: "int", nullable: false),
                    RegistrationTime = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AgentCertificates", x => x.Uid);
                });

            // No unique constraint on AgentId and ProductId, so the database does not prevent
            // duplicate products for one agent.
            migrationBuilder.CreateTable(
                name: "AgentProducts",
                schema: "oneAgent",
                columns: table => new
                {
                    Uid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AgentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Info = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AgentProducts", x => x.Uid);
                });

            // InstanceId is the only nullable identifier column in this migration, so a state row
            // can exist without an instance. State and other int columns hold enum numbers, so
            // renumbering an enum changes the meaning of stored rows.
            migrationBuilder.CreateTable(
                name: "AgentStates",
                schema: "oneAgent",
                columns: table => new
                {
                    Uid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AgentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    InstanceId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    State = table.Column<int>(type: "int", nullable: false),
                    UpdateTime = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AgentStates", x => x.Uid);
                });

            // AgentHostName is the only length-limited string column. A value longer than 500
            // characters fails on save. The Guid key Id has no identity, so it must be supplied on
            // insert.
            migrationBuilder.CreateTable(
                name: "AgentTasks",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AgentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AgentInstanceId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AgentHostName = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    ActivityId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Type = table.Column<int>(type: "int", nullable: false),
                    Status = table.Column<int>(type: "int", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Error = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    RebootRequired = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AgentTasks", x => x.Id);
                });

            // The database assigns the identity Id, starting at 1 with step 1, so inserts must
            // leave it unset. Serializer records which serializer wrote SerializedParameters, and
            // old rows can only be read while that number keeps its meaning.
            migrationBuilder.CreateTable(
                name: "DeploymentActivityParameters",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ActivityId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Serializer = table.Column<int>(type: "int", nullable: false),
                    Priority = table.Column<int>(type: "int", nullable: false),
                    SerializedParameters = table.Column<byte[]>(type: "varbinary(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentActivityParameters", x => x.Id);
                });

            // Each serialized blob in this table is read using the Serializer column of the same
            // row.
            migrationBuilder.CreateTable(
                name: "DeploymentResourceHandlerItems",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Key = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Type = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Counter = table.Column<int>(type: "int", nullable: false),
                    TaskState = table.Column<int>(type: "int", nullable: false),
                    Serializer = table.Column<int>(type: "int", nullable: false),
                    SerializedResourceParameters = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    SerializedResource = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    SerializedReleasePolicies = table.Column<byte[]>(type: "varbinary(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentResourceHandlerItems", x => x.Id);
                });

            // None of these tables has foreign keys: SessionId is not constrained to
            // DeploymentSessions, and deleting a session does not delete its log rows.
            migrationBuilder.CreateTable(
                name: "DeploymentSessionLog",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SessionId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Details = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentSessionLog", x => x.Id);
                });

            // EndTime is the only nullable time column here. All DateTime columns are datetime2,
            // which stores no offset, so the code must keep one convention (UTC or local) for
            // every value.
            migrationBuilder.CreateTable(
                name: "DeploymentSessions",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DeploymentTaskId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    StartTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EndTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Status = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentSessions", x => x.Id);
                });

            // Same identity rule as above: Id is assigned by the database. Serializer applies to
            // SerializedTaskSharedStore.
            migrationBuilder.CreateTable(
                name: "DeploymentTasks",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ActivityGuid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    StartExecutorGuid = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CompletedTask = table.Column<bool>(type: "bit", nullable: false),
                    SerializedTaskSharedStore = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    Serializer = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentTasks", x => x.Id);
                });

            // EncryptedKey, EncryptionType and EncryptionHint are all required, so a row cannot be
            // saved without each of them.
            migrationBuilder.CreateTable(
                name: "EncryptionKeys",
                schema: "oneAgent",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EncryptedKey = table.Column<byte[]>(type: "varbinary(max)", nullable: false),
                    EncryptionType = table.Column<int>(type: "int", nullable: false),
                    EncryptionHint = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EncryptionKeys", x => x.Id);
                });

            // InstanceId has no unique index, so duplicate rows for one guest instance are not
            // rejected by the database. LastConnectionTime is required, so it must be set when the
            // row is first inserted.
            migrationBuilder.CreateTable(
                name: "GuestAgents",
                schema: "oneAgent",
                columns: table => new
                {
                    Uid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    InstanceId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RegistrationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CertificateType = table.Column<int>(type: "int", nullable: false),
                    AcceptanceStatus = table.Column<int>(type: "int", nullable: false),
                    Host = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LastConnectionTime = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GuestAgents", x => x.Uid);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // With no foreign keys between the tables, the order of the drops does not matter.
            migrationBuilder.DropTable(
                name: "AgentCertificates",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "AgentProducts",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "AgentStates",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "AgentTasks",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "DeploymentActivityParameters",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "DeploymentResourceHandlerItems",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "DeploymentSessionLog",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "DeploymentSessions",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "DeploymentTasks",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "EncryptionKeys",
                schema: "oneAgent");

            migrationBuilder.DropTable(
                name: "GuestAgents",
                schema: "oneAgent");
        }
    }
}
