using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;

/// <summary>
/// Common base session for communication with
/// Cyleno ONE Reporter Server while it getting the REST resource data
/// </summary>
/// <typeparam name="T">Type of the REST resource item</typeparam>
internal abstract class RestResourceExtractionSession<T>(Guid sessionUid, IReporterClient reporterClient,
    ILogger logger, IJobSessionLog jobSessionLog)
    : DataSetBatchExtractionSessionBase<T>(sessionUid, reporterClient, logger, jobSessionLog)
    where T : IDataSetItem
{
    /// <inheritdoc />
    protected override async Task FinishSession(CancellationToken cancellationToken)
    {
        // Frees the server-side resource tied to this session UID once extraction ends.
        await reporterClient.ResourceReleaseAsync(sessionUid, cancellationToken);
    }
}
