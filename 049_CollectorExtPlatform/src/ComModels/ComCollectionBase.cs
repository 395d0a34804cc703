using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using MelneRio.Collector;
using Cyleno.StructuredLogging;
using ICollection = MelneRio.Collector.ICollection;
// ReSharper disable EventNeverSubscribedTo.Global
// ReSharper disable EventNeverSubscribedTo.Local

namespace Collector.ExtPlatform.ComModels
{
  [ComSourceInterfaces(typeof(ICollectionEvents))]
  public abstract class ComCollectionBase: ICollection, IDeploymentTarget, IProperties, IDisposable
  {
    private int _disposed;
    private int _running;
    private int _collectedAfterStart;
    private ECollectionState _state = ECollectionState.NotRun;
    private readonly ConcurrentDictionary<Guid, Composition> _compositions = new();
    protected const ECompositionRecordKind LimpingRecordKind = (ECompositionRecordKind)(-1);
    private string _stateDescription;

    protected abstract ILogger Log { get; }
    protected abstract CollectorConfig Config { get; }
    public abstract ICollection<DbRecord> AllRecords { get; }
    protected CancellationTokenSource CancelSource { get; private set; } = new CancellationTokenSource();
    protected Properties Properties { get; } = new Properties();

    protected ComCollectionBase(Guid id, string name, Guid collectionClassType)
    {
      Id = id;
      Name = name;
      Class = collectionClassType;
    }

    public bool Running => _running == 1;
    public bool Disposed => _disposed == 1;
    public bool CollectedAfterStart => _collectedAfterStart == 1;
    public string StateDescription => _stateDescription;
    public Guid Id { get; }
    public string Name { get; }
    public Guid Class { get; }
    public IKeys Keys => throw new NotSupportedException();
    public ECollectionState State => _state;
    public event RecordAddedDelegate RecordAdded
    {
      add => throw new NotSupportedException();
      remove => throw new NotSupportedException();
    }

    public event RecordUpdatedDelegate RecordUpdated
    {
      add => throw new NotSupportedException();
      remove => throw new NotSupportedException();
    }

    public event RecordRemovedDelegate RecordRemoved
    {
      add => throw new NotSupportedException();
      remove => throw new NotSupportedException();
    }

    public event StateChangedDelegate StateChanged;

    public event CollectingStartedDelegate CollectingStarted
    {
      add => throw new NotSupportedException();
      remove => throw new NotSupportedException();
    }

    public event CollectingCompletedDelegate CollectingCompleted
    {
      add => throw new NotSupportedException();
      remove => throw new NotSupportedException();
    }

    public event MigratedDelegate Migrated
    {
      add => throw new NotSupportedException();
      remove => throw new NotSupportedException();
    }

    internal event Action<Dictionary<DbRecord, ECompositionRecordKind>> BeforeRecordsChanged;
    public event Action<IReadOnlyList<ICompositionRecord>> RecordsChanged;
    public event Action FirstCollectionFinished;

    protected void LogRecords(Dictionary<DbRecord, ECompositionRecordKind> changed)
    {
      foreach (var c in changed)
      {
        Log.Verbose("{recordState}:\r\n\t{modelJson}\r\n\tSrc:{sourceJson}", 
          c.Value == LimpingRecordKind ? "Removed, Waiting to apply deletion" : c.Value.ToString(),
          c.Key.RecordData.ToJson(Formatting.Indented).Replace("\n", "\n\t"), 
          c.Key.RecordData.SourceData?.ToString(Formatting.None));
      }
    }

    protected bool SendChanges(Dictionary<DbRecord, ECompositionRecordKind> changed)
    {
      using (Log.Operation(nameof(BeforeRecordsChanged), level: Serilog.Events.LogEventLevel.Verbose))
      {
        BeforeRecordsChanged?.Invoke(changed);
      }

      var res = false;
      
      using var logOp2 = Log.Operation("InvokeRecordsChanged", level: Serilog.Events.LogEventLevel.Verbose);
      var changedCompositions = changed
        .Where(p => p.Value != LimpingRecordKind)
        .Select(p => new CompositionRecord(p.Value, p.Key.RecordData)).ToList();

      var eventRecordsChanged = RecordsChanged;
      if (eventRecordsChanged != null)
      {
        res |= Task.Run(() => eventRecordsChanged(changedCompositions)).ContinueWith(t =>
        {
          if (t.Exception != null) throw t.Exception;
          return true;
        }).Result;
      }

      foreach (var composition in _compositions.Values)
      {
        res |= composition.Send(changedCompositions);
      }

      if (Interlocked.CompareExchange(ref _collectedAfterStart, 1, 0) == 0)
      {
        LogExtensions.SuppressException(Log, () => { FirstCollectionFinished?.Invoke(); }, nameof(SendChanges));
      }
      return res;
    }

    IEnumerator ICollection.GetEnumerator()
    {
      var records = AllRecords.Select(r=>r.RecordData).ToList();
      return records.GetEnumerator();
    }
    
    public IComposition CreateComposition(int size)
    {
      try
      {
        ThrowIfDisposed();
        var compo = new Composition(this, Log);
        compo.Closed += OnCompositionClosed;
        _compositions[compo.Id] = compo;
        Log.FunctionInfo($"CompositionId: '{compo.Id}'");
        return compo;
      }
      catch (Exception e)
      {
        Log.FunctionError(e);
        throw;
      }
    }

