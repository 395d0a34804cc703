using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Cyleno.Framework.Linq
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items, read once, as a read-only collection.
        /// </summary>
        public static IReadOnlyCollection<T> ToReadOnlyCollection<T>(this IEnumerable<T> source) =>
            new ReadOnlyCollection<T>(source.ToList());
    }
}
