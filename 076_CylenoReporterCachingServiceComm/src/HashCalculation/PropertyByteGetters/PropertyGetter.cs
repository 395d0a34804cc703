/*
 * Reads one property and encodes it with the given byte getter, yielding no bytes when the value
 * is null.
 */
using Cyleno.Reporter.CachingService.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.PropertyByteGetters;

class PropertyGetter<T, TProp> : IByteGetter<T>
{
    private readonly Func<T, TProp> _propertyGetter;
    private readonly IByteGetter<TProp> _byteGetter;

    public PropertyGetter(Func<T, TProp> propertyGetter, IByteGetter<TProp> byteGetter)
    {
        _propertyGetter = propertyGetter ?? throw new ArgumentNullException(nameof(propertyGetter));
        _byteGetter = byteGetter ?? throw new ArgumentNullException(nameof(byteGetter));
    }

    public IEnumerable<byte> GetBytes(T obj)
    {
        TProp prop = _propertyGetter(obj);

        // For a value-type TProp this check is always false; for strings, null and "" both give no
        // bytes and so hash alike.
        if (prop == null)
            return Enumerable.Empty<byte>();

        return _byteGetter.GetBytes(prop);
    }
}
