/*
 * Process-wide gate that lets at most one DbContext write at a time, and only after Enable has
 * been called; before that every wait and release returns at once. The holder is tracked by
 * ContextId, so a context that already holds the gate passes straight through. A holder that took
 * the gate with a transaction open keeps it across its saves until it is released with
 * byTransaction set.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF;

// Kind of hack to avoid database locked errors, because sqlite doesn't handle big amount of writes for some reason
public static class SingleWriterSemaphore
{
    private static readonly SemaphoreSlim Semaphore = new(1, 1);

    private static bool IsEnabled;
    private static readonly object Lock = new();
    private static DbContextId? Owner;
    private static bool InTransaction;

    public static void Enable()
    {
        IsEnabled = true;
    }

    public static void WaitByContext(DbContext context)
    {
        WaitByContextAsync(context, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    public static Task WaitByContextAsync(DbContext context, CancellationToken cancellationToken)
    {
        if (!IsEnabled)
        {
            return Task.CompletedTask;
        }

        lock (Lock)
        {
            // The same context asking again, for example SaveChanges inside its own open
            // transaction, returns without waiting, so the holder never blocks on itself.
            if (Owner == context.ContextId)
            {
                return Task.CompletedTask;
            }

            return WaitForLockAsync(context, cancellationToken);
        }
    }

    private static async Task WaitForLockAsync(DbContext context, CancellationToken cancellationToken)
    {
        await Semaphore.WaitAsync(cancellationToken);
        lock (Lock)
        {
            Owner = context.ContextId;
            InTransaction = context.Database.CurrentTransaction != null;
        }
    }

    public static void ReleaseByContext(DbContext context, bool byTransaction)
    {
        if (!IsEnabled)
        {
            return;
        }

        lock (Lock)
        {
            var contextId = context.ContextId;
            // Example: context A takes the gate with a transaction open; its later SaveChanges
            // releases with byTransaction false and the gate stays held, and only a release by A
            // with true frees it.
            if (Owner == contextId && Semaphore.CurrentCount == 0 && (!InTransaction || byTransaction))
            {
                Owner = null;
                Semaphore.Release();
            }
        }
    }
}