    public void Run()
    {
      try
      {
        ThrowIfDisposed();
        Log.FunctionInfo();
        CancelSource?.Dispose();
        CancelSource = new CancellationTokenSource();
        if (Interlocked.CompareExchange(ref _running, 1, 0) == 0)
        {
          //Reset
          _collectedAfterStart = 0;
          SetState(ECollectionState.Collecting, string.Empty);
        }
      }
      catch (Exception e)
      {
        Log.FunctionError(e);
        throw;
      }
    }
    public Task Stop()
    {
      try
      {
        ThrowIfDisposed();
        Log.FunctionInfo();
        CancelSource.Cancel();
        if (Interlocked.CompareExchange(ref _running, 0, 1) == 1)
        {
          SetState(ECollectionState.Stopped, string.Empty);
        }
      }
      catch (Exception e)
      {
        Log.FunctionError(e);
        throw;
      }

      return Task.CompletedTask;
    }

    public IMethods GetMethods(IKey key)
    {
      throw new NotSupportedException();
    }

    public IFieldMethod GetStaticMethod(string method)
    {
      throw new NotSupportedException();
    }

    public void Migrate(string resource)
    {
      throw new NotSupportedException();
    }

    public void Reset(ECollectionResetOptions options)
    {
      throw new NotSupportedException();
    }

    #region IDeploymentTarget

    public Guid Uid => Id;
    string IDeploymentTarget.Name => Name;
    public EDeploymentTarget TargetType => EDeploymentTarget.Service;

    public object Deploy(object resource, IDeploymentData data)
    {
      throw new NotSupportedException();
    }

    #endregion

    public void SetFailState(string stateDescription)
    {
      SetState(ECollectionState.Failed, stateDescription);
    }

    public void Dispose()
    {
      if (Running) Stop();
      if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
        return;
      Log.FunctionInfo();
      CancelSource?.Dispose();
      foreach (var composition in _compositions.Values)
      {
        LogExtensions.SuppressException(Log, composition.Close, nameof(Dispose));
      }
    }

    private void OnCompositionClosed(Composition obj)
    {
      Log.FunctionInfo($"CompositionId: '{obj.Id}'");
      obj.Closed -= OnCompositionClosed;
      _compositions.TryRemove(obj.Id, out _);
    }

    protected void ThrowIfDisposed(
#if NET6_0_OR_GREATER
      [System.Runtime.CompilerServices.CallerMemberName]
#endif
      string caller = null)
    {
      if (_disposed == 0) return;
      var exc = new ObjectDisposedException(GetType().Name);
      Log.FunctionError(exc, caller);
      throw exc;
    }

    protected virtual void OnPropertySet(string name, object value) { }

    object IProperties.           this[string name]
    {
      get => Properties[name];
      set
      {
        Properties[name] = value;
        OnPropertySet(name, value);
      }
    }
    IEnumerator IProperties.GetEnumerator() => Properties.GetEnumerator();

    public void SetState(ECollectionState state, string description = null)
    {
      if (Config == null) return;
      if (_state == state && string.Equals(_stateDescription, description, StringComparison.InvariantCultureIgnoreCase))
      {
        Log.Info($"Collection State: '{state}' {description}");
        return;
      }
      Log.Info($"Collection State changed: '{state}' {description}");
      using (var cntx = new CollectorDbContext(Config, Log))
      {
        try
        {
          var a = cntx.Collections.FirstOrDefault(c => c.CollectionId == Id);
          if (a != null)
          {
            a.State = state;
            a.StateDescription = description;
            cntx.Collections.Update(a);
            cntx.SaveChanges();
          }
        }
        catch (Exception e)
        {
          Log.Error(e);
        }
      }

      _state = state;
      _stateDescription = description;
      Task.Run((() => StateChanged?.Invoke(Id, state, new StateDescriptionInst(description))))
        .Forget(Log, nameof(SetState));
    }
    
    protected async Task ApplyChangesToDb(Guid colId, Dictionary<DbRecord, ECompositionRecordKind> changed)
    {
      using var logOp = Log.Operation(
        "Saving on update",
        $"CollectionId:'{colId}'",
        level: Serilog.Events.LogEventLevel.Verbose);
      await using var context = new CollectorDbContext(Config, Log);
      foreach (var changedChunk in changed.Batch(Config.DbOnContainsChunkSize))
      {
        try
        {
          var dbCol = await context.Collections.FirstOrDefaultAsync(c => c.CollectionId == colId) ?? 
                      throw new KeyNotFoundException($"Collection[{colId}] not found in DB");
          foreach (var r in changedChunk)
          {
            var rec = r.Key;
            if (!dbCol.LastObjectChangeTime.HasValue || rec.ChangeTime > dbCol.LastObjectChangeTime.Value)
            {
              dbCol.LastObjectChangeTime = rec.ChangeTime;
            }
            if (r.Value == ECompositionRecordKind.Added)
            {
              context.Records.Add(rec);
            }
            else if (r.Value == ECompositionRecordKind.Removed)
            {
              context.Records.Remove(rec);
            }
            else if (r.Value == ECompositionRecordKind.Updated)
            {
              context.Records.Update(rec);
            }
          }
          await context.SaveChangesAsync();
          dbCol.UpdateTime = DateTimeOffset.Now;
          context.Collections.Update(dbCol);
          await context.SaveChangesAsync();
        }
        catch (Exception e)
        {
          Log.Error(e);
          throw;
        }
        await context.SaveChangesAsync();
      }
    }
    private class StateDescriptionInst : IStateDescription
    {
      public string Description { get; }
      public StateDescriptionInst(string description) => Description = description;
    }
  }
}
