/*
 * Append-only collection that keeps items in 1024-slot arrays rented from the shared ArrayPool.
 * When the current chunk fills, a new one is added, so growth never copies earlier items.
 * Enumeration walks the chunks in order, reading every slot of the full chunks and only the first
 * _currentIndex slots of the last one. Clear and Dispose hand all chunks back to the pool and
 * reset the empty state, after which Add starts afresh. Lookup, removal and CopyTo are not
 * supported.
 */
using System.Buffers;
using System.Collections;

namespace MelneRio.Collector.Foundation;
public class PooledDeque<T> : ICollection<T>, IDisposable
{
    private class PooledDequeEnumerator : IEnumerator<T>
    {
        private readonly PooledDeque<T> _deque;
        private int _chunkIdx;
        private int _itemIdx;
        private T _current;

        public PooledDequeEnumerator(PooledDeque<T> deque)
        {
            _deque = deque;
            Reset();
        }

        public T Current => _current;
        object IEnumerator.Current => _current;

        public bool MoveNext()
        {
            if (_deque._chunks == null)
            {
                return false;
            }

            while (true)
            {
                if (_chunkIdx >= _deque._chunks.Count)
                {
                    return false;
                }

                T[] chunk = _deque._chunks[_chunkIdx];
                // Only the last chunk is partly filled. For example, after 1500 adds there are two
                // chunks and _currentIndex is 476, so the loop yields 1024 items and then 476.
                int lastChunkFilled = _chunkIdx == _deque._chunks.Count - 1
                    ? _deque._currentIndex
                    : PooledDeque<T>.ChunkSize;

                if (_itemIdx < lastChunkFilled)
                {
                    _current = chunk[_itemIdx++];
                    return true;
                }

                _chunkIdx++;
                _itemIdx = 0;
            }
        }

        public void Reset()
        {
            _chunkIdx = 0;
            _itemIdx = 0;
            _current = default;
        }

        public void Dispose()
        {
        }
    }

    private const int ChunkSize = 1024;
    private List<T[]> _chunks;
    private int _count;
    private T[] _currentChunk;
    /// <summary>
    /// Next free slot in _currentChunk; it equals ChunkSize when the chunk is full, and the next
    /// Add then rents another chunk.
    /// </summary>
    private int _currentIndex;

    public void Add(T item)
    {
        if (_chunks == null)
        {
            _chunks = new List<T[]>();
            _currentChunk = ArrayPool<T>.Shared.Rent(ChunkSize);
            _chunks.Add(_currentChunk);
            _currentIndex = 0;
        }

        // Rented arrays can be longer than requested, but only ChunkSize slots of each are used,
        // which keeps the enumerator's per-chunk limit correct.
        if (_currentIndex == ChunkSize)
        {
            _currentChunk = ArrayPool<T>.Shared.Rent(ChunkSize);
            _chunks.Add(_currentChunk);
            _currentIndex = 0;
        }

        _currentChunk[_currentIndex++] = item;
        _count++;
    }

    public void Clear()
    {
        if (_chunks != null)
        {
            foreach (var chunk in _chunks)
            {
                ArrayPool<T>.Shared.Return(chunk, clearArray: false);
            }
            _chunks = null!;
        }
        _currentChunk = null!;
        _count = 0;
        _currentIndex = 0;
    }

    public int Count => _count;

    bool ICollection<T>.Contains(T item) => throw new NotSupportedException();
    void ICollection<T>.CopyTo(T[] array, int arrayIndex) => throw new NotSupportedException();
    bool ICollection<T>.Remove(T item) => throw new NotSupportedException();

    bool ICollection<T>.IsReadOnly => false;

    public IEnumerator<T> GetEnumerator() => new PooledDequeEnumerator(this);

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public void Dispose()
    {
        Clear();
        GC.SuppressFinalize(this);
    }

    ~PooledDeque()
    {
        Dispose();
    }
}
