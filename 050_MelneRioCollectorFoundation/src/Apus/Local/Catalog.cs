/*
 * Indexes the resources of the producers so callers can look one up by Guid or by name. Start
 * creates the producers on the collector's scheduler and awaits Start on those that implement
 * IStartable. It then flattens every producer into two maps, from resource Uid and from resource
 * Name, each pointing back to the owning producer. A lookup asks that producer for the resource.
 * Stop clears the maps under Guard_, stops the producers that implement IStoppable and drops them.
 * The indexer needs a completed Start first, because the maps are only built there.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Cyleno.DM.Common.Utils;
using MelneRio.Collector.Foundation.Apus.Local.Resource.Producer;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Local;
public class Catalog : Apus.Catalog, IStartable, IStoppable
{
  private readonly Collector Collector_;

  /// <summary>
  /// Filled by Start and set to null by Stop; producers are started and stopped in this array's
  /// order.
  /// </summary>
  private Producer[] Producers;

  /// <summary>
  /// Each resource Uid maps to the producer that yielded it, so the indexer can pass the lookup on.
  /// </summary>
  private Dictionary<Guid, Producer> ResourceUid_;
  private Dictionary<string, Producer> ResourceName_;

  private readonly object Guard_ = new();
  private bool Started_;

  internal Catalog(Collector collector) => Collector_ = collector;

  /// <summary>
  /// A string key is first tried as a Guid and otherwise used as a resource name. For example, the
  /// string form of a known Uid resolves through the Uid map, while an unknown Guid-shaped string
  /// throws rather than being tried as a name. Unknown keys throw ArgumentException, and other key
  /// types throw NotSupportedException.
  /// </summary>
  public override Apus.Resource.Resource this[object id]
  {
    get
    {
        lock (Guard_)
        {
            switch (id)
            {
                case Guid resourceUid:
                    return !ResourceUid_.ContainsKey(resourceUid)
                        ? throw new ArgumentException()
                        : ResourceUid_[resourceUid][resourceUid];
                case string resourceId:
                    if (Guid.TryParse(resourceId, out var resourceUid1) && !ResourceUid_.ContainsKey(resourceUid1))
                        throw new ArgumentException();

                    if (Guid.TryParse(resourceId, out var resourceUid2))
                        return ResourceUid_[resourceUid2][resourceUid2];

                    var resourceName = resourceId;
                    return !ResourceName_.ContainsKey(resourceName)
                        ? throw new ArgumentException()
                        : ResourceName_[resourceName][resourceName];
                default:
                    throw new NotSupportedException();
            }
        }
    }
  }


  public override bool IsAvailable(object id)
  {
    return true;
  }

  public bool IsStarted => Started_;

  public Task Start() => Start(CancellationToken.None);

  /// <summary>
  /// StartNew with an async lambda returns a nested task; Unwrap makes the returned task finish
  /// only when the lambda's awaits are done.
  /// </summary>
  public Task Start(CancellationToken cancellation) =>
    Task.Factory.StartNew(async() =>
      {
        // A fresh set of producers is created on each start.
        Producers = [new Host(Collector_), new User(Collector_), new ConnectionManager(Collector_)];

        foreach (var startable in Producers.Where((Producer producer) => producer is IStartable).Cast<IStartable>())
          await startable.Start(cancellation);

        // Built only after the producers have started, so each map holds the resources they expose
        // at that point. ToDictionary throws on a repeated Uid or Name, whether within one
        // producer or across producers.
        ResourceUid_ = Producers.SelectMany((Producer producer) => producer.ToDictionary((Apus.Resource.Resource resource) => resource.Uid, (Apus.Resource.Resource _) => producer)).ToDictionary(p => p.Key, p => p.Value);
        ResourceName_ = Producers.SelectMany((Producer producer) => producer.ToDictionary((Apus.Resource.Resource resource) => resource.Name, (Apus.Resource.Resource _) => producer)).ToDictionary(p => p.Key, p => p.Value);

        // Set last, so IsStarted turns true only after both maps exist.
        Started_ = true;
      }, cancellation,
      TaskCreationOptions.None,
      Collector_.Scheduler).Unwrap();

  public bool IsStopped => !Started_;

  public Task Stop() => Stop(CancellationToken.None);

  public Task Stop(CancellationToken cancellation) =>
    Task.Factory.StartNew(async() =>
      {
        // Takes the same lock as the indexer, so a lookup never sees the maps half cleared.
        lock (Guard_)
        {
            ResourceUid_.Clear();
            ResourceUid_ = null;
            ResourceName_.Clear();
            ResourceUid_ = null;
        }

        foreach (var stoppable in Producers.Where((Producer producer) => producer is IStoppable).Cast<IStoppable>())
          await stoppable.Stop(cancellation);

        Producers = null;

        Started_ = false;
      }, cancellation,
      TaskCreationOptions.None,
      Collector_.Scheduler).Unwrap();
}
