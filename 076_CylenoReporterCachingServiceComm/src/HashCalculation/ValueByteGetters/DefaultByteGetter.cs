/*
 * Encodes a value as the 4 bytes of its comparer's hash code, so distinct values can produce
 * identical bytes.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.ValueByteGetters;

internal class DefaultByteGetter<T> : IByteGetter<T>
{
    private readonly IEqualityComparer<T> _equalityComparer;

    public DefaultByteGetter() : this(EqualityComparer<T>.Default)
    {
    }

    public DefaultByteGetter(IEqualityComparer<T> equalityComparer)
    {
        _equalityComparer = equalityComparer ?? throw new ArgumentNullException(nameof(equalityComparer));
    }

    public IEnumerable<byte> GetBytes(T obj)
    {
        // On a little-endian machine int 5 yields 05 00 00 00.
        return BitConverter.GetBytes(_equalityComparer.GetHashCode(obj));
    }
}
