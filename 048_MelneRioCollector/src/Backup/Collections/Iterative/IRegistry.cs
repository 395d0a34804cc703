/*
 * Enumerable registry of iterations keyed by object. Register builds a new T through its
 * parameterless constructor, with initialization and uninitialization actions. Entries can be
 * looked up, checked and removed by id, while DropEnded and Clear perform bulk removal.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using MelneRio.Collector.Backup.Collections.Incremental;

namespace MelneRio.Collector.Backup.Collections.Iterative;

internal interface IRegistry : IEnumerable<IIteration>
{
    IIteration Register<T>(
                           object                        id,
                           Action<T>                initialization,
                           Action<IIteration>       uninitialization)
        where T : class, IIteration, new();

    bool Contains(object id);

    IIteration this[object id] { get;}

    void Remove(object id);

    void DropEnded();

    void Clear();

}
