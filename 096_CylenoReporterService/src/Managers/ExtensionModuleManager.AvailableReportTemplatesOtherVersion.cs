/*
 * Builds a page of report templates the given user may see, optionally narrowed to one pack. The
 * user and the profile context for contextId are resolved first. That context decides whether the
 * backup external-app rules apply, and so which infrastructure list and which excluded template
 * ids are used. Those values and the known object types feed one Entity Framework query over
 * report definitions. Its rows are projected into ExtensionItemReportInfo, loaded into memory and
 * paged with the caller's query.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Autofac;

using Microsoft.EntityFrameworkCore;

using AutoMapper;

using SelvoVio.Services;
using Cyleno.Reporter.DataFormatting;
using Cyleno.Reporter.Documentation;
using Cyleno.Reporter.Email.Interfaces;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.EnumHelpers;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Shared.Tables;
using Cyleno.Reporter.Parser.Nodes.Base.Interfaces;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.PackInstaller;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Service.Managers.Crud;
using Cyleno.Reporter.Service.Managers.Export.ReferencedResources.Resolvers;
using Cyleno.Reporter.Service.Managers.Import.ObjectSw;
using Cyleno.Reporter.Service.Security;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.Files;
using Cyleno.Reporter.Shared.Infos.Files.Pack;
using Cyleno.Reporter.Shared.Infos.Files.Pack.Resources.Definitions;
using Cyleno.Reporter.Shared.Infos.Library;
using Cyleno.Reporter.Shared.Infos.Tasks;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.Reporter.Shared.Interfaces.Services.AgentResolve;
using Cyleno.Reporter.Shared.Interfaces.Services.Authentication;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Enums;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ExtensionModuleManager : IExtensionModuleManager
    {
        /// <summary>
        /// A null packId lets templates from any pack through; otherwise only templates whose
        /// extension item belongs to that module pass.
        /// </summary>
        public async Task<IPage<ExtensionItemReportInfo>> GetAvailableExtensionItemReports(
            int contextId, int userId, int? packId, ExtensionItemReportQuery query,
            IReporterContext context, CancellationToken cancellationToken)
    {
        var user = await GetUserContext(userId, context, cancellationToken);
        var userProfileContext = await _userProfileContextManager.FindUserProfileContext(contextId, cancellationToken);

        // The check runs only when a profile context was found. With no context the
        // null-conditional call is skipped, and the general rules apply: not an external app, with
        // the general infrastructure list.
        userProfileContext?.ThrowIfUserIsWrong(user.Id);

        // True only for a Backup-type context that carries a VbrEntityId, e.g. AppType Backup with
        // VbrEntityId 7. A Backup context with a null VbrEntityId falls back to the general rules.
        bool isBackupExternalApp = userProfileContext is
        {
            AppType: CrossAppTypeEnum.Backup,
            VbrEntityId: not null
        };

        var objectTypes = await _infrastructureServiceCache.GetObjectTypesAsync(cancellationToken);
        var licenseInfo = await _operationModeInformationManager.GetLicenseInfo(cancellationToken);

        // The external app gets the infrastructure types tied to its Vbr entity; every other
        // caller gets the general list.
        var infrastructures = isBackupExternalApp && userProfileContext?.VbrEntityId != null
            ? await _infrastructureServiceCache.GetInfrastructureTypesForVbrAsync(userProfileContext.VbrEntityId.Value, cancellationToken)
            : await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancellationToken);

        var templatesStatistics = await context.AuditReportsEvents
            .AsNoTracking()
            .Select(e => new { DefinitionId = e.DefinitionId, e.EventType })
            .Where(e => e.EventType == ReportsEventType.Successful || e.EventType == ReportsEventType.Created)
            .GroupBy(e => e.DefinitionId)
            .Select(e => new { Id = e.Key, Count = e.Count() })
            .ToDictionaryAsync(k => k.Id, v => v.Count, cancellationToken);

        // Example: infrastructures [Vbm] gives showOnlyVbm true, and because none of Vbr,
        // Cyleno365 or Ahv is present, showOnlyBackup is true as well. [Vbr, Vbm] makes both
        // false.
        var showOnlyVbm = infrastructures.Length == 1 && infrastructures[0] == InfrastructureType.Vbm;
        var showOnlyBackup =
            !infrastructures.Contains(InfrastructureType.Vbr) &&
            !infrastructures.Contains(InfrastructureType.Cyleno365) &&
            !infrastructures.Contains(InfrastructureType.Ahv);

        // The external-app list takes precedence. Chargeback templates are hidden only outside it,
        // when none of Vbr, Cyleno365 or Ahv is monitored.
        var excludedTemplates = isBackupExternalApp
            ? new[]
            {
                TemplateIdentities.UnmappedDatastoresGuid,
                TemplateIdentities.ReplicationProvisioningGuid,
                TemplateIdentities.DelegatedRestorePermissionOverviewGuid
            }
            : showOnlyBackup
                ? new[]
                {
                    TemplateIdentities.VmPerformanceChargebackGuid,
                    TemplateIdentities.VmConfigurationChargebackGuid,
                    TemplateIdentities.HostConfigurationChargebackGuid,
                    TemplateIdentities.HostResourceUsageChargebackGuid,
                }
                : Array.Empty<Guid>();

        // Base set: visible definitions whose extension item is not deleted, within the requested
        // pack. Tags and the item with its module are included for the projection below.
        var preQuery = context.RsReportDefinitions
            .AsNoTracking()
            .Include(e => e.RsReportTags)
            .ThenInclude(e => e.ReportTagList)
            .Include(e => e.ExtensionItem)
            .ThenInclude(i => i.ExtensionModule)
            .Where(e => e.ExtensionItem.Deleted == null &&
                        e.Visible &&
                        (packId == null || e.ExtensionItem.ExtensionModuleId == packId));

        // A definition passes if any clause holds. Outside the external app, Common templates pass
        // unless only Vbm is monitored. The report builder template passes outside the external
        // app whatever its infrastructure or exclusion. Any template whose infrastructure is in
        // the list passes unless excluded. Example: with [Vbm] outside the external app, Common
        // templates other than the report builder drop out and Vbm templates stay.
        var queryMustHaveFilter = preQuery.Where(e =>
            // Backup external app always uses external application support criteria for filtering
            (isBackupExternalApp && infrastructures.Contains(e.Infrastructure) && excludedTemplates.Contains(e.Uid) == false) ||
            (isBackupExternalApp == false && showOnlyVbm == false &&
             e.Infrastructure == InfrastructureType.Common && excludedTemplates.Contains(e.Uid) == false) ||
            (isBackupExternalApp == false && e.Uid == TemplateIdentities.ReportBuilderGuid) ||
            (infrastructures.Contains(e.Infrastructure) && excludedTemplates.Contains(e.Uid) == false));

        // Definitions whose extension item has no object type are kept; the rest need their object
        // type among the known ones.
        var query_filter_objects = queryMustHaveFilter.Where(e =>
            e.ExtensionItem.ObjectType == null || objectTypes.Contains(e.ExtensionItem.ObjectType.Value));

        // Restricted users see a template only when both its extension item and its module have
        // Sidvisibility true. The other listed roles see all remaining templates, and an unlisted
        // role sees none. Community needs FreeVersion true on both item and module, with null
        // counted as false. Rows are loaded with ToList before paging, so ToPageAsync works over
        // the in-memory list.
        var result = await query_filter_objects
            .Where(e =>
                user.RoleType == UserRoleType.SystemAdministrator ||
                user.RoleType == UserRoleType.Administrator ||
                user.RoleType == UserRoleType.PowerUser ||
                user.RoleType == UserRoleType.ReadOnlyUser ||
                user.RoleType == UserRoleType.ServiceUser ||
                (user.RoleType == UserRoleType.RestrictedUser &&
                 e.ExtensionItem.Sidvisibility == true &&
                 e.ExtensionItem.ExtensionModule.Sidvisibility == true))
            .Select(e => new ExtensionItemReportInfo
            {
                ReportTemplateId = e.Id,
                Name = e.DisplayName,
                PackId = e.ExtensionItem.ExtensionModuleId,
                Description = e.Description,
                Uid = e.Uid,
                Infrastructure = e.Infrastructure,
                InfrastructureId = (int)e.Infrastructure,
                PackName = e.ExtensionItem.ExtensionModule.Name,
                Tags = e.RsReportTags.Select(t => t.ReportTagListId),
                OfflineReport = e.ReportType == ReportType.OfflineSnapshot,
                HasWebPreview = e.DefinitionResources.Any(d => d.DefinitionType == DefinitionType.WebPreview),
                Community = (e.ExtensionItem.FreeVersion ?? false) && (e.ExtensionItem.ExtensionModule.FreeVersion ?? false),
                PreviewImageId = e.ExtensionItem.PreviewImageId
            })
            .ToList()
            .Select(e => e)
            .AsQueryable()
            .ToPageAsync(query, cancellationToken);

        return result;
    }
    }
}
