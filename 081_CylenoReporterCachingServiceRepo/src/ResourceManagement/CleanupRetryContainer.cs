/*
 * Holds table cleanups that need another try, each a table manager, resource context and table
 * name. Entries are kept in a concurrent dictionary keyed by table name, so several threads can
 * add and remove them. Callers enumerate the pending cleanups and call Remove once a table is
 * dealt with.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

public class CleanupRetryContainer : IEnumerable<Tuple<ITableManager, ReportResourceContext, string>>
{
    private readonly ILogger<CleanupRetryContainer> _logger;
    private readonly ConcurrentDictionary<string, Tuple<ITableManager, ReportResourceContext, string>> _cleanupQueue;

    public CleanupRetryContainer(ILogger<CleanupRetryContainer> logger)
    {
        _logger = logger;
        _cleanupQueue = new ConcurrentDictionary<string, Tuple<ITableManager, ReportResourceContext, string>>();
    }

    public void AddForRetry(ITableManager tableManager, ReportResourceContext ctx, string tableName)
    {
        // TryAdd fails when the table name is already queued; the first entry is kept and the new
        // one is only logged.
        if (!_cleanupQueue.TryAdd(tableName, Tuple.Create(tableManager, ctx, tableName)))
        {
            _logger.LogError("Failed to add table {tableName} for cleanup retry", tableName);
        }
    }

    public void Remove(string tableName)
    {
        _cleanupQueue.TryRemove(tableName, out _);
    }

    IEnumerator<Tuple<ITableManager, ReportResourceContext, string>> IEnumerable<Tuple<ITableManager, ReportResourceContext, string>>.GetEnumerator()
    {
        // Values is a snapshot, so Remove may be called while a caller iterates.
        return _cleanupQueue.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return _cleanupQueue.Values.GetEnumerator();
    }
}
