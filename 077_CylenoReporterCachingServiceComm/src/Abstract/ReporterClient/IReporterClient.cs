using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

/// <summary>
///     Reporter client
/// </summary>
public interface IReporterClient
{
    /// <summary>
    ///     Gets reporter server information
    /// </summary>
    Task<string> GetReporterInformation(CancellationToken ct);

    /// <summary>
    ///     Gets reporter configuration
    /// </summary>
    Task<ReporterConfigurationResult> GetReporterConfigurationAsync(CancellationToken cancellationToken);

    /// <summary>
    ///     Registers an application with the Cyleno AlarmsCollector API.
    /// </summary>
    Task<AppRegistrationResult> RegisterApp(AppRegistrationRequest request, CancellationToken ct);

    /// <summary>
    ///     Start a new session.
    /// </summary>
    Task<Guid> StartSessionAsync(CancellationToken cancellationToken);

    /// <summary>
    ///     Finish the specified session.
    /// </summary>
    Task FinishSessionAsync(Guid sessionUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Requests a next chunk of business view items for the specified session.
    /// </summary>
    Task<IReadOnlyCollection<BusinessViewItem>> GetBusinessViewPageAsync(Guid sessionUid, int batchSize, CancellationToken cancellationToken);

    /// <summary>
    ///     Requests a next chunk of VI tree items for the specified session.
    /// </summary>
    Task<IReadOnlyCollection<VITreeItem>> GetVITreePageAsync(Guid sessionUid, int batchSize, CancellationToken cancellationToken);

    /// <summary>
    ///     Requests backup servers.
    /// </summary>
    Task<IEnumerable<BackupServerResult>> GetBackupServersAsync(CancellationToken cancellationToken);

    /// <summary>
    ///     Start data collecting.
    /// </summary>
    Task<RestTaskStatus> StartReportDataCollectingTaskAsync(DataSetRequest request, Guid sessionUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Start data collecting.
    /// </summary>
    Task<RestTaskStatus> StartCachedReportDataCollectingTaskAsync(CachedDataSetRequest request, Guid sessionUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Fetches datasource data
    /// </summary>
    /// <param name="resourceId">Datasource resource identifier (from report task status)</param>
    /// <param name="sessionUid">Actual reporting session identifier</param>
    /// <param name="batchSize">Batch size to fetch</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Batch of datasource rows</returns>
    Task<IReadOnlyCollection<object>> ReadReportDataAsync(
        Guid resourceId,
        Guid sessionUid,
        int batchSize,
        CancellationToken cancellationToken);

    /// <summary>
    ///     Reads data as raw HTTP stream
    /// </summary>
    /// <param name="resourceId">Datasource resource identifier</param>
    /// <param name="sessionUid">Actual session identifier</param>
    /// <param name="cancellationToken">Cancellation token</param>
    Task<HttpStreamResponse> ReadReportDataStreamAsync(
        Guid resourceId,
        Guid sessionUid,
        CancellationToken cancellationToken);

    /// <summary>
    ///     Check the data collecting process status.
    /// </summary>
    Task<RestTaskStatus> CheckReportDataCollectingStatusAsync(Guid taskUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Requests a next chunk of backup repository concurrent difference items for specified session
    /// </summary>
    /// <param name="sessionUid">Actual session identifier</param>
    /// <param name="batchSize">Batch size to fetch</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Batch of backup repository multiplier rows</returns>
    Task<IReadOnlyCollection<RepositoryMultiplierItem>> GetRepositoryMultipliersAsync(Guid sessionUid, int batchSize, CancellationToken cancellationToken);

    /// <summary>
    ///     Start new session data preparation task for business view dataset.
    /// </summary>
    Task<RestTaskStatus> StartBusinessViewDataPreparationTaskAsync(Guid sessionUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Start new session data preparation task for vi tree dataset.
    /// </summary>
    Task<RestTaskStatus> StartViTreeDataPreparationTaskAsync(Guid sessionUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Start repository multiplier data preparation task for the current session.
    /// </summary>
    Task<RestTaskStatus> StartRepositoryMultiplierPreparationTaskAsync(Guid sessionUid, CancellationToken cancellationToken);

    /// <summary>
    ///     Release reporter resources bound to specified session
    /// </summary>
    Task ResourceReleaseAsync(Guid sessionUid, CancellationToken cancellationToken);
}

/// <summary>
///     Factory for instantiating ReporterClient
/// </summary>
public interface IReporterClientFactory
{
    /// <summary>
    ///     Creates ReporterClient for specified reporter
    /// </summary>
    IReporterClient GetClient(RegisteredReporterInfo reporterUid);
}

/// <summary>
///     Provides <see cref="IRestAccessCredentials" />
/// </summary>
public interface IRestCredentialsProvider
{
    /// <summary>
    ///     Returns access credentials
    /// </summary>
    Task<IRestAccessCredentials> GetCredentials();
}
