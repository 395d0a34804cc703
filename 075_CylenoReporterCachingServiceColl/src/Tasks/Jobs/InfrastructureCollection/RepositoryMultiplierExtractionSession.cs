using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;

/// <summary>
/// Session for communication with Cyleno ONE Reporter Server while repository multipliers extraction
/// </summary>
internal sealed class RepositoryMultiplierExtractionSession : RestResourceExtractionSession<RepositoryMultiplierItem>
{
    /// <summary>
    /// Creates an instance of <see cref="RepositoryMultiplierExtractionSession"/>
    /// </summary>
    /// <param name="sessionUid">Session UID</param>
    /// <param name="reporterClient">Reporter client</param>
    /// <param name="logger">Logger</param>
    /// <param name="jobSessionLog">Log for the jo session</param>
    public RepositoryMultiplierExtractionSession(Guid sessionUid, IReporterClient reporterClient, ILogger logger,
        IJobSessionLog jobSessionLog) : base(sessionUid, reporterClient, logger, jobSessionLog)
    {
    }

    /// <inheritdoc />
    protected override Task<RestTaskStatus> StartReportCollection(Guid sessionUid, CancellationToken cancellationToken)
    {
        // Asks the server to prepare the multiplier data under this session UID; the returned
        // status is what the base session uses before reading batches.
        return _reporterClient.StartRepositoryMultiplierPreparationTaskAsync(sessionUid, cancellationToken);
    }

    /// <inheritdoc />
    protected override async Task<IReadOnlyCollection<RepositoryMultiplierItem>> ReadDataBatch(Guid resourceId,
        int batchSize, CancellationToken cancellationToken)
    {
        // Reads up to batchSize items of the prepared resource per call.
        return await _reporterClient.GetRepositoryMultipliersAsync(resourceId, batchSize, cancellationToken);
    }
}
