/*
 * Keeps per-host change events and the "epoch" and token stored on each host row, using a
 * caller-supplied database context for every call. Epoch and token are written straight to the
 * host row with bulk updates, while events are stored so that each host, object type and object
 * key keeps a single row. Readers pass the epoch they started from to `GetEventsAsync` and get
 * nothing back once it has changed, so a reset or a new epoch cuts off stale readers. Each public
 * method holds one instance-wide semaphore for its whole run, so calls on the same instance never
 * overlap.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.Vbm {
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Models;

    internal partial class EventManager {
        /// <summary>
        /// Single-slot semaphore held by every method below, so a reset, an insert batch and a read
        /// on this instance run one at a time.
        /// </summary>
        private readonly SemaphoreSlim _lock = new(1, 1);

        public async Task SetLastTokenAsync(Guid hostId, string token, CollectorDbContext dbContext,
            CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                // `ExecuteUpdateAsync` runs at once as a single UPDATE and bypasses the change
                // tracker; if no host row matches, nothing changes and no error is raised.
                await dbContext.Hosts.Where(h => h.HostId == hostId)
                    .ExecuteUpdateAsync(c => c.SetProperty(h => h.EventToken, token), cancel);
            } finally {
                _lock.Release();
            }
        }

        public async Task<string?> GetLastTokenAsync(Guid hostId, CollectorDbContext dbContext,
            CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                // `FirstAsync` throws when the host row does not exist, unlike the update methods,
                // which silently affect zero rows.
                var host = await dbContext.Hosts.AsNoTracking().FirstAsync(h => h.HostId == hostId, cancel);
                return host.EventToken;
            } finally {
                _lock.Release();
            }
        }

        public async Task StartEpochAsync(Guid hostId, string token, CollectorDbContext dbContext,
            CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                // Epoch and token are set in one UPDATE, so a reader never sees a new epoch paired
                // with the previous token.
                await dbContext.Hosts.Where(h => h.HostId == hostId)
                    .ExecuteUpdateAsync(c => c
                        .SetProperty(h => h.EventEpoch, DateTimeOffset.UtcNow)
                        .SetProperty(h => h.EventToken, token), cancel);
            } finally {
                _lock.Release();
            }
        }

        public async Task ResetEpochAsync(Guid hostId, CollectorDbContext dbContext, CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                await dbContext.Hosts.Where(h => h.HostId == hostId)
                    .ExecuteUpdateAsync(cs => cs
                        .SetProperty(h => h.EventEpoch, _ => null as DateTimeOffset?)
                        .SetProperty(h => h.EventToken, _ => null as string), cancel);
                // Events go only after the host row has been cleared, and the two statements are
                // issued separately, not inside a shared transaction here.
                await dbContext.Events.Where(e => e.HostId == hostId).ExecuteDeleteAsync(cancel);
            } finally {
                _lock.Release();
            }
        }

        public async Task<DateTimeOffset?> GetEpochAsync(Guid hostId, CollectorDbContext dbContext,
            CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                var host = await dbContext.Hosts.FirstAsync(h => h.HostId == hostId, cancel);
                return host.EventEpoch;
            } finally {
                _lock.Release();
            }
        }

        public async Task AddEvents(ICollection<DbEvent> events, CollectorDbContext dbContext, CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                // The execution strategy may re-run each per-event delegate on transient database
                // failures, so everything a retry needs sits inside the lambda.
                var strategy = dbContext.Database.CreateExecutionStrategy();
                foreach (var @event in events) {
                    await strategy.ExecuteAsync(async () => {
                        // Deleting any row with the same host, object type and object key before
                        // adding keeps one event per object. For example, two updates to the same
                        // object leave only the later event.
                        await dbContext.Events.Where(e =>
                                e.HostId == @event.HostId &&
                                e.ObjectType == @event.ObjectType &&
                                e.ObjectKeyUid == @event.ObjectKeyUid)
                            .ExecuteDeleteAsync(cancel);
                        dbContext.Events.Add(@event);

                        await dbContext.SaveChangesAsync(cancel);
                    });
                }
            } finally {
                _lock.Release();
            }
        }

        public async Task<ICollection<DbEvent>> GetEventsAsync(Guid hostId, DateTimeOffset epoch,
            DbEvent.Object objectType, int limit, CollectorDbContext dbContext, CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                var currentEpoch = (await dbContext.Hosts.FirstAsync(h => h.HostId == hostId, cancel)).EventEpoch;
                // A caller holding an epoch that has since been reset to null or restarted gets an
                // empty list rather than events from a different epoch.
                if (currentEpoch != epoch) {
                    return new List<DbEvent>();
                }

                return await dbContext.Events
                    .Where(e => e.HostId == hostId && e.ObjectType == objectType)
                    .Take(limit)
                    .ToListAsync(cancel);
            } finally {
                _lock.Release();
            }
        }

        public async Task RemoveEvents(ICollection<DbEvent> events, CollectorDbContext dbContext, CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                // `RemoveRange` marks the given instances for deletion; they must carry keys that
                // match stored rows for `SaveChangesAsync` to delete anything.
                dbContext.Events.RemoveRange(events);
                await dbContext.SaveChangesAsync(cancel);
            } finally {
                _lock.Release();
            }
        }
    }
}
