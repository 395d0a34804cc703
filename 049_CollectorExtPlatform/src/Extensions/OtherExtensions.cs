/*
 * Helpers for reflecting over element types, pairing and batching sequences, building dictionaries
 * that keep the first value per key, comparing versions while ignoring missing parts, and taking
 * the first item of an async stream. GetEnumerableElementType and GetUnderlyingType call each
 * other, so nested sequence and nullable wrappers are peeled off until a plain type remains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Collector.ExtPlatform.Extensions
{
    public static class OtherExtensions
    {
        #region Type convertions
        /// <summary>
        /// string is excluded so it stays a scalar rather than a sequence of char. The type itself
        /// is checked before its interfaces, and the element type found is unwrapped again:
        /// List&lt;int?&gt; gives int, List&lt;List&lt;int&gt;&gt; gives int, and a non-sequence
        /// type gives null.
        /// </summary>
        public static Type GetEnumerableElementType(this Type enumerableType)
        {
            if (enumerableType == typeof(string))
                return null;
            return enumerableType.GetInterfaces().Prepend(enumerableType)
                         .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                         .Select(t => t.GetGenericArguments()[0]).FirstOrDefault().GetUnderlyingType();
        }

        /// <summary>
        /// Order matters here. Nullable&lt;T&gt; is unwrapped first, then any sequence element
        /// type, and a type that is neither is returned as is, so int stays int and int[] becomes
        /// int.
        /// </summary>
        public static Type GetUnderlyingType(this Type nullableType)
        {
            if (nullableType == null)
                return null;

            if (nullableType.IsGenericType && !nullableType.IsGenericTypeDefinition &&
                nullableType.GetGenericTypeDefinition() == typeof(Nullable<>))
                return nullableType.GetGenericArguments()[0];

            return nullableType.GetEnumerableElementType() ?? nullableType;
        }

        /// <summary>
        /// Formats a nullable type as its argument's name plus "?", so int? becomes "Int32?". A
        /// null type gives "NULL".
        /// </summary>
        public static string ToStringSmart(this Type nullableType)
        {
            if (nullableType == null)
                return "NULL";

            if (nullableType.IsGenericType && !nullableType.IsGenericTypeDefinition &&
               nullableType.GetGenericTypeDefinition() == typeof(Nullable<>))
                return nullableType.GetGenericArguments()[0].Name + "?";

            return nullableType.Name;
        }
        #endregion

        #region Linq
        /// <summary>
        /// The argument checks sit outside the iterator so they throw at call time, not on first
        /// enumeration.
        /// </summary>
        public static IEnumerable<(TSource, TSource)> IntersectPair<TSource>(
            this IEnumerable<TSource> first, IEnumerable<TSource> second, IEqualityComparer<TSource> comparer)
        {
            if (first == null)
                throw new ArgumentNullException(nameof(first));

            if (second == null)
                throw new ArgumentNullException(nameof(second));

            return IntersectPairIterator(first, second, comparer);
        }

        private static IEnumerable<(TSource, TSource)> IntersectPairIterator<TSource>(
            IEnumerable<TSource> first, IEnumerable<TSource> second, IEqualityComparer<TSource> comparer)
        {
            // Each match is removed from the set, so an item of second pairs at most once: first
            // [a, a] against second [a] yields one pair. A null comparer means the default
            // equality.
            HashSet<TSource> set = new HashSet<TSource>(second, comparer);
            foreach (TSource item in first)
            {
                if (set.TryGetValue(item, out var matching) && set.Remove(item))
                    yield return (item, matching);
            }
        }

        /// <summary>
        /// Every batch reads from one shared enumerator, so each batch must be fully enumerated
        /// before the next is requested, or the unread items start later batches. [1,2,3,4,5] in
        /// batches of 2 gives [1,2], [3,4], [5], and a size below 2 gives single-item batches.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> src, int size)
        {
            using (IEnumerator<T> enumerator = src.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    yield return BatchEnumerable(enumerator, size);
                }
            }
        }

        private static IEnumerable<T> BatchEnumerable<T>(IEnumerator<T> source, int batchSize)
        {
            yield return source.Current;
            for (int i = 0; i < batchSize - 1 && source.MoveNext(); i++) //  take 1 already done: .Current
            {
                yield return source.Current;
            }
        }

        //Take first value
        public static Dictionary<TKey, TElement> ToDictionaryDistinct<TSource, TKey, TElement>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector,
            Func<TSource, TElement> elementSelector,
            IEqualityComparer<TKey> comparer)
        {
            // When source is an ICollection, its count sizes the dictionary up front and lets an
            // empty collection return at once. For duplicate keys only the first element is
            // stored, and later ones are skipped without error.
            int? count = (source as ICollection<TSource>)?.Count;
            var d = new Dictionary<TKey, TElement>(count ?? 0, comparer);
            if (count == 0)
                return d;
            foreach (TSource element in source)
            {
                TKey key = keySelector(element);
                if (!d.ContainsKey(key))
                    d.Add(key, elementSelector(element));
            }
            return d;
        }
        #endregion

        #region Struct core
        public static int CompareRightWay(this Version ver1, Version ver2)
        {
            if (ver1 == null)
                throw new ArgumentNullException(nameof(ver1));
            if (ver2 == null)
                throw new ArgumentNullException(nameof(ver2));

            if (ver1.Major != ver2.Major)
            {
                return ver1.Major > ver2.Major ? 1 : -1;
            }
            if (ver1.Minor != ver2.Minor)
            {
                return ver1.Minor > ver2.Minor ? 1 : -1;
            }
            // A missing Build or Revision (-1) in either version makes the remaining parts compare
            // equal, so 1.2 and 1.2.5 return 0 where Version.CompareTo would return -1.
            if (ver1.Build == -1 || ver2.Build == -1)
                return 0;
            if (ver1.Build != ver2.Build)
            {
                return ver1.Build > ver2.Build ? 1 : -1;
            }
            if (ver1.Revision == -1 || ver2.Revision == -1)
                return 0;
            if (ver1.Revision != ver2.Revision)
            {
                return ver1.Revision > ver2.Revision ? 1 : -1;
            }
            return 0;
        }
        #endregion
        public static async Task<T> FirstOrDefaultAsync<T>(this IAsyncEnumerable<T> enumerable,
            CancellationToken cancellationToken)
        {
            // await using disposes the enumerator whether or not an item was read, and an empty
            // stream returns default.
            await using var enumerator = enumerable.GetAsyncEnumerator(cancellationToken);

            if (!await enumerator.MoveNextAsync())
            {
                return default;
            }

            return enumerator.Current;
        }
    }
}
