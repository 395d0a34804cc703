/*
 * Keeps each user's report generations apart by giving each numeric user ID one scope Guid, held
 * in memory for the life of this service instance. GenerateReport creates or reuses that Guid and
 * hands the build to the report service under it. GetReportGenerations walks every resource stored
 * under the same scope. It turns each resource's collection result into a status, a failure text
 * and, when completed, a download link, then sorts, filters and pages the list in memory.
 * CleanupGenerations releases the scope in the resource storage; for a user who never generated a
 * report, listing and cleanup do nothing.
 */
#nullable enable
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Generation;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using ResourceStatus = Cyleno.Reporter.ResourceManagement.Enums.ResourceStatus;

namespace Cyleno.Reporter.Service.Services.WebView;

public class WebViewReportsGenerationService : IWebViewReportsGenerationService
{
    private readonly IMelneRioReportService _melneRioReportService;
    private readonly ICollectableResourceStorage<FileResourceKey, FileResourceContext> _fileResourceManagementService;
    private readonly IReportViewLinkManager _exportManager;

    /// <summary>
    /// Shared by all three public methods, and concurrent because calls for different users can run
    /// at once. Entries are never removed, so after CleanupGenerations a user's later generations
    /// reuse the same scope Guid.
    /// </summary>
    private readonly ConcurrentDictionary<int, Guid> _userScopeMapping;

    public WebViewReportsGenerationService(IMelneRioReportService melneRioReportService,
        ICollectableResourceStorage<FileResourceKey, FileResourceContext> fileResourceManagementService,
        IReportViewLinkManager reportViewLinkManager)
    {
        _melneRioReportService = melneRioReportService;
        _fileResourceManagementService = fileResourceManagementService;
        _exportManager = reportViewLinkManager;
        _userScopeMapping = new ConcurrentDictionary<int, Guid>();
    }

    /// <summary>
    /// Generates the WebView report
    /// </summary>
    /// <param name="reportHeader">Report header</param>
    /// <param name="resourceId">WebView resource ID</param>
    /// <param name="session">Report WebView options</param>
    /// <param name="layoutConfiguration">Web view layout configuration</param>
    /// <param name="exportConfiguration">Web view export configuration</param>
    /// <param name="userId">User ID</param>
    /// <param name="sharedReportId">Sharing report ID</param>
    /// <param name="cancellationToken">Cancellation token</param>
    public Task<FileResourceContext> GenerateReport(ReportHeaderDto reportHeader,
        Guid resourceId,
        WebViewSessionInfo session,
        WebViewLayoutInfo layoutConfiguration,
        WebViewExportInfo exportConfiguration,
        int userId,
        int? sharedReportId,
        CancellationToken cancellationToken)
    {
        // GetOrAdd keeps the first Guid made for a user, so every report that user generates lands
        // in one resource scope that the listing and cleanup can find again.
        var userScope = _userScopeMapping.GetOrAdd(userId, _ => Guid.NewGuid());

        return _melneRioReportService.BuildWebViewReport(reportHeader, resourceId, userScope, session, layoutConfiguration,
            exportConfiguration, userId, sharedReportId, cancellationToken);
    }

    /// <summary>
    /// Gets the list of all available report generations
    /// </summary>
    /// <param name="userId">User ID</param>
    /// <param name="query">Search query</param>
    /// <param name="cancellationToken">Cancellation token</param>
    public async Task<IPage<ReportGenerationInfo, object>> GetReportGenerations(int userId, SortAndFindQuery query,
        CancellationToken cancellationToken)
    {
        // No mapping means GenerateReport was never called for this user in this service instance,
        // so an empty page is returned without touching the storage.
        if (!_userScopeMapping.TryGetValue(userId, out var userScope))
        {
            return Page<ReportGenerationInfo, object>.Empty;
        }

        var generationInfos = new List<ReportGenerationInfo>();

        var resources = _fileResourceManagementService.GetResourceScope(userScope);

        await foreach (var resource in resources)
        {
            var context = resource.GetContext();

            var resourceCollectionResult = await resource.GetCollectionResult();
            // Only the ticks of Created are kept and tagged as UTC; no time-zone conversion is
            // done on them.
            var creationTime = new DateTime(resource.Created.Ticks, DateTimeKind.Utc);
            var generationKey = context.Key.ToString();
            var generationStatus = ConvertStatus(resourceCollectionResult);
            var failMessage = GetFailMessage(resourceCollectionResult, context.Name);

            // A link is requested only for completed generations; every other status, and a null
            // link from the manager, leaves FileLink null. Only the path and query of the link are
            // kept, not the scheme or host.
            var fileLink = generationStatus == ReportGenerationStatus.Completed
                ? (await _exportManager.MakeFileLink("WebViewExport",
                    generationKey,
                    userId,
                    cancellationToken))?.PathAndQuery
                : null;

            var generation = new ReportGenerationInfo
            {
                Id = context.Key,
                FileName = context.DisplayFileName,
                Extension = context.FileExtension,
                FileLink = fileLink,
                CreationTime = creationTime,
                GenerationStatus = generationStatus,
                GenerationStatusMessage = failMessage
            };

            generationInfos.Add(generation);
        }

        // The whole scope is read into a list first, so the query's sorting, filtering and paging
        // run in memory over every generation of the user.
        return await generationInfos.AsQueryable()
            .ToPageWithSelectAsync(query, cancellationToken);
    }

    /// <summary>
    /// Frees all resources under the user's scope and does nothing for an unknown user; the user's
    /// scope Guid stays mapped.
    /// </summary>
    public Task CleanupGenerations(int userId)
    {
        if (!_userScopeMapping.TryGetValue(userId, out var userScope))
        {
            return Task.CompletedTask;
        }

        return _fileResourceManagementService.ReleaseResourceScope(userScope);
    }

    private static ReportGenerationStatus ConvertStatus(IResourceCollectionResult resourceCollectionResult)
    {
        // Error and Deleted both show as Failed. Any status not listed throws, which stops the
        // whole listing in GetReportGenerations.
        var status = resourceCollectionResult.Status switch
        {
            ResourceStatus.None => ReportGenerationStatus.InProgress,
            ResourceStatus.Collecting => ReportGenerationStatus.Awaiting,
            ResourceStatus.Error => ReportGenerationStatus.Failed,
            ResourceStatus.Ready => ReportGenerationStatus.Completed,
            ResourceStatus.Canceled => ReportGenerationStatus.Cancelled,
            ResourceStatus.Deleted => ReportGenerationStatus.Failed,
                _ => throw new ArgumentOutOfRangeException(nameof(resourceCollectionResult.Status),
                    resourceCollectionResult.Status, "Unknown resource status.")

        };
        return status;
    }

    private static string GetFailMessage(IResourceCollectionResult resourceCollectionResult, string reportName)
    {
        var exception = resourceCollectionResult.Exception;
        if (exception == null)
        {
            // A generation without an exception, whatever its status, gets an empty message rather
            // than null.
            return String.Empty;
        }

        // Only BaseUiException messages reach the user unchanged; any other exception is replaced
        // by a generic text naming the report, so a report named Sales gives Failed to generate
        // the "Sales" report.
        return exception is BaseUiException baseUiException
            ? baseUiException.Message
            : $"Failed to generate the \"{reportName}\" report";
    }
}
