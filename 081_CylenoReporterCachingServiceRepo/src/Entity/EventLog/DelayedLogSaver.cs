/*
 * Writes task, task-session, job, job-session and job-session-event log records, and keeps any
 * record whose immediate write fails so it can be retried. SaveWithRetryIfNeeded dispatches on the
 * concrete type to Save, which merges the record through the caller's context and queues it under
 * its key on failure. PeriodicUpdate bulk-merges each type's queue through the injected context
 * and clears that queue on success. A per-type semaphore serialises the immediate save and the
 * periodic flush over the same queue.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.Interfaces;
using Cyleno.Reporter.CachingService.Repository.Managers;
using Cyleno.Reporter.ResourceManagement.Impl;

namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog
{
    /// <summary>
    /// The retry period is EventLogSaveRetryPeriod from configuration, or 30 seconds when that
    /// value is null.
    /// </summary>
    internal class DelayedLogSaver(CachingServiceDbContext dbContext, Microsoft.Extensions.Options.IOptions<Common.Models.Configuration.ResourceManagementConfiguration> options, ILogger<DelayedLogSaver> logger) :
        PeriodicUpdateHostedService(logger,
         options.Value.EventLogSaveRetryPeriod ?? TimeSpan.FromSeconds(30)), IBackgroundService
    {
        /// <summary>
        /// Holds one entry per supported type: a single-slot semaphore guarding a queue of failed
        /// records keyed by ILogEntity.Key. The outer dictionary is never changed after
        /// construction. For any type missing from it, the indexer in Save or TryToSave throws.
        /// </summary>
        private readonly Dictionary<Type, Tuple<SemaphoreSlim, Dictionary<Guid, ILogEntity>>> _logEntities =
            new()
            {
                {
                    typeof(TaskEntity),
                    new Tuple<SemaphoreSlim, Dictionary<Guid, ILogEntity>>(new SemaphoreSlim(1),
                        new Dictionary<Guid, ILogEntity>())
                },
                {
                    typeof(TaskSessionEntity),
                    new Tuple<SemaphoreSlim, Dictionary<Guid, ILogEntity>>(new SemaphoreSlim(1),
                        new Dictionary<Guid, ILogEntity>())
                },
                {
                    typeof(JobEntity),
                    new Tuple<SemaphoreSlim, Dictionary<Guid, ILogEntity>>(new SemaphoreSlim(1),
                        new Dictionary<Guid, ILogEntity>())
                },
                {
                    typeof(JobSessionEntity),
                    new Tuple<SemaphoreSlim, Dictionary<Guid, ILogEntity>>(new SemaphoreSlim(1),
                        new Dictionary<Guid, ILogEntity>())
                },
                {
                    typeof(JobSessionEventEntity),
                    new Tuple<SemaphoreSlim, Dictionary<Guid, ILogEntity>>(new SemaphoreSlim(1),
                        new Dictionary<Guid, ILogEntity>())
                }
            };

        /// <inheritdoc />
        public override async ValueTask DisposeAsync()
        {
            await base.DisposeAsync();
            foreach (var (semaphore, _) in _logEntities.Values)
            {
                semaphore.Dispose();
            }
        }

        public async Task SaveWithRetryIfNeeded(ILogEntity logState, CachingServiceDbContext dbContext, CancellationToken cancellationToken)
        {
            if (logState == null)
                throw new ArgumentNullException(nameof(logState));

            // Each case calls Save with the concrete type, so Set<T>() and the queue lookup both
            // use that type.
            switch (logState)
            {
                case TaskEntity taskEntity:
                    await Save(taskEntity, dbContext, cancellationToken);
                    break;
                case TaskSessionEntity taskSessionEntity:
                    await Save(taskSessionEntity, dbContext, cancellationToken);
                    break;
                case JobEntity jobEntity:
                    await Save(jobEntity, dbContext, cancellationToken);
                    break;
                case JobSessionEntity jobSessionEntity:
                    await Save(jobSessionEntity, dbContext, cancellationToken);
                    break;
                case JobSessionEventEntity jobSessionEventEntity:
                    await Save(jobSessionEventEntity, dbContext, cancellationToken);
                    break;
                default:
                    throw new ArgumentException($"Type of the entity is not expected {logState.GetType()}");
            }
        }

        /// <inheritdoc />
        public async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            await StartAsync(stoppingToken);
        }

        /// <inheritdoc />
        protected override async Task PeriodicUpdate(CancellationToken cancellationToken)
        {
            // Types run in the order of their parent ids (task, task session, job, job session,
            // event), so queued parents are merged before the rows that point to them. If one type
            // throws, the types after it are skipped for this round.
            await TryToSave<TaskEntity>(cancellationToken);
            await TryToSave<TaskSessionEntity>(cancellationToken);
            await TryToSave<JobEntity>(cancellationToken);
            await TryToSave<JobSessionEntity>(cancellationToken);
            await TryToSave<JobSessionEventEntity>(cancellationToken);
        }

        private async Task Save<T>(T entity, CachingServiceDbContext dbContext, CancellationToken cancellationToken) where T : class, ILogEntity
        {
            var (semaphore, entities) = _logEntities[typeof(T)];
            await semaphore.WaitAsync(cancellationToken);

            try
            {
                // The merge inserts or updates by key, and it goes through the caller's context,
                // not the injected one.
                await dbContext.Set<T>().SingleMergeAsync(entity, cancellationToken);
                // A successful write supersedes any earlier failed copy of the same record, so
                // that copy leaves the queue.
                if (entities.Remove(entity.Key))
                {
                    logger.LogInformation("Log record {Id} of type {Type} was removed from delayed saving queue due to be saved successfully", entity.Key, typeof(T));
                }
            }
            catch (Exception ex)
            {
                // Assigning by key keeps only the newest failed copy per key. The exception is not
                // rethrown to the caller.
                entities[entity.Key] = entity;
                // Detaching stops the caller's context from tracking the failed entity. Otherwise
                // a later save on that context could resend it or clash with another instance that
                // has the same key.
                dbContext.Entry(entity).State = EntityState.Detached;
                logger.LogError(ex, "Failed to save log record {Id} of type {Type}, will retry save it later", entity.Key, typeof(T));
            }
            finally
            {
                semaphore.Release();
            }
        }

        private async Task TryToSave<T>(CancellationToken cancellationToken) where T : class, ILogEntity
        {
            var (semaphore, entities) = _logEntities[typeof(T)];
            await semaphore.WaitAsync(cancellationToken);

            try
            {
                // Flushes the whole queue in one bulk merge. Clear runs only when the merge
                // succeeds, so on failure every record stays queued for the next round.
                await dbContext.BulkMergeAsync(entities.Values.Cast<T>(), cancellationToken);
                entities.Clear();
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to save delayed log records of type {Type}", typeof(T));
                throw;
            }
            finally
            {
                semaphore.Release();
            }
        }
    }
}
