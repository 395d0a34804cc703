/*
 * Declares a disposable cache keyed by object, with try-get lookup, set, and invalidation of the
 * whole cache.
 */
using System;

namespace Cyleno.Reporter.Shared.Interfaces.Cache
{
    public interface IDataSetCache : IDisposable
    {
        bool TryGetValue(
            object key,
            out object value);

        void Set(
            object key,
            object value);

        void InvalidateCache();
    }
}
