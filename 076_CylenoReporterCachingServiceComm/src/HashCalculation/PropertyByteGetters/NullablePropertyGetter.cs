/*
 * Reads a nullable struct property and encodes its value with the given byte getter, yielding no
 * bytes when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.PropertyByteGetters;

internal class NullablePropertyGetter<T, TProp> : IByteGetter<T>
    where TProp : struct
{
    private readonly Func<T, TProp?> _propertyGetter;
    private readonly IByteGetter<TProp> _bytesGetter;

    public NullablePropertyGetter(Func<T, TProp?> propertyGetter, IByteGetter<TProp> bytesGetter)
    {
        _propertyGetter = propertyGetter ?? throw new ArgumentNullException(nameof(propertyGetter));
        _bytesGetter = bytesGetter ?? throw new ArgumentNullException(nameof(bytesGetter));
    }

    public IEnumerable<byte> GetBytes(T obj)
    {
        var prop = _propertyGetter(obj);

        // An empty result for null stays distinguishable from values whose getter always emits
        // bytes, such as the fixed 4-byte hash code.
        if (prop == null)
        {
            return Enumerable.Empty<byte>();
        }

        return _bytesGetter.GetBytes(prop.Value);
    }
}
