/*
 * Looks up a template inside a report pack and returns its display name and report type, but only
 * after a chain of checks that each end in a typed exception on failure. The pack must be a
 * non-deleted report-pack module. The template must be non-deleted and belong to that pack. Its
 * restriction status from _hierarchyManager must allow use. The user's permission context must
 * grant access. Both lookups use a ReporterDbContext created and disposed inside the method;
 * license and restriction info come from _hierarchyManager.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers;

public partial class ReportViewLinkManager : IReportViewLinkManager
{
    public async Task<(string, ReportTemplateType)> GetViewLinkAsync(int packId, int templateId, int userId, CancellationToken cancellationToken)
    {
        await using var context = new ReporterDbContext();

        // Projects only Id, Deleted and type. A missing, deleted or non-report-pack module all
        // give null, and SingleOrDefaultAsync throws if several rows match.
        var requiredModuleType = await context.ExtensionModules
            .AsNoTracking()
            .Select(m => new
            {
                m.Id,
                m.Deleted,
                m.ExtensionModuleType
            })
            .SingleOrDefaultAsync(e => e.ExtensionModuleType == ExtensionModuleType.ReportPack && e.Deleted == null && e.Id == packId, cancellationToken);

        if (requiredModuleType is null)
        {
            throw new BadRequestException($"Report pack with ID \"{packId}\" not found");
        }

        // Filtering on ExtensionModuleId as well as Id rejects a template that exists but belongs
        // to a different pack.
        var template = await context.ExtensionItems
            .AsNoTracking()
            .Include(d => d.RsReportDefinition)
            .Select(e => new
            {
                ExtensionItem = e,
                ReportType = e.RsReportDefinition.ReportType,
                DisplayName = e.RsReportDefinition.DisplayName
            })
            .SingleOrDefaultAsync(e => e.ExtensionItem.ExtensionModuleId == packId && e.ExtensionItem.Id == templateId && e.ExtensionItem.Deleted == null, cancellationToken);

        if (template is null)
        {
            throw new BadRequestException($"Report template with ID \"{templateId}\" not found");
        }

        // License info is fetched for every request but is read only to build the
        // incompatible-license message.
        var licenseInfo = await _hierarchyManager.GetLicenseInfo(cancellationToken);

        var restrictionType = (await _hierarchyManager.GetTemplateRestrictionsInfoAsync(templateId, cancellationToken)).RestrictionType;
        switch (restrictionType)
        {
            case RestrictionType.LicenseHasNotCompatibleTypes:
                throw new IncompatibleLicenseException($"You cannot use this report with {licenseInfo.LicenseType} license");

            case RestrictionType.PermissionRestriction:
            case RestrictionType.RequiredObjectsAreMissing:
                throw new IncompatibleInfrastructureException("You cannot use this report. Required infrastructure is missing.");

            // An unlicensed extension module is not blocked here; it goes through the same
            // permission check as an unrestricted template.
            case RestrictionType.None:
            case RestrictionType.UnlicensedExtensionModule:
                // CancellationToken.None means the caller's token does not cancel the user-context
                // lookup.
                var userPermissionContext = await GetUserContext(userId, context, CancellationToken.None);
                if (!PermissionChecker.CanGetReportTemplate(userPermissionContext, template.ExtensionItem))
                {
                    throw new AccessDeniedException("You do not have permissions to access this template");
                }

                return (template.DisplayName, template.ReportType);

            // Any restriction value not listed above throws.
            default:
                throw new ArgumentOutOfRangeException(nameof(restrictionType), restrictionType, "Unknown restriction type");
        }
    }
}
