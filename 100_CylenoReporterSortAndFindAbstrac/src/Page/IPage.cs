using System.Collections.Generic;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Page
{
    /// <summary>
    ///     Represents a subset of a collection of objects.
    /// </summary>
    /// <typeparam name="T">Objects type.</typeparam>
    public interface IPage<out T> : IPageInfo
    {
        /// <summary>
        ///     The collection of objects that is a subset of the collection.
        /// </summary>
        IEnumerable<T> Items { get; }
    }

    /// <summary>
    ///     A page read from a source of <typeparamref name="TSource"/> whose items are given as
    ///     <typeparamref name="TOut"/>.
    /// </summary>
    public interface IPage<TSource, out TOut> : IPage<TOut>
    {
    }
}
