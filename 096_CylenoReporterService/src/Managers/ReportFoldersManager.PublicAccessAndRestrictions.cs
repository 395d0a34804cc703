/*
 * Reads a report's public-access state and its restrictions. Each public method opens its own
 * ReporterDbContext, reads only rows whose Deleted is null, using no-tracking projections, and
 * throws ObjectNotFoundException when a user, report or folder is missing. GetPublicAccess
 * resolves the calling user through GetUserContext, then the report, then the report's folder, and
 * checks access before it audits and returns the Publish flag.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MelneRio.Enums;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Logging;

namespace Cyleno.Reporter.Service.Managers;

public partial class ReportFoldersManager : IReportFoldersManager
{
    [LogDescription(Template =
        "Internal REST API method \"{WCF_InterfaceMethod}\" was executed for report \"{report.DisplayName}\"")]
    public async Task<bool> GetPublicAccess(int reportId, int userId,
        CancellationToken cancellationToken)
    {
        await using var context = new ReporterDbContext();
        // The user is resolved before the report, so an unknown or soft-deleted user fails first,
        // even when the report ID is also invalid.
        var userContext = await GetUserContext(userId, context, cancellationToken);

        var report = await context.RsReports
            .AsNoTracking()
            .Where(r => r.Deleted == null)
            .Include(r => r.RsReportDefinition)
            .Select(r => new { r.Id, r.Publish, r.RsFolderId, r.DisplayName })
            .SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);

        if (report == null)
        {
            throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
        }

        var folderId = report.RsFolderId;
        // The folder comes from the report's RsFolderId; if that folder is soft-deleted, the call
        // fails as not found even though the report exists.
        var folder = context.RsFolders
            .AsNoTracking()
            .Where(f => f.Deleted == null)
            .Select(f => new { f.Id, f.UserId })
            .SingleOrDefault(f => f.Id == folderId);
        
        if (folder == null)
        {
            throw new ObjectNotFoundException($"Folder with ID \"{folderId}\" not found");
        }

        // Any one of three conditions grants access: IsAdmin, the Administrator role, or folder
        // ownership matching FolderUserId. For example, a plain user whose FolderUserId is 7
        // passes for a folder with UserId 7 but is denied for UserId 8.
        if (!userContext.IsAdmin && userContext.RoleType != AccessTokenRole.Administrator &&
            folder.UserId != userContext.FolderUserId)
        {
            throw new AccessDeniedException(
                "You do not have permissions to read public access settings for this folder");
        }
        
        // The audit entry is written only after every lookup and the access check succeed, so a
        // failed call leaves no entry from this method.
        Audit.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET public access state\" was executed for report \"{report.DisplayName}\".");
        return report.Publish;
    }

    [LogDescription(Template =
        "Internal REST API method \"{WCF_InterfaceMethod}\" was executed for report with id \"{reportId}\"")]
    public async Task<RestrictionsInfo> GetReportRestrictions(int reportId, CancellationToken cancellationToken)
    {
        await using var context = new ReporterDbContext();
        // The projection keeps only Id, because this query only confirms that the report exists.
        var report = await context.RsReports
            .AsNoTracking()
            .Where(r => r.Deleted == null)
            .Select(r => new { r.Id })
            .SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);

        if (report == null)
        {
            throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
        }
        
        return await _resourceDiscovery.GetReportRestrictionsInfoAsync(reportId, cancellationToken);
    }

    /// <summary>
    /// The query runs on the caller's context, and the method throws when the user is missing or
    /// soft-deleted.
    /// </summary>
    private static async Task<UserPermissionContext> GetUserContext(int userId, ReporterDbContext context, CancellationToken cancellationToken)
    {
        var user = await context.CommonUsers
            .AsNoTracking()
            .Where(u => u.Deleted == null)
            .Select(u => new
            {
                u.Id,
                u.DisplayName,
                u.Sid,
                u.RoleType
            })
            .SingleOrDefaultAsync(u => u.Id == userId, cancellationToken);

        if (user == null)
        {
            throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
        }

        return new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);
    }
}
