/*
 * Registry of iterations keyed by a typed identifier, layered over the object-keyed IRegistry.
 * Register creates a T through its parameterless constructor and takes both an initialization and
 * an uninitialization action. Only the indexer is marked new, so the typed indexer hides the
 * object-keyed one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using MelneRio.Collector.Backup.Collections.Incremental;

namespace MelneRio.Collector.Backup.Collections.Iterative;

internal interface IRegistry<ID> : IRegistry, IEnumerable<IIteration>
{
   IIteration Register<T>(
                          ID                        id,
                          Action<T>                initialization,
                          Action<IIteration>       uninitialization)
        where T : class, IIteration, new();

    bool Contains(ID id);

    new IIteration this[ID id] { get; }

    void Remove(ID id);

}
