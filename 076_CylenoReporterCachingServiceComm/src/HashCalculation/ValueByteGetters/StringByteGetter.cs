/*
 * Encodes a string as UTF-8 and gives nothing for null; with ignoreCase it upper-cases invariantly
 * first, so "abc" and "ABC" give identical bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation.ValueByteGetters;

internal class StringByteGetter : IByteGetter<string>
{
    private readonly bool _ignoreCase;

    public StringByteGetter(bool ignoreCase)
    {
        _ignoreCase = ignoreCase;
    }

    public IEnumerable<byte> GetBytes(string? obj)
    {
        if (obj == null)
        {
            return Enumerable.Empty<byte>();
        }

        if (_ignoreCase)
        {
            obj = obj.ToUpperInvariant();
        }

        return Encoding.UTF8.GetBytes(obj);
    }
}
