/*
 * Declares a disposable object-keyed cache with the same try-get, set and invalidate members as
 * IDataSetCache.
 */
using System;

namespace Cyleno.Reporter.Shared.Interfaces.Cache
{
    public interface IDataSourceCache : IDisposable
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
