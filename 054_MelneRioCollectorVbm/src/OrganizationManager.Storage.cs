using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.Collector.EF;
using MelneRio.Collector.Vbm.Models;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

internal partial class OrganizationManager
{
    private readonly CollectorConfig _config;
    private readonly ILogger _log;

    public OrganizationManager(CollectorConfig config, ILogger log)
    {
        _config = config;
        _log = log.ForSourceContext(nameof(OrganizationManager));
    }

    /// <summary>
    /// The newest queued event that a site was created or changed, or null.
    /// </summary>
    public async Task<T> QueryLastSiteEvent<T>(CollectorDbContext dbContext, CancellationToken cancel) where T : VbmSiteEvent, new()
    {
        var events = await dbContext.Events.AsNoTracking()
            .Where(e => e.ObjectType == DbEvent.Object.Site && e.EventType == DbEvent.Event.Update)
            .ToListAsync(cancel);
        return events.Select(VbmSiteEvent.FromEvent<T>).MaxBy(e => e.Time);
    }

    /// <summary>
    /// Runs a task that writes to the collector's database in one transaction, as the database's only writer (the
    /// single writer of 048's SQLite storage); a failure rolls the task's writes back and is thrown on.
    /// </summary>
    public async Task<int?> RunWritableTask(string name, Func<CollectorDbContext, CancellationToken, Task<int?>> task, CancellationToken cancel)
    {
        using var operation = _log.Operation(name);
        await using var dbContext = new CollectorDbContext(_config, _log);
        await SingleWriterSemaphore.WaitByContextAsync(dbContext, cancel);
        try
        {
            await using var transaction = await dbContext.Database.BeginTransactionAsync(cancel);
            var result = await task(dbContext, cancel);
            await transaction.CommitAsync(cancel);
            return result;
        }
        finally
        {
            // A commit has let the writer go already; a failure has not.
            SingleWriterSemaphore.ReleaseByContext(dbContext, true);
        }
    }
}

/// <summary>
/// The sync state row of one organization of a host.
/// </summary>
internal readonly record struct VbmOrganizationSyncStateRecord(Guid HostId, Guid OrganizationId);
