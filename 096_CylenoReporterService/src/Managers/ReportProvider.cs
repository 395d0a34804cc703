using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Models;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.Service.Utilities.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The reports and report templates as 092 builds them: a report (reporter.rs_Report) or a template
    /// (rs_ReportDefinition) with its template file (the definition's report resource), its parameters (the
    /// template's extension item parameters, with the report's saved values or their defaults), its pack and
    /// its web-view layout; a web-view report also gets its banners, the report properties and the branding
    /// image of the server settings.
    /// </summary>
    public class ReportProvider(IBannersProvider bannersProvider, IReportsFormattingService formattingService, IReportDataProvider reportDataProvider) : IReportProvider
    {
        /// <summary>
        /// Throws when the report is missing or deleted. Only its stored web-view layout is read,
        /// and that may be null.
        /// </summary>
        public async Task<WebViewLayoutInfo> GetWebViewReportLayout(int reportId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await context.RsReports.AsNoTracking().Where(r => r.Id == reportId && r.Deleted == null)
                             .Select(r => new { r.WebViewConfig }).SingleOrDefaultAsync(cancellationToken)
                         ?? throw new ObjectNotFoundException(typeof(ReportDto), reportId);
            return report.WebViewConfig;
        }

        /// <summary>
        /// Unlike the layout lookup, a missing or deleted report gives null rather than an
        /// exception.
        /// </summary>
        public async Task<WebViewReport> GetWebViewReport(int reportId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await context.RsReports.AsNoTracking().SingleOrDefaultAsync(r => r.Id == reportId && r.Deleted == null, cancellationToken);
            if (report == null)
            {
                return null;
            }

            // Null values make LoadReport use the report's saved values, then the defaults, and
            // make MakeWebViewReport build its map from that result.
            return await MakeWebViewReport(context, await LoadReport(context, report.RsReportDefinitionId, report.Id, null), null, cancellationToken);
        }

        public async Task<WebViewReport> GetWebViewReportTemplate(ReportHeaderDto reportHeader, WebViewLayoutInfo layoutConfiguration, IReadOnlyDictionary<string, string> parameters, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // The cast to int? turns a missing template into null so the ?? can throw.
            // SingleOrDefaultAsync also throws if two live templates share the Uid.
            var templateId = await context.RsReportDefinitions.AsNoTracking().Where(d => d.Uid == reportHeader.TemplateUid && d.Deleted == null)
                                 .Select(d => (int?)d.Id).SingleOrDefaultAsync(cancellationToken)
                             ?? throw new ObjectNotFoundException(typeof(ReportDto), reportHeader.TemplateUid);
            var dto = await LoadReport(context, templateId, null, parameters);
            // The header's name and description replace the template's only when given, but the
            // layout is always replaced, even with null.
            dto.ReportDisplayName = reportHeader.ReportName ?? dto.ReportDisplayName;
            dto.ReportDescription = reportHeader.ReportDescription ?? dto.ReportDescription;
            dto.ReportLayout = layoutConfiguration;
            return await MakeWebViewReport(context, dto, parameters, cancellationToken);
        }

        /// <summary>
        /// A report (by its id) or a template (no report id) with the values given for its parameters, else
        /// the report's saved values, else the parameters' defaults.
        /// </summary>
        internal static async Task<ReportDto> LoadReport(ReporterDbContext context, int templateId, int? reportId, IReadOnlyDictionary<string, string> values)
        {
            var template = await context.RsReportDefinitions.AsNoTracking().SingleOrDefaultAsync(d => d.Id == templateId && d.Deleted == null)
                           ?? throw new ObjectNotFoundException(typeof(ReportDto), templateId);
            var report = reportId == null ? null : await context.RsReports.AsNoTracking().SingleOrDefaultAsync(r => r.Id == reportId && r.Deleted == null)
                                                   ?? throw new ObjectNotFoundException(typeof(ReportDto), reportId);
            // Saved values are keyed by parameter id. A template has none, so each parameter takes
            // a given value or its default.
            var saved = reportId == null
                ? new Dictionary<int, string>()
                : await context.RsReportParameterValues.AsNoTracking().Where(v => v.RsReportId == reportId).ToDictionaryAsync(v => v.ExtensionItemParameterId, v => v.Value);
            // The template id is used as its extension item id. Id breaks ties in Order, so the
            // parameter order stays stable.
            var parameters = await context.ExtensionItemParameters.AsNoTracking().Where(p => p.ExtensionItemId == templateId)
                .OrderBy(p => p.Order).ThenBy(p => p.Id)
                .Select(p => new { p.Id, p.Name, p.DisplayName, p.DefaultValue, p.GroupType, p.GroupName, p.GroupValue, TypeName = p.ExtensionParameterType.Name, p.ExtensionParameterType.Behavior })
                .ToListAsync();
            // With no extension item row, the pack id is 0, its name is null and the report counts
            // as not free.
            var pack = await context.ExtensionItems.AsNoTracking().Where(i => i.Id == templateId).Select(i => new { i.ExtensionModuleId, i.ExtensionModule.Name, i.FreeVersion }).FirstOrDefaultAsync();
            // A report with a user takes that user's SID, which is null if the user row is gone.
            // Otherwise it takes the SID stored on the report. A template has none.
            var authorSid = report?.UserId == null ? report?.Sid : await context.CommonUsers.AsNoTracking().Where(u => u.Id == report.UserId).Select(u => u.Sid).FirstOrDefaultAsync();

            // Id is the report's id, or the template's id for a template. Each value is the one
            // given by name, else saved, else the default. A name given with null stays null.
            return new ReportDto
            {
                Id = report?.Id ?? template.Id,
                ReportTemplateId = template.Id,
                ReportPackId = pack?.ExtensionModuleId ?? 0,
                ReportPackName = pack?.Name,
                ReportName = template.Name,
                ReportDisplayName = report?.DisplayName ?? template.DisplayName,
                ReportDescription = report?.Description ?? template.Description,
                ReportAuthor = report?.Author,
                ReportAuthorSid = authorSid,
                ReportTemplateUid = template.Uid,
                ReportTemplateData = await MelneRioReportService.LoadDefinitionResource(context, template.Id),
                LicenseRestrictions = template.LicenseRestrictions,
                IsVisible = template.Visible,
                IsFreeVersion = pack?.FreeVersion ?? false,
                IsReportTemplate = report == null,
                ReportType = template.ReportType,
                InfrastructureType = template.Infrastructure,
                ReportLayout = report?.WebViewConfig,
                Parameters = parameters.Select(p => new ReportParameterDto
                {
                    Name = p.Name,
                    Value = values != null && values.TryGetValue(p.Name, out var value) ? value : saved.TryGetValue(p.Id, out var savedValue) ? savedValue : p.DefaultValue,
                    TypeName = p.TypeName,
                    Prompt = p.DisplayName,
                    GroupType = p.GroupType,
                    GroupName = p.GroupName,
                    GroupValue = p.GroupValue,
                    Behavior = p.Behavior
                }).ToList()
            };
        }

        private async Task<WebViewReport> MakeWebViewReport(ReporterDbContext context, ReportDto dto, IReadOnlyDictionary<string, string> parameters, CancellationToken cancellationToken)
        {
            // Without given values, the map comes from the loaded parameters. ToDictionary throws
            // if two parameters share a name.
            var values = parameters ?? dto.Parameters.ToDictionary(p => p.Name, p => p.Value);
            var banners = new BannersConfiguration(
                await bannersProvider.GetLicenseBannerInfo(dto.InfrastructureType, cancellationToken),
                await bannersProvider.GetClassifiedBannerInfo(cancellationToken),
                await bannersProvider.GetBackupReportBannersSettings(dto, values, cancellationToken));
            var properties = await context.Properties.AsNoTracking()
                .Select(p => new ReportPropertyDto { Id = p.Id, Name = p.Name, DisplayName = p.DisplayName, ValueType = p.ValueType })
                .ToArrayAsync(cancellationToken);
            // Null when there is no server settings row.
            var branding = await context.ServerSettings.AsNoTracking().Select(s => s.CustomReportHeader).FirstOrDefaultAsync(cancellationToken);
            // Tags belong to the template, so a report shows its template's tags.
            var tags = await context.RsReportTags.AsNoTracking().Where(t => t.RsReportDefinitionId == dto.ReportTemplateId)
                .Select(t => t.ReportTagList.Tag).ToArrayAsync(cancellationToken);

            return new WebViewReport(formattingService, new WebViewReportConfiguration(dto, properties, [], banners, reportDataProvider, null, branding), tags);
        }
    }
}
