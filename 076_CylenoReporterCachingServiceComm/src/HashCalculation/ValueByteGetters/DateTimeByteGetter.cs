/*
 * Encodes a DateTime as 8 bytes of ToBinary, so equal ticks with different Kind give different
 * bytes.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.ValueByteGetters;

internal class DateTimeByteGetter : IByteGetter<DateTime>
{
    public IEnumerable<byte> GetBytes(DateTime obj)
    {
        return BitConverter.GetBytes(obj.ToBinary());
    }
}
