/*
 * Keeps a grouped collection in the database as one main row (PartId null) plus part rows, all
 * sharing the task id and collection class, with each part keyed by a normalised PartId.
 * LoadOrCreate makes sure the main row exists and is reset to Idle before the instance is built.
 * UpdateCollectionPart compares one part's incoming records with its stored rows, passes the
 * differences to SendChanges and writes them only when that call returns true.
 * RemoveNotPresentedParts reports removals for parts no longer listed and deletes their rows, and
 * AllRecords reads the records of the main row and every part. Each database step opens and
 * disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using JetBrains.Annotations;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Serilog.Events;
using MelneRio.Collector;
using MelneRio.Collector.Foundation;
using Cyleno.StructuredLogging;
namespace Collector.ExtPlatform.ComModels
{
   [PublicAPI]
   public class ComCollectionComposite : ComCollectionBase
   {
      /// <summary>
      /// Task id shared by the main row and every part row; every query pairs it with Class to find
      /// this group.
      /// </summary>
      private readonly Guid _taskId;

      protected override ILogger Log { get; }
      protected override CollectorConfig Config { get; }

      /// <summary>
      /// Queries the database on each access; nothing is cached.
      /// </summary>
      public override ICollection<DbRecord> AllRecords => GetAllRecordsFromDb();

      #region Init

      private ComCollectionComposite(Guid id, string name, Guid collectionClassType, Guid taskId, CollectorConfig config, ILogger log)
         : base(id, name, collectionClassType)
      {
         _taskId = taskId;
         Log = log.ForSourceContext(name);
         Config = config;
      }

      /// <summary>
      /// Finds the main row by task, class and null PartId, or builds a new one. In both cases the
      /// name is refreshed and the state is reset to Idle with an empty description. The returned
      /// instance's Id is that row's CollectionId. Errors are logged and rethrown.
      /// </summary>
      public static ComCollectionComposite LoadOrCreate(string name, Guid taskId, Guid collectionClassType, CollectorConfig config, ILogger log)
      {
         using var logOp = log.Operation($"Init {name}");
         try
         {
            using var context = new CollectorDbContext(config, log);
            var dbCol =
               context.Collections.FirstOrDefault(c => c.TaskId == taskId && c.CollectionClass == collectionClassType
                                                       && c.PartId == null) ?? new DbCollection
                  {
                     CollectionClass = collectionClassType,
                     TaskId = taskId
                  };
            dbCol.CollectionName = name;
            dbCol.State = ECollectionState.Idle;
            dbCol.StateDescription = string.Empty;
            // Only the object built after ?? still has a default CollectionId, because stored rows
            // already carry their key. So a new row gets a fresh Guid and Add, while a found row
            // gets Update.
            if (dbCol.CollectionId == default)
            {
               dbCol.CollectionId = Guid.NewGuid();
               context.Add(dbCol);
            }
            else
            {
               context.Update(dbCol);
            }
            context.SaveChanges();
            return new ComCollectionComposite(dbCol.CollectionId, name, collectionClassType, taskId, config, log);
         }
         catch (Exception ex)
         {
            log.Error(ex);
            throw;
         }
      }
      #endregion

      /// <summary> Update part </summary>
      public async Task<bool> UpdateCollectionPart(string colPartId, IEnumerable<IEquatableRecord> records)
      {
         // Returns false at once when not Running. Otherwise it returns false only when something
         // was to be sent (differences, or the first run after start) and SendChanges returned
         // false. The result is true even when there were no differences.
         if (!Running)
         {
            return false;
         }
         ThrowIfDisposed();
         using var logOp = Log.Operation($"Name:'{Name}' MainColId:'{Id}' PartId:'{colPartId}'", LogEventLevel.Verbose);
         // Keyed by id through DbRecordIdComparer, so each record id appears once, with the last
         // kind assigned to it.
         var changed = new Dictionary<DbRecord, ECompositionRecordKind>(DbRecordIdComparer.Inst);
         CollectorDbContext context = new(Config, Log);
         DbCollection dbCol;
         HashSet<DbRecord> dbRecords;
         try
         {
            // Truncating to 1024 characters and lower-casing makes "SrvA" and "srva" the same
            // part. RemoveNotPresentedParts normalises the same way, so the stored values match.
            colPartId = colPartId.Truncate(1024).ToLowerInvariant();
            dbCol = await context.Collections.FirstOrDefaultAsync(c => c.TaskId == _taskId && c.CollectionClass == Class
                                                                       && c.PartId == colPartId);
            // The row for a new part id is saved straight away, even if the diff below is later
            // not sent.
            if (dbCol == null)
            {
               dbCol = new DbCollection
               {
                  CollectionId = Guid.NewGuid(),
                  CollectionClass = Class,
                  TaskId = _taskId,
                  PartId = colPartId,
                  CollectionName = Name + "Part",
                  State = ECollectionState.Idle,
                  StateDescription = string.Empty
               };
               await context.Collections.AddAsync(dbCol);
               await context.SaveChangesAsync();
               Log.Info($"Created collection part:'{dbCol.CollectionId}'  PartId:'{colPartId}'");
            }

            // Loads this part's stored records into an id-based set while the context is open. The
            // context is disposed in finally before the diff runs.
            dbRecords = context.Records.Where(r => r.CollectionId == dbCol.CollectionId).ToHashSet(DbRecordIdComparer.Inst);
         }
         finally
         {
            if (context != null)
            {
               await context.DisposeAsync();
            }
         }

         // Incoming records are stamped with the part's CollectionId and the current time. Records
         // with the same id collapse to one entry in the set.
         var receivedRecords = records.Select(r => new DbRecord(r, dbCol.CollectionId, DateTimeOffset.Now)).ToHashSet(DbRecordIdComparer.Inst);

         // Added means the id was received but is not stored; Removed means the id is stored but
         // was not received. Example: stored {1,2} and received {2,3} give 3 Added and 1 Removed,
         // and id 2 is checked for an update below.
         foreach (var r in receivedRecords.Where(r => !dbRecords.Contains(r)))
         {
            changed[r] = ECompositionRecordKind.Added;
         }
         foreach (var r in dbRecords.Where(r => !receivedRecords.Contains(r)))
         {
            changed[r] = ECompositionRecordKind.Removed;
         }

         // Changed entries are keyed by the stored instance, which carries the new data and times,
         // so ApplyChangesToDb updates the existing row. Records present only on one side get null
         // here and were already classed as Added or Removed.
         foreach (var p in dbRecords.Select(dbR =>
                                         (dbR, receivedRecords.TryGetValue(dbR, out var r) ? r : null)))
         {
            var(dbR, r) = p;
            if(r == null)
            {
               continue;
            }
            // A row counts as Updated when its data differs or its LossTime is set. The second
            // case means a record with unchanged data still has its LossTime cleared and gets a
            // new ChangeTime.
            if (!dbR.RecordData.Equals(r.RecordData) || dbR.LossTime.HasValue)
            {
               dbR.LossTime = null;
               dbR.RecordData = r.RecordData;
               dbR.ChangeTime = DateTimeOffset.Now;
               changed[dbR] = ECompositionRecordKind.Updated;
            }
         }

         Log.Write(changed.Any() ? LogEventLevel.Information : LogEventLevel.Verbose,
            "{CollectionName} Received:{Received} Added:{Added} Changed:{Changed} Deleted:{Deleted}", Name, receivedRecords.Count,
            changed.Values.Count(t => t == ECompositionRecordKind.Added), changed.Values.Count(t => t == ECompositionRecordKind.Updated),
            changed.Values.Count(t => t == ECompositionRecordKind.Removed));
         //update state
         if (State == ECollectionState.Pending || State == ECollectionState.Faulted || State == ECollectionState.Disabled ||
             State == ECollectionState.Suspended)
         {
            // Receiving data moves the collection from Pending, Faulted, Disabled or Suspended to
            // Collaborate; any other state is kept.
            SetState(ECollectionState.Collaborate, string.Empty);
         }
         if (Log.IsEnabled(LogEventLevel.Verbose))
         {
            LogRecords(changed);
         }
         // The token is read again from CancelSource before each check. A cancellation throws
         // OperationCanceledException here, before sending or saving.
         var ct = CancelSource.Token;
         ct.ThrowIfCancellationRequested();
         var noChanges = false;
         var saveChanges = false;
         // When nothing has been collected since start, the call goes to SendChanges even with an
         // empty diff, so the first update after start is always sent.
         if (changed.Count > 0 || !CollectedAfterStart)
         {
            // When SendChanges returns false, the database is left untouched, so the next call
            // computes the same differences again.
            noChanges = !SendChanges(changed);
            if (noChanges)
            {
               logOp.FinishOperationText += " No subscribers-no saving to DB";
            }
            else
            {
               saveChanges = true;
            }
         }

         ct = CancelSource.Token;
         ct.ThrowIfCancellationRequested();
         //There is no need to update all if there are no subscribers
         if (saveChanges)
         {
            // The changes are written under the part's CollectionId, and then the main row's
            // UpdateTime is stamped. If the main row is missing, KeyNotFoundException is thrown
            // after the part's changes are already applied.
            await ApplyChangesToDb(dbCol.CollectionId, changed);

            context = new CollectorDbContext(Config, Log);
            try
            {
               var delCol = await context.Collections.FirstOrDefaultAsync(c => c.CollectionId == Id) 
                            ?? throw new KeyNotFoundException($"Main Collection[{Id}] not found in DB");
               delCol.UpdateTime = DateTimeOffset.Now;
               context.Collections.Update(delCol);
               await context.SaveChangesAsync();
            }
            finally
            {
               if (context != null)
               {
                  await context.DisposeAsync();
               }
            }
         }

         ct = CancelSource.Token;
         ct.ThrowIfCancellationRequested();
         return !noChanges;
      }

      /// <summary>
      /// Wraps RemoveNotPresentedParts so that any failure is logged as a warning and swallowed
      /// instead of propagating.
      /// </summary>
      public async Task RemoveNotPresentedPartsSafe(ICollection<string> partsId)
      {
         try
         {
            await RemoveNotPresentedParts(partsId);
         }
         catch (Exception ex)
         {
            Log.Warn(ex, "Failed to remove old servers");
         }
      }
      public async Task RemoveNotPresentedParts(ICollection<string> partsId)
      {
         using var logOp = Log.Operation(nameof(RemoveNotPresentedParts), LogEventLevel.Verbose);

         // Drops null or empty ids and normalises the rest the same way as UpdateCollectionPart,
         // so they compare equal to the stored PartId values.
         var partsTrim = partsId.Where(s => !string.IsNullOrEmpty(s)).Select(s => s.Truncate(1024).ToLowerInvariant()).ToArray();

         IReadOnlyCollection<DbCollection> dbCols;
         var context = new CollectorDbContext(Config, Log);
         try
         {
            // Selects this group's part rows (never the main row) whose PartId is not in the list.
            // An empty or all-blank list selects every part.
            dbCols = await context.Collections.Where(c => c.CollectionId != Id && c.CollectionClass == Class 
                                                          && c.TaskId == _taskId && c.PartId != null && !partsTrim.Contains(c.PartId)).ToListAsync();
         }
         finally
         {
            if (context != null)
            {
               await context.DisposeAsync();
            }
         }

         foreach (var curPartCol in dbCols)
         {
            using (var logOp2 = Log.Operation($"Remove Part '{curPartCol.PartId}'", LogEventLevel.Verbose))
            {
               context = new CollectorDbContext(Config, Log);
               Dictionary<DbRecord, ECompositionRecordKind> changed;
               try
               {
                  // Every stored record of the stale part is marked Removed, keyed by id.
                  changed = await context.Records.Where(r => r.CollectionId == curPartCol.CollectionId)
                     .ToDictionaryAsync(r => r, ECompositionRecordKind (r) => ECompositionRecordKind.Removed, DbRecordIdComparer.Inst);
               }
               finally
               {
                  if (context != null) await context.DisposeAsync();
               }

               // If the part has records but SendChanges returns false, the part row is kept, so
               // the removal is tried again on a later call. A part with no records is deleted
               // without sending anything.
               if (changed.Count > 0 && !SendChanges(changed))
               {
                  logOp2.FinishOperationText += " No subscribers-no saving to DB";
                  continue;
               }

               context = new CollectorDbContext(Config, Log);
               try
               {
                  // The row is fetched again in a fresh context before removal. If it has already
                  // gone, nothing is done.
                  var part = await context.Collections.FirstOrDefaultAsync(r => r.CollectionId == curPartCol.CollectionId);
                  if (part != null)
                  {
                     context.Collections.Remove(part);
                     await context.SaveChangesAsync();
                  }
               }
               finally
               {
                  if (context != null)
                  {
                     await context.DisposeAsync();
                  }
               }
            }
         }
      }

      /// <summary>Returns all records of joint of grouped collections (main and parts)</summary>
      private ICollection<DbRecord> GetAllRecordsFromDb()
      {
         // Gathers the ids of all rows for this task and class (the main row plus all parts), then
         // loads every record belonging to them. Errors are logged and rethrown.
         using (Log.Operation(null, LogEventLevel.Verbose))
         {
            try
            {
               Guid[] cols;
               using var context = new CollectorDbContext(Config, Log);
               cols = context.Collections.Where(c => c.TaskId == _taskId && c.CollectionClass == Class)
                  .Select(c => c.CollectionId).ToArray();
               return context.Records.Where(r => cols.Contains(r.CollectionId)).ToList();
            }
            catch (Exception ex)
            {
               Log.Error(ex);
               throw;
            }
         }
      }
   }
}
