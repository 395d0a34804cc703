/*
 * Encodes the full 8-byte value in machine byte order instead of a 4-byte hash code.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.ValueByteGetters;

internal class ULongByteGetter : IByteGetter<ulong>
{
    public IEnumerable<byte> GetBytes(ulong obj)
    {
        return BitConverter.GetBytes(obj);
    }
}
