/*
 * Answers two widget requests: listing a widget template's parameters after license checks, and
 * building a filtered, paged list of imported widget packs. Each public method opens its own
 * ReporterDbContext and disposes it when the call ends. The parameter path checks the pack, the
 * pack license, template visibility and the template license, in that order, before it fetches
 * parameters. It then writes an audit entry, converts the parameters one by one and can adjust
 * them for a user's external application. The pack path reads modules from the entity cache, keeps
 * those of imported pack types that match the compatibility filter, loads related objects and
 * pages the result.
 */
using System.ComponentModel;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Service.Managers.Migration;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.LogonAccounts;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Options;
using Cyleno.Reporter.Shared.Interfaces.Scope;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.MetadataModel;
using Cyleno.Reporter.SortAndFind.Abstractions.MetadataModel.Entities;
using Cyleno.Reporter.SortAndFind.Abstractions.MetadataModel.Runtime;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Options;
using Cyleno.Reporter.Tasks;
using WidgetParameterIds = Cyleno.Reporter.Shared.Models.ObjectStorageReportTemplates.WidgetParameterIds;

namespace Cyleno.Reporter.Service.Managers;

public partial class ExtensionModuleManager : IExtensionModuleManager
{
    #region Implementation of IExtensionManager

    /// <summary>
    /// Projects only the four fields it needs, without tracking; a soft-deleted user (Deleted set)
    /// counts as not found, and more than one row with the same id makes SingleOrDefaultAsync
    /// throw.
    /// </summary>
    private static async Task<UserPermissionContext> GetUserPermissionContext(int userId, ReporterDbContext context, CancellationToken cancellationToken)
    {
        var user = await context.CommonUsers
            .AsNoTracking()
            .Where(u => u.Deleted == null)
            .Select(u => new { u.Id, u.DisplayName, u.Sid, u.RoleType })
            .SingleOrDefaultAsync(u => u.Id == userId, cancellationToken);
        if (user == null)
        {
            throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
        }

        return new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);
    }

    public async Task<IEnumerable<ExtensionItemParameterInfo>> GetWidgetTemplateParameters(int templateId, int packId, Guid? userExtAppUid, CancellationToken cancellationToken)
    {
        await using var context = new ReporterDbContext();

        // The pack must exist before its license is checked, so a missing pack reports not-found
        // rather than a license error.
        await ThrowIfWidgetPackNotFound(packId, context, cancellationToken);

        var licenseInfo = await licenseInfoProvider.GetLicenseInfo(cancellationToken);
        if (!await RestrictionsChecker.ExtensionModuleAvailable(context, packId, licenseInfo.LicenseType))
        {
            throw new IncompatibleLicenseException($"This widget pack is not available with {licenseInfo.LicenseType} license");
        }

        // Templates with Visible false are filtered out here, so a hidden template gets the same
        // not-found error as a missing one.
        var template = await context.ExtensionItemWidgets.AsNoTracking()
            .Select(t => new { t.Id, t.DisplayName, t.Visible })
            .SingleOrDefaultAsync(e => e.Visible && e.Id == templateId, cancellationToken);
        if (template == null)
        {
            throw new ObjectNotFoundException($"Widget template with ID \"{templateId}\" does not exist in specified widget pack");
        }

        if (!await RestrictionsChecker.ExtensionItemAvailable(context, template.Id, licenseInfo.LicenseType))
        {
            throw new IncompatibleLicenseException($"This widget template is not available with {licenseInfo.LicenseType} license");
        }

        // The array is kept because UpdateExtAppScopeParameter receives both the raw parameters
        // and the converted infos.
        var parameters = (await extensionItemParameterProvider.GetWidgetTemplateParameters(template.Id)).ToArray();

        auditLogger.ReportDataAccess(
            AuditSource.GetSource(),
            $"Internal REST API method \"GET widget template parameters\" was executed for the widget \"{template.DisplayName}\".");

        var result = new List<ExtensionItemParameterInfo>(parameters.Length);
        // Conversions are awaited in sequence, so the info at each index matches the raw parameter
        // at the same index.
        foreach (var parameter in parameters)
        {
            result.Add(await ConvertToParameterInfo(parameter));
        }

        var parameterInfos = result.ToArray();

        // Without a user external-app uid, the converted infos are returned unchanged.
        if (userExtAppUid != null)
        {
            await UpdateExtAppScopeParameter(parameterInfos, parameters, userExtAppUid.Value, cancellationToken);
        }

        return parameterInfos;
    }

    public async Task<List<WidgetPackTreeInfo>> GetImportedWidgetPacks(Filter? pageFilter, FilterExpression query, CancellationToken cancellationToken)
    {
        await using var context = new ReporterDbContext();

        var packTypes = await widgetPackTypeProvider.GetImportedWidgetPackTypes(query, cancellationToken);

        var licenseInfo = await licenseInfoProvider.GetLicenseInfo(cancellationToken);
        var licenseType = licenseInfo.LicenseType;

        var result = new List<WidgetPackTreeInfo>();

        // Walks pack uids held under the ExtensionModule cache key; when pageFilter.Uids is given,
        // only those uids are enumerated.
        await foreach (var uid in cache.EnumerateArray<ExtensionModule, Guid>("PackUid", u => u.Uid, Key.EntityCacheKey<ExtensionModule>(), pageFilter?.Uids, cancellationToken).Enumerate())
        {
            var item = await cache.GetEntityById<ExtensionModule>(uid, cancellationToken);
            if (item == null)
            {
                // A uid whose entity is no longer in the cache is skipped rather than reported as
                // an error.
                continue;
            }

            if (!packTypes.Contains(item.Type))
            {
                continue;
            }

            var isPackCompatible = await RestrictionsChecker.ExtensionModuleAvailable(context, item.Id, licenseType);
            // A null IsCompatible keeps every pack; for example, IsCompatible false keeps only
            // packs that fail the license check, while each kept pack still carries its own
            // IsCompatible and IncompatibilityReason.
            if (pageFilter?.IsCompatible != null && isPackCompatible != pageFilter.IsCompatible)
            {
                continue;
            }

            var info = new WidgetPackTreeInfo
            {
                Uid = item.Uid,
                Id = item.Id,
                Visibility = item.Visibility,
                Description = item.Description,
                DescriptionLocalizationKey = item.DescriptionLocalizationKey,
                DisplayName = item.DisplayName,
                DisplayNameLocalizationKey = item.DisplayNameLocalizationKey,
                Manufacturer = item.Manufacturer,
                ManufacturerLocalizationKey = item.ManufacturerLocalizationKey,
                Version = item.Version?.ToString(),
                Type = item.Type,
                IntegrationObjectTypes = item.IntegrationObjectTypes,
                IsCompatible = isPackCompatible,
                IncompatibilityReason = RestrictionsChecker.GetIncompatibilityReason(licenseInfo, item)
            };

            result.Add(info);
        }

        // Related objects are loaded for every collected pack before paging trims the list.
        LoadObjects(result);

        // With no filter or no Limit, the page size is ushort.MaxValue, so at most 65535 packs are
        // returned.
        return result
            .Page(pageFilter?.Limit ?? ushort.MaxValue)
            .ToList();
    }

    #endregion
}
