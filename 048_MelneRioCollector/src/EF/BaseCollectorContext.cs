using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.Extensions;
using MelneRio.Collector.Logging;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF;

/// <summary>
/// Base for collector contexts; every save goes through the single-writer semaphore and is retried
/// while SQLite reports the database busy.
/// </summary>
public abstract class BaseCollectorContext : DbContext
{
    protected BaseCollectorContext()
    {
    }

    protected BaseCollectorContext(DbContextOptions options) : base(options)
    {
    }

    protected BaseCollectorContext(string connectionString, int? commandTimeout = null) :
        base(CollectorDbConfiguration.GetDbContextOptions(connectionString, commandTimeout))
    {
    }

    public override async Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess,
        CancellationToken cancellationToken = default)
    {
        // Waits before the retry loop, so all retries run while this context holds the write slot.
        await SingleWriterSemaphore.WaitByContextAsync(this, cancellationToken);
        try
        {
            while (true)
            {
                try
                {
                    return await base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
                }
                catch (DbUpdateException ex) when (ex.InnerException is SqliteException sqlEx &&
                                                   sqlEx.SqliteErrorCode == SQLitePCL.raw.SQLITE_BUSY)
                {
                    // We have to handle SqliteErrorCode.Busy here manually, since sometimes it happens that we get this error even though we
                    // have only one single writer, for example when transaction lock on starting a transaction is released and it
                    // happens that some read query is executed before we obtain SemaphoreSlim on the next write..
                    var logs = string.Join("\n", SqlRollingLogger.GetLogs());
                    CollectorLog.Instance.WriteError($"Failed to save changes due to locked database, going to retry..." +
                                                     $"\nException:\n{sqlEx}\n\n " +
                                                     $"Last EF logs were:\n{logs}");
                    // A busy database is retried with no limit every 100 ms until the save works
                    // or the token is cancelled.
                    await Task.Delay(100, cancellationToken);
                }
                catch (Exception ex)
                {
                    var logs = string.Join("\n", SqlRollingLogger.GetLogs());
                    CollectorLog.Instance.WriteError($"Failed to save changes due to exception:\n{ex}\n\n " +
                                                     $"Last EF logs were:\n{logs}");

                    // Any other failure is logged with the recent EF log lines and rethrown
                    // unchanged.
                    throw;
                }
            }
        }
        finally
        {
            // Released only after the save or the last failure, so no other writer starts between
            // retries.
            SingleWriterSemaphore.ReleaseByContext(this, false);
        }
    }

    // ReSharper disable once RedundantOverriddenMember
    public override int SaveChanges(bool acceptAllChangesOnSuccess) =>
        SaveChangesAsync(acceptAllChangesOnSuccess).ConfigureAwait(false).GetAwaiter().GetResult();
}
