using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Page
{
    /// <summary>
    /// Page provides paged records
    /// </summary>
    public class Page<TSource, TOut> : IPage<TSource, TOut>
    {
        /// <summary>
        /// Returns page items
        /// </summary>
        public IEnumerable<TOut> Items { get; set; }

        /// <summary>
        /// Returns total number of items ignoring the paging
        /// </summary>
        public int TotalCount { get; set; }


        /// <summary>
        /// When Items is typed as object, the name comes from the runtime type of the first
        /// element.
        /// </summary>
        string IPageInfo.ItemsTypeName => GetItemName(Items);
        /// <summary>
        /// Returns -1 when Items is a lazy sequence that is neither generic nor non-generic
        /// ICollection, so it is never enumerated here.
        /// </summary>
        int IPageInfo.ItemsCount => Items is ICollection<TOut> collection
            ? collection.Count
            : (Items as ICollection)?.Count ?? -1;
        
        /// <summary>
        /// Only object-typed pages look at an element; any other TOut reports its declared type
        /// name.
        /// </summary>
        internal static string GetItemName(IEnumerable<TOut> items)
        {
            if (typeof(TOut) == typeof(object) && items is ICollection<TOut> collection)
            {
                // An empty collection, or a null first item, falls back to the declared type name,
                // "Object".
                var firstItem = collection.FirstOrDefault();
                return firstItem != null
                    ? firstItem.GetType().Name
                    : typeof(TOut).Name;
            }

            return typeof(TOut).Name;
        }

        /// <summary>
        /// Unlike ItemsCount on the two-type page, a non-collection sequence yields 0 here, not -1.
        /// </summary>
        internal static int GetItemsCount(IEnumerable<TOut> items) => (items as ICollection<TOut>)?.Count ?? 0;

        /// <summary>
        /// Returns empty page
        /// </summary>
        public static Page<TSource, TOut> Empty = new Page<TSource, TOut>
        {
            Items = new List<TOut>(),
            TotalCount = 0
        };
    }

    /// <summary>
    /// Page provides paged records
    /// </summary>
    public class Page<T> : IPage<T>
    {
        /// <summary>
        /// Creates empty page
        /// </summary>
        public Page()
        {
            // Starts with an empty sequence so Items is never null on a default page.
            Items = Enumerable.Empty<T>();
            TotalCount = 0;
        }

        /// <summary>
        /// Creates page
        /// </summary>
        /// <param name="enumerable">Page</param>
        /// <param name="total">Total number of items ignoring the paging</param>
        public Page(IEnumerable<T> enumerable, int total)
        {
            Items = enumerable;
            TotalCount = total;
        }

        /// <summary>
        /// Returns page items
        /// </summary>
        public IEnumerable<T> Items { get; }

        /// <summary>
        /// Returns total number of items ignoring the paging
        /// </summary>
        public int TotalCount { get; }

        /// <summary>
        /// Returns empty page
        /// </summary>
        public static readonly Page<T> Empty = new Page<T>();

        string IPageInfo.ItemsTypeName => Page<T, T>.GetItemName(Items);
        int IPageInfo.ItemsCount => Page<T, T>.GetItemsCount(Items);
        /// <summary>
        /// Copies the items reference and total, so both pages share the same sequence.
        /// </summary>
        public static implicit operator Page<T>(Page<T, T> value)
        {
            return new Page<T>(value.Items, value.TotalCount);
        }
    }
}
