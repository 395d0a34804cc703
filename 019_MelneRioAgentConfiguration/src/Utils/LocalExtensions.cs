/*
 * Compares the contents of two streams by reading both, from their current positions, in parallel
 * 4096-byte chunks.
 */
using System;
using System.Buffers;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Configuration.Utils;

internal static class LocalExtensions
{
    public static async Task<bool> EqualsToAsync(this Stream stream1, Stream stream2, CancellationToken cancel = default)
    {
        // The same instance compares equal without any reading.
        if (stream1 == stream2) return true;
        
        var buffer1 = new byte[4096];
        var buffer2 = new byte[4096];
        
        while (true)
        {
            var bytesRead1 = await stream1.ReadAsync(buffer1, cancel);
            var bytesRead2 = await stream2.ReadAsync(buffer2, cancel);

            if (bytesRead1 != bytesRead2) 
                return false;

            if (!buffer1.AsSpan(0, bytesRead1).SequenceEqual(buffer2.AsSpan(0, bytesRead2)))
                return false;

            // Both reads returned zero together, so both streams ended after equal data; a stream
            // that ends first shows up as a count mismatch above.
            if (bytesRead1 == 0) 
                return true;
        }
    }
}
