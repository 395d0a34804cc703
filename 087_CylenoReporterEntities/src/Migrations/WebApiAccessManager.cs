/*
 * Replaces the reporter schema's role and permission model with a ticket table for web API access.
 * Up drops the permission and role tables, swaps the Token columns on ReportPublicAccess and
 * DashboardPublicAccess for a nullable AccessTokenId that points at a WebApiTickets row, and adds
 * indexes and foreign keys. It then recreates the GetWebApiToken procedure so that it issues
 * tickets, and drops the stored routines tied to the removed role and permission tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities.Extensions;

namespace Cyleno.Reporter.Entities.Migrations
{
	[DbContext(typeof(ReporterDbContext))]
	[Migration("20190719160654_WebApiAccessManager")]
	public partial class WebApiAccessManager : Migration
	{
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			migrationBuilder.DropTable(
							name: "PermissionDashboard",
							schema: "reporter");

			migrationBuilder.DropTable(
				name: "PermissionObject",
				schema: "reporter");

			migrationBuilder.DropTable(
					name: "PermissionReport",
					schema: "reporter");

			migrationBuilder.DropTable(
					name: "UserRole",
					schema: "reporter");

			migrationBuilder.DropTable(
					name: "Role",
					schema: "reporter");

			// The old Token columns are dropped outright, so their values are not carried into the
			// new AccessTokenId columns.
			migrationBuilder.DropColumn(
					name: "Token",
					table: "ReportPublicAccess",
					schema: "reporter");

			migrationBuilder.DropColumn(
					name: "Token",
					table: "DashboardPublicAccess",
					schema: "reporter");

			// Nullable, so rows that already exist get NULL here and need no default ticket.
			migrationBuilder.AddColumn<System.Guid>(
				name: "AccessTokenId",
				table: "ReportPublicAccess",
				schema: "reporter",
				nullable: true);

			migrationBuilder.AddColumn<System.Guid>(
				name: "AccessTokenId",
				table: "DashboardPublicAccess",
				schema: "reporter",
				nullable: true);

			// Id has no nullable argument, so every ticket needs a key, while UserId may be NULL,
			// which allows tickets with no user, like those that GetWebApiToken inserts.
			migrationBuilder.CreateTable(
				name: "WebApiTickets",
				schema: "reporter",
				columns: table => new {
					Id = table.Column<System.Guid>(),
					Name = table.Column<string>(nullable: true),
					UserId = table.Column<int>(nullable: true),
					Issued = table.Column<System.DateTimeOffset>(),
					Expires = table.Column<System.DateTimeOffset>(nullable: true),
					RefreshToken = table.Column<System.Guid>(nullable: true),
					RefreshTokenExpires = table.Column<System.DateTimeOffset>(nullable: true),
					RefreshOnce = table.Column<bool>(),
					RememberMe = table.Column<bool>(),
					Persistent = table.Column<bool>()
				}, constraints: table => {
					table.PrimaryKey("PK_WebApiTickets", x => x.Id);
					// With cascade, deleting a user in common.User also deletes that user's
					// tickets. Tickets with a NULL UserId are not affected.
					table.ForeignKey(
							name: "FK_WebApiTickets_User_UserId",
							column: x => x.UserId,
							principalSchema: "common",
							principalTable: "User",
							principalColumn: "ID",
							onDelete: ReferentialAction.Cascade);
				});

			// The filter leaves NULL rows out of the uniqueness check. Many report rows can have
			// no ticket, but a given ticket id can appear on at most one report row.
			migrationBuilder.CreateIndex(
				name: "IX_ReportPublicAccess_AccessTokenId",
				table: "ReportPublicAccess",
				column: "AccessTokenId",
				unique: true,
				filter: "[AccessTokenId] IS NOT NULL",
				schema: "reporter");

			migrationBuilder.CreateIndex(
					name: "IX_DashboardPublicAccess_AccessTokenId",
					table: "DashboardPublicAccess",
					column: "AccessTokenId",
					unique: true,
					filter: "[AccessTokenId] IS NOT NULL",
					schema: "reporter");

			// Not unique, so two tickets may share a refresh token. NULLs are left out of the
			// index.
			migrationBuilder.CreateIndex(
				name: "IX_WebApiTickets_RefreshToken",
				table: "WebApiTickets",
				column: "RefreshToken",
				unique: false,
				filter: "[RefreshToken] IS NOT NULL",
				schema: "reporter");

			migrationBuilder.CreateIndex(
								name: "IX_WebApiTickets_UserId",
								table: "WebApiTickets",
								column: "UserId",
								schema: "reporter");

			// Added after CreateTable because the principal table WebApiTickets must exist first.
			// Restrict stops a ticket from being deleted while a dashboard row still points at it.
			migrationBuilder.AddForeignKey(
				name: "FK_DashboardPublicAccess_WebApiTickets_AccessTokenId",
				table: "DashboardPublicAccess",
				column: "AccessTokenId",
				principalSchema: "reporter",
				principalTable: "WebApiTickets",
				principalColumn: "Id",
				onDelete: ReferentialAction.Restrict,
				schema: "reporter");

			// Same rule for reports: a ticket that a ReportPublicAccess row references cannot be
			// deleted until that row drops the reference.
			migrationBuilder.AddForeignKey(
				name: "FK_ReportPublicAccess_WebApiTickets_AccessTokenId",
				table: "ReportPublicAccess",
				column: "AccessTokenId",
				principalSchema: "reporter",
				principalTable: "WebApiTickets",
				principalColumn: "Id",
				onDelete: ReferentialAction.Restrict,
				schema: "reporter");

			// CREATE PROCEDURE fails if the name is already taken, so the call before the Sql step
			// clears any existing version.
			migrationBuilder.DropProcedureIfExists("[reporter].[GetWebApiToken]");
			// Inserts a ticket with no user and no Expires value. RefreshOnce is 1, and the
			// refresh token expires 20 minutes after GETUTCDATE(). It returns that refresh token
			// with its four hyphens removed, so a 36-character GUID string comes back as 32 hex
			// characters.
			migrationBuilder.Sql(@"
CREATE PROCEDURE [reporter].[GetWebApiToken]
AS
BEGIN
SET NOCOUNT ON;
declare @rtoken uniqueidentifier;
set @rtoken = (select newid())
INSERT INTO [reporter].[WebApiTickets]
           ([Id],[Name],[Issued],[RefreshToken],[RefreshTokenExpires],[RefreshOnce], RememberMe, Persistent)
     VALUES
           ( newid(),'Ticket from GetWebApiToken',GETUTCDATE(),@rtoken, DATEADD(MI,20, GETUTCDATE()), 1, 0, 0);
select REPLACE(@rtoken,'-','')
END");

			// These routines belong to the role and permission model that was removed above, so
			// they are dropped along with it.
			migrationBuilder.DropProcedureIfExists("[reporter].[AddRole]");
			migrationBuilder.DropFunctionIfExists("[reporter].[GetRoleID]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetRoles]");
			migrationBuilder.DropProcedureIfExists("[reporter].[DeleteRole]");
			migrationBuilder.DropProcedureIfExists("[reporter].[DeleteUser]");
			migrationBuilder.DropProcedureIfExists("[reporter].[UnassignRole]");
			migrationBuilder.DropProcedureIfExists("[reporter].[CheckReportPermissions]");
			migrationBuilder.DropProcedureIfExists("[reporter].[ClearDeletedDashboards]");
			migrationBuilder.DropProcedureIfExists("[reporter].[DeleteDashboardPermission]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetDashboardPermission]");
			migrationBuilder.DropProcedureIfExists("[reporter].[SetDashboardPermission]");
			migrationBuilder.DropProcedureIfExists("[reporter].[AssignRoleToObject]");
			migrationBuilder.DropProcedureIfExists("[reporter].[AssignUserToObject]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetAssignedRolesFromObject]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetAssignedUsersFromObject]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetPermittedObjectsForUser]");
			migrationBuilder.DropProcedureIfExists("[reporter].[UnassignRoleFromObject]");
			migrationBuilder.DropProcedureIfExists("[reporter].[UnassignUserFromObject]");
			migrationBuilder.DropProcedureIfExists("[reporter].[AssignRoleToReport]");
			migrationBuilder.DropProcedureIfExists("[reporter].[AssignUserToReport]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetAssignedRolesFromReport]");
			migrationBuilder.DropProcedureIfExists("[reporter].[GetAssignedUsersFromReport]");
			migrationBuilder.DropProcedureIfExists("[reporter].[UnassignRoleFromReport]");
			migrationBuilder.DropProcedureIfExists("[reporter].[UnassignUserFromReport]");
		}

		protected override void Down(MigrationBuilder migrationBuilder)
		{
		}
	}
}
