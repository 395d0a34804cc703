/*
 * Soft-deletes a report and enriches report info objects for callers. DeleteReport loads the live
 * report, checks the caller's role against the owner of its folder, stamps the report as deleted,
 * writes an audit row in the same save, then notifies the audit service, clears the search index
 * and refreshes report and dashboard restrictions. GetReportInfo fills a caller-supplied
 * ReportInfo with restriction settings, a folder path and, when missing, a report pack id.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Common;
using MelneRio.Enums;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Entities.Reporter.Tasks.Enums;
using Cyleno.Reporter.Shared.Utilities;
using Cyleno.Reporter.Shared.Settings;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.DataFormatting.Utilities;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ReportFoldersManager : IReportFoldersManager
    {
        public async Task DeleteReport(int reportId, int userId, CancellationToken cancellationToken)
        {
            // Each call owns its own context, which is disposed when the method returns.
            await using var context = new ReporterDbContext();

            UserPermissionContext userPermissionContext = await GetUserContext(userId, context, cancellationToken);

            // Only reports without a Deleted timestamp count, so deleting an already deleted
            // report throws not found; the definition is loaded because the audit event reads its
            // Id and ReportType.
            RsReport? rsReport = await context.RsReports
                .Where(r => r.Deleted == null)
                .Include(r => r.RsReportDefinition)
                .SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);

            if (rsReport == null)
            {
                throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
            }

            int? folderId = rsReport.RsFolderId;

            // Only the folder's Id and owner are projected, untracked, because they serve only the
            // ownership check. A report whose folder is null or deleted matches nothing and throws
            // below.
            var folder = context.RsFolders.AsNoTracking()
                .Where(f => f.Deleted == null)
                .Select(f => new { f.Id, f.UserId })
                .SingleOrDefault(f => f.Id == folderId);

            if (folder == null)
            {
                throw new ObjectNotFoundException($"Folder with ID \"{folderId}\" not found");
            }

            bool isOwner = folder.UserId == userPermissionContext.FolderUserId;
            if (!isOwner && userPermissionContext.RoleType == AccessTokenRole.ReadOnlyUser ||
                userPermissionContext.RoleType == AccessTokenRole.Viewer)
            {
                throw new AccessDeniedException("You do not have permissions to delete reports from this folder");
            }

            // The row is kept and only timestamped in UTC, which hides it from the Deleted == null
            // filters above.
            rsReport.Deleted = DateTime.UtcNow;
            context.RsReports.Update(rsReport);

            // Runs on the same context before SaveChangesAsync is called.
            await DeleteAllReportTasks(context, reportId, false);

            var auditEvent = new AuditReportsEvent
            {
                ReportId = reportId,
                UserId = userId,
                EventTime = DateTimeOffset.Now,
                EventType = ReportsEventType.Delete,
                Status = EventStatus.Success,
                DefinitionId = rsReport.RsReportDefinition.Id,
                ReportName = rsReport.DisplayName,
                ReportType = (rsReport.RsReportDefinition.ReportType ==
                              ReportTemplateType.Inventory) ? AuditReportType.Inventory : AuditReportType.Workload,
                SsrsUsed = false
            };

            // The audit row is added to the same context, so one SaveChangesAsync call writes it
            // together with the report's Deleted timestamp.
            await context.AuditReportsEvents.AddAsync(auditEvent, cancellationToken);
            await context.SaveChangesAsync(cancellationToken);

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Report \"{rsReport.DisplayName}\" was deleted.", nameof(DeleteReport));
            // The returned task is not awaited, so the restriction update below does not wait for
            // the index to clear.
            _globalSearchManager.ClearIndexAsync().Forget();

            await _restrictionUtility.UpdateRestrictions(new[] { RestrictionObjectType.Report, RestrictionObjectType.Dashboard });
        }


        /// <summary>
        /// Fills in and returns the same ReportInfo instance it was given, using the caller's
        /// context for the folder and pack lookups.
        /// </summary>
        public async Task<ReportInfo> GetReportInfo(ReportInfo reportInfo, ReporterDbContext context, UserPermissionContext userPermissionContext, CancellationToken cancellationToken = default)
        {
            RestrictionsInfo restriction = await _restrictionUtility.GetReportRestrictionsInfoAsync(reportInfo.ReportId, cancellationToken);

            reportInfo.RestrictionType = restriction.RestrictionType;
            reportInfo.SchedulingAvailable = restriction.SchedulingAvailable;

            // The folder tree is built from the context on every call, and the path is resolved
            // for the given user.
            FolderTree folderTree = await FolderTree.Create(context);
            reportInfo.Folder = folderTree.GetFolderPath(reportInfo.FolderId, userPermissionContext);

            // A ReportPackId of 0 means unset; it is filled with the module id of the extension
            // item whose Id equals ReportTemplateId.
            if (reportInfo.ReportPackId == 0)
            {
                int packId = (await context.ExtensionItems
                    .Select(i => new { i.ExtensionModuleId, i.Id })
                    .SingleOrDefaultAsync(i => i.Id == reportInfo.ReportTemplateId, cancellationToken)).ExtensionModuleId;
                reportInfo.ReportPackId = packId;
            }
            return reportInfo;
        }

    }
}
