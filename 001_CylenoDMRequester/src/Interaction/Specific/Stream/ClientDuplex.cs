/*
 * Client side of the stream duplex: it asks the provider for a fresh stream whenever the caller
 * reports that its current stream has failed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Interaction.Specific.Stream;

internal class ClientDuplex(IStreamProvider streamProvider, ILogger logger) : StreamDuplex(streamProvider, logger)
{
    public override async Task Connect(CancellationToken cancellation = default)
    {
        await _streamGuard.WaitAsync(cancellation);
        try
        {
            // Connecting twice keeps the existing stream.
            if (_currentStream == null)
            {
                _currentStream = await _streamProvider.GetStreamAsync(cancellation);
            }
        }
        finally
        {
            _streamGuard.Release();
        }
    }

    protected override async Task<System.IO.Stream> GetCurrentStream(System.IO.Stream brokenStream, CancellationToken cancellation)
    {
        await _streamGuard.WaitAsync(cancellation);
        try
        {
            if (_currentStream == null)
            {
                // Reads and writes fail until Connect has run, and again after Reset clears the
                // stream.
                throw new InvalidOperationException("Stream is not connected");
            }
            // A stream is replaced only if the caller's failed stream is still the current one. A
            // caller passing null, or a stream another caller has already replaced, just gets the
            // current stream.
            if (_currentStream == brokenStream)
            {
                try
                {
                    // Disposal errors on an already broken stream are ignored so that reconnection
                    // goes ahead.
                    await _currentStream.DisposeAsync();
                }
                catch
                {
                }
                _currentStream = await _streamProvider.GetStreamAsync(cancellation);

            }
            return _currentStream;
        }
        finally
        {
            _streamGuard.Release();
        }
    }
}
