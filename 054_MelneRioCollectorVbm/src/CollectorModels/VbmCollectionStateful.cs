/*
 * Keeps one VBM collection's records and progress markers in the database through Entity
 * Framework, comparing each incoming batch with stored rows and saving only what SendChanges
 * accepts. LoadOrCreateByType finds or creates the collection row and copies its saved dates,
 * USNs, history flag and API version into a new instance. BeginUpdate then sets the Running state,
 * applies retention and records the API version and start time that later calls read.
 * UpdatePartial sorts received records into added, updated, unchanged, removed or outdated, offers
 * each batch through SendChanges and, when accepted, saves it through ApplyChangesToDb and passes
 * deletions to EmitRecordsDeleted. The delete methods and OnParentRecordsDeleted remove stale or
 * orphaned rows in the same batched send-then-save pattern, and a single-slot semaphore serializes
 * the public mutating calls.
 */
using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums.Vbm;
using Cyleno.StructuredLogging;
using SelvoVio;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Vbm.CollectorModels;

public partial class VbmCollectionStateful : VbmCollectionBase, IVbmCollectionStateful
{
    
    /// <summary>
    /// Per-update snapshot created by BeginUpdate. Its ApiVersion is stamped on records and on the
    /// collection row, and its StartTime is the LastSeen cutoff DeleteOutdatedRecords uses to find
    /// records not refreshed during this update.
    /// </summary>
    private class UpdateContext
    {
        public int ApiVersion { get; }
        /// <summary>
        /// Set when the context is constructed, which is inside BeginUpdate, not at each
        /// UpdatePartial call.
        /// </summary>
        public DateTimeOffset StartTime { get; } = DateTimeOffset.Now;

        public UpdateContext(int apiVersion)
        {
            ApiVersion = apiVersion;
        }
    }
    
    /// <summary>
    /// Null until BeginUpdate runs. UpdatePartial and both DeleteOutdatedRecords overloads
    /// dereference it, so BeginUpdate must be called first.
    /// </summary>
    private UpdateContext? _updateContext;
    protected override ILogger Log { get; }
    /// <summary>
    /// Mirrors the collection row and is refreshed after each save in ApplyChangesToDb. Deletions
    /// reuse it as their version, because they bring no new API version of their own.
    /// </summary>
    public int? LastApiVersion { get; private set; }
    public DateTimeOffset? StartDate { get; private set; }
    /// <summary>
    /// Widened only by added or updated records. ApplyChangesToDb merges each new value with the
    /// stored one before copying it back here.
    /// </summary>
    public DateTimeOffset? MinObjectDate { get; private set; }
    public DateTimeOffset? MaxObjectDate { get; private set; }
    public string? InitialUsn { get; private set; }
    public string? LastUsn { get; private set; }
    public bool HistoryCollected { get; private set; }
    public DateTimeOffset? LastHistoryDate { get; private set; }
    /// <summary>
    /// Retention window for ApplyRetention. When tracking is on and the span is positive, records
    /// last seen longer ago than the span are deleted. Null or zero disables retention.
    /// </summary>
    public TimeSpan? RetentionSpan;
    
    /// <summary>
    /// Chooses the UpdatePartial path. True compares incoming records with stored rows. False
    /// treats every record as added and stores no record rows, and it also makes DeleteRecords and
    /// OnParentRecordsDeleted return without work.
    /// </summary>
    public bool TrackRecords { get; set; } = true;
    /// <summary>
    /// Serializes UpdatePartial, the delete methods and UpdatePropertiesAsync. SemaphoreSlim is not
    /// reentrant, so code holding it must not call another method that waits on it; the protected
    /// helpers below do not take it.
    /// </summary>
    private readonly SemaphoreSlim _lock = new(1, 1);

    protected VbmCollectionStateful(Guid id, string name, Guid collectionClassType, CollectorConfig config,
        ILogger log) : base(id, name, collectionClassType, config)
    {
        Log = log.ForSourceContext(name);
    }
    
