using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace MelneRio.Agent.AgentUpdaterService.Database.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // On SQLite, Guid and DateTime are stored as TEXT and bool as INTEGER. Guid keys have
            // no autoincrement, so the application supplies Id.
            migrationBuilder.CreateTable(
                name: "AgentTasks",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AgentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    AgentInstanceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    AgentHostName = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    ActivityId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Type = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Error = table.Column<string>(type: "TEXT", nullable: true),
                    RebootRequired = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Ids such as ActivityId, SessionId and DeploymentTaskId are plain columns in
                    // these tables. No foreign key or index is declared on them.
                    table.PrimaryKey("PK_AgentTasks", x => x.Id);
                });

            // Sqlite:Autoincrement makes Id INTEGER PRIMARY KEY AUTOINCREMENT, so ids of deleted
            // rows are not reused.
            migrationBuilder.CreateTable(
                name: "DeploymentActivityParameters",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActivityId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Serializer = table.Column<int>(type: "INTEGER", nullable: false),
                    Priority = table.Column<int>(type: "INTEGER", nullable: false),
                    SerializedParameters = table.Column<byte[]>(type: "BLOB", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentActivityParameters", x => x.Id);
                });

            // Key and Type may be null, and every serialized blob may be null. Counter, TaskState
            // and Serializer are required.
            migrationBuilder.CreateTable(
                name: "DeploymentResourceHandlerItems",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Key = table.Column<string>(type: "TEXT", nullable: true),
                    Type = table.Column<string>(type: "TEXT", nullable: true),
                    Counter = table.Column<int>(type: "INTEGER", nullable: false),
                    TaskState = table.Column<int>(type: "INTEGER", nullable: false),
                    Serializer = table.Column<int>(type: "INTEGER", nullable: false),
                    SerializedResourceParameters = table.Column<byte[]>(type: "BLOB", nullable: true),
                    SerializedResource = table.Column<byte[]>(type: "BLOB", nullable: true),
                    SerializedReleasePolicies = table.Column<byte[]>(type: "BLOB", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentResourceHandlerItems", x => x.Id);
                });

            // Details is required here, unlike AgentTasks.Error. LogDateTime, being TEXT, orders
            // as a string.
            migrationBuilder.CreateTable(
                name: "DeploymentSessionLog",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SessionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LogDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Details = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentSessionLog", x => x.Id);
                });

            // Holds only an id and its timestamp.
            migrationBuilder.CreateTable(
                name: "DeploymentSessionLogQueue",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TimeStamp = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentSessionLogQueue", x => x.Id);
                });

            // EndTime stays null until a session has an end time. StartTime is required.
            migrationBuilder.CreateTable(
                name: "DeploymentSessions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DeploymentTaskId = table.Column<Guid>(type: "TEXT", nullable: false),
                    StartTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EndTime = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentSessions", x => x.Id);
                });

            // CompletedTask is a bool stored as INTEGER 0 or 1. StartExecutorGuid may be null.
            migrationBuilder.CreateTable(
                name: "DeploymentTasks",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActivityGuid = table.Column<Guid>(type: "TEXT", nullable: false),
                    StartExecutorGuid = table.Column<Guid>(type: "TEXT", nullable: true),
                    CompletedTask = table.Column<bool>(type: "INTEGER", nullable: false),
                    SerializedTaskSharedStore = table.Column<byte[]>(type: "BLOB", nullable: true),
                    Serializer = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeploymentTasks", x => x.Id);
                });

            // All four columns are required, including EncryptedKey and EncryptionHint.
            migrationBuilder.CreateTable(
                name: "EncryptionKeys",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    EncryptedKey = table.Column<byte[]>(type: "BLOB", nullable: false),
                    EncryptionType = table.Column<int>(type: "INTEGER", nullable: false),
                    EncryptionHint = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EncryptionKeys", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No table references another, so the drop order does not matter. Down removes all
            // eight tables that Up creates, along with their data.
            migrationBuilder.DropTable(
                name: "AgentTasks");

            migrationBuilder.DropTable(
                name: "DeploymentActivityParameters");

            migrationBuilder.DropTable(
                name: "DeploymentResourceHandlerItems");

            migrationBuilder.DropTable(
                name: "DeploymentSessionLog");

            migrationBuilder.DropTable(
                name: "DeploymentSessionLogQueue");

            migrationBuilder.DropTable(
                name: "DeploymentSessions");

            migrationBuilder.DropTable(
                name: "DeploymentTasks");

            migrationBuilder.DropTable(
                name: "EncryptionKeys");
        }
    }
}
