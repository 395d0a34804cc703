/*
 * Adds the VI tree steps to a REST extraction session: one call starts the reporter's data
 * preparation task for a session id, the other reads one page of items for a resource id.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;

internal sealed class ViTreeExtractionSession : RestResourceExtractionSession<VITreeItem>
{
    public ViTreeExtractionSession(
        Guid sessionUid,
        IReporterClient reporterClient,
        ILogger logger,
        IJobSessionLog jobSessionLog)
        : base(sessionUid, reporterClient, logger, jobSessionLog)
    {
    }

    /// <summary>
    /// Returns the client's task without awaiting it, so any status or failure reaches the caller
    /// unchanged.
    /// </summary>
    protected override Task<RestTaskStatus> StartReportCollection(Guid sessionUid, CancellationToken cancellationToken)
        => _reporterClient.StartViTreeDataPreparationTaskAsync(sessionUid, cancellationToken);

    protected override async Task<IReadOnlyCollection<VITreeItem>> ReadDataBatch(
        Guid resourceId,
        int batchSize,
        CancellationToken cancellationToken)
    {
        // Passes the resource id and batch size straight to the client and returns its page
        // unchanged.
        var page = await _reporterClient.GetVITreePageAsync(resourceId, batchSize, cancellationToken);

        return page;
    }

}
