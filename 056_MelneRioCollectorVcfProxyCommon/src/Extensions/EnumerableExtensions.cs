/*
 * Splits a sequence into consecutive lists of at most batchSize items while reading the source
 * only once. The outer enumerator and the batch iterator share one source enumerator and the
 * _isNotEmpty flag. Each batch advances the enumerator and clears the flag when the source runs
 * out, which ends the outer loop. Every batch is copied to a list before the next one starts, so
 * earlier batches keep their items.
 */
namespace MelneRio.Collector.Vcf.Proxy.Common.Extensions;

public static class EnumerableExtensions
{
    public static IEnumerable<IEnumerable<T>> SplitIntoBatches<T>(
        this IEnumerable<T> source, int batchSize) => new BatchHelper<T>(source, batchSize);

    private sealed class BatchHelper<T> : IEnumerable<IEnumerable<T>>
    {
        private readonly IEnumerable<T> _items;
        private readonly int _batchSize;
        private bool _isNotEmpty;

        internal BatchHelper(IEnumerable<T> items, int batchSize)
        {
            _items = items;
            _batchSize = batchSize;
        }

        public IEnumerator<IEnumerable<T>> GetEnumerator()
        {
            using var enumerator = _items.GetEnumerator();
            // Priming the enumerator here means an empty source yields no batches at all.
            _isNotEmpty = enumerator.MoveNext();
            while (_isNotEmpty)
            {
                yield return GetNextBatch(enumerator).ToList();
            }
        }

        private IEnumerable<T> GetNextBatch(IEnumerator<T> enumerator)
        {
            var size = 0;
            // The post-increment lets exactly batchSize items through; for example, 5 items with
            // batchSize 2 give [1,2], [3,4] and [5], and the last batch stops early on MoveNext
            // returning false.
            while (size++ < _batchSize)
            {
                yield return enumerator.Current;
                _isNotEmpty = enumerator.MoveNext();
                if (!_isNotEmpty)
                {
                    yield break;
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
