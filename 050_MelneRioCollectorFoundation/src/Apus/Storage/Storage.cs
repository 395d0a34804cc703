/*
 * Declares two storage abstractions. Field is a tree navigated by id, name or mixed-path indexers,
 * and each step yields another Field. Storage is startable and stoppable, and it counts, fetches,
 * allocates and frees Unit entries by a 64-bit id, all through tasks.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus.Storage;

public abstract class Field : IField
{
    protected abstract System.Collections.Generic.Dictionary<UInt32, Field> Ids { get; }
    protected abstract System.Collections.Generic.Dictionary<String, Field> Names { get; }

    public abstract String TypeName { get; }

    public abstract Field this[params UInt32[] ids] { get; }

    public abstract Field this[params String[] names] { get; }

    /// <summary>
    /// Calls whose arguments are all UInt32 or all String bind to the typed overloads above, so
    /// only mixed or other argument types reach this one.
    /// </summary>
    public abstract Field this[params Object[] path] { get; }

    public abstract UInt32 Id { get; }
}

public abstract class Storage : IStartable, IStoppable
{
    public abstract Boolean IsStarted { get; }

    public abstract System.Threading.Tasks.Task Start();

    public abstract System.Threading.Tasks.Task Start(System.Threading.CancellationToken cancellation);

    public abstract Boolean IsStopped { get; }

    public abstract System.Threading.Tasks.Task Stop();

    public abstract System.Threading.Tasks.Task Stop(System.Threading.CancellationToken cancellation);

    public abstract System.Threading.Tasks.Task<UInt64> Count { get; }

    public abstract System.Threading.Tasks.Task<Unit> this[UInt64 id] { get; }
    
    public abstract System.Threading.Tasks.Task<Unit> Allocate();

    public abstract System.Threading.Tasks.Task Free(UInt64 id);
}
