/*
 * Returns the details of one report template inside a report pack for a given user. It opens its
 * own database context, resolves the pack name, and loads the template by ID only among that
 * pack's definitions. It then builds the user's permission context and checks read access before
 * the access is audited or any data is returned. License restrictions and the first web-view
 * template resource are merged into the returned ReportTemplateInfo.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers;

public partial class ExtensionModuleManager : IExtensionModuleManager
{
    public async Task<ReportTemplateInfo> GetReportPackTemplateDetails(
      int packId,
      int templateId,
      int userId,
      int? sharedReportId = null,
      CancellationToken cancellationToken = default (CancellationToken))
    {
      // The context is created here and disposed when the method ends, so every query below shares
      // it.
      await using ReporterDbContext dbContext = new ReporterDbContext();
      // The returned pack name is used only in the audit message further down.
      string packName = await ExtensionModuleManager.ThrowIfReportPackNotFound(packId, dbContext, cancellationToken);
      // The pack filter runs before the ID match, so a template ID that belongs to another pack
      // yields null. SingleOrDefaultAsync throws if more than one row matches.
      var ctx = await dbContext.RsReportDefinitions.AsNoTracking().Include(d => d.ExtensionItem).ThenInclude(i => i.ExtensionModule).Include(r => r.DefinitionResources).Where(d => d.ExtensionItem.ExtensionModuleId == packId).Select(t => new
      {
        Id = t.Id,
        Name = t.Name,
        DisplayName = t.DisplayName,
        Description = t.Description,
        ExtensionItem = t.ExtensionItem,
        Visible = t.Visible,
        ReportType = t.ReportType,
        Uid = t.Uid,
        Resources = t.DefinitionResources
      }).SingleOrDefaultAsync(d => d.Id == templateId, cancellationToken);
      // Both a missing template and a template from a different pack end here with a 404.
      if (ctx == null)
        throw new ObjectNotFoundException($"Report template with ID \"{templateId}\" does not exist in specified report pack", 404);
      UserPermissionContext cts = await ExtensionModuleManager.GetUserContext(userId, dbContext, cancellationToken);
      // Access is checked against the template's extension item, and the optional sharedReportId
      // is passed along to that check.
      await ExtensionModuleManager.ThrowIfNoReadAccess(dbContext, cts, ctx.ExtensionItem, sharedReportId, true);
      await infrastructureManager.GetInfrastructureTypesAsync(cancellationToken);
      await licenseManager.GetLicenseInfo(cancellationToken);
      await infrastructureManager.GetObjectTypesAsync(cancellationToken);
      reporterAnalyticsHandler.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET report packs template details\" was executed for the report template \"{ctx.DisplayName}\" of report pack \"{packName}\".", null);
      RestrictionsInfo restrictions = await licenseManager.GetTemplateRestrictionsInfoAsync(ctx.Id, cancellationToken);
      // Takes the first WebViewTemplate resource and leaves the value null when the template has
      // none.
      int? webViewTemplateResourceId = ctx.Resources.FirstOrDefault(r => r.DefinitionType == DefinitionType.WebViewTemplate)?.ResourceId;
      // OfflineReport is true only for the Offline report type.
      ReportTemplateInfo reportTemplateInfo =
        new ReportTemplateInfo() {
          TemplateId = ctx.Id,
          Uid = ctx.Uid,
          Name = ctx.Name,
          DisplayName = ctx.DisplayName,
          Description = ctx.Description,
          ParameterFormSourceId = ctx.ExtensionItem.ParametersFormSourceId,
          PreviewImageId = ctx.ExtensionItem.PreviewImageId,
          Visible = ctx.Visible,
          OfflineReport = ctx.ReportType == ReportTemplateType.Offline,
          RestrictionType = restrictions.RestrictionType,
          SchedulingAvailable = restrictions.SchedulingAvailable,
          WebViewTemplateResourceId = webViewTemplateResourceId
        };
      return reportTemplateInfo;
    }
}
