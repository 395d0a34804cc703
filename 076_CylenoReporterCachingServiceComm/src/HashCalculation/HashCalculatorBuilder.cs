/*
 * Collects, through collection-initializer Add calls, one byte getter per selected property and
 * builds a hash calculator from them. The order of Add calls fixes the order of bytes, so
 * reordering changes every hash. Value types get an exact or hash-code encoding picked by
 * GetByteGetter, strings are UTF-8, and nested builders inline a child object's bytes into the
 * parent's stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Cyleno.Reporter.CachingService.Common.HashCalculation.PropertyByteGetters;
using Cyleno.Reporter.CachingService.Common.HashCalculation.ValueByteGetters;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation;

public class HashCalculatorBuilder<T> : IEnumerable
{
    private readonly List<IByteGetter<T>> _propertyByteGetters = new();

    /// <summary>
    /// Guid, DateTime and ulong get exact bytes; other structs such as int or long are reduced to
    /// their 4-byte GetHashCode.
    /// </summary>
    public void Add<TProp>(Func<T, TProp> propertySelector)
        where TProp : struct
    {
        _propertyByteGetters.Add(
            new PropertyGetter<T, TProp>(propertySelector, GetByteGetter<TProp>()));
    }

    /// <summary>
    /// A null value contributes no bytes, only the separator ObjectByteGetter adds.
    /// </summary>
    public void Add<TProp>(Func<T, TProp?> propertySelector)
        where TProp : struct
    {
        _propertyByteGetters.Add(
            new NullablePropertyGetter<T, TProp>(propertySelector, GetByteGetter<TProp>()));
    }

    public void Add<TProp>(Func<T, TProp?> propertySelector, HashCalculatorBuilder<TProp> hashCalculatorBuilder)
        where TProp : struct
    {
        _propertyByteGetters.Add(
            new NullablePropertyGetter<T, TProp>(propertySelector, hashCalculatorBuilder.BuildByteGetter()));
    }

    public void Add(Func<T, string> propertySelector)
    {
        _propertyByteGetters.Add(new PropertyGetter<T, string>(propertySelector, new StringByteGetter(false)));
    }

    public void Add(Func<T, string> propertySelector, bool ignoreCase)
    {
        _propertyByteGetters.Add(new PropertyGetter<T, string>(propertySelector, new StringByteGetter(ignoreCase)));
    }

    /// <summary>
    /// The comparer's GetHashCode decides the bytes, so values it treats as equal hash the same.
    /// </summary>
    public void Add<TProp>(Func<T, TProp> propertySelector, IEqualityComparer<TProp> equalityComparer)
        where TProp : struct
    {
        _propertyByteGetters.Add(
            new PropertyGetter<T, TProp>(propertySelector, new DefaultByteGetter<TProp>(equalityComparer)));
    }

    public void Add<TProp>(Func<T, TProp> propertySelector, HashCalculatorBuilder<TProp> hashCalculatorBuilder)
        where TProp : class
    {
        _propertyByteGetters.Add(
            new PropertyGetter<T, TProp>(propertySelector, hashCalculatorBuilder.BuildByteGetter()));
    }

    public IStringHashCalculator<T> Build(HashAlgorithm hashAlgorithm)
    {
        return new HashCalculator<T>(hashAlgorithm, BuildByteGetter());
    }

    /// <summary>
    /// The builder's own list is handed over without copying, so Add calls after Build also change
    /// calculators already built.
    /// </summary>
    private IByteGetter<T> BuildByteGetter()
    {
        return new ObjectByteGetter<T>(_propertyByteGetters);
    }

    /// <summary>
    /// IEnumerable exists only to enable collection-initializer syntax; enumerating throws.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => throw new NotSupportedException();

    // ensure IL typeOf directives get eliminated through constant folding
    // [https://github.com/dotnet/runtime/blob/fed39c2dc567ca0fbe513d809cf3d579da8b79d0/src/coreclr/jit/hashbv.cpp#L611-L625]
    // if typeOf directives fail to be eliminated, IL trimmer cannot properly do its job
    // and will include all referenced types even if they are not being used
    private static IByteGetter<TProp> GetByteGetter<TProp>()
    {
        var t = typeof(TProp);

        if (t == typeof(Guid))
        {
            // The object cast is needed because GuidByteGetter cannot convert to
            // IByteGetter<TProp> directly; the type check above guarantees they match.
            return (IByteGetter<TProp>)(object) new GuidByteGetter();
        }
        if (t == typeof(DateTime))
        {
            return (IByteGetter<TProp>)(object) new DateTimeByteGetter();
        }
        if (t == typeof(ulong))
        {
            return (IByteGetter<TProp>)(object) new ULongByteGetter();
        }

        return new DefaultByteGetter<TProp>();
    }
}
