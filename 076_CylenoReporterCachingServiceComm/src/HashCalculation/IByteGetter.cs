/*
 * Turns one value into the bytes fed to the hash; contravariant in T.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation;

internal interface IByteGetter<in T>
{
    IEnumerable<byte> GetBytes(T obj);
}
