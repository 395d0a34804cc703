/*
 * Fluent tree step: one indexer nests a branch under a node, and the other sets a parameter.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus.Fluent;

public abstract class Tree<T>
{
    public abstract T this[object node, Func<T, T> branch] { get; }

    public abstract T this[object parameter, object value] { get; }
}