    /// <summary>
    /// Looks the row up by task id and collection class, and creates one with a fresh id when none
    /// exists. Either way the name is overwritten and the state is reset to Init with an empty
    /// description before saving, so every load starts from Init.
    /// </summary>
    protected static DbCollection LoadOrCreateByTypeImpl(string name, Guid taskId, Guid collectionClassType,
        CollectorConfig config, ILogger log)
    {
        using var dbContext = new CollectorDbContext(config, log);
        var dbCol = dbContext.Collections.FirstOrDefault(c => c.TaskId == taskId && c.CollectionClass == collectionClassType);
        if (dbCol == null)
        {
            dbCol = new DbCollection()
            {
                CollectionId = Guid.NewGuid(),
                CollectionClass = collectionClassType,
                TaskId = taskId
            };
        }
        dbCol.CollectionName = name;
        dbCol.State = ECollectionState.Init;
        dbCol.StateDescription = string.Empty;
        dbContext.AddOrUpdate(dbCol);
        dbContext.SaveChanges();
        
        return dbCol;
    }

    /// <summary>
    /// Builds the in-memory instance from the saved row, so progress markers survive a restart; a
    /// null HistoryCollected becomes false. Any failure is logged and then rethrown unchanged.
    /// </summary>
    public static VbmCollectionStateful LoadOrCreateByType(string name, Guid taskId, Guid collectionClassType,
        CollectorConfig config, ILogger log)
    {
        using var logOp = log.Operation("Init " + name);
        try
        {
            var dbCol = LoadOrCreateByTypeImpl(name, taskId, collectionClassType, config, log);
            var retVal = new VbmCollectionStateful(dbCol.CollectionId, name, collectionClassType, config, log)
            {
                StartDate = dbCol.StartDate,
                MinObjectDate = dbCol.MinObjectDate,
                MaxObjectDate = dbCol.MaxObjectDate,
                InitialUsn = dbCol.InitialUsn,
                LastUsn = dbCol.LastUsn,
                HistoryCollected = dbCol.HistoryCollected.GetValueOrDefault(),
                LastHistoryDate = dbCol.LastHistoryDate,
                LastApiVersion = dbCol.LastApiVersion
            };
            return retVal;
        }
        catch (Exception e)
        {
            log.Error(e);
            throw;
        }
    }
    
    /// <summary>
    /// Returns false with no state change when EnsureDependenciesBeforeBeginUpdate fails. The state
    /// is set to Running before ApplyRetention, and DeleteRecords returns early when Running is
    /// false.
    /// </summary>
    public override async Task<bool> BeginUpdate(int apiVersion, CancellationToken cancel)
    {
        ThrowIfDisposed(nameof(BeginUpdate));
        
        if (!EnsureDependenciesBeforeBeginUpdate())
            return false;

        if (State != ECollectionState.Running)
            SetState(ECollectionState.Running, string.Empty);

        // This context serves only the retention pass; later calls open their own.
        await using var context = new CollectorDbContext(Config, Log);
        await ApplyRetention(context, cancel);
        // Assigned after retention, so rows deleted by retention are saved with LastApiVersion
        // rather than the new apiVersion. It replaces any previous context.
        _updateContext = new UpdateContext(apiVersion);
        EmitCollectingStarted();
        return true;
    }

    /// <summary>
    /// The lock is held across every batch of this call, so deletes and property updates wait until
    /// the whole collection of records is processed.
    /// </summary>
    public override async Task UpdatePartial(IReadOnlyCollection<Record> records, CancellationToken cancel)
    {
        ThrowIfDisposed(nameof(UpdatePartial));
        
        await _lock.WaitAsync(cancel);
        try
        {
            if (TrackRecords)
                await UpdatePartialWithTracking(records, cancel);
            else
                await UpdatePartialWithoutTracking(records, cancel);
        }
        finally
        {
            _lock.Release();
        }
    }

