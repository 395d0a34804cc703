/*
 * Declares an abstract store of Instance objects, each addressed both by name and by a 64-bit id.
 * Find turns a Descriptor into matching ids, which callers then pass to Get or Free. The generic
 * overloads return a specific Instance subtype, and GetSync offers the typed name lookup without a
 * task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Inventory
{
    public abstract Task<Instance.Instance> Get(String name);
    public abstract Task<T> Get<T>(String name) where T : Instance.Instance;
    public abstract T GetSync<T>(String name) where T : Instance.Instance;

    public abstract Task<Instance.Instance> Get(UInt64 id);
    public abstract Task<T> Get<T>(UInt64 id) where T : Instance.Instance;

    public abstract Task Free(UInt64 id);

    public abstract Task<IEnumerable<UInt64>> Find(Descriptor descriptor);

    public abstract Task<IEnumerable<UInt64>> Find(Descriptor descriptor, CancellationToken cancellation);
}
