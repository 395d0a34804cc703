using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared;

public static class EnumerableExtensions
{
    public static bool SequenceEqualSafe<TSource>(
        this IEnumerable<TSource?>? first, IEnumerable<TSource?>? second,
        IEqualityComparer<TSource?>? comparer = null)
    {
        // Two nulls are equal; exactly one null is not.
        if (first == null || second == null)
            return ReferenceEquals(first, second);

        // Strings default to invariant-culture comparison; other types fall back to default
        // equality.
        if (comparer == null && typeof(TSource) == typeof(string))
            comparer = (IEqualityComparer<TSource?>) StringComparer.InvariantCulture;

        return comparer != null
            ? first.SequenceEqual(second, comparer)
            : first.SequenceEqual(second);
    }

    public static int GetSequenceHashSafe<TSource>(
        this IEnumerable<TSource?>? seq,
        IEqualityComparer<TSource?>? comparer = null)
    {
        if (seq == null)
            return 0;

        // Must choose the comparer exactly as SequenceEqualSafe does, so sequences it calls equal
        // also hash equally.
        if (comparer == null && typeof(TSource) == typeof(string))
            comparer = (IEqualityComparer<TSource?>) StringComparer.InvariantCulture;

        // XOR ignores order and cancels pairs: [a,b] and [b,a] hash alike, and [x,x] gives 0, the
        // same as a null sequence.
        return comparer != null 
            ? seq.Aggregate(0, (a, v) => a ^ (v is null ? 0 : comparer.GetHashCode(v))) 
            : seq.Aggregate(0, (a, v) => a ^ EqualityComparer<TSource?>.Default.GetHashCode(v!));
    }

    public static void AddIf<T>(
        this ICollection<T> collection, bool checkResult, Func<T> valueFunc)
    {
        // valueFunc runs only when an item is actually added.
        if (collection != null & checkResult)
            collection.Add(valueFunc());
    }

    public static void AddIf<T>(
        this ICollection<T> collection, Func<bool> predicate, Func<T> valueFunc)
    {
        // predicate is not evaluated when the collection is null.
        if (collection != null && predicate())
            collection.Add(valueFunc());
    }



    public static void ForEach<T>(
        this IEnumerable<T>? collection, Action<T> action, CancellationToken cancel = default)
    {
        if (collection == null)
            return;

        foreach (var item in collection)
        {
            // Checked before each item, so an item already started runs to completion; nothing is
            // checked after the last item.
            cancel.ThrowIfCancellationRequested();
            action(item);
        }
    }

    public static async Task ForEachAsync<T>(
        this IEnumerable<T>? collection, Func<T, Task> action, CancellationToken cancel = default)
    {
        if (collection == null)
            return;

        foreach (var item in collection)
        {
            // Items run one after another; the next starts only after the previous task completes.
            cancel.ThrowIfCancellationRequested();
            await action(item);
        }
    }



    /// <summary>Calls the specified action for each element in the sequence.</summary>
    /// <typeparam name="T">The type of elements in <paramref name="source"/>.</typeparam>
    /// <param name="source">A sequence in which to call action on each element.</param>
    /// <param name="action">An action to take on each element.</param>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="source"/> or <paramref name="action"/> is null.</exception>
    /// <returns>An <see cref="System.Collections.Generic.IEnumerable{T}"/> that contains the elements of the input sequence.</returns>
    /// <remarks>
    /// Typically, because <c>Foreach</c> performs actions with side-effects, you shouldn't use it for its returning
    /// sequence and should avoid writing code that depends on the items in <paramref name="source"/> being mutated.<br/>
    /// When you pass a delegate/lambda as an argument to this extension method, its code will not be
    /// executed until you start retrieving items from the sequence returned by this method. In other words, like LINQ,
    /// this method uses deferred execution. 
    /// <para/>
    /// <b>See</b> <a href="https://github.dev/morelinq/MoreLINQ">MoreLINQ</a>
    /// </remarks>
    public static IEnumerable<T> Mutate<T>(
        this IEnumerable<T>? source, Action<T> action)
    {
        // This is an iterator, so these checks run on the first MoveNext rather than at call time.
        if (source == null) throw new ArgumentNullException(nameof(source));
        if (action == null) throw new ArgumentNullException(nameof(action));

        foreach (var item in source)
        {
            // The action runs before each item is handed out, and runs again on every
            // re-enumeration.
            action(item);
            yield return item;
        }
    }


    public static TContainer AddRangeFl<TContainer, T>(this TContainer container, ICollection<T>? values)
        where TContainer : IList<T>
    {
        // A null values collection leaves the container unchanged; the same container is returned
        // for chaining.
        if (values != null)
            foreach (var value in values)
                container.Add(value);

        return container;
    }
}