    protected async Task UpdatePartialWithTracking(IReadOnlyCollection<Record> records, CancellationToken cancel)
    {
        if (!Running || (records.Count == 0 && CollectedAfterStart) || records.Count == 0)
            return;

        using var logOp = Log.Operation($"Name:'{Name}' Id:'{Id}'");
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            {
                DateTimeOffset? minObjectDate = null;
                DateTimeOffset? maxObjectDate = null;
                var unchangedCount = 0;
                var addedCount = 0;
                var updatedCount = 0;
                var deletedCount = 0;
                var ignoredCount = 0;
                var outdatedCount = 0;

                // Each chunk is looked up, sorted, offered and saved on its own. The counters and
                // min/max dates span all chunks, so each save receives the running range seen so
                // far in this call.
                foreach (var batch in records.Batch(MonitorServiceSettings.CollectorVbmDbUpdateBatchSize))
                {
                    //1. Refresh records from batch
                    //2. Define Added/Changed/Deleted

                    var receivedRecords = batch.Select(r => (r.Key.Uid, r)).ToList();
                    var receivedKeys = receivedRecords.Select(r => r.Uid).ToList();
                    // Loads only this collection's stored rows whose keys appear in the chunk,
                    // keyed by KeyUid for lookup.
                    var dbRecords = await dbContext.Records
                        .Where(r => r.CollectionId == Id && receivedKeys.Contains(r.KeyUid))
                        .ToDictionaryAsync(r => r.KeyUid, cancellationToken: cancel);

                    var changes = new List<(DbRecord, ECompositionRecordKind)>();
                    foreach (var (keyGuid, rec) in receivedRecords)
                    {
                        if (dbRecords.TryGetValue(keyGuid, out var dbRec))
                        {
                            // Deletion is checked before ETag and hash. A deleted source with no
                            // stored row is dropped at the check below without a count.
                            if (rec.SourceIsDeleted)
                            {
                                changes.Add((dbRec, ECompositionRecordKind.Removed));
                                deletedCount++;
                                continue;
                            }
                            // An incoming ETag lower than the stored one marks stale data. For
                            // example, incoming 5 against stored 7 is skipped and counted as
                            // outdated. An equal ETag falls through to the hash comparison.
                            if (rec.ETag < dbRec.ETag)
                            {
                                Log.Verbose($"Skipping obsolete record (uid: {rec.Key.Uid}, new eTag: {rec.ETag}, old eTag: {dbRec.ETag})");
                                outdatedCount++;
                                continue;   
                            }
                            // A differing hash updates the stored row in place with the current
                            // API version. Only updated and added records move the min/max source
                            // dates.
                            if ((rec.GetStableHashCode() != dbRec.Hash)) //changed
                            {
                                dbRec.Update(rec, _updateContext!.ApiVersion);
                                changes.Add((dbRec, ECompositionRecordKind.Updated));
                                minObjectDate = Utils.Min(minObjectDate, rec.SourceDate);
                                maxObjectDate = Utils.Max(maxObjectDate, rec.SourceDate);
                                updatedCount++;
                                continue;
                            }
                            // Unchanged rows still get LastSeen refreshed and saved. Retention and
                            // DeleteOutdatedRecords select rows whose LastSeen is before a cutoff,
                            // so the refresh keeps these rows out of that selection.
                            dbRec.LastSeen = DateTime.Now;
                            changes.Add((dbRec, ECompositionRecordKind.Unchanged));
                            unchangedCount++;
                            continue;
                        }
                        if (rec.SourceIsDeleted)
                            continue;
                        
                        //added
                        dbRec = new DbRecord(rec, Id, _updateContext!.ApiVersion);
                        changes.Add((dbRec, ECompositionRecordKind.Added));
                        minObjectDate = Utils.Min(minObjectDate, rec.SourceDate);
                        maxObjectDate = Utils.Max(maxObjectDate, rec.SourceDate);
                        addedCount++;
                    }

                    LogRecords(changes);

                    cancel.ThrowIfCancellationRequested();

                    // Once any chunk is refused, ignoredCount is non-zero and every later chunk is
                    // counted as ignored without calling SendChanges or saving. For example, if
                    // chunk 1 is accepted, chunk 2 refused and chunk 3 skipped, only chunk 1
                    // reaches the database.
                    if (ignoredCount != 0 || !await SendChanges(changes))
                    {
                        ignoredCount += changes.Count;
                    }
                    else
                    {
                        await ApplyChangesToDb(changes, _updateContext!.ApiVersion, minObjectDate, maxObjectDate, dbContext);
                    
                        // Removed rows are passed to EmitRecordsDeleted only after
                        // ApplyChangesToDb has saved the chunk.
                        var deletedRecords = changes.Where(x => x.Item2 == ECompositionRecordKind.Removed).Select(x => x.Item1).ToList();
                        await EmitRecordsDeleted(deletedRecords);
                    }
                    
                    cancel.ThrowIfCancellationRequested();
                }

                // Records that are deleted at the source but have no stored row are absent from
                // this total. For example, a chunk with one stored row now deleted, one new record
                // and one new-but-deleted record reports Received 2.
                var totalCount = addedCount + updatedCount + deletedCount + unchangedCount + outdatedCount;
                logOp.FinishOperationText =
                    $"Received: {totalCount}, Unchanged: {unchangedCount}, Added: {addedCount}, Updated: {updatedCount}, Deleted: {deletedCount}, Outdated: {outdatedCount}";
                if (ignoredCount != 0)
                {
                    logOp.FinishOperationText += $". No subscribers - no saving to DB. Ignored {ignoredCount} record(s).";
                }
            }
        }
    }
    
    /// <summary>
    /// Every record is treated as added without reading stored rows. Changes are offered to
    /// subscribers, but ApplyChangesToDb gets null, so only the collection's API version, update
    /// time and date range are saved.
    /// </summary>
    protected async Task UpdatePartialWithoutTracking(IReadOnlyCollection<Record> records, CancellationToken cancel)
    {
        if (!Running || (records.Count == 0 && CollectedAfterStart) || records.Count == 0)
            return;

        using var logOp = Log.Operation($"Name:'{Name}' Id:'{Id}'");
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            {
                DateTimeOffset? minObjectDate = null;
                DateTimeOffset? maxObjectDate = null;
                var addedCount = 0;
                var ignoredCount = 0;

                foreach (var batch in records.Batch(MonitorServiceSettings.CollectorVbmDbUpdateBatchSize))
                {
                    var changes = new List<(DbRecord Record, ECompositionRecordKind Kind)>();

                    foreach (var rec in batch)
                    {
                        var dbRec = new DbRecord(rec, Id, _updateContext!.ApiVersion);
                        changes.Add((dbRec, ECompositionRecordKind.Added));
                        minObjectDate = Utils.Min(minObjectDate, rec.SourceDate);
                        maxObjectDate = Utils.Max(maxObjectDate, rec.SourceDate);
                        addedCount++;
                    }

                    LogRecords(changes);

                    cancel.ThrowIfCancellationRequested();

                    if (ignoredCount != 0 || !await SendChanges(changes))
                    {
                        ignoredCount += changes.Count;
                    }
                    else
                    {
                        await ApplyChangesToDb(null, _updateContext!.ApiVersion, minObjectDate, maxObjectDate, dbContext);
                    }
                    
                    cancel.ThrowIfCancellationRequested();
                }
                
                logOp.FinishOperationText =
                    $"Added: {addedCount}";
                if (ignoredCount != 0)
                {
                    logOp.FinishOperationText += $". No subscribers - no saving to DB. Ignored {ignoredCount} record(s).";
                }
            }
        }
    }

    /// <summary>
    /// Uses now as the LastSeen cutoff, so every record under parentKeyUid last seen before this
    /// moment is removed.
    /// </summary>
    public override async Task DeleteAllRecords(Guid parentKeyUid, CancellationToken cancel)
    {
        ThrowIfDisposed(nameof(DeleteAllRecords));
        
        await _lock.WaitAsync(cancel);
        try
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            await DeleteRecords(DateTimeOffset.Now, parentKeyUid, dbContext, cancel);
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Removes records of any parent whose LastSeen is before BeginUpdate's start time, i.e.
    /// records not refreshed during the current update.
    /// </summary>
    public override async Task DeleteOutdatedRecords(CancellationToken cancel)
    {
        ThrowIfDisposed(nameof(DeleteOutdatedRecords));
        
        await _lock.WaitAsync(cancel);
        try
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            await DeleteRecords(_updateContext!.StartTime, null, dbContext, cancel);
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Same cutoff as the overload above, limited to children of parentKeyUid.
    /// </summary>
    public override async Task DeleteOutdatedRecords(Guid parentKeyUid, CancellationToken cancel)
    {
        ThrowIfDisposed(nameof(DeleteOutdatedRecords));
        
        await _lock.WaitAsync(cancel);
        try
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            await DeleteRecords(_updateContext!.StartTime, parentKeyUid, dbContext, cancel);
        }
        finally
        {
            _lock.Release();
        }
    }
    
    /// <summary>
    /// Only non-null arguments are written, so null means "keep current", and this method cannot
    /// clear a value. With every argument null it returns before taking the lock or opening a
    /// context.
    /// </summary>
    public async Task UpdatePropertiesAsync(CancellationToken cancel,
        DateTimeOffset? startDate = default,
        string? initialUsn = default, 
        string? lastUsn = default,
        Boolean? historyCollected = default,
        DateTimeOffset? lastHistoryDate = default)
    {
        ThrowIfDisposed(nameof(UpdatePropertiesAsync));
        
        if (startDate == null && initialUsn == null && lastUsn == null && historyCollected == null && lastHistoryDate == null)
            return;

        await _lock.WaitAsync(cancel);
        try
        {
            await using var context = new CollectorDbContext(Config, Log);
            {
                // One set-based update on this collection's row, built from the supplied values
                // only. The in-memory properties are assigned afterwards, so they change only if
                // the update did not throw.
                await context.Collections
                    .Where(c => c.CollectionId == Id)
                    .ExecuteUpdateExAsync(x =>
                        {
                            if (startDate != null)
                                x.SetProperty(c => c.StartDate, startDate);
                            if (initialUsn != null)
                                x.SetProperty(c => c.InitialUsn, initialUsn);
                            if (lastUsn != null)
                                x.SetProperty(c => c.LastUsn, lastUsn);
                            if (historyCollected != null)
                                x.SetProperty(c => c.HistoryCollected, historyCollected);
                            if (lastHistoryDate != null)
                                x.SetProperty(c => c.LastHistoryDate, lastHistoryDate);
                        },
                        cancel);

                // The message is built only when Debug logging is enabled. When it is off, logSb
                // stays null and every Append below is skipped.
                var logSb = Log.IsEnabled(Serilog.Events.LogEventLevel.Debug) ? new StringBuilder($"Updated collection properties '{Name}'. Id: {Id}.") : null;
                if (startDate != null)
                {
                    StartDate = startDate;
                    logSb?.Append($" StartDate: {StartDate}.");
                }
                if (initialUsn != null)
                {
                    InitialUsn = initialUsn;
                    logSb?.Append($" InitialUsn: {InitialUsn}.");
                }
                if (lastUsn != null)
                {
                    LastUsn = lastUsn;
                    logSb?.Append($" LastUsn: {LastUsn}.");
                }
                if (historyCollected != null)
                {
                    HistoryCollected = historyCollected.Value;
                    logSb?.Append($" HistoryCollected: {HistoryCollected}.");
                }
                if (lastHistoryDate != null)
                {
                    LastHistoryDate = lastHistoryDate;
                    logSb?.Append($" LastHistoryDate: {LastHistoryDate}.");
                }
                if (logSb != null)
                {
                    Log.Debug(logSb.ToString());
                }
            }
        }
        finally
        {
            _lock.Release();
        }

    }
    /// <summary>
    /// Takes no lock itself. For example, a seven-day span deletes rows whose LastSeen is more than
    /// seven days before now.
    /// </summary>
    protected async Task ApplyRetention(CollectorDbContext dbContext, CancellationToken cancel)
    {
        if (TrackRecords && RetentionSpan != null && RetentionSpan.Value > TimeSpan.Zero)
        {
            var minObjectTime = DateTimeOffset.Now - RetentionSpan.Value;
            using var logOp = Log.Operation($"Name:'{Name}' MinObjectTime:'{minObjectTime}'");
            await DeleteRecords(minObjectTime, null, dbContext, cancel);
        }
    }

    /// <summary>
    /// Pages through this collection's rows with LastSeen before olderThan, and matching
    /// parentKeyUid when one is given, offering each page as removals. An accepted page is deleted,
    /// so the next query returns the following rows. The loop ends when none remain or a page is
    /// refused.
    /// </summary>
    protected async Task DeleteRecords(
        DateTimeOffset olderThan, 
        Guid? parentKeyUid,
        CollectorDbContext dbContext, 
        CancellationToken cancel)
    {
        if (!Running || !TrackRecords)
            return;

        using var logOp = Log.Operation($"Name:'{Name}' Id:'{Id}' OlderThan: '{olderThan}' ParentKeyUid: '{parentKeyUid}'");

        var deletedCount = 0;
        var ignoredCount = 0;
        var batchSize = MonitorServiceSettings.CollectorVbmDbUpdateBatchSize;

        while (true)
        {
            // Selects only keys, at most batchSize of them. The full rows are reloaded by key in
            // the next step.
            var list = await dbContext.Records
                .Where(r => r.CollectionId == Id
                    && r.LastSeen < olderThan //outdated
                    && (!parentKeyUid.HasValue || r.ParentKeyUid == parentKeyUid)) // with given parent
                .Select(r => new { r.KeyUid })
                .Take(batchSize)
                .ToListAsync(cancellationToken: cancel);
            if (list.Count == 0)
                break;
            var recKeys = list.Select(r => r.KeyUid);
            // Full rows are needed both for Remove in ApplyChangesToDb and for EmitRecordsDeleted.
            var dbRecords = await dbContext.Records.Where(r => r.CollectionId == Id && recKeys.Contains(r.KeyUid)).ToListAsync(cancellationToken: cancel);
            var changes = dbRecords.Select(rec => (rec, Kind: ECompositionRecordKind.Removed)).ToList();
            // Counted before SendChanges decides, so a refused page appears in both the Deleted
            // and Ignored figures.
            deletedCount += changes.Count;

            LogRecords(changes);

            cancel.ThrowIfCancellationRequested();

            if (ignoredCount != 0 || !await SendChanges(changes))
            {
                ignoredCount += changes.Count;
                // Nothing was removed, so the same rows would be fetched again.
                break;
            }
            else
            {
                // Passes LastApiVersion and null dates, so deletions keep the collection's version
                // and leave min/max untouched while UpdateTime still advances.
                await ApplyChangesToDb(changes, LastApiVersion, null, null, dbContext);

                await EmitRecordsDeleted(dbRecords);
            }

            cancel.ThrowIfCancellationRequested();
        }

        logOp.FinishOperationText = $"Deleted: {deletedCount}";
        if (ignoredCount != 0)
        {
            logOp.FinishOperationText += $". No subscribers - no saving to DB. Ignored {ignoredCount} record(s).";
        }
    }

    /// <summary>
    /// Stages record changes by kind: Added becomes Add, Removed becomes Remove, and Updated or
    /// Unchanged becomes Update. It then updates the collection row and commits both in one
    /// SaveChangesAsync. The in-memory version and dates are copied from the row only after that
    /// save returns.
    /// </summary>
    protected async Task ApplyChangesToDb(
        IReadOnlyList<(DbRecord Record, ECompositionRecordKind Kind)>? changes, 
        int? apiVersion,
        DateTimeOffset? minObjectDate, 
        DateTimeOffset? maxObjectDate,
        CollectorDbContext context)
    {
        var opMessage = $"Name:'{Name}' Id:'{Id}'";
        using var logOp = Log.Operation(opMessage, Serilog.Events.LogEventLevel.Debug);

        logOp.FinishOperationText = opMessage;

        // With null or empty changes, or with tracking off, only the collection row is written.
        if (changes != null && changes.Count > 0 && TrackRecords)
        {
            foreach (var change in changes)
            {
                var (dbRec, commonDbKind) = change;
                if (commonDbKind == ECompositionRecordKind.Added)
                {
                    context.Records.Add(dbRec);
                    continue;
                }

                if (commonDbKind == ECompositionRecordKind.Removed)
                {
                    context.Records.Remove(dbRec);
                    continue;
                }

                if (commonDbKind is ECompositionRecordKind.Updated or ECompositionRecordKind.Unchanged)
                {
                    context.Records.Update(dbRec);
                }
            }
        }
        
        // FirstAsync throws when this collection's row does not exist, so the save is never
        // reached.
        var dbCol = await context.Collections.FirstAsync(c => c.CollectionId == Id);
        dbCol.LastApiVersion = apiVersion;
        dbCol.UpdateTime = DateTimeOffset.Now;
        // Non-null dates are merged with the stored values through Utils.Min and Utils.Max; a null
        // argument leaves the stored value as it is.
        if (minObjectDate != null)
            dbCol.MinObjectDate = Utils.Min(minObjectDate, dbCol.MinObjectDate);
        if (maxObjectDate != null)
            dbCol.MaxObjectDate = Utils.Max(maxObjectDate, dbCol.MaxObjectDate);
        context.Collections.Update(dbCol);
        await context.SaveChangesAsync();

        LastApiVersion = apiVersion;
        MinObjectDate = dbCol.MinObjectDate;
        MaxObjectDate = dbCol.MaxObjectDate;
    }

    /// <summary>
    /// Removes this collection's rows whose ParentKeyUid matches the key of any given record, in
    /// batches offered as removals before saving. Returns without work when not running, not
    /// tracking, or given no records.
    /// </summary>
    protected override async Task OnParentRecordsDeleted(IVbmCollection collection, IReadOnlyList<DbRecord> records)
    {
        ThrowIfDisposed(nameof(OnParentRecordsDeleted));
        
        if (!Running || records.Count == 0 || !TrackRecords)
            return;

        using var logOp = Log.Operation($"Name:'{Name}' Id:'{Id}'");
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            {
                var receivedKeys = records.Select(r => r.KeyUid).ToList();
                var deletedCount = 0;
                var ignoredCount = 0;
                var batchSize = MonitorServiceSettings.CollectorVbmDbUpdateBatchSize;

                while (true)
                {
                    // Rows removed after an accepted batch no longer match, so each pass fetches
                    // the next rows.
                    var dbRecords = await dbContext.Records
                        .Where(r => r.CollectionId == Id && receivedKeys.Contains((Guid)r.ParentKeyUid!))
                        .Take(batchSize)
                        .ToListAsync();

                    if (dbRecords.Count == 0)
                        break;

                    var changes = dbRecords.Select(rec => (rec, ECompositionRecordKind.Removed))
                        .ToList();
                    deletedCount += changes.Count;

                    LogRecords(changes);

                    // As in UpdatePartial, a refused batch leaves the rows stored and is counted
                    // as ignored.
                    if (ignoredCount != 0 || !await SendChanges(changes))
                    {
                        ignoredCount += changes.Count;
                        // Nothing was removed, so the same rows would be fetched again.
                        break;
                    }
                    else
                    {
                        await ApplyChangesToDb(changes, LastApiVersion, null, null, dbContext);
                        await EmitRecordsDeleted(dbRecords);
                    }

                    // A batch smaller than batchSize means no further matching rows existed at
                    // query time, which saves one extra query.
                    if (dbRecords.Count < batchSize)
                        break;
                }

                logOp.FinishOperationText = $"Deleted: {deletedCount}";
                if (ignoredCount != 0)
                {
                    logOp.FinishOperationText +=
                        $". No subscribers - no saving to DB. Ignored {ignoredCount} record(s).";
                }
            }
        }
    }
}
