using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Serilog;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.ComModels;

public class ComCollectionDefault : ComCollectionBase
{
  protected override ILogger Log { get; }
  protected override CollectorConfig Config { get; }

  /// <summary>
  /// Every read queries the database again; the result is not cached.
  /// </summary>
  public override ICollection<DbRecord> AllRecords => GetAllRecordsFromDb();

  private ComCollectionDefault(Guid id, string name, Guid collectionClassType, CollectorConfig config, ILogger log)
      : base(id, name, collectionClassType)
  {
    Log = log.ForSourceContext(name);
    Config = config;
  }

  /// <summary>
  /// Get or Create a Collection by its class type name.
  /// 
  /// If not found in DB, it will create it with a random Collection Id.
  /// </summary>
  /// <param name="name"></param>
  /// <param name="taskId">Task guid</param>
  /// <param name="collectionClassType">Collection GUID type from one db</param>
  /// <param name="config"></param>
  /// <param name="log"></param>
  public static ComCollectionDefault LoadOrCreateByColType(string name, Guid taskId, Guid collectionClassType, CollectorConfig config, ILogger log)
  {
    using var _ = log.Operation("Init " + name);
    try
    {
      using var dbContext = new CollectorDbContext(config, log);

      var dbCollection = dbContext.Collections.FirstOrDefault(c => c.TaskId == taskId && c.CollectionClass == collectionClassType);

      // A new row has a default CollectionId. It gets a fresh Guid and is inserted, while an
      // existing row is updated.
      if (dbCollection == null)
      {
        dbCollection = new DbCollection { CollectionClass = collectionClassType, TaskId = taskId };
      }

      dbCollection.CollectionName = name;
      // Whether the row is loaded or created, its state is reset to New and its description is
      // cleared.
      dbCollection.State = ECollectionState.New;
      dbCollection.StateDescription = String.Empty;

      if (dbCollection.CollectionId == default)
      {
        dbCollection.CollectionId = Guid.NewGuid();
        dbContext.Add(dbCollection);
      }
      else
      {
        dbContext.Update(dbCollection);
      }

      dbContext.SaveChanges();

      var colId = dbCollection.CollectionId;

      var svc = new ComCollectionDefault(colId, name, collectionClassType, config, log);

      return svc;
    }
    catch (Exception ex)
    {
      log.Error(ex);
      throw;
    }
  }

