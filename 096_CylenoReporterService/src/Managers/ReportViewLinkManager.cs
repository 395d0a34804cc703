/*
 * Checks whether a user may preview a report and returns the report's display name and template
 * type. ValidateRequestAndGetReportDetails loads the report and its folder from the supplied
 * context and rejects either one if it is missing or soft-deleted. It then runs the restriction
 * check and the user's preview permission check. Existence checks run first, so a missing report
 * gives a 404 before any access check.
 */
using System;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using SelvoVio;
using Cyleno.Reporter.AggregationService.Client;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.ReportProcessing.ReportGeneration.Tanker;
using Cyleno.Reporter.Service.Licensing;
using Cyleno.Reporter.Shared.Constants;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Services;
using Cyleno.Reporter.Shared.Utils;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.ReportProcessing.Permissions.EffectivePermissions;
using Cyleno.Reporter.Tasks.Managers;
using Cyleno.Reporter.Entities.Reporter.Features;
using Cyleno.Reporter.Licensing.Interfaces;
using Cyleno.Reporter.Service.Services;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ReportViewLinkManager(
        ILicenseProvider licenseProvider,
        IFileInfoProvider fileInfoProvider,
        IFilterManager filterManager,
        ITokenProviderInfoManager tokenProviderInfoManager,
        IConfigService configService,
        IReportConfigurationManager reportConfigurationManager,
        IAggregationInfoManager aggregationInfoManager,
        IRsFeatureProvider featureProvider,
        IOperatingModeProvider operatingModeProvider,
        IEffectivePermissionManager effectivePermissionManager) : IReportViewLinkManager
    {
        public async Task<(string reportName, ReportTemplateType reportTemplateType)> ValidateRequestAndGetReportDetails(
            int reportId,
            int userId,
            ReporterDbContext context,
            CancellationToken cancellationToken)
        {
            // Reads without change tracking and rejects soft-deleted reports. The Include chain
            // loads the definition, its extension item and that item's module onto the entity
            // passed to the permission check.
            var db = await context.RsReports
                .AsNoTracking()
                .Include(r => r.RsReportDefinition)
                .ThenInclude(d => d.ExtensionItem)
                .ThenInclude(i => i.ExtensionModule)
                .Where(r => r.Deleted == null)
                .SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);

            // A soft-deleted report reaches this branch the same way as an unknown id.
            if (db == null)
            {
                throw new ObjectNotFoundException($"Report with ID=\"{reportId}\" not found", 404, null);
            }

            int? folderId = db.RsFolderId;
            // The query projects only Id and Deleted. A report in a deleted folder is therefore
            // rejected with a 404 even though the report itself is live. If RsFolderId is null, no
            // folder row matches, so the request also fails here.
            var rsFolderId = await context.RsFolders
                .AsNoTracking()
                .Select(f => new { f.Id, f.Deleted })
                .Where(f => f.Deleted == null)
                .SingleOrDefaultAsync(f => f.Id == folderId, cancellationToken);

            if (rsFolderId == null)
            {
                throw new ObjectNotFoundException($"Folder with id = '{folderId}' not found", 404, null);
            }

            // Check restriction
            await effectivePermissionManager.ThrowIfReportRestricted(reportId, cancellationToken);

            var userContext = await GetUserContext(userId, context, cancellationToken);
            // The user context and the loaded report entity together decide preview rights.
            if (!PermissionChecker.CanPreviewReport(userContext, db))
            {
                throw new AccessDeniedException("You do not have permissions to preview this report", null);
            }

            // RsReportDefinition is the definition loaded by the Include at the top.
            return (db.DisplayName, db.RsReportDefinition.ReportType);
        }
    }
}
