using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
///     Provides operations for managing dataset.
/// </summary>
public interface IDataSetRepository
{
    /// <summary>
    ///     Saves specified dataset items in bulk.
    /// </summary>
    /// <typeparam name="T">The type of the dataset item.</typeparam>
    /// <param name="items">An enumerable collection of dataset items to be saved.</param>
    /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
    Task SaveDatasetItemsBulkAsync<T>(IAsyncEnumerable<T> items, int batchSize, CancellationToken cancellationToken)
        where T : IDataSetItem;

    /// <summary>
    /// Bulk savers for infrastructure items read the async stream in chunks of batchSize and report
    /// progress or problems through the given job session log.
    /// </summary>
    Task SaveBusinessViewItemsBulkAsync(IAsyncEnumerable<BusinessViewItem> items, int batchSize, IJobSessionLog jobSessionLog, CancellationToken cancellationToken);

    Task SaveVITreeItemsBulkAsync(IAsyncEnumerable<VITreeItem> items, int batchSize, IJobSessionLog jobSessionLog, CancellationToken cancellationToken);

    Task SaveMultipliersBulkAsync(IAsyncEnumerable<RepositoryMultiplierItem> items, int batchSize, IJobSessionLog jobSessionLog, CancellationToken cancellationToken);

    /// <summary>
    /// Brings stored entries of type T in line with the given list of backup servers, so data for
    /// servers absent from that list is the target here.
    /// </summary>
    Task ActualizeVbrEntriesAsync<T>(IEnumerable<BackupServer> relevantVbrServers, CancellationToken cancellationToken) where T : class, IVbrDatasetItem;

    /// <summary>
    /// Removes collected data older than the retention policy allows; task session events are
    /// removed separately below.
    /// </summary>
    Task DeleteCollectedDataByRetentionPolicyAsync(RetentionPolicy retentionPolicy, CancellationToken cancellationToken);
    
    /// <summary>
    /// Lets a caller decide whether the connected database holds collected data before choosing an
    /// initial collect.
    /// </summary>
    Task<bool> DatabaseIsEmptyAsync(CancellationToken cancellationToken);

    Task DeleteTaskSessionEventsByRetentionPolicyAsync(RetentionPolicy retentionPolicy, CancellationToken cancellationToken);
}
