/*
 * Holds small helpers: lazy splitting of a sequence into fixed-size blocks and reading the
 * X-Total-Count response header as an integer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;

namespace Cyleno.ServiceNow.Client
{
    internal static class OtherExtensions
    {

        /// <summary>
        /// All blocks share one enumerator, so each block must be fully read before the next is
        /// requested. For blockSize 3, the values 1 to 7 give [1,2,3], [4,5,6] and [7]; a blockSize
        /// of zero or less gives one-item blocks.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Partition<T>(this IEnumerable<T> input, int blockSize)
        {
            var enumerator = input.GetEnumerator();
            while(enumerator.MoveNext())
                yield return GetPartition(enumerator, blockSize);
        }

        internal static IEnumerable<T> GetPartition<T>(IEnumerator<T> enumerator, int blockSize)
        {
            do yield return enumerator.Current;
            while (--blockSize > 0 && enumerator.MoveNext());
        }

        public static int? GetXTotalCount(this HttpResponseHeaders headers)
        {
            // Returns null when the header is absent or its first value is not an integer.
            if (!headers.TryGetValues("X-Total-Count", out var ret) || !int.TryParse(ret.FirstOrDefault(), out var i))
                return null;

            return i;
        }
    }
}
