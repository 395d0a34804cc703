/*
 * Reads widget packs and their widget templates for two views: a tree of packs with nested
 * templates, and a flat, paged list of templates. Both queries keep only modules of the widget
 * pack type that are visible, not deleted and not built in, and whose infrastructure is All or one
 * of the types returned by the report manager. Both also mark each result license-restricted
 * unless the license type is 0, or is 1 and the pack is a free version. Each method opens its own
 * database context and loads infrastructures and license info before querying. Each writes a
 * data-access audit entry only after its query has succeeded.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Audit.Net;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.ReportScopes;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Core.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ExtensionModuleManager : IExtensionModuleManager
    {
        /// <summary>
        /// Builds the pack tree in three steps. It projects packs and their templates in the
        /// database, sorting both by name. It then applies the caller's filter to each pack's
        /// templates in memory. Finally, it drops every pack left with no templates.
        /// </summary>
        public async Task<List<WidgetPackTreeInfo>> GetWidgetPacksTreeInfosAsync(CancellationToken cancellationToken,
                                                                                 Cyleno.Reporter.SortAndFind.Abstractions.Expressions.FilterExpression? query)
        {

            // A new context is created for each call and disposed asynchronously when the method
            // returns, so nothing is shared between calls.
            await using var dbContext = new ReporterDbContext();
            // Infrastructures and license info must be loaded before the query is built, because
            // the query captures both as values. EF Core translates the local Contains call into
            // an IN list.
            var infrastructures       = await _reportManager.GetInfrastructureTypesAsync(cancellationToken);
            var licenseInfo           = await _startConfigurationManager.GetLicenseInfo(cancellationToken);

            // Restriction examples: license type 0 makes every pack Irrelevant. Type 1 makes a
            // pack Irrelevant only when FreeVersion is true, so false or null gives
            // LicenseRestricted. Any other type, such as 2, gives LicenseRestricted for all packs.
            var widgetPacksTreeInfos  = await dbContext.ExtensionModules
                                                       .AsNoTracking()
                                                       .Include(m => m.ExtensionItems)
                                                       .ThenInclude(e => e.ExtensionItemWidget)
                                                       .Where(e => e.Visisble == true &&
                                                                   e.ExtensionModuleType == (int)WidgetPackType.Widget &&
                                                                   e.Deleted == null &&
                                                                   e.IsBuiltIn == false &&
                                                                   (
                                                                       e.Infrastructure.Equals(InfrastructureType.All) ||
                                                                        infrastructures.Contains(e.Infrastructure)
                                                                   )
                                                       )
                                                       .Select(w => new WidgetPackTreeInfo
                                                       {
                                                           WidgetPackId = w.Id,
                                                           Name = w.Name,
                                                           Description = w.Description,
                                                           RestrictionType = licenseInfo.LicenseType == 0 ||
                                                                            (licenseInfo.LicenseType == 1 && w.FreeVersion == true)
                                                                            ? RestrictionType.Irrelevant
                                                                            : RestrictionType.LicenseRestricted,
                                                           Templates = w.ExtensionItems.Select(ew => new WidgetTemplateTreeInfo
                                                           {
                                                               TemplateId = ew.Id,
                                                               Name = ew.ExtensionItemWidget.DisplayName,
                                                               UniqueName = ew.ExtensionItemWidget.Name,
                                                               ParameterFormSourceId = ew.ParametersFormSourceId,
                                                               PreviewImageId = ew.ExtensionItemWidget.PreviewImageId,
                                                               WidthDefault = ew.ExtensionItemWidget.WidthDefault,
                                                               HeightDefault = ew.ExtensionItemWidget.HeightDefault,
                                                               PackId = ew.ExtensionModuleId,
                                                           }).OrderBy(o=>o.Name).ToList()
                                                       }).OrderBy(o => o.Name).ToListAsync(cancellationToken);

            // Filtering runs after materialization, against the projected template properties
            // rather than entity columns. Pack-level fields such as Name and RestrictionType are
            // not filtered.
            foreach (var rp in widgetPacksTreeInfos)
            {
                // Replaces each pack's template list with the matching subset. Example: a pack
                // with three templates of which none match ends up with an empty list and is
                // removed below.
                rp.Templates = rp.Templates.AsQueryable().ApplyFilters(query).ToList();
            }
            // The audit entry is written whatever the number of results, including zero. If the
            // query throws, no entry is written.
            _dataAccessAuditLogger.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET widget packs tree\" was executed.", null);

            // Removes packs whose templates were all filtered out, as well as packs that had no
            // templates at all. The surviving packs keep their name order.
            var result = widgetPacksTreeInfos.Where(p => p.Templates.Any()).ToList();

            return result;
        }
        /// <summary>
        /// Returns templates as a flat page instead of a tree. Filtering, sorting and paging come
        /// from the SortAndFindQuery and are applied to the database query itself, not in memory.
        /// </summary>
        public async Task<IPage<ExtensionItemWidgetInfo, object>> GetWidgetTemplatesTreeInfosAsync(CancellationToken cancellationToken,
                                                                                                        SortAndFindQuery query)
        {
            await using var dbContext = new ReporterDbContext();

            // Loaded before the query for the same reason as in the tree method: both values are
            // captured into the query expression.
            var infrastructures = await _reportManager.GetInfrastructureTypesAsync(cancellationToken);
            var licenseInfo = await _startConfigurationManager.GetLicenseInfo(cancellationToken);

            // Uses the same module conditions as the tree query, reached here through each item's
            // ExtensionModule navigation. The query has no ordering of its own, so any order comes
            // only from the paging query.
            var widgetsQuery = dbContext.ExtensionItems.AsNoTracking()
                                                        .Include(m => m.ExtensionItemWidget)
                                                        .Include(m => m.ExtensionModule)
                                                        .Where(e => e.ExtensionModule.Visisble == true &&
                                                                    e.ExtensionModule.ExtensionModuleType == (int)WidgetPackType.Widget &&
                                                                    e.ExtensionModule.Deleted == null &&
                                                                    e.ExtensionModule.IsBuiltIn == false &&
                                                                    (
                                                                        e.ExtensionModule.Infrastructure.Equals(InfrastructureType.All) ||
                                                                         infrastructures.Contains(e.ExtensionModule.Infrastructure)
                                                                    )
                                                        )
                                                        .Select(w => new ExtensionItemWidgetInfo
                                                        {
                                                            ExtensionItemWidgetId = w.Id,
                                                            PackId = w.ExtensionModuleId,
                                                            RestrictionType = licenseInfo.LicenseType == 0 ||
                                                                                (licenseInfo.LicenseType == 1 && w.ExtensionModule.FreeVersion == true)
                                                                                ? RestrictionType.Irrelevant
                                                                                : RestrictionType.LicenseRestricted,
                                                            Template = new WidgetTemplateTreeInfo
                                                            {
                                                                TemplateId = w.Id,
                                                                Name = w.ExtensionItemWidget.DisplayName,
                                                                UniqueName = w.ExtensionItemWidget.Name,
                                                                ParameterFormSourceId = w.ParametersFormSourceId,
                                                                PreviewImageId = w.ExtensionItemWidget.PreviewImageId,
                                                                WidthDefault = w.ExtensionItemWidget.WidthDefault,
                                                                HeightDefault = w.ExtensionItemWidget.HeightDefault,
                                                                PackId = w.ExtensionModuleId
                                                            }
                                                        });

            // The query is not sent to the database until this call, which applies the page
            // request together with GetNulledAuditInfo.
            var page = await widgetsQuery.ApplyPageAsync(query, GetNulledAuditInfo, cancellationToken);

            // Logged only after the page has been produced, so a failure during paging leaves no
            // audit entry.
            _dataAccessAuditLogger.ReportDataAccess(AuditSource.GetSource(), GetInformalLogMessage("widget packs tree"));
            return page;
        }
    }
}