  /// <summary>
  ///   Updates the Collection recording the differences
  /// </summary>
  /// <param name="records">New records</param>
  /// <param name="recordMissingToleranceMinutes">
  ///   Time in minutes to wait before applying the deletion of a missing record
  /// </param>
  /// <param name="avoidEmptyTolerancePolicy">
  ///   Avoid the devastation tolerance policy to apply empty collection policy.
  /// </param>
  public async Task<bool> UpdateCollection(IEnumerable<IEquatableRecord> records, int recordMissingToleranceMinutes = 0, bool avoidEmptyTolerancePolicy = false)
  {
    // Does nothing and returns false while the collection is not running.
    if (!Running)
      return false;

    ThrowIfDisposed("UpdateCollection");

    try
    {
      using var op = Log.Operation($"UpdateCollection {Name}");

      Dictionary<DbRecord, ECompositionRecordKind> changes = new(DbRecordIdComparer.Inst);
      HashSet<DbRecord> pendingToDelete = new(DbRecordIdComparer.Inst);

      HashSet<DbRecord> receivedRecords;
      HashSet<DbRecord> dbRecords;
      DbCollection col;

      await using (var dbContext = new CollectorDbContext(Config, Log))
      {
        col = dbContext.Collections.FirstOrDefault(c => c.CollectionId == Id);

        if (col == null)
        {
          throw new KeyNotFoundException($"Collection[{Id}] not found in DB");
        }

        // Records are matched by DbRecordIdComparer, which compares identity rather than data.
        // Changed data for the same record is therefore found in the change step, not seen as an
        // add and a delete.
        dbRecords = dbContext.Records.Where(r => r.CollectionId == Id).ToHashSet(DbRecordIdComparer.Inst);
      }

      // This is captured before any changes. It is later compared with the new value, so the
      // collection row is written only when its LossTime actually changes.
      var lossTime = col.LossTime;

      receivedRecords = records.Select(r => new DbRecord(r, Id, DateTimeOffset.Now)).ToHashSet(DbRecordIdComparer.Inst);

      // Add the elements to add
      foreach (var r in receivedRecords.Where(r => !dbRecords.Contains(r)))
      {
        changes[r] = ECompositionRecordKind.Added;
      }

      // Track pending deletions
      foreach (var r in dbRecords.Where(r => !receivedRecords.Contains(r)))
      {
        // Always for this type of collections
        // we keep the value of RecordMissingToleranceMinutes too
        if (recordMissingToleranceMinutes > 0 && !avoidEmptyTolerancePolicy)
        {
          // Only a record seen missing for the first time gets a LossTime and goes into
          // pendingToDelete. That set is saved later, so the first-miss time survives into the
          // next call and the wait is counted from it.
          if (!r.LossTime.HasValue)
          {
            r.LossTime = DateTimeOffset.Now;
            pendingToDelete.Add(r);
          }

          // Whole minutes, truncated toward zero. With a tolerance of 10 and a record first missed
          // 3.7 minutes ago, missingTime is 3 and minToDelete is 7, so the record stays as
          // DeletePending.
          var missingTime = (int)(DateTimeOffset.Now - r.LossTime.Value).TotalMinutes;
          var minToDelete = recordMissingToleranceMinutes - missingTime;

          if (minToDelete > 0)
          {
            Log.Info($"Missing record[{r.RecordData.Key.JsonKey}]: " +
                      $"Waiting {minToDelete} minutes to apply deletion");

            changes[r] = ECompositionRecordKind.DeletePending;
            continue;
          }
        }

        changes[r] = ECompositionRecordKind.Removed;
      }

      // Add the elements to change
      var recordsToChange = from dbR in dbRecords
                            let receivedRecord = receivedRecords.TryGetValue(dbR, out var r) ? r : null
                            select (dbRecord: dbR, receivedRecord)
                            into p
                            where p.receivedRecord != null
                                  && (!p.dbRecord.RecordData.Equals(p.receivedRecord.RecordData)
                                      || p.dbRecord.LossTime != null)
                            select p;

      foreach (var (dr, nr) in recordsToChange)
      {
        dr.LossTime = null;
        dr.RecordData = nr.RecordData;
        dr.ChangeTime = DateTimeOffset.Now;
        changes[dr] = ECompositionRecordKind.Updated;

        // A record that is back or changed must not be saved as pending. Its LossTime has already
        // been cleared above.
        pendingToDelete.Remove(dr);
      }

      // Log the changes
      if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
      {
        LogRecords(changes);
      }

      bool saveChanges = true;

      // Policy to avoid saving!
      // In case we receive an empty collection when we have elements already
      // We postpone the empty collection for RecordsMissingToleranceMinutes
      // Useful to avoid losing all the existing records.

      if (!avoidEmptyTolerancePolicy && receivedRecords.Count == 0 && dbRecords.Count != 0 && Config.CollectionsDevastationToleranceMinutes > 0)
      {
        if (!lossTime.HasValue)
        {
          lossTime = DateTimeOffset.Now;

          Log.Info("Received suddenly 0 elements. Waiting {DevastationTolerance} minutes to apply empty collection",
              Config.CollectionsDevastationToleranceMinutes);
        }

        var lossTolerance = (int)(DateTimeOffset.Now - lossTime.Value).TotalMinutes;
        // Example: a tolerance of 15 and a loss first seen 4 minutes ago leaves 11 minutes, so
        // nothing is sent or saved yet and the state becomes Limping.
        if (Config.CollectionsDevastationToleranceMinutes - lossTolerance > 0)
        {
          SetState(ECollectionState.Limping, "Received 0 elements. Waiting to apply");
          saveChanges = false;
        }
      }
      else
      {
        // Any non-empty result, or the bypass flag, resets the empty-result timer. The next empty
        // result then starts a new wait.
        lossTime = null;
      }

      // Both the collection's LossTime and the newly pending records are saved even when
      // saveChanges is false. Without this the grace periods would restart on every call.
      await using (var dbContext = new CollectorDbContext(Config, Log))
      {
        if (lossTime != col.LossTime)
        {
          col.LossTime = lossTime;
          dbContext.Collections.Update(col);

          await dbContext.SaveChangesAsync();
        }

        if (pendingToDelete.Count > 0)
        {
          dbContext.UpdateRange(pendingToDelete);

          await dbContext.SaveChangesAsync();
        }
      }

      Log.Write(changes.Any() ? Serilog.Events.LogEventLevel.Information : Serilog.Events.LogEventLevel.Verbose,
                "{CollectionName} Received:{Received} Added:{Added} Changed:{Changed} Deleted:{Deleted} DeletePended:{DeletePended} {Apply}",
                Name,
                receivedRecords.Count,
                changes.Values.Count(t => t == ECompositionRecordKind.Added),
                changes.Values.Count(t => t == ECompositionRecordKind.Updated),
                changes.Values.Count(t => t == ECompositionRecordKind.Removed),
                changes.Values.Count(t => t == ECompositionRecordKind.DeletePending),
                saveChanges ? "" : "Limping - Ignoring changes");

      if (!saveChanges)
      {
        return false;
      }

      // If it was in Empty or limping state, but now we can save, we set it to connected
      if (State == ECollectionState.Empty
          || State == ECollectionState.Connected
          || State == ECollectionState.Limping
          || State == ECollectionState.DataError)
      {
        SetState(ECollectionState.Connected, string.Empty);
      }

      CancelSource.Token.ThrowIfCancellationRequested();

      // If we push to the subscribers first, then we know
      // that if they are connected their deliveries are ok
      bool hasSubscribersNotApplyInDb = false;
      bool sendChanges = false;
      // This also sends when there are no changes, if nothing has been collected since start.
      // Subscribers then get an initial result even when it is identical to the stored data.
      if (changes.Count > 0 || !CollectedAfterStart)
      {
        // Subscribers are served before the database. Changes reach the database only when
        // SendChanges reports success, so a failed delivery is sent again next time.
        hasSubscribersNotApplyInDb = !SendChanges(changes);

        if (hasSubscribersNotApplyInDb)
        {
          op.FinishOperationText += " No subscribers-no saving to DB";
        }
        else
        {
          sendChanges = true;
        }
      }

      CancelSource.Token.ThrowIfCancellationRequested();

      if (sendChanges)
      {
        await ApplyChangesToDb(Id, changes);
      }

      CancelSource.Token.ThrowIfCancellationRequested();

      // Returns false when delivery failed. That return is also reached when the empty-result wait
      // is still running.
      return !hasSubscribersNotApplyInDb;
    }
    catch (Exception e)
    {
      Log.FunctionError(e, nameof(UpdateCollection));

      SetState(ECollectionState.DataError, e.GetNormalMessage());

      return false;
    }
  }

