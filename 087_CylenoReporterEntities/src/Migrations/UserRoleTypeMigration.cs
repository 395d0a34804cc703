/*
 * Reshapes user-role storage. It drops the unique constraints on common.User and
 * reporter.UserRole, gives reporter.ServerSettings an identity primary key, makes UserRole.Role
 * nullable, adds a nullable RoleType column, and re-creates both UserRole foreign keys under new
 * names. The old foreign keys and the unique constraint are dropped before Role is altered,
 * because SQL Server will not alter a column that a constraint still uses.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190411000000_UserRoleMigration")]
    public class UserRoleTypeMigration : Migration
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropUniqueConstraint("UniqueKey_User", "User", "common");

            // The column is created as an identity, which gives existing rows values so that the
            // primary key below can be built.
            migrationBuilder.AddColumn<int>("Id", "ServerSettings", schema: "reporter", nullable: false, defaultValue: 0)
                .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
            
            // Runs after the Id column exists, because the key is defined on that column.
            migrationBuilder.AddPrimaryKey("PK_ServerSettings", "ServerSettings", "Id", "reporter");
            
            migrationBuilder.DropForeignKey("FK_UserRole_Role", "UserRole", "reporter");
            migrationBuilder.DropForeignKey("FK_UserRole_User", "UserRole", "reporter");
            // This constraint is dropped through raw SQL, with an embedded line break and tab,
            // rather than through DropUniqueConstraint.
            migrationBuilder.Sql(
                "ALTER TABLE reporter.UserRole\r\n\tDROP CONSTRAINT UniqueKey_UserRole");

            // After this change, UserRole rows can exist with no Role.
            migrationBuilder.AlterColumn<int>("Role", "UserRole", schema: "reporter", nullable: true, oldClrType: typeof(int));
            migrationBuilder.AddColumn<int>("RoleType", "UserRole", schema: "reporter", nullable: true);

            migrationBuilder.CreateIndex("IX_UserRole_User", "UserRole", "User", "reporter");
            // Deleting a Role is restricted while UserRole rows still point to it.
            migrationBuilder.AddForeignKey("FK_UserRole_Role_Role", "UserRole", "Role", "Role", "reporter", "reporter", "ID", ReferentialAction.NoAction, ReferentialAction.Restrict);
            // Deleting a common.User row also deletes that user's UserRole rows. Updates to the
            // key are not propagated.
            migrationBuilder.AddForeignKey("FK_UserRole_User_User", "UserRole", "User", "User", "reporter", "common", "ID", ReferentialAction.NoAction, ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Downgrading is not supported and fails immediately.
            throw new NotSupportedException();
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
        }
    }
}
