/*
 * Renders one web-view report, including any nested reports, to either a PDF file or a CSV archive
 * at a caller-given path. Render picks the format. Both paths first map the child resources by
 * report model id. They then walk the report's sections recursively, feeding a template builder.
 * The finished template is written by Markdown.SaveToPdf or CsvArchive.Write. Chart capture
 * failures are recorded as section errors and returned with the result instead of stopping the
 * render. Branding and captured-chart streams are kept open in a list and released only by
 * Dispose, so Dispose belongs after rendering has finished.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using MelneRio.Reporter.DocGen;
using MelneRio.Reporter.DocGen.Interfaces;
using MelneRio.Reporter.DocGen.Renderers;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Table;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering.Units;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Infos.WebView.Sections;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.ReportProcessing.Rendering;

/// <summary>
/// WebView Report Renderer.
/// </summary>
public sealed class WebViewRenderer(WebViewReport report,
    IChartCaptureService chartCaptureService,
    IWebViewReportService webViewReportService,
    IWebViewDataSourceService dataSourceService,
    IWebViewSectionDataService sectionDataService,
    IReporterConfiguration reporterConfiguration,
    ICollectableResource<WebViewContextDto> collectableResource,
    int? sharedReportId,
    CancellationToken token) : IWebViewReportRenderer, IDisposable
{
    /// <summary>
    /// The root report whose sections drive both renders. Nested reports are reached through the
    /// resource mapping, not through this field.
    /// </summary>
    private WebViewReport _report = report;
    private readonly IChartCaptureService _chartCaptureService = chartCaptureService;
    private readonly IWebViewReportService _webViewReportService = webViewReportService;
    private readonly IWebViewDataSourceService _dataSourceService = dataSourceService;
    private readonly IWebViewSectionDataService _sectionDataService = sectionDataService;
    private readonly IReporterConfiguration _reporterConfiguration = reporterConfiguration;
    private readonly ICollectableResource<WebViewContextDto> _collectableResource = collectableResource;
    /// <summary>
    /// Passed unchanged into every chart capture request built by AppendChart.
    /// </summary>
    private readonly int? _sharedReportId = sharedReportId;
    /// <summary>
    /// The constructor token, not the per-call token given to Render, is what section building
    /// passes to data, layout and chart calls.
    /// </summary>
    private readonly CancellationToken _token = token;
    /// <summary>
    /// Holds streams that must stay open until the PDF has been saved: the branding image of each
    /// report and each captured chart stream. They are disposed together by Dispose.
    /// </summary>
    private readonly List<IDisposable> _disposableResources = [];
    /// <summary>
    /// A thread-safe bag of section errors. Each render result takes a snapshot array of it.
    /// Nothing clears it, so the snapshot holds every error recorded on this instance so far.
    /// </summary>
    private readonly ConcurrentBag<WebViewSectionError> _errors = [];

    private static readonly ILogger Logger = LogProvider.GetLogger();

    /// <summary>
    /// Dispatches to the PDF or CSV path. Any other enum value throws ArgumentOutOfRangeException
    /// before any work is done.
    /// </summary>
    public async Task<WebViewRenderResult> Render(
        WebViewExportFormats format, string output, CancellationToken cancel = default)
    {
        return format switch
        {
            WebViewExportFormats.Pdf => await RenderPdf(output, cancel),
            WebViewExportFormats.Csv => await GenerateCsvArchive(output, cancel),
            _ => throw new ArgumentOutOfRangeException(nameof(format), format, $"Unsupported format {format}")
        };
    }

    /// <summary>
    /// Used as the capturing delegate for queued chart tasks. It has the capture service write the
    /// chart into a fresh temporary file, then opens that file read-only. Any exception,
    /// cancellation included, becomes a Chart section error, and null is returned so the remaining
    /// sections still render.
    /// </summary>
    private async Task<Stream?> CaptureChart(PdfReportTemplateBuilder.ChartCapturingParams capturingParams)
    {
        try
        {
            // The path is chosen before the capture call because the service writes to it and the
            // returned stream then opens it with FileMode.Open.
            string temporaryFileName = GetTemporaryFileName();

            await _chartCaptureService.CaptureChart(capturingParams.SessionId,
                capturingParams.ResourceId,
                capturingParams.NestedResourceId,
                capturingParams.ReportPackId,
                capturingParams.TemplateId,
                capturingParams.SharedReportId,
                capturingParams.ChartId,
                capturingParams.VirtualChartId,
                capturingParams.Width,
                capturingParams.Height,
                capturingParams.FormatType,
                temporaryFileName,
                capturingParams.CancellationToken);

            return new CaptureFileStream(temporaryFileName, Logger, FileMode.Open, FileAccess.Read);
        }
        catch (Exception e)
        {
            OnReportSectionRenderError(
                WebViewSectionType.Chart,
                capturingParams.SectionId,
                e);
        }

        return null;
    }

    /// <summary>
    /// Builds the creation stamp from the local time zone. For example, an offset of +05:30 yields
    /// "UTC+05:30", an offset of -03:30 yields "UTC-03:30", and zero yields "UTC+00:00".
    /// </summary>
    private static string GetCreationText()
    {
        TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;
        DateTime currentTime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, timeZoneInfo);
        var offset = timeZoneInfo.GetUtcOffset(currentTime);
        // The plus sign is added only for non-negative hours, because a negative Hours value
        // already prints its own minus sign in the D2 format.
        string sign = offset.Hours >= 0 ? "+" : "";
        // Minutes take Math.Abs because a negative offset also has negative minutes. Without it,
        // -03:30 would print as "-03:-30".
        string formattedUtcOffset = $"{sign}{offset.Hours:D2}:{Math.Abs(offset.Minutes):D2}";

        return $"Report created: {currentTime.ToString(CultureInfo.CurrentCulture)} (UTC{formattedUtcOffset}) {timeZoneInfo.StandardName}";
    }

    /// <summary>
    /// The order matters here. Banners, watermark, document information and the warnings list come
    /// first. Section content follows, then page parameters and styles, then Build, and only then
    /// SaveToPdf writes the file.
    /// </summary>
    private async Task<WebViewRenderResult> RenderPdf(string output, CancellationToken cancellationToken)
    {
        using var _ = Logger.Operation();

        try
        {
            var reportBuilder = new PdfReportTemplateBuilder();
            IDictionary<int, ICollectableResource<WebViewContextDto>> resourceMapping = GetResourceMapping(_report,
                _collectableResource);
            // The warnings are computed before the sections are walked because MakePdfTemplate
            // needs them to place the warnings block after parameters, a summary or a nested
            // report.
            IReadOnlyCollection<string> warnings = MakePdfExceptionalInformation(reportBuilder, _report, resourceMapping);
            await MakePdfTemplate(reportBuilder, _report, _collectableResource, resourceMapping, warnings);

            PageConfiguration pageParameters = _report.GetPageParameters();
            // Every stream the builder reports as captured goes into the disposal list, so it
            // outlives SaveToPdf and is closed only by Dispose.
            reportBuilder.ChartCaptured += (object? _, Stream stream) => _disposableResources.Add(stream);
            reportBuilder.SetPageParameters(pageParameters.PageSize.Width, pageParameters.UserActualWith,
                pageParameters.RasterDpi);
            // The A3 size in the report's own orientation is the reference. Styles.Configure gets
            // true when the page is at least as tall or at least as wide as that. An A4 page,
            // smaller in both dimensions, gives false.
            Dimension<float> defaultPageSize = PageUnits.GetPageSize(
                WebViewPageFormat.A3,
                pageParameters.PageOrientation);
            Styles.Configure(pageParameters.PageSize.Height >= defaultPageSize.Height ||
                             pageParameters.PageSize.Width >= defaultPageSize.Width);

            // Build runs after all sections are queued. Chart capturing tasks were only registered
            // earlier and have not been awaited here.
            PdfTemplate template = await reportBuilder.Build();
            // Logs the complete generated markdown at debug level, which can be large for reports
            // with many tables.
            Logger.Debug("Generated pdf markdown template for rendering: \n" + template.Markdown);

            // Document metadata comes from the report name, description and tags, plus the service
            // names from configuration. The page size and DPI repeat the values already given to
            // the template builder.
            PdfRendererStat rendererStat = Markdown.SaveToPdf(
                new PdfDocumentConfigurationBuilder()
                    .SetTitle(_report.ReportName)
                    .SetSubject(_report.ReportDescription)
                    .SetAuthor(_reporterConfiguration.GetServiceName())
                    .SetCreator(_reporterConfiguration.GetReporterServiceFullname())
                    .SetProducer(_reporterConfiguration.GetReporterServiceFullname())
                    .SetKeywords(_report.ReportTags)
                    .SetTemplate(template)
                    .SetPageParameters(pageParameters.PageSize.Width, pageParameters.PageSize.Height,
                        pageParameters.UserActualWith, pageParameters.RasterDpi)
                    .SetPath(output)
                    .Build()
            );
            // Logs the statistics that SaveToPdf returns after the file has been written.
            Logger.Information("Pdf rendering statistics: " + rendererStat.Format());

            // The output path is returned as given, together with a snapshot of the errors
            // collected so far.
            return new WebViewRenderResult(output, WebViewExportFormats.Pdf, _errors.ToArray());
        }
        catch (Exception e)
        {
            // Logs the exception, then rethrows with `throw;` so the original stack trace reaches
            // the caller.
            Logger.Error(e);
            throw;
        }
    }

    /// <summary>
    /// The CSV path has no banners, warnings or document information, and it skips charts. Only
    /// table sections from the root and nested reports become datasets in the archive.
    /// </summary>
    private async Task<WebViewRenderResult> GenerateCsvArchive(string output,
        CancellationToken cancel)
    {
        using var _ = Logger.Operation();

        try
        {
            var reportBuilder = new CsvReportTemplateBuilder();
            IDictionary<int, ICollectableResource<WebViewContextDto>> resourceMapping = GetResourceMapping(_report,
                _collectableResource);
            await MakeCsvTemplate(reportBuilder, _report, _collectableResource, resourceMapping);
            // Unlike the PDF builder, Build is synchronous here because no chart capturing tasks
            // are involved.
            CsvTemplate template = reportBuilder.Build();

            CsvArchive.Write(
                new CsvArchiveConfigurationBuilder()
                    .SetTemplate(template)
                    .SetPath(output)
                    .Build());

            return new WebViewRenderResult(output, WebViewExportFormats.Csv, _errors.ToArray());
        }
        catch (Exception e)
        {
            Logger.Error(e);
            throw;
        }
    }

    /// <summary>
    /// Resolves the dataset schema for the table's dataset and columns. It then asks the data
    /// source service for grouped data or a flat source, passing the table's formatters and
    /// sort-and-find query either way.
    /// </summary>
    private async Task<IDataSourceGroup?> GetTableDataSource(WebViewReport webViewReport,
        ICollectableResource<WebViewContextDto> tablesContext,
        TableSectionConfiguration tableSectionConfiguration,
        WebViewExportFormats format,
        CancellationToken cancel)
    {
        WebViewDataSetInfo dataSetInfo = webViewReport.GetDataSetInfo(tableSectionConfiguration.DataSet, tableSectionConfiguration.Columns);

        SortAndFindQuery query = tableSectionConfiguration.Query;
        Grouping[] groupings = tableSectionConfiguration.Grouping;
        // Stops before any data fetch if cancellation was requested.
        cancel.ThrowIfCancellationRequested();

        // We shouldn't allow grouping for CSV rendering, because else user will get only group names
        if (groupings.Length > 0 && format != WebViewExportFormats.Csv)
        {
            return await _dataSourceService.GetWebViewReportDataSourceGroup(tablesContext, dataSetInfo,
                 tableSectionConfiguration.Formatters, groupings, query, cancel);
        }

        // A flat source is wrapped in ForwardGroupDataCollection so callers always receive an
        // IDataSourceGroup. CSV export always takes this branch, even when the table defines
        // groupings.
        return new ForwardGroupDataCollection(await _dataSourceService.GetWebViewReportDataSource(tablesContext,
            dataSetInfo, tableSectionConfiguration.Formatters, query, cancel));
    }

    /// <summary>
    /// Records the failure with its section type and id. The render itself continues.
    /// </summary>
    private void OnReportSectionRenderError(WebViewSectionType sectionType, string? sectionId, Exception e)
    {
        _errors.Add(new WebViewSectionError(sectionType, sectionId, e));
    }

    /// <summary>
    /// Walks one report's CSV sections and recurses into nested reports. innerReport marks every
    /// call below the root, so those dataset names get a report-name prefix.
    /// </summary>
    private async Task MakeCsvTemplate(CsvReportTemplateBuilder builder,
        WebViewReport currentReport,
        ICollectableResource<WebViewContextDto> currentResource,
        IDictionary<int, ICollectableResource<WebViewContextDto>> resourceMapping,
        IReadOnlyCollection<string>? sectionsFilter = null, bool innerReport = false)
    {
        // The root call passes a null filter. Nested calls pass the section list selected by the
        // parent's report section.
        IEnumerable<IWebViewSectionConfiguration> sections = currentReport.GetSections(WebViewExportFormats.Csv, sectionsFilter);
        foreach (IWebViewSectionConfiguration section in sections)
        {
            switch (section.Type)
            {
                case WebViewSectionType.Table:
                case WebViewSectionType.TableOverview:
                    {
                        var tableConfiguration = (TableSectionConfiguration)section;
                        IDataSourceGroup? tableDataSource = await GetTableDataSource(currentReport, currentResource,
                            tableConfiguration, WebViewExportFormats.Csv, _token);
                        if (tableDataSource is not null)
                        {
                            // Example: a table named "Orders" in a nested report named "Sales"
                            // becomes dataset "Sales - Orders", while a root table keeps the name
                            // "Orders". Deeper nesting uses only the immediate report's name.
                            string datasetName = innerReport ? currentReport.ReportName + " - " + tableConfiguration.Name : tableConfiguration.Name;
                            builder.AddDataset(datasetName, tableDataSource);
                        }

                        break;
                    }
                case WebViewSectionType.Report:
                    {
                        var reportConfiguration = (ReportSectionConfiguration)section;
                        // A non-numeric nested report id throws and aborts the whole export.
                        if (!int.TryParse(reportConfiguration.Id, out int nestedReportId))
                            throw new InvalidOperationException($"Invalid nested report ID=\"{reportConfiguration.Id}\".");

                        // When no child resource matches the id, a warning is logged and only this
                        // section is skipped. The loop moves on to the next section.
                        if (!resourceMapping.TryGetValue(nestedReportId,
                                out ICollectableResource<WebViewContextDto>? nestedResource))
                        {
                            Logger.Warning("Resource mapping for report with ID=\"{nestedReportId}\" not found.", nestedReportId);
                            continue;
                        }

                        WebViewContextDto webViewContext = nestedResource.GetContext();
                        var nestedReport = (WebViewReport)webViewContext.Report;

                        IReadOnlyCollection<string>? nestedSectionsFilter = reportConfiguration.Sections;

                        // The nested report's stored layout is fetched and applied before
                        // recursing, so its sections are read from that layout.
                        WebViewLayoutInfo layoutInfo = await _webViewReportService.GetWebViewReportLayout(nestedReport.Id, _token);
                        nestedReport.UpdateReportLayout(layoutInfo);

                        await MakeCsvTemplate(builder, nestedReport, nestedResource, resourceMapping,
                            nestedSectionsFilter, true);

                        break;
                    }

                // These section types add nothing to CSV. Types not listed, such as None, also
                // fall through the switch without effect.
                case WebViewSectionType.Name:
                case WebViewSectionType.Description:
                case WebViewSectionType.Parameters:
                case WebViewSectionType.Summary:
                case WebViewSectionType.Chart:
                case WebViewSectionType.VirtualChart:
                    {
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Walks one report's PDF sections in order and recurses into nested reports. Two flags carry
    /// state between consecutive sections of the same report. reportNumber counts the nested
    /// reports already emitted at the caller's level.
    /// </summary>
    private async Task MakePdfTemplate(PdfReportTemplateBuilder builder,
        WebViewReport currentReport,
        ICollectableResource<WebViewContextDto> currentResource,
        IDictionary<int, ICollectableResource<WebViewContextDto>> resourceMapping,
        IReadOnlyCollection<string> warnings,
        IReadOnlyCollection<string>? filters = null, int reportNumber = 0)
    {
        // A branding image is added at the start of the root report and of every nested report.
        // Its stream is tracked so it stays open until Dispose.
        var reportBrandingStream = new MemoryStream(currentReport.GetReportImage());
        byte[]? chartStub = currentReport.Configuration.ChartStub;
        _disposableResources.Add(reportBrandingStream);
        builder.AddCustomContainerBrandingImage(reportBrandingStream, 2000, 40);
        IWebViewSectionConfiguration[] sections = currentReport.GetSections(WebViewExportFormats.Pdf, filters).ToArray();
        // Set after a title. The first chart that follows then starts on a new page, and the flag
        // is cleared so later charts do not.
        bool addPageBreakBeforeChart = false;
        // Set by a parameters or summary section. It is passed to the next table and cleared
        // there, and it also puts a page break before a nested report.
        bool isParametersOrSummaryExist = false;
        foreach (IWebViewSectionConfiguration section in sections)
        {
            switch (section.Type)
            {
                case WebViewSectionType.Name:
                    {
                        var nameConfiguration = (NameSectionConfiguration)section;
                        builder.AddTitle(nameConfiguration.Name);
                        addPageBreakBeforeChart = true;
                        break;
                    }

                case WebViewSectionType.Description:
                    {
                        var descriptionConfiguration = (DescriptionSectionConfiguration)section;
                        builder.AddDescription(descriptionConfiguration.Description);
                        break;
                    }

                case WebViewSectionType.Parameters:
                    {
                        // Report-builder reports emit no parameter data. The warnings placement
                        // and the flag below still apply to them.
                        if (!currentReport.IsReportBuilder)
                        {
                            IList<WebViewParameterSectionEntry> parameter =
                                await _sectionDataService.GetParametersSectionData(currentReport, currentResource, section,
                                    _token);
                            builder.AddReportParameters(parameter);
                        }

                        // After parameters, warnings are added only when this report has no
                        // summary or report section, because those sections place the warnings
                        // themselves.
                        if (!sections.Any(x =>
                            x.Type is WebViewSectionType.Summary or WebViewSectionType.Report))
                        {
                            builder.EnsureExceptionsAndWarnings(WebViewTemplateConstants.ExceptionsAndWarningsSectionTitle,
                                warnings);
                        }

                        isParametersOrSummaryExist = true;
                        break;
                    }

                case WebViewSectionType.Summary:
                    {
                        IList<WebViewSummarySectionInfo> parameter =
                            await _sectionDataService.GetSummarySectionData(currentReport, currentResource, section, _token);
                        // A summary is always followed by the warnings block.
                        builder.AddReportSummary(parameter)
                            .EnsureExceptionsAndWarnings(WebViewTemplateConstants.ExceptionsAndWarningsSectionTitle,
                                warnings);
                        isParametersOrSummaryExist = true;
                        break;
                    }

                case WebViewSectionType.VirtualChart:
                    {
                        IList<VirtualChartSectionInfo> parameter =
                            await _sectionDataService.GetVirtualChartSections(currentReport, currentResource, section, _token);
                        // One virtual chart section expands into concrete chart sections derived
                        // from the fetched data, ordered by their Id. Each of them is then queued
                        // like a normal chart.
                        IEnumerable<IWebViewSectionConfiguration> chartSectionsByParent = currentReport.GetChartVirtualSections(section.Id, parameter)
                            .OrderBy(s => s.Id);
                        // The page break check sits inside the loop, but it fires at most once
                        // because the flag is cleared after the first chart.
                        foreach (ChartSectionConfiguration virtualSectionConfiguration in chartSectionsByParent)
                        {
                            if (addPageBreakBeforeChart)
                            {
                                builder.AddPageBreak();
                                addPageBreakBeforeChart = false;
                            }

                            AppendChart(builder, virtualSectionConfiguration, currentResource, chartStub, _token);
                        }

                        break;
                    }

                case WebViewSectionType.Chart:
                    {
                        var chartSectionConfiguration = (ChartSectionConfiguration)section;
                        if (addPageBreakBeforeChart)
                        {
                            builder.AddPageBreak();
                            addPageBreakBeforeChart = false;
                        }

                        AppendChart(builder, chartSectionConfiguration, currentResource, chartStub, _token);
                        break;
                    }

                case WebViewSectionType.Table:
                case WebViewSectionType.TableOverview:
                    {
                        // The same table branch serves Table and TableOverview. The
                        // grouped-or-flat choice is made in GetTableDataSource with the PDF
                        // format.
                        var tableConfiguration = (TableSectionConfiguration)section;
                        IDataSourceGroup? tableDataSource = await GetTableDataSource(currentReport, currentResource,
                            tableConfiguration, WebViewExportFormats.Pdf, _token);
                        if (tableDataSource is not null)
                        {
                            builder.AddImage(null);
                            // The last argument tells the builder whether a parameters or summary
                            // block came directly before this table.
                            builder.AddTableDataset(tableConfiguration.Name, tableDataSource,
                                tableConfiguration, isParametersOrSummaryExist);

                            // Only the first table after a parameters or summary section receives
                            // true.
                            isParametersOrSummaryExist = false;
                        }

                        break;
                    }

                case WebViewSectionType.Report:
                    {
                        var reportConfiguration = (ReportSectionConfiguration)section;
                        if (!int.TryParse(reportConfiguration.Id, out int nestedReportId))
                            throw new InvalidOperationException($"Invalid nested report ID=\"{reportConfiguration.Id}\".");

                        if (!resourceMapping.TryGetValue(nestedReportId,
                                out ICollectableResource<WebViewContextDto>? nestedResource))
                        {
                            Logger.Warning("Resource mapping for report with ID=\"{nestedReportId}\" not found.", nestedReportId);
                            continue;
                        }

                        // Before a nested report's content, the warnings block is ensured. A page
                        // break follows when parameters or a summary preceded it.
                        builder.EnsureExceptionsAndWarnings(WebViewTemplateConstants.ExceptionsAndWarningsSectionTitle,
                            warnings);

                        if (isParametersOrSummaryExist)
                            builder.AddPageBreak();

                        WebViewContextDto webViewContext = nestedResource.GetContext();
                        var nestedReport = (WebViewReport)webViewContext.Report;

                        IReadOnlyCollection<string>? nestedSectionFilter = reportConfiguration.Sections;

                        WebViewLayoutInfo layoutInfo = await _webViewReportService.GetWebViewReportLayout(nestedReport.Id, _token);
                        nestedReport.UpdateReportLayout(layoutInfo);
                        // Example: a root report with nested reports A and B. A gets number 1 and
                        // no break, while B gets 2 and a page break. If A itself nests C, C gets 2
                        // inside A's call and breaks, because the count is passed by value and
                        // starts from A's number.
                        reportNumber++;

                        if (reportNumber > 1)
                        {
                            builder.AddPageBreak();
                        }

                        await MakePdfTemplate(builder, nestedReport, nestedResource, resourceMapping, warnings, nestedSectionFilter,
                            reportNumber);
                        break;
                    }

                // None sections are ignored. Any unlisted type throws ArgumentOutOfRangeException
                // and aborts the render.
                case WebViewSectionType.None:
                    {
                        break;
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(section.Type), section.Type, "Unknown section type.");
            }
        }
    }

    /// <summary>
    /// Does not capture anything itself. It builds the capture parameters from the resource's
    /// session and resource ids and from the chart's path and style. It then queues a task that
    /// will later call CaptureChart with them.
    /// </summary>
    private void AppendChart(PdfReportTemplateBuilder builder, 
        ChartSectionConfiguration chartSection, 
        ICollectableResource<WebViewContextDto> currentResource,
        byte[]? chartStub,
        CancellationToken cancellationToken)
    {
        WebViewContextDto webViewContext = currentResource.GetContext();

        var chartParams = new PdfReportTemplateBuilder.ChartCapturingParams
        {
            SectionId = chartSection.Id,
            SessionId = webViewContext.SessionId,
            ResourceId = webViewContext.ResourceId,
            NestedResourceId = webViewContext.NestedResourceId,
            ReportPackId = chartSection.Path.PackId,
            TemplateId = chartSection.Path.TemplateId,
            SharedReportId = _sharedReportId,
            ChartId = chartSection.Id,
            VirtualChartId = chartSection.VirtualId,
            Height = chartSection.Style.Height,
            ChartStub = chartStub,
            CancellationToken = cancellationToken,
            Width = chartSection.Style.Width,
            Size = chartSection.Style.Size
        };

        builder
            .AddImage(null)
            .AddChartCapturingTask(chartSection.Name, new PdfReportTemplateBuilder.ChartCapturingTask
            {
                CapturingTask = CaptureChart,
                Params = chartParams
            });
    }

    /// <summary>
    /// Adds the classified-content banner when UI classified mode is on. An exceeded license adds a
    /// watermark and its evaluation message. Backup banner texts are taken from the root report, or
    /// merged from every child resource for a report builder. Document information with the
    /// creation stamp is always added.
    /// </summary>
    private static IReadOnlyCollection<string> MakePdfExceptionalInformation(PdfReportTemplateBuilder builder,
        WebViewReport rootReport,
        IDictionary<int, ICollectableResource<WebViewContextDto>> resourceMapping)
    {
        BannersConfiguration bannersConfiguration = rootReport.GetBannersConfiguration();
        ClassifiedDataBannerSettingsInfo classifiedDataBannerSettingsInfo =
            bannersConfiguration.ClassifiedDataBannerSettingsInfo;
        if (classifiedDataBannerSettingsInfo.UiClassifiedMode)
        {
            var layout = new ClassifiedContentBannerParameters
            {
                Text = classifiedDataBannerSettingsInfo.UiClassifiedStripeText,
                BackgroundColor = classifiedDataBannerSettingsInfo.UiClassifiedStripeBackgroundColor,
            };
            builder.AddClassifiedContentBanner(layout);
        }

        var warnings = new List<string>();
        LicenseBannerSettingsInfo licenseBannerSettingsInfo = bannersConfiguration.LicenseBannerSettingsInfo;
        if (licenseBannerSettingsInfo.LicenseExceeded)
        {
            builder.AddWatermark(
                new WatermarkParameters
                {
                    Text = licenseBannerSettingsInfo.LicenseWatermarkMessage,
                }
            );
            warnings.Add(licenseBannerSettingsInfo.LicenseEvaluationMessage);
        }

        if (rootReport.IsReportBuilder)
        {
            var settingsInfos = new List<BackupBannerSettingsInfo>();
            // For a report builder, the backup settings come from each resource in the mapping,
            // that is, from the nested reports.
            foreach (ICollectableResource<WebViewContextDto> webViewContext in resourceMapping.Values)
            {
                BannersConfiguration nestedBannersConfiguration = ((WebViewReport)webViewContext.GetContext().Report).GetBannersConfiguration();
                settingsInfos.Add(nestedBannersConfiguration.BackupBannerSettingsInfo);
            }
            BackupBannerSettingsInfo backuBannerSettingsInfo = BackupBannerSettingsInfo.MergeSettings(settingsInfos);
            warnings.Add(backuBannerSettingsInfo.GetOutdatedDataStripeText());
            warnings.Add(backuBannerSettingsInfo.GetIncompatibleLicenseStripeText());
            warnings.Add(backuBannerSettingsInfo.GetIncompatibleVersionStripeText());
        }
        else
        {
            BackupBannerSettingsInfo backupBannerSettingsInfo = bannersConfiguration.BackupBannerSettingsInfo;
            warnings.Add(backupBannerSettingsInfo.GetOutdatedDataStripeText());
            warnings.Add(backupBannerSettingsInfo.GetIncompatibleLicenseStripeText());
            warnings.Add(backupBannerSettingsInfo.GetIncompatibleVersionStripeText());
        }

        builder.AddDocumentInformation(new DocumentInformationParameters
        {
            CreationStamp = GetCreationText()
        });

        // Blank texts are removed. The result holds only warnings that have content, and it is an
        // immutable list shared by every section that places them.
        return warnings.Where(w => !string.IsNullOrEmpty(w)).ToImmutableList();
    }

    /// <summary>
    /// Keys each child resource by the model id of its report, which is how report sections are
    /// matched to resources. With no children, the shared empty immutable dictionary is returned.
    /// Duplicate ids make ToDictionary throw.
    /// </summary>
    private static IDictionary<int, ICollectableResource<WebViewContextDto>> GetResourceMapping(WebViewReport report,
        ICollectableResource<WebViewContextDto> resource)
    {
        return resource.ResourcesCollection.Count == 0
            ? ImmutableDictionary<int, ICollectableResource<WebViewContextDto>>.Empty
            : resource.ResourcesCollection.ToDictionary(k => k.GetContext().Report.ReportModel.Id, v => v);
    }

    /// <summary>
    /// Disposes every stream gathered during rendering: branding images and captured charts.
    /// </summary>
    public void Dispose() => _disposableResources.ForEach(s => s.Dispose());

    /// <summary>
    /// Draws random names until one does not exist yet. With GetRandomFileName, collisions are
    /// rare, so the loop normally runs once.
    /// </summary>
    private static string GetTemporaryFileName()
    {
        string fileName;

        do
        {
            fileName = GetCaptureFileName();
        }
        while (File.Exists(fileName));

        return fileName;
    }

    /// <summary>
    /// Combines the system temp directory with a random name from Path.GetRandomFileName. No file
    /// is created by this call.
    /// </summary>
    internal static string GetCaptureFileName()
    {
        return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    }

    private static class WebViewTemplateConstants
    {
        /// <summary>
        /// Title used for every warnings block placed in the PDF.
        /// </summary>
        public const string ExceptionsAndWarningsSectionTitle = "Warning";
    }
}