  /// <summary>
  /// Sets and Empty  Collection
  /// </summary>
  public Task EmptyCollection()
  {
    // The empty array bypasses both grace periods, so every stored record is marked for deletion
    // at once.
    var emptyCollection = new IEquatableChangeTrackingRecord[] { };

    return UpdateCollection(emptyCollection, avoidEmptyTolerancePolicy: true);
  }

  /// <summary>
  /// Search a record by its interface implementation class key representation.
  /// </summary>
  /// <param name="key">Key record representation classes (IEquatable).</param>
  /// <returns>DB record wrapper for solving the implementation</returns>
  public DbRecord? FindRecord(IEquatableKey key)
  {
    using var op = Log.Operation($"FindRecord '{key.JsonKey}'");

    try
    {
      using var dbContext = new CollectorDbContext(Config, Log);
      var p = new DbRecord(key);

      // The lookup builds a DbRecord from the key so that RecordKey is computed the same way as
      // for stored records.
      var dbRecord = dbContext.Records.FirstOrDefault(r => r.CollectionId == Id && r.RecordKey == p.RecordKey);

      op.FinishOperationText = dbRecord == null
        ? "DbRecord not found"
        : dbRecord.RecordData == null
          ? "DbRecord.Record is null"
          : "Ok";

      return dbRecord;
    }
    catch (Exception e)
    {
      Log.Error(e);
      throw;
    }
  }

  /// <summary>
  /// True if the collection is not empty.
  /// </summary>
  public bool AnyRecord()
  {
    try
    {
      using var dbContext = new CollectorDbContext(Config, Log);

      return dbContext.Records.Any(r => r.CollectionId == Id);
    }
    catch (Exception e)
    {
      Log.Error(e);
      throw;
    }
  }

  /// <summary>
  /// Gets all records from DB.
  /// </summary>
  private ICollection<DbRecord> GetAllRecordsFromDb()
  {
    using var _ = Log.Operation();
    try
    {
      using var dbContext = new CollectorDbContext(Config, Log);

      return [.. dbContext.Records.Where(r => r.CollectionId == Id)];
    }
    catch (Exception e)
    {
      Log.Error(e);
      throw;
    }
  }

  DbRecord ToDbRecord(IEquatableRecord r)
    => new(r, Id, DateTimeOffset.Now);
}
