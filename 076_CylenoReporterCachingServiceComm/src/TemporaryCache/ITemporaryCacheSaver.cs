/*
 * Store that TemporaryCache loads at construction and writes leftovers to on Dispose.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.TemporaryCache;

public interface ITemporaryCacheSaver<T>
{
    IEnumerable<T> Load();

    void Save(IEnumerable<T> items);

    void Clear();
}
