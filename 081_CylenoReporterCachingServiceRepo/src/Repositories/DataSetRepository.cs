/*
 * Writes mapped dataset items into the caching database and prunes old rows. Each save method maps
 * the incoming async stream to entities, stamps them with this reporter's uid and the current UTC
 * time, and upserts them in fixed-size batches with a bulk merge. Three of them then delete this
 * reporter's rows whose timestamp is older than the start of the run, so a completed save replaces
 * the earlier snapshot. Other methods delete rows past cut-off times taken from a retention
 * policy, or soft-delete and restore rows depending on whether their backup server is still
 * listed. Every query goes through the shared DbContext as a set-based statement, without loading
 * entities.
 */
using System.Diagnostics;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;
using System.Reflection;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.Entity;
using Cyleno.Reporter.CachingService.Repository.Entity.EventLog;
using Cyleno.Reporter.CachingService.Repository.Entity.Reports;
using Cyleno.Reporter.CachingService.Repository.Repositories.Utils;
using Z.BulkOperations;
using Z.EntityFramework.Extensions;
using Cyleno.Reporter.CachingService.Common.Models.Constants;
using BusinessViewItem = Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models.BusinessViewItem;
using RepositoryMultiplierItem = Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem;
using WorkloadProtectionHistoryItem = Cyleno.Reporter.CachingService.Repository.Entity.Reports.WorkloadProtectionHistoryItem;
using BackupInfrastructureAuditItem = Cyleno.Reporter.CachingService.Repository.Entity.Reports.BackupInfrastructureAuditItem;
using BackupObjectChangeTrackingItem = Cyleno.Reporter.CachingService.Repository.Entity.Reports.BackupObjectChangeTrackingItem;
using JobHistoryItem = Cyleno.Reporter.CachingService.Repository.Entity.Reports.JobHistoryItem;
using DataSetModels = Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Repository.Repositories
{
    /// <summary>
    /// Repository to save cached data sets from VBR
    /// </summary>
    internal class DataSetRepository(
        Guid reporterUid,
        DataSetMapper mapper,
        CachingServiceDbContext dbContext,
        ILogger logger)
        : RepositoryBase<CachingServiceDbContext>(dbContext), IDataSetRepository
    {
        /// <summary>
        /// Streams items, maps each to its entity and upserts them in batches of batchSize; unlike
        /// the save methods below, it never deletes rows left from earlier runs. A negative
        /// batchSize makes the List constructor throw, and a batchSize of 0 merges after every
        /// single item.
        /// </summary>
        public async Task SaveDatasetItemsBulkAsync<T>(
            IAsyncEnumerable<T> items,
            int batchSize,
            CancellationToken cancellationToken) where T : IDataSetItem
        {
            var sw = new Stopwatch();
            // Typed as object because the non-generic Map call below returns the target entity
            // without a static type.
            var batch = new List<object>(batchSize);

            await foreach (var sourceItem in items.WithCancellation(cancellationToken))
            {
                var targetItem = mapper.Map(sourceItem!);

                // Only results deriving from DataSetItemBase receive the reporter uid and
                // timestamp. Any other mapped result is merged exactly as the mapper produced it.
                if (targetItem is DataSetItemBase reporterEntity)
                {
                    SetReporterUid(reporterEntity);
                }

                batch.Add(targetItem);

                // Example: 2500 items with batchSize 1000 give two merges of 1000 inside the loop,
                // and the remaining 500 are merged after it.
                if (batch.Count < batchSize)
                {
                    continue;
                }

                // Bulk merge inserts new rows and updates rows whose keys already exist.
                // AllowDuplicateKeys lets a single batch hold several items with the same key.
                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                LogPerformance(batch.Count);

                // Restarting here makes each performance log cover only the time spent since the
                // previous flush.
                sw.Restart();
                batch.Clear();
            }

            // Handles the partial last batch. An empty stream returns here without touching the
            // database.
            if (batch.Count <= 0)
            {
                return;
            }

            await DbContext.BulkMergeAsync(batch,
                opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

            LogPerformance(batch.Count);

            void LogPerformance(int count)
            {
                logger.LogInformation("Performance: Batch of {count} data was saved to DB in {timestamp}",
                    count, sw.Elapsed);
            }
        }

        /// <summary>
        /// Replaces this reporter's business view rows. Batches are upserted and reported to the
        /// job session log, and once the stream is fully saved, rows not refreshed in this run are
        /// removed.
        /// </summary>
        public async Task SaveBusinessViewItemsBulkAsync(
            IAsyncEnumerable<BusinessViewItem> items,
            int batchSize,
            IJobSessionLog jobSessionLog,
            CancellationToken cancellationToken)
        {
            // Captured before any item is read. Every item saved later gets a Timestamp no earlier
            // than this, so the final delete only hits rows this run did not rewrite.
            var timestamp = DateTime.UtcNow;
            var sw = Stopwatch.StartNew();

            var batch = new List<Entity.BusinessViewItem>(batchSize);

            await foreach (var sourceItem in items.WithCancellation(cancellationToken))
            {
                var targetItem = mapper.Map<Entity.BusinessViewItem>(sourceItem!);

                // Sets the uid through the IReporterEntity interface, so a mapped type that does
                // not implement it keeps whatever uid the mapper gave it.
                if (targetItem is IReporterEntity reporterEntity)
                {
                    reporterEntity.ReporterUid = reporterUid;
                }

                // Refreshes the timestamp on rows that already exist, so the merge moves them past
                // the run's cut-off and the cleanup keeps them.
                targetItem.Timestamp = DateTime.UtcNow;

                batch.Add(targetItem);

                if (batch.Count < batchSize)
                {
                    continue;
                }

                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                await jobSessionLog
                    .LogInfoAsync($"{batch.Count} records were saved to the database", cancellationToken);

                LogPerformance(batch.Count);

                // Resets the batch timer after logging, so the next message covers only the
                // following batch.
                sw.Restart();
                batch.Clear();
            }

            // Flushes the final partial batch. When the stream length is an exact multiple of
            // batchSize, this is skipped.
            if (batch.Count > 0)
            {
                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                await jobSessionLog
                    .LogInfoAsync($"{batch.Count} records were saved to the database", cancellationToken);

                LogPerformance(batch.Count);
            }

            await jobSessionLog.LogInfoAsync($"The information has been saved to the database", cancellationToken);

            // Scoped to this reporter's uid so other reporters' rows survive. It runs only after
            // every batch has merged, so if enumeration fails or is cancelled the old rows are
            // kept and nothing is lost. DeleteFromQueryAsync issues one delete statement without
            // loading entities.
            var deletedAmount = await DbContext.Set<Entity.BusinessViewItem>().AsNoTracking()
                .Where(bv => bv.ReporterUid == reporterUid && bv.Timestamp < timestamp)
                .DeleteFromQueryAsync(cancellationToken);

            await jobSessionLog
                .LogInfoAsync($"{deletedAmount} old records have been deleted from the database", cancellationToken);

            void LogPerformance(int count)
            {
                logger.LogInformation("Performance: Batch of data was uploaded in {timestamp}", sw.Elapsed);
            }
        }

        /// <summary>
        /// Same replace-snapshot flow as SaveBusinessViewItemsBulkAsync, applied to ViTreeItem
        /// rows: batched upsert, per-batch job log, then removal of this reporter's rows older than
        /// the run start.
        /// </summary>
        public async Task SaveVITreeItemsBulkAsync(
            IAsyncEnumerable<VITreeItem> items,
            int batchSize,
            IJobSessionLog jobSessionLog,
            CancellationToken cancellationToken)
        {
            // Run start time. Rows stamped before it and belonging to this reporter are removed
            // once all batches are saved.
            var timestamp = DateTime.UtcNow;
            var sw = Stopwatch.StartNew();

            var batch = new List<ViTreeItem>(batchSize);

            await foreach (var sourceItem in items.WithCancellation(cancellationToken))
            {
                var targetItem = mapper.Map<ViTreeItem>(sourceItem!);

                if (targetItem is IReporterEntity reporterEntity)
                {
                    reporterEntity.ReporterUid = reporterUid;
                }

                targetItem.Timestamp = DateTime.UtcNow;

                batch.Add(targetItem);

                if (batch.Count < batchSize)
                {
                    continue;
                }

                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                await jobSessionLog
                    .LogInfoAsync($"{batch.Count} records were saved to the database", cancellationToken);

                LogPerformance(batch.Count);

                sw.Restart();
                batch.Clear();
            }

            if (batch.Count > 0)
            {
                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                await jobSessionLog
                    .LogInfoAsync($"{batch.Count} records were saved to the database", cancellationToken);

                LogPerformance(batch.Count);
            }

            await jobSessionLog.LogInfoAsync($"The information has been saved to the database", cancellationToken);

            // Deletes only after the whole stream has been merged, limited to this reporter's uid
            // and rows untouched in this run.
            var deletedAmount = await DbContext.Set<ViTreeItem>().AsNoTracking()
                .Where(bv => bv.ReporterUid == reporterUid && bv.Timestamp < timestamp)
                .DeleteFromQueryAsync(cancellationToken);

            await jobSessionLog
                .LogInfoAsync($"{deletedAmount} old records have been deleted from the database", cancellationToken);
            void LogPerformance(int count)
            {
                logger.LogInformation("Performance: Batch of data was uploaded in {timestamp}", sw.Elapsed);
            }
        }

        /// <summary>
        /// Same replace-snapshot flow for repository multiplier rows. Each merged item gets a fresh
        /// timestamp, and this reporter's rows older than the run start are deleted at the end.
        /// </summary>
        public async Task SaveMultipliersBulkAsync(
            IAsyncEnumerable<RepositoryMultiplierItem> items,
            int batchSize,
            IJobSessionLog jobSessionLog,
            CancellationToken cancellationToken)
        {
            var timestamp = DateTime.UtcNow;
            var sw = Stopwatch.StartNew();

            var batch = new List<Entity.RepositoryMultiplierItem>(batchSize);

            await foreach (var sourceItem in items.WithCancellation(cancellationToken))
            {
                var targetItem = mapper.Map<Entity.RepositoryMultiplierItem>(sourceItem!);

                if (targetItem is IReporterEntity reporterEntity)
                {
                    reporterEntity.ReporterUid = reporterUid;
                }

                targetItem.Timestamp = DateTime.UtcNow;

                batch.Add(targetItem);

                if (batch.Count < batchSize)
                {
                    continue;
                }

                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                await jobSessionLog
                    .LogInfoAsync($"{batch.Count} records were saved to the database", cancellationToken);

                LogPerformance(batch.Count);

                sw.Restart();
                batch.Clear();
            }

            if (batch.Count > 0)
            {
                await DbContext.BulkMergeAsync(batch,
                    opt => { opt.AllowDuplicateKeys = true; }, cancellationToken);

                await jobSessionLog
                    .LogInfoAsync($"{batch.Count} records were saved to the database", cancellationToken);

                LogPerformance(batch.Count);
            }

            await jobSessionLog.LogInfoAsync($"The information has been saved to the database", cancellationToken);

            // Removes multipliers that were not present in this run's stream for this reporter.
            var deletedAmount = await DbContext.Set<Entity.RepositoryMultiplierItem>().AsNoTracking()
                .Where(bv => bv.ReporterUid == reporterUid && bv.Timestamp < timestamp)
                .DeleteFromQueryAsync(cancellationToken);

            await jobSessionLog
                .LogInfoAsync($"{deletedAmount} old records have been deleted from the database", cancellationToken);

            void LogPerformance(int count)
            {
                logger.LogInformation("Performance: Batch of data was uploaded in {timestamp}", sw.Elapsed);
            }
        }

        /// <summary>
        /// For every dataset in the cached reports set, deletes rows whose time column is earlier
        /// than that dataset's retention cut-off. The cut-off is a point in time, compared directly
        /// with the row's start, event or modification time.
        /// </summary>
        public async Task DeleteCollectedDataByRetentionPolicyAsync
            (RetentionPolicy retentionPolicy, CancellationToken cancellationToken)
        {
            var defaultRetentionTime = retentionPolicy.ReporterRetentionTime;

            // ToDictionary throws if the policy lists the same DatasetUid twice.
            var datasetRetentionTimes = retentionPolicy.DatasetRetentions
                .ToDictionary(k => k.DatasetUid, v => v.RetentionTime);

            var cachedReportsSet = DatasetConstant.CachedReportsSet;

            foreach (var report in cachedReportsSet)
            {
                // A per-dataset retention overrides the reporter-wide default. Example: if only
                // one dataset has its own cut-off, the other four branches below use
                // ReporterRetentionTime.
                var retentionTime = datasetRetentionTimes.TryGetValue(report, out var _retentionTime)
                    ? _retentionTime
                    : defaultRetentionTime;

                // ReSharper disable once RedundantStringFormatCall
                var result = report.ToString() switch
                {
                    "1805e89f-3e7f-445c-936e-ca284deda413" =>
                        await DbContext.Set<WorkloadProtectionHistoryItem>().AsNoTracking()
                            .Where(e => e.start_time < retentionTime)
                            .DeleteFromQueryAsync(cancellationToken),

                    "3e3667c9-3b92-46cf-ab03-a435d431379e" =>
                        await DbContext.Set<BackupInfrastructureAuditItem>().AsNoTracking()
                            .Where(e => e.event_time < retentionTime)
                            .DeleteFromQueryAsync(cancellationToken),

                    "3589f9ee-09c0-4b57-9d04-a0989ff3a959" =>
                        await DbContext.Set<BackupObjectChangeTrackingItem>().AsNoTracking()
                            .Where(e => e.mod_time < retentionTime)
                            .DeleteFromQueryAsync(cancellationToken),

                    "e5f36e2f-dc78-4418-b963-39f267db75d8" =>
                        await DbContext.Set<JobHistoryItem>().AsNoTracking()
                            .Where(e => e.job_start_time < retentionTime)
                            .DeleteFromQueryAsync(cancellationToken),

                    "db91537f-90c7-4e2e-9496-c4dc20a4c21a" =>
                        await DbContext.DeleteBillingDataByRetention(retentionTime),

                    _ => throw new ArgumentOutOfRangeException(
                        $"Unable to delete cached report data. The {report} is not supported.")
                };

                // result is the row count returned by the chosen delete.
                logger.LogInformation(
                    "Maintenance: {amount} entries of dataset {name} was deleted by retention policy",
                    result, report);
            }
        }

        /// <summary>
        /// Returns true only when every entity type in the model has zero rows. Counting stops at
        /// the first non-empty table, and a model with no entity types yields true.
        /// </summary>
        public async Task<bool> DatabaseIsEmptyAsync(CancellationToken cancellationToken)
        {
            var entityTypes = DbContext.Model.GetEntityTypes()?.Select(t => t.ClrType).ToArray();
            // Locates the generic DbContext.Set<T>() method by reflection, so it can be invoked
            // for entity types known only at runtime.
            var dbSetMethod = DbContext.GetType().GetMethods().FirstOrDefault(m => m is { Name: "Set", IsGenericMethod: true });

            foreach (var entityType in entityTypes!)
            {
                var dbSetObj = dbSetMethod?.MakeGenericMethod(entityType).Invoke(DbContext, null);

                // The cast works because IQueryable<T> is covariant for reference-type entities.
                var count = await ((IQueryable<object>)dbSetObj!).AsNoTracking().CountAsync(cancellationToken);

                if (count > 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reconciles soft-delete marks with the given server list for the dataset entity that
        /// matches T. Rows whose server is absent get a DeleteTime, and previously marked rows
        /// whose server is back get it cleared. An empty server list marks every row of that
        /// dataset.
        /// </summary>
        public async Task ActualizeVbrEntriesAsync<T>(
            IEnumerable<BackupServer> relevantVbrServers,
            CancellationToken cancellationToken) where T : class, IVbrDatasetItem
        {
            var serverNames = relevantVbrServers
                .Select(bs => bs.Name)
                .ToArray();

            // typeof never yields null, so each `not null` pattern always matches and the when
            // clause alone picks the branch.
            switch (typeof(T))
            {
                case not null when typeof(T) == typeof(DataSetModels.WorkloadProtectionHistoryItem):
                    // Only rows not yet marked are touched, so an existing DeleteTime keeps its
                    // original value. The two conditions are disjoint, so the order of mark and
                    // restore does not change the outcome.
                    await MarkAsDeletedAsync<WorkloadProtectionHistoryItem>(
                        e => e.DeleteTime == null && !serverNames.Contains(e.bs_name), cancellationToken);

                    await UnmarkAsDeletedAsync<WorkloadProtectionHistoryItem>(
                        e => e.DeleteTime != null && serverNames.Contains(e.bs_name), cancellationToken);
                    break;

                case not null when typeof(T) == typeof(DataSetModels.BackupInfrastructureAuditItem):
                    await MarkAsDeletedAsync<BackupInfrastructureAuditItem>(
                        e => e.DeleteTime == null && !serverNames.Contains(e.backup_server), cancellationToken);

                    await UnmarkAsDeletedAsync<BackupInfrastructureAuditItem>(
                        e => e.DeleteTime != null && serverNames.Contains(e.backup_server), cancellationToken);
                    break;

                case not null when typeof(T) == typeof(DataSetModels.BackupObjectChangeTrackingItem):
                    await MarkAsDeletedAsync<BackupObjectChangeTrackingItem>(
                        e => e.DeleteTime == null && !serverNames.Contains(e.bs_name), cancellationToken);

                    await UnmarkAsDeletedAsync<BackupObjectChangeTrackingItem>(
                        e => e.DeleteTime != null && serverNames.Contains(e.bs_name), cancellationToken);
                    break;

                case not null when typeof(T) == typeof(DataSetModels.JobHistoryItem):
                    await MarkAsDeletedAsync<JobHistoryItem>(
                        e => e.DeleteTime == null && !serverNames.Contains(e.bs_name), cancellationToken);

                    await UnmarkAsDeletedAsync<JobHistoryItem>(
                        e => e.DeleteTime != null && serverNames.Contains(e.bs_name), cancellationToken);
                    break;

                // Billing rows carry no per-server soft-delete handling, so this branch changes
                // nothing.
                case not null when typeof(T) == typeof(DataSetModels.BackupBillingItem):
                    break;

                // Any other dataset type is rejected rather than silently ignored.
                default:
                    throw new ArgumentOutOfRangeException(
                        $"Unable to update cached report data. The report {typeof(T)} is not supported.");
            }
        }

        /// <summary>
        /// Deletes task rows whose StartTime is before the policy's task-session cut-off. The
        /// deleted count is not logged.
        /// </summary>
        public async Task DeleteTaskSessionEventsByRetentionPolicyAsync(RetentionPolicy retentionPolicy, CancellationToken cancellationToken)
        {
            var retentionTime = retentionPolicy.TaskSessionRetentionTime;

            await DbContext.Set<TaskEntity>().AsNoTracking()
                .Where(x => x.StartTime < retentionTime)
                .DeleteFromQueryAsync(cancellationToken);
        }

        /// <summary>
        /// Stamps the current UTC time into DeleteTime for rows matching the condition, using one
        /// update statement. The new() constraint lets the update expression name DeleteTime as the
        /// only column to set.
        /// </summary>
        private async Task MarkAsDeletedAsync<TEntity>(
            Expression<Func<TEntity, bool>> deleteCondition,
            CancellationToken cancellationToken) where TEntity : class, IDeletableEntity, new()
        {
            var deletedAmount = await DbContext.Set<TEntity>()
                .Where(deleteCondition)
                .UpdateFromQueryAsync(e => new TEntity
                {
                    DeleteTime = DateTime.UtcNow
                }, cancellationToken);

            logger.LogInformation("{n} entries have been deleted", deletedAmount);
        }

        /// <summary>
        /// Clears DeleteTime on matching rows in a single update statement, which makes
        /// soft-deleted rows visible again.
        /// </summary>
        private async Task UnmarkAsDeletedAsync<TEntity>(
            Expression<Func<TEntity, bool>> restoreCondition,
            CancellationToken cancellationToken) where TEntity : class, IDeletableEntity, new()
        {
            var restoredAmount = await DbContext.Set<TEntity>()
                .Where(restoreCondition)
                .UpdateFromQueryAsync(e => new TEntity
                {
                    DeleteTime = null
                }, cancellationToken);

            logger.LogInformation("{n} entries have been restored", restoredAmount);
        }

        /// <summary>
        /// Used by SaveDatasetItemsBulkAsync. Each item gets its own DateTime.UtcNow rather than a
        /// time shared across the batch.
        /// </summary>
        private void SetReporterUid(DataSetItemBase item)
        {
            item.ReporterUid = reporterUid;
            item.Timestamp = DateTime.UtcNow;
        }
    }
}
