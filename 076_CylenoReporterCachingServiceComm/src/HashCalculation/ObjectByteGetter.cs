/*
 * Concatenates the bytes of every property getter in order, appending 0xFF after each, e.g. string
 * "a" then a null property gives 61 FF FF. Bytes are produced lazily, so getters run only when the
 * sequence is enumerated.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation;

internal class ObjectByteGetter<T> : IByteGetter<T>
{
    private readonly IReadOnlyCollection<IByteGetter<T>> _propertyByteGetters;
    public ObjectByteGetter(IReadOnlyCollection<IByteGetter<T>> propertyByteGetters)
    {
        _propertyByteGetters = propertyByteGetters ?? throw new ArgumentNullException(nameof(propertyByteGetters));
    }

    public IEnumerable<byte> GetBytes(T obj)
    {
        foreach (var getter in _propertyByteGetters)
        {
            foreach (var theByte in getter.GetBytes(obj))
            {
                yield return theByte;
            }
            yield return 0xff;
        }
    }
}
