/*
 * Keeps one collection's records in the database and passes only the differences from each
 * incoming batch to subscribers. LoadOrCreateByColType finds or creates the collection row for a
 * task and class pair, resets it to inactive and returns an instance bound to that row's id.
 * UpdateIncrementalCollection compares incoming records with stored ones chunk by chunk. It marks
 * new records Added and changed or reappearing ones Updated, hands the table to SendChanges, and
 * passes it to ApplyChangesToDb only after a subscriber took it. ClearOldRecords deletes records
 * older than the retention period. Each operation opens and disposes its own database context.
 */
using Collector.ExtPlatform.Database;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.ComModels
{
    public class ComCollectionIncremental : ComCollectionBase
    {
        protected override ILogger Log { get; }
        protected override CollectorConfig Config { get; }
        /// <summary>
        /// Runs a full database query on every access, so each read costs a round trip and returns
        /// new entity objects.
        /// </summary>
        public override ICollection<Models.DbRecord> AllRecords => GetAllRecordsFromDb();

        private ComCollectionIncremental(Guid id, string name, Guid collectionClassType, CollectorConfig config, ILogger log)
            : base(id, name, collectionClassType)
        {
            Log = log.ForSourceContext(name);
            Config = config;
        }

        /// <summary>
        /// The task id and class pair identifies the row; an existing row is reused and gets its
        /// name overwritten, its state reset to InActive and its description cleared.
        /// </summary>
        public static ComCollectionIncremental LoadOrCreateByColType(
            string name,
            Guid taskId,
            Guid collectionClassType,
            CollectorConfig config,
            ILogger log)
        {
            using var logOp = log.Operation($"Init {name}", (string)null);
            using var context = new CollectorDbContext(config, log);
            try
            {
                // Load or create collection in db
                var col = context.Collections.FirstOrDefault(c => c.TaskId == taskId && c.CollectionClass == collectionClassType)
                    ?? new Models.DbCollection()
                    {
                        CollectionClass = collectionClassType,
                        TaskId = taskId,
                    };
                col.CollectionName = name;
                col.State = ECollectionState.InActive;
                col.StateDescription = string.Empty;
                // A loaded row already has a non-empty CollectionId while a new one still holds
                // Guid.Empty, so this choice sends either an update or an insert; only new rows
                // get an id assigned.
                if (col.CollectionId != Guid.Empty)
                {
                    context.Update(col);
                }
                else
                {
                    col.CollectionId = Guid.NewGuid();
                    context.Add(col);
                }
                context.SaveChanges();

                return new ComCollectionIncremental(col.CollectionId, name, collectionClassType, config, log);
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so no instance is returned when the database
                // step fails.
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Returns false when not running, when SendChanges found no subscriber, or after any
        /// caught exception, which also sets the Error state; it returns true when nothing changed
        /// and nothing was sent.
        /// </summary>
        public async Task<bool> UpdateIncrementalCollection(IEnumerable<IEquatableChangeTrackingRecord> records)
        {
            // A stopped collection returns false quietly, before the disposal and cancellation
            // checks run.
            if (!Running) return false;

            ThrowIfDisposed(nameof(UpdateIncrementalCollection));
            // This check sits outside the try block, so cancellation here reaches the caller;
            // later checks inside the try are caught below, set Error and return false.
            CancelSource.Token.ThrowIfCancellationRequested();

            try
            {
                using var logOp = Log.Operation($"UpdateIncrementalCollection {Name}");
                // Keyed by record id, so a key that arrives in several chunks takes one slot and
                // the last chunk's kind wins.
                var incrementalTable = new Dictionary<Models.DbRecord, ECompositionRecordKind>(Models.DbRecordIdComparer.Inst);
                var addedCount                          = 0;
                var changedCount                        = 0;
                var receivedCount                       = 0;
                using (Log.Operation("ComparingIncrCol"))
                {
                    var batchNum                        = 0;
                    // Chunking bounds the key list in each database query; 2500 records with a
                    // chunk size of 1000 give three queries of 1000, 1000 and 500 keys.
                    foreach (var recordsChunk in records.Batch(Config.DbOnContainsChunkSize))
                    {
                        if (++batchNum > 1)
                        {
                            Log.Information($"Batch {batchNum}");
                        }
                        // ToHashSet with the id comparer keeps the first record for a duplicate
                        // key within a chunk, so receivedCount counts distinct keys per chunk.
                        var receivedRecords             = recordsChunk.Select(r => new Models.DbRecord(r, Id, r.ChangeTime)).ToHashSet(Models.DbRecordIdComparer.Inst);
                        receivedCount                  += receivedRecords.Count;

                        var recordKeysToLoad            = receivedRecords.Select(rec => rec.RecordKey).ToArray();
                        HashSet<Models.DbRecord> dbRecords;
                        // The context is disposed right after loading, so the later edits to these
                        // entities are not tracked here and reach the database only through
                        // ApplyChangesToDb.
                        await using (var context1       = new CollectorDbContext(Config, Log))
                        {
                            dbRecords                   = (await context1.Records
                                    .Where(r => r.CollectionId == Id && recordKeysToLoad.Contains(r.RecordKey))
                                    .ToListAsync())
                                .ToHashSet(Models.DbRecordIdComparer.Inst);
                        }

                        // A received record with no stored record of the same id is new.
                        foreach (var r in receivedRecords.Where(r => !dbRecords.Contains(r)))
                        {
                            incrementalTable[r]         = ECompositionRecordKind.Added;
                            addedCount++;
                        }
                        // A stored record counts as Updated when its received match has a
                        // different ChangeTime or data, or when it was marked lost; for example, a
                        // lost record arriving again with the same data becomes Updated with
                        // LossTime cleared, while unchanged and not lost records are skipped.
                        foreach (var (dbR, receivedR) in dbRecords
                            .Select(dbR => (dbR, receivedRecords.TryGetValue(dbR, out var receivedR) ? receivedR : null))
                            .Where(p => p.Item2 != null
                                       && (p.Item1.ChangeTime != p.Item2.ChangeTime
                                            || !p.Item1.RecordData.Equals(p.Item2.RecordData)
                                            || p.Item1.LossTime != null)))
                        {
                            // The stored entity is edited in place so the table carries the
                            // database identity; receivedR cannot be null here because the filter
                            // above dropped those pairs.
                            dbR.LossTime                = null;
                            dbR.RecordData              = receivedR!.RecordData;
                            dbR.ChangeTime              = receivedR!.ChangeTime;
                            incrementalTable[dbR]       = ECompositionRecordKind.Updated;
                            changedCount++;
                        }
                    }
                }
                // Idle cycles log at Verbose, so only cycles that found changes appear at
                // Information level.
                Log.Write(incrementalTable.Any() ? Serilog.Events.LogEventLevel.Information : Serilog.Events.LogEventLevel.Verbose,
                    "{CollectionName} Received:{Received} Added:{Added} Changed:{Changed}",
                    Name, receivedCount, addedCount, changedCount);
                // SetState if needed
                if (State is ECollectionState.InActive or ECollectionState.Delayed
                    or ECollectionState.LastCheck or ECollectionState.Error)
                {
                    SetState(ECollectionState.Active, string.Empty);
                }
                // log records
                if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                {
                    LogRecords(incrementalTable);
                }

                CancelSource.Token.ThrowIfCancellationRequested();

                bool noSubscribers = false;
                bool sent = false;
                // send changes
                if (incrementalTable.Count > 0 || !CollectedAfterStart)
                {
                    // When no subscriber takes the table, nothing is saved, so the next call finds
                    // the same differences and offers them again.
                    noSubscribers = !SendChanges(incrementalTable);
                    if (noSubscribers)
                    {
                        logOp.FinishOperationText += " No subscribers-no saving to DB";
                    }
                    else
                    {
                        sent = true;
                    }
                }
                CancelSource.Token.ThrowIfCancellationRequested();

                // Saving only after a successful send keeps the stored records in step with what
                // subscribers have received.
                if (sent)
                {
                    await ApplyChangesToDb(Id, incrementalTable); // changes saved in DB
                }

                CancelSource.Token.ThrowIfCancellationRequested();
                return noSubscribers == false;
            }
            catch (Exception e)
            {
                Log.FunctionError(e, nameof(UpdateIncrementalCollection));
                SetState(ECollectionState.Error, e.GetNormalMessage());
                return false;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when the row for this id is missing.
        /// </summary>
        public async Task<Models.DbCollection> GetDbCollection()
        {
            await using var context = new CollectorDbContext(Config, Log);
            var collection = await context.Collections.FirstOrDefaultAsync(c => c.CollectionId == Id);
            return collection ?? throw new KeyNotFoundException($"Collection[{Id}] not found in DB");
        }

        public async Task ClearOldRecords()
        {
            using var logOp = Log.Operation();
            try
            {
                await using var context = new CollectorDbContext(Config, Log);
                // The cutoff is the current time minus RetentionPeriodDays; with 30 days, records
                // whose ChangeTime is more than 30 days old are deleted, and records with a null
                // ChangeTime are never removed.
                var date = DateTimeOffset.Now - TimeSpan.FromDays(Config.RetentionPeriodDays);
                var records = await context.Records.Where(r => r.CollectionId == Id && r.ChangeTime != null && r.ChangeTime < date)
                    .ToListAsync();
                // Matching entities are loaded first and then removed; with an empty list the save
                // writes nothing.
                context.Records.RemoveRange(records);
                await context.SaveChangesAsync();
                if (records.Count > 0)
                {
                    // The finish message is only set when at least one record was removed.
                    logOp.FinishOperationText = $"Removed {records.Count} records older '{date:d}'";
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        #region private

        /// <summary>
        /// A new context per call loads every record of this collection into memory; errors are
        /// logged and rethrown.
        /// </summary>
        private ICollection<Models.DbRecord> GetAllRecordsFromDb()
        {
            using (Log.Operation())
            {
                try
                {
                    using var context = new CollectorDbContext(Config, Log);
                    return context.Records.Where(r => r.CollectionId == Id).ToList();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                    throw;
                }
            }
        }

        private Models.DbRecord ToDbRecord(IEquatableChangeTrackingRecord r)
        {
            return new Models.DbRecord(r, Id, r.ChangeTime);
        }
        #endregion
    }
}
