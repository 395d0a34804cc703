/*
 * Changes the reporter.UserProfiles table so a profile can point at an external application and a
 * user context, and so several profiles may share one UserId. Up replaces the unique filtered
 * UserId index with a plain one, adds two nullable columns, indexes them together with UserSid,
 * and ties ExtAppId to common.ExtApplicationAuthentication. Down undoes the same steps in reverse
 * order and ends by restoring the unique UserId index. Every operation targets the reporter
 * schema, except the foreign key's principal side in common.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20240313112948_ExtAppUserProfileContextMigration")]
    public partial class ExtAppUserProfileContextMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old index has the same name as the non-unique one created below, so it must be
            // dropped before that CreateIndex runs, or the names would clash.
            migrationBuilder.DropIndex(
                name: "IX_UserProfiles_UserId",
                table: "UserProfiles",
                schema: "reporter");

            // Both new columns are nullable, so existing rows stay valid and get null rather than
            // needing a default value.
            migrationBuilder.AddColumn<long>(
                name: "ExtAppId",
                table: "UserProfiles",
                type: "bigint",
                schema: "reporter",
                nullable: true);
            migrationBuilder.AddColumn<Guid>(
                name: "UserContextId",
                table: "UserProfiles",
                type: "uniqueidentifier",
                schema: "reporter",
                nullable: true);

            // The index is unique only among non-null values: any number of profiles may leave
            // ExtAppId null, but a second profile with ExtAppId 5 would be rejected.
            migrationBuilder.CreateIndex(
                name: "IX_UserProfiles_ExtAppId",
                table: "UserProfiles",
                column: "ExtAppId",
                schema: "reporter",
                unique: true,
                filter: "[ExtAppId] IS NOT NULL");
            migrationBuilder.CreateIndex(
                name: "IX_UserProfiles_UserContextId",
                table: "UserProfiles",
                column: "UserContextId",
                schema: "reporter");
            migrationBuilder.CreateIndex(
                name: "IX_UserProfiles_UserId",
                table: "UserProfiles",
                column: "UserId",
                schema: "reporter");
            migrationBuilder.CreateIndex(
                name: "IX_UserProfiles_UserSid",
                table: "UserProfiles",
                column: "UserSid",
                schema: "reporter");

            // Cascade delete means that removing an ExtApplicationAuthentication row also deletes
            // every profile that references its ExtAppId. Profiles with a null ExtAppId are not
            // affected.
            migrationBuilder.AddForeignKey(
                name: "FK_UserProfiles_ExtApplicationAuthentication_ExtAppId",
                table: "UserProfiles",
                column: "ExtAppId",
                principalTable: "ExtApplicationAuthentication",
                schema: "reporter",
                principalSchema: "common",
                principalColumn: "ExtAppId",
                onUpdate: ReferentialAction.NoAction,
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is dropped first because it depends on the ExtAppId column and its index,
            // and both are removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_UserProfiles_ExtApplicationAuthentication_ExtAppId",
                table: "UserProfiles",
                schema: "reporter");

            migrationBuilder.DropIndex(
                name: "IX_UserProfiles_ExtAppId",
                table: "UserProfiles",
                schema: "reporter");
            migrationBuilder.DropIndex(
                name: "IX_UserProfiles_UserContextId",
                table: "UserProfiles",
                schema: "reporter");
            migrationBuilder.DropIndex(
                name: "IX_UserProfiles_UserId",
                table: "UserProfiles",
                schema: "reporter");
            migrationBuilder.DropIndex(
                name: "IX_UserProfiles_UserSid",
                table: "UserProfiles",
                schema: "reporter");
            migrationBuilder.DropColumn(
                name: "ExtAppId",
                table: "UserProfiles",
                schema: "reporter");
            migrationBuilder.DropColumn(
                name: "UserContextId",
                table: "UserProfiles",
                schema: "reporter");

            // This unique index can only be built if no two remaining rows share a non-null
            // UserId, a condition that Up stopped enforcing.
            migrationBuilder.CreateIndex(
                name: "IX_UserProfiles_UserId",
                table: "UserProfiles",
                column: "UserId",
                schema: "reporter",
                unique: true,
                filter: "[UserId] IS NOT NULL");
        }
    }
}
