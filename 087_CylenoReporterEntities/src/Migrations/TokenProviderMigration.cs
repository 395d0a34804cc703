/*
 * Moves the public share links of dashboards and reports from the reporter WebApiTickets table
 * onto rows in common AccessTokens, then removes the old table and its GetWebApiToken procedure.
 * Up first renames each old link column to AccessTokenIdOld and adds an empty AccessTokenId, then
 * copies the tickets, relinks the shares and finally drops the old columns and table. Down cannot
 * undo this.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using Cyleno.Reporter.Entities.Extensions;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20220117131112_TokenProviderMigration")]
    public partial class TokenProviderMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The script is split into batches at GO so that the newly added AccessTokenId columns
            // exist before the later UPDATE statements use them. Only tickets referenced by a
            // dashboard or report share are copied, and each copy gets a fresh NEWID access token.
            // Flags are summed from the bits named in the inline comment; for example, a disabled
            // report share gives 2 + 2048 + 64 + 16 = 2130, and an enabled dashboard share gives
            // 2050. Shares are then relinked to their new token by matching RefreshToken, since
            // the new rows do not keep the old ticket Id.
            migrationBuilder.Sql(@"
ALTER TABLE [reporter].[DashboardPublicAccess] DROP CONSTRAINT [FK_DashboardPublicAccess_WebApiTickets_AccessTokenId];
ALTER TABLE [reporter].[ReportPublicAccess] DROP CONSTRAINT [FK_ReportPublicAccess_WebApiTickets_AccessTokenId];
DROP INDEX [IX_ReportPublicAccess_AccessTokenId] ON [reporter].[ReportPublicAccess];
DROP INDEX [IX_DashboardPublicAccess_AccessTokenId] ON [reporter].[DashboardPublicAccess];
EXECUTE sp_rename N'reporter.DashboardPublicAccess.AccessTokenId', N'AccessTokenIdOld', 'COLUMN' 
EXECUTE sp_rename N'reporter.ReportPublicAccess.AccessTokenId', N'AccessTokenIdOld', 'COLUMN' 
ALTER TABLE [reporter].[ReportPublicAccess] ADD [AccessTokenId] int NULL;
ALTER TABLE [reporter].[DashboardPublicAccess] ADD [AccessTokenId] int NULL;
GO

INSERT INTO [common].[AccessTokens]
           ([Login],[Role] ,[Sid] ,[ReporterUserId] 
		   ,[Created] ,[Issued],[AccessToken]
           ,[RefreshToken] ,[Flags])		   
    SELECT
          [Login]= COALESCE(t.[Name], u.DisplayName)
        , [Role] = ISNULL(u.RoleType, 5)
        , [Sid] = u.[SID]
        , [ReporterUserId] = COALESCE(d.UserId, r.UserId, t.UserId)
        , [Created] = t.Issued
        , [Issued] = t.Issued
        , [AccessToken] = NEWID()
        , [RefreshToken] = t.RefreshToken
        , [Flags] = 2 + 2048 
		        + CASE WHEN COALESCE(d.Enabled,r.Enabled,1)=0 THEN 64 ELSE 0 END
		        + CASE WHEN r.AccessTokenIdOld IS NOT NULL THEN 16 ELSE 0 END
        --Persistent=2, ReportView=16, Disabled=64, AcceptRawGuidRefreshToken=2048
    FROM [reporter].[WebApiTickets] as t
        left JOIN [reporter].[DashboardPublicAccess] as d on d.AccessTokenIdOld=t.Id
        left JOIN [reporter].[ReportPublicAccess] as r on r.AccessTokenIdOld=t.Id
        left JOIN [common].[User] as u on u.ID=COALESCE(d.UserId, r.UserId, t.UserId)
    where d.DashboardId is not null or  r.ReportId is not null
GO

UPDATE d
    SET d.AccessTokenId=t.Id
    FROM [reporter].[DashboardPublicAccess] as d
        INNER JOIN [reporter].[WebApiTickets] as wt ON wt.Id=d.AccessTokenIdOld
        INNER JOIN [common].[AccessTokens] as t ON t.[RefreshToken]=wt.[RefreshToken]
GO

UPDATE r
    SET r.AccessTokenId=t.Id
    FROM [reporter].ReportPublicAccess as r
        INNER JOIN [reporter].[WebApiTickets] as wt ON wt.Id=r.AccessTokenIdOld
        INNER JOIN [common].[AccessTokens] as t ON t.[RefreshToken]=wt.[RefreshToken]
GO

ALTER TABLE [reporter].[ReportPublicAccess] DROP COLUMN [AccessTokenIdOld];
ALTER TABLE [reporter].[DashboardPublicAccess] DROP COLUMN [AccessTokenIdOld];
DROP TABLE [reporter].[WebApiTickets];");

            migrationBuilder.DropProcedureIfExists("[reporter].[GetWebApiToken]");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Because the old ticket table is dropped, there is no way back, so rolling back past
            // this migration fails here.
            throw new NotSupportedException();
        }
    }
}
