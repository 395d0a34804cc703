/*
 * Encodes a Guid as its 16 raw bytes, so distinct GUIDs always give distinct bytes.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.ValueByteGetters;

internal class GuidByteGetter : IByteGetter<Guid>
{
    public IEnumerable<byte> GetBytes(Guid obj)
    {
        return obj.ToByteArray();
    }
}
