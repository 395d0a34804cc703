/*
 * Releases the SingleWriterSemaphore hold for a context whenever one of its transactions ends,
 * whether by commit or by rollback, through both the synchronous and asynchronous EF callbacks.
 * The release runs before the base callback in each of the four overrides.
 */
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace MelneRio.Collector.EF.Interceptors;

public class TransactionEfInterceptor : DbTransactionInterceptor
{
    private static void ReleaseSemaphore(TransactionEndEventData eventData)
    {
        // A transaction event that carries no DbContext has nothing to release by context, so it
        // is ignored.
        if (eventData.Context != null)
            SingleWriterSemaphore.ReleaseByContext(eventData.Context, true);
    }

    public override Task TransactionCommittedAsync(DbTransaction transaction, TransactionEndEventData eventData, CancellationToken cancellationToken = default)
    {
        ReleaseSemaphore(eventData);
        return base.TransactionCommittedAsync(transaction, eventData, cancellationToken);
    }

    public override void TransactionCommitted(DbTransaction transaction, TransactionEndEventData eventData)
    {
        ReleaseSemaphore(eventData);
        base.TransactionCommitted(transaction, eventData);
    }

    public override Task TransactionRolledBackAsync(DbTransaction transaction, TransactionEndEventData eventData, CancellationToken cancellationToken = default)
    {
        ReleaseSemaphore(eventData);
        return base.TransactionRolledBackAsync(transaction, eventData, cancellationToken);
    }

    public override void TransactionRolledBack(DbTransaction transaction, TransactionEndEventData eventData)
    {
        ReleaseSemaphore(eventData);
        base.TransactionRolledBack(transaction, eventData);
    }
}
