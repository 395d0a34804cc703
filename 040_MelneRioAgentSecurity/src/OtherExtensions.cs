/*
 * Runs an action on each item in order. A null collection is a no-op, and cancellation is checked
 * before every item, not during one.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace MelneRio.Agent.Security;

public static class OtherExtensions
{
    public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action, CancellationToken cancel = default(CancellationToken))
    {
        if (collection == null)
        {
            return;
        }

        foreach (T item in collection)
        {
            cancel.ThrowIfCancellationRequested();
            action(item);
        }
    }
}
