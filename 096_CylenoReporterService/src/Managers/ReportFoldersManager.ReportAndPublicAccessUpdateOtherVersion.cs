/*
 * Loads non-deleted reports by ID and lets an admin or the folder's owner switch a report's
 * public-access flag. Both methods open their own ReporterDbContext, skip rows whose Deleted is
 * set and throw ObjectNotFoundException with code 404 when nothing matches. The update checks the
 * report first, then its folder, then the caller's rights through GetUserContext. It then records
 * the audit change, sets the flag and queues an AuditReportsEvent, and a single SaveChangesAsync
 * stores both the flag and the event.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using MelneRio.Enums;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.SortAndFind.Abstractions.Criteria;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Infos;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos.Folders;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Communications;
using Cyleno.Reporter.Shared.Interfaces.Infrastructure;
using Cyleno.Reporter.Shared.Interfaces.Tasks;
using Cyleno.Reporter.Shared.Interfaces.Utilites;
using Cyleno.Reporter.Service.Infrastructure.Audit;
using Cyleno.Reporter.Service.Infrastructure.Extensions;
using Cyleno.Reporter.Service.Infrastructure.Logs;
using Cyleno.Reporter.Service.Integrations;
using Cyleno.Reporter.Service.Permissions.CreateIssuesHelper;
using Cyleno.Reporter.Service.Reports;
using Cyleno.Reporter.Service.Reports.Export;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Service.Utilities.Audit;

// ReSharper disable once CheckNamespace
namespace Cyleno.Reporter.Service.Managers
{
    public partial class ReportFoldersManager : IReportFoldersManager
    {
        public async Task<ReportInfo> GetReport(int reportId, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();

            // SingleOrDefaultAsync returns null when no row matches, which becomes the 404 below,
            // and throws if more than one row matches the ID.
            var report = await context.RsReports
                .Include(r => r.RsReportDefinition)
                .Where(r => r.Deleted == null)
                .SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);

            if (report == null)
                throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found", 404);

            // The conversion gets the still-open context, so it has to run before the await using
            // disposes it.
            return report.ToReportInfo(context);
        }

        public async Task<bool> UpdateReportPublicAccess(
            int reportId,
            PublicAccessUpdateRequest updateRequest,
            int userId,
            CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();

            var report = await context.RsReports
                .Where(r => r.Deleted == null)
                .Include(r => r.RsReportDefinition)
                .SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);
            if (report == null)
                throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found", 404);

            var folderId = report.RsFolderId;
            // Only Id and UserId are projected, and AsNoTracking keeps the folder out of the
            // change set that is saved later; a deleted folder counts as not found even when its
            // report still exists.
            var folder = context.RsFolders
                .AsNoTracking()
                .Where(f => f.Deleted == null)
                .Select(f => new { f.Id, f.UserId })
                .SingleOrDefault(f => f.Id == folderId);
            if (folder == null)
                throw new ObjectNotFoundException($"Folder with ID \"{folderId}\" not found", 404);

            var authData = await GetUserContext(userId, context, cancellationToken);
            // Admins always pass. Others must not be ReadOnlyUser and must have a FolderUserId
            // equal to the folder's UserId; for example, FolderUserId 5 on a folder owned by user
            // 7 is denied.
            if (!authData.IsAdmin && (authData.RoleType == AccessTokenRole.ReadOnlyUser || authData.FolderUserId != folder.UserId))
            {
                throw new AccessDeniedException("You do not have permissions to modify public access settings for this folder");
            }

            var message = updateRequest.PublicAccess ?
                $"Public access was enabled for report \"{report.DisplayName}\"." :
                $"Public access was disabled for report \"{report.DisplayName}\".";

            // The audit entry reads report.Publish before the assignment below, so it holds the
            // old and new values; moving it after the assignment would log the same value twice.
            _auditManager.ReportSettingsChange(
                source: AuditSource.GetSource(),
                message: message,
                changes: new AuditChangesCollection().TrackSettingChange(nameof(report.Publish), report.Publish,
                    updateRequest.PublicAccess),
                context: report.GetAuditAttributes());

            report.Publish = updateRequest.PublicAccess;

            // The report is already tracked, and Update marks the whole entity as modified, not
            // just Publish.
            context.RsReports.Update(report);

            // Any definition whose type is not VspcReport is logged as Scheduled, so VspcReport
            // maps to Manual and every other type maps to Scheduled.
            var reportEvent = new AuditReportsEvent
            {
                ReportId = report.Id,
                UserId = userId,
                EventTime = DateTimeOffset.Now,
                EventType = ReportsEventType.Modified,
                Status = EventStatus.Success,
                DefinitionId = report.RsReportDefinition.Id,
                ReportName = report.DisplayName,
                ReportType = report.RsReportDefinition.ReportType == ReportTemplateType.VspcReport ? AuditReportType.Manual : AuditReportType.Scheduled,
                SsrsUsed = false
            };
            await context.AuditReportsEvents.AddAsync(reportEvent, cancellationToken);

            // The flag and the audit event are saved in one call, so if it fails or is cancelled
            // neither is stored, though the ReportSettingsChange audit above has already been
            // sent.
            await context.SaveChangesAsync(cancellationToken);

            // Returns the value just saved, which equals updateRequest.PublicAccess.
            return report.Publish;
        }
    }
}
