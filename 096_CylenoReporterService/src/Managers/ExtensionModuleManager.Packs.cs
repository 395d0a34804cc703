using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The installed extension modules: widget packs with their widget templates, report packs with their
    /// report templates, the templates' parameters and the report tags. A pack is listed when it is visible,
    /// not deleted and made for an infrastructure that the data holds (or for all and core ones). Under a
    /// Community licence only the free packs are usable; the others carry IncompatibleLicense.
    /// </summary>
    public partial class ExtensionModuleManager : IExtensionModuleManager
    {
        private readonly IInfrastructureServiceCache _infrastructureServiceCache;
        private readonly ILicenseInformationService _licenseService;
        private readonly IAuditService _auditService;

        public ExtensionModuleManager(IInfrastructureServiceCache infrastructureServiceCache, ILicenseInformationService licenseService, IAuditService auditService)
        {
            _infrastructureServiceCache = infrastructureServiceCache;
            _licenseService = licenseService;
            _auditService = auditService;
        }

        public async Task<IPage<ExtensionItemWidgetInfo, object>> GetWidgetpacks(SortAndFindQuery query = null, CancellationToken cancellationToken = default)
        {
            // The context lives only for this call, so every query on it must finish before the
            // method returns. Returning the paging task without awaiting it would dispose the
            // context while the query still runs.
            await using var context = new ReporterDbContext();
            var freeOnly = await FreeOnly(cancellationToken);
            var packs = await Packs(context, ExtensionModuleType.WidgetPack, cancellationToken);

            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET widget packs\" was executed.");
            // Here the licence restriction follows the pack's FreeVersion. A pack with FreeVersion
            // null is treated as paid under a Community licence.
            return await packs
                .Select(w => new ExtensionItemWidgetInfo
                {
                    WidgetPackId = w.Id,
                    Name = w.Name,
                    Description = w.Description,
                    RestrictionType = freeOnly && w.FreeVersion != true ? RestrictionType.IncompatibleLicense : RestrictionType.None
                })
                .ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<List<WidgetPackTreeInfo>> GetWidgetpackTree(FilterExpression query = null, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var freeOnly = await FreeOnly(cancellationToken);
            var packs = await (await Packs(context, ExtensionModuleType.WidgetPack, cancellationToken))
                .Select(w => new WidgetPackTreeInfo
                {
                    WidgetPackId = w.Id,
                    Name = w.Name,
                    Description = w.Description,
                    RestrictionType = freeOnly && w.FreeVersion != true ? RestrictionType.IncompatibleLicense : RestrictionType.None,
                    Templates = w.ExtensionItems
                        .Where(i => i.Deleted == null && i.ExtensionItemWidget != null)
                        .Select(i => new WidgetTemplateTreeInfo
                        {
                            TemplateId = i.Id,
                            Name = i.ExtensionItemWidget.DisplayName,
                            UniqueName = i.ExtensionItemWidget.Name,
                            ParameterFormSourceId = i.ParametersFormSourceId,
                            PreviewImageId = i.ExtensionItemWidget.PreviewImageId,
                            WidthDefault = i.ExtensionItemWidget.WidthDefault,
                            HeightDefault = i.ExtensionItemWidget.HeightDefault,
                            PackId = i.ExtensionModuleId
                        }).ToList()
                })
                .ToListAsync(cancellationToken);

            // The filter narrows the templates of each pack; packs left without templates are dropped.
            foreach (var pack in packs)
            {
                // The filter runs in memory over the templates already loaded for each pack, not
                // in the database.
                pack.Templates = pack.Templates.AsQueryable().ApplyFilters(query).OrderBy(t => t.Name).ToList();
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET widget packs tree\" was executed.");
            return packs.Where(p => p.Templates.Any()).OrderBy(p => p.Name).ToList();
        }

        public async Task<IEnumerable<WidgetTemplateInfo>> GetWidgetpackTemplates(int packId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var pack = await FindPack(context, packId, ExtensionModuleType.WidgetPack, cancellationToken);

            var templates = await context.ExtensionItems.AsNoTracking()
                .Where(i => i.ExtensionModuleId == packId && i.Deleted == null && i.ExtensionItemWidget != null)
                .OrderBy(i => i.ExtensionItemWidget.DisplayName)
                .Select(i => new WidgetTemplateInfo
                {
                    TemplateId = i.Id,
                    Name = i.ExtensionItemWidget.Name,
                    DisplayName = i.ExtensionItemWidget.DisplayName,
                    PreviewImageId = i.ExtensionItemWidget.PreviewImageId,
                    ParameterFormSourceId = i.ParametersFormSourceId
                })
                .ToListAsync(cancellationToken);

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET widget pack templates\" was executed for the widget pack \"{pack.Name}\".");
            return templates;
        }

        public async Task<IEnumerable<ExtensionItemParameterInfo>> GetWidgetTemplateParameters(int packId, int templateId, Guid? userExtAppUid, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // The pack is checked first so that a wrong pack ID reports the pack as missing. The
            // template is then looked up only inside that pack.
            await FindPack(context, packId, ExtensionModuleType.WidgetPack, cancellationToken);
            var template = await FindTemplate(context, packId, templateId, cancellationToken);

            // The audit entry is written before the parameters are read, so a failure while
            // reading them still leaves the entry.
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET widget template parameters\" was executed for the widget template with ID \"{template.Id}\".");
            return await GetParameters(context, templateId, cancellationToken);
        }

        public async Task<IPage<ReportTagListInfo, object>> GetTagList(SortAndFindQuery query = null, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            // The audit entry is written before the query runs, so it is recorded even if paging
            // fails.
            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET report tags\" was executed.");
            return await context.RsReportTagLists.AsNoTracking()
                .Select(t => new ReportTagListInfo { TagId = t.Id, Tag = t.Tag })
                .ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<ExtensionModuleInfo, object>> GetReportpacks(int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var packs = await Packs(context, ExtensionModuleType.ReportPack, cancellationToken);

            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET report packs\" was executed.");
            return await packs
                .OrderBy(m => m.Order)
                .Select(m => new ExtensionModuleInfo
                {
                    PackId = m.Id,
                    Name = m.Name,
                    Version = m.Version,
                    Basic = m.Basic,
                    FreeVersion = m.FreeVersion == true,
                    Description = m.Description,
                    Type = m.ExtensionModuleType,
                    DisplayType = m.ExtensionModuleType.ToString()
                })
                .ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<ExtensionItemReportInfo>> GetReportpackTemplates(int packId, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var pack = await FindPack(context, packId, ExtensionModuleType.ReportPack, cancellationToken);

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET report pack templates\" was executed for the report pack \"{pack.Name}\".");
            return await ReportTemplates(context, userId, context.ExtensionItems.Where(i => i.ExtensionModuleId == packId), query, cancellationToken);
        }

        public async Task<IPage<ExtensionItemReportInfo>> GetAllReportpackTemplates(int userId, Guid? userContextId, SortAndFindQuery query = null, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var packIds = (await Packs(context, ExtensionModuleType.ReportPack, cancellationToken)).Select(m => m.Id);

            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET report templates\" was executed.");
            // packIds is still an unexecuted query on the same context, so Contains becomes a
            // subquery. Only templates of listable packs (visible, right infrastructure) come
            // back. The single-pack variant goes through FindPack, which checks only ID, deletion
            // and type.
            return await ReportTemplates(context, userId, context.ExtensionItems.Where(i => packIds.Contains(i.ExtensionModuleId)), query, cancellationToken);
        }

        public async Task<ReportTemplateInfo> GetReportpackTemplateDetails(int packId, int templateId, int userId, int? sharedReportId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            await FindPack(context, packId, ExtensionModuleType.ReportPack, cancellationToken);
            var template = await FindTemplate(context, packId, templateId, cancellationToken);
            // Access is checked before the licence service is asked, so a user without permission
            // never reaches the restrictions lookup.
            await ThrowIfNoTemplateAccess(context, userId, template, cancellationToken);
            var restrictions = await _licenseService.GetTemplateRestrictionsInfoAsync(templateId, cancellationToken);
            var definition = template.RsReportDefinition;

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET report template details\" was executed for the report template \"{definition.DisplayName}\".");
            return new ReportTemplateInfo
            {
                TemplateId = template.Id,
                Uid = definition.Uid,
                Name = definition.Name,
                DisplayName = definition.DisplayName,
                Description = definition.Description,
                ParameterFormSourceId = template.ParametersFormSourceId,
                PreviewImageId = template.PreviewImageId,
                WebViewTemplateResourceId = definition.ReportType == ReportTemplateType.WebView
                    ? definition.DefinitionResources.Select(r => (int?)r.ResourceId).FirstOrDefault()
                    : null,
                Visible = definition.Visible,
                RestrictionType = restrictions.RestrictionType,
                SchedulingAvailable = restrictions.SchedulingAvailable,
                OfflineReport = definition.ReportType == ReportTemplateType.VmrReport
            };
        }

        /// <summary>
        /// This method takes no user, so it does no template access check and writes no audit
        /// entry.
        /// </summary>
        public async Task<RestrictionsInfo> GetReportpackTemplateRestrictions(int packId, int templateId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            await FindPack(context, packId, ExtensionModuleType.ReportPack, cancellationToken);
            await FindTemplate(context, packId, templateId, cancellationToken);
            return await _licenseService.GetTemplateRestrictionsInfoAsync(templateId, cancellationToken);
        }

        public async Task<ExtensionItemParameterInfo[]> GetReportTemplateParameters(int packId, int templateId, ReportTemplateParametersRequest request, Guid? userExtAppUid, int userId, int? sharedReportId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            await FindPack(context, packId, ExtensionModuleType.ReportPack, cancellationToken);
            var template = await FindTemplate(context, packId, templateId, cancellationToken);
            await ThrowIfNoTemplateAccess(context, userId, template, cancellationToken);
            var parameters = await GetParameters(context, templateId, cancellationToken);

            // A monitor or widget link carries the values it opens the template with, as the query
            // string that GetReportTemplateMonitorLink puts into the link; they become the defaults.
            if ((request?.RequestType ?? ParameterRequestType.None) != ParameterRequestType.None && !string.IsNullOrEmpty(request.Parameters))
            {
                // The leading '?' is stripped so the first key is not read as "?name". If a key
                // occurs twice, the collection returns both values joined by a comma.
                var values = HttpUtility.ParseQueryString(request.Parameters.TrimStart('?'));
                // Only names present in the string override a default; the others keep the stored
                // value. "a=" gives an empty string rather than null, so it overwrites the default
                // with an empty value.
                foreach (var parameter in parameters.Where(p => values[p.Name] != null))
                {
                    parameter.DefaultValue = values[parameter.Name];
                }
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET report template parameters\" was executed for the report template \"{template.RsReportDefinition.DisplayName}\".");
            return parameters;
        }

        /// <summary>
        /// Only a Community licence restricts anything; every other licence type leaves all packs
        /// and templates usable.
        /// </summary>
        private async Task<bool> FreeOnly(CancellationToken cancellationToken) =>
            (await _licenseService.GetLicenseInfo(cancellationToken)).LicenseType == LicenseType.Community;

        /// <summary>
        /// The infrastructure list is fetched before the query is built so that Contains can be
        /// translated into an IN list. Packs for All or Core pass whatever the data holds. The
        /// result is an unexecuted query, and callers compose on it.
        /// </summary>
        private async Task<IQueryable<ExtensionModule>> Packs(ReporterDbContext context, ExtensionModuleType type, CancellationToken cancellationToken)
        {
            var infrastructures = await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancellationToken);
            return context.ExtensionModules.AsNoTracking()
                .Where(m => m.Visisble && m.Deleted == null && m.ExtensionModuleType == type &&
                            (m.Infrastructure == InfrastructureType.All || m.Infrastructure == InfrastructureType.Core || infrastructures.Contains(m.Infrastructure)));
        }

        private static async Task<ExtensionModule> FindPack(ReporterDbContext context, int packId, ExtensionModuleType type, CancellationToken cancellationToken) =>
            await context.ExtensionModules.AsNoTracking()
                .SingleOrDefaultAsync(m => m.Id == packId && m.Deleted == null && m.ExtensionModuleType == type, cancellationToken)
            ?? throw new ObjectNotFoundException($"{(type == ExtensionModuleType.WidgetPack ? "Widget" : "Report")} pack with ID \"{packId}\" not found");

        /// <summary>
        /// The definition and its resources are loaded eagerly because the details method reads
        /// them from this entity. The query is untracked, so nothing fills them in later. Widget
        /// templates have no definition, so RsReportDefinition stays null for them.
        /// </summary>
        private static async Task<ExtensionItem> FindTemplate(ReporterDbContext context, int packId, int templateId, CancellationToken cancellationToken) =>
            await context.ExtensionItems.AsNoTracking()
                .Include(i => i.RsReportDefinition).ThenInclude(d => d.DefinitionResources)
                .Include(i => i.ExtensionModule)
                .SingleOrDefaultAsync(i => i.Id == templateId && i.ExtensionModuleId == packId && i.Deleted == null, cancellationToken)
            ?? throw new ObjectNotFoundException($"Template with ID \"{templateId}\" does not exist in the pack with ID \"{packId}\"");

        private static async Task ThrowIfNoTemplateAccess(ReporterDbContext context, int userId, ExtensionItem template, CancellationToken cancellationToken)
        {
            // A deleted user is reported as not found, so that error comes before any access
            // denial.
            var user = await context.CommonUsers.AsNoTracking().SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null, cancellationToken)
                       ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
            if (!PermissionChecker.CanGetReportTemplate(new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType), template))
            {
                throw new AccessDeniedException("You do not have permissions to access this template");
            }
        }

        /// <summary>
        /// The visible parameters of a template in their order, and the hidden ones that carry a group's value.
        /// </summary>
        private static async Task<ExtensionItemParameterInfo[]> GetParameters(ReporterDbContext context, int templateId, CancellationToken cancellationToken)
        {
            // Hidden parameters are skipped unless their type is "ParametersGroupValue", since
            // those carry a group's value. Ties in Order are broken by Index so the sequence is
            // stable.
            var parameters = await context.ExtensionItemParameters.AsNoTracking()
                .Include(p => p.ExtensionParameterType)
                .Where(p => p.ExtensionItemId == templateId && (p.Visible || p.ExtensionParameterType.Name == "ParametersGroupValue"))
                .OrderBy(p => p.Order).ThenBy(p => p.Index)
                .ToListAsync(cancellationToken);

            // The mapping runs in memory after the load. The parameter type was included above for
            // this reason, and it is still checked for null because the relation is optional here.
            return parameters.Select(p => new ExtensionItemParameterInfo
            {
                ParameterId = p.Id,
                Name = p.Name,
                DisplayName = p.DisplayName,
                Required = p.Required,
                MinValue = p.MinValue,
                MaxValue = p.MaxValue,
                Dependence = p.Dependence,
                Visible = p.Visible,
                Validator = p.Validator,
                DefaultValue = p.DefaultValue,
                ValueType = p.ValueType,
                GroupType = p.GroupType,
                GroupName = p.GroupName,
                GroupValue = p.GroupValue,
                GroupDirection = p.GroupDirection,
                Order = p.Order,
                ExtensionParameterType = p.ExtensionParameterType == null ? null : new ExtensionParameterTypeInfo
                {
                    ParameterTypeId = p.ExtensionParameterType.Id,
                    Name = p.ExtensionParameterType.Name,
                    Custom = p.ExtensionParameterType.IsCustom,
                    CssId = p.ExtensionParameterType.CssId,
                    HasExternalStore = p.ExtensionParameterType.HasExternalStore,
                    HasSaveProcedure = p.ExtensionParameterType.HasSaveProcedure,
                    Behavior = p.ExtensionParameterType.Behavior,
                    UiType = p.ExtensionParameterType.UiType,
                    TreeTypeName = p.ExtensionParameterType.TreeTypeName
                }
            }).ToArray();
        }

        private async Task<IPage<ExtensionItemReportInfo>> ReportTemplates(ReporterDbContext context, int userId, IQueryable<ExtensionItem> items, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            var freeOnly = await FreeOnly(cancellationToken);
            // The user must exist and not be deleted even when the query would return no
            // templates.
            var user = await context.CommonUsers.AsNoTracking().SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null, cancellationToken)
                       ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
            // Power users and the Restricted role see every visible template. Any other user sees
            // only templates whose Sidvisibility is true, and a null Sidvisibility counts as
            // hidden.
            var power = PermissionChecker.IsPower(user.RoleType) || user.RoleType == MelneRio.Enums.AccessTokenRole.Restricted;

            // A template is listed only when neither it nor its definition is deleted and the
            // definition is visible. Items without a definition, such as widgets, are excluded.
            var page = await items.AsNoTracking()
                .Where(i => i.Deleted == null && i.RsReportDefinition != null && i.RsReportDefinition.Deleted == null && i.RsReportDefinition.Visible &&
                            (power || i.Sidvisibility == true))
                .Select(i => new ExtensionItemReportInfo
                {
                    ReportTemplateId = i.Id,
                    Name = i.RsReportDefinition.DisplayName,
                    PackId = i.ExtensionModuleId,
                    PackName = i.ExtensionModule.Name,
                    Description = i.RsReportDefinition.Description,
                    Uid = i.RsReportDefinition.Uid,
                    Infrastructure = i.RsReportDefinition.Infrastructure,
                    InfrastructureId = (int)i.RsReportDefinition.Infrastructure,
                    Tags = i.RsReportDefinition.RsReportTags.Select(t => t.ReportTagListId).ToList(),
                    RestrictionType = freeOnly && i.FreeVersion != true ? RestrictionType.IncompatibleLicense : RestrictionType.None,
                    OfflineReport = i.RsReportDefinition.ReportType == ReportTemplateType.VmrReport,
                    HasWebPreview = i.RsReportDefinition.ReportType == ReportTemplateType.WebView,
                    Community = i.FreeVersion == true,
                    ViewsCount = i.RsReportDefinition.ReportHistories.Count,
                    PreviewImageId = i.PreviewImageId
                })
                .ToPageAsync(query, cancellationToken);
            return page;
        }
    }
}
