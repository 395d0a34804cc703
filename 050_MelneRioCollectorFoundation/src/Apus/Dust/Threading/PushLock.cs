/*
 * A reader-writer lock built from two one-slot semaphores. _Write is held either by one writer or
 * collectively by all readers, and _Read serialises updates to the reader count. The first reader
 * to arrive takes _Write and the last to leave releases it, so while any reader is inside, new
 * readers join without waiting and writers block until the count returns to zero. Each Begin call
 * must be paired with the matching End call, because the lock does not record which caller holds
 * it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust.Threading;

public class PushLock : IDisposable
{
    private readonly SemaphoreSlim _Read = new SemaphoreSlim(1, 1);
    private readonly SemaphoreSlim _Write = new SemaphoreSlim(1, 1);

    private int _Readers;
    private bool _Disposed;

    public PushLock() { }

    public void BeginRead()
    {
        _Read.Wait();
        // Holding _Read while waiting for _Write makes later readers queue behind the first one
        // until the writer leaves, so none of them proceeds before _Write is actually held.
        if (Interlocked.Increment(ref _Readers) == 1)
        {
            _Write.Wait();
        }
        _Read.Release();
    }

    public void BeginRead(CancellationToken cancellation)
    {
        _Read.Wait(cancellation);
        try
        {
            if (Interlocked.Increment(ref _Readers) == 1)
            {
                try
                {
                    _Write.Wait(cancellation);
                }
                catch
                {
                    // Undoing the increment on cancellation puts the count back to zero, so the
                    // next reader tries for _Write again instead of assuming it is held.
                    Interlocked.Decrement(ref _Readers);
                    throw;
                }
            }
        }
        finally
        {
            _Read.Release();
        }
    }

    public async Task BeginReadAsync()
    {
        await _Read.WaitAsync();
        if (Interlocked.Increment(ref _Readers) == 1)
        {
            await _Write.WaitAsync();
        }
        _Read.Release();
    }

    public async Task BeginReadAsync(CancellationToken cancellation)
    {
        await _Read.WaitAsync(cancellation);
        try
        {
            if (Interlocked.Increment(ref _Readers) == 1)
            {
                try
                {
                    await _Write.WaitAsync(cancellation);
                }
                catch
                {
                    Interlocked.Decrement(ref _Readers);
                    throw;
                }
            }
        }
        finally
        {
            _Read.Release();
        }
    }

    public void EndRead()
    {
        _Read.Wait();
        if (Interlocked.Decrement(ref _Readers) == 0)
        {
            _Write.Release();
        }
        _Read.Release();
    }

    public void EndRead(CancellationToken cancellation)
    {
        // If the token is already cancelled, this throws before the count changes, and the read
        // hold stays in place.
        _Read.Wait(cancellation);
        if (Interlocked.Decrement(ref _Readers) == 0)
        {
            _Write.Release();
        }
        _Read.Release();
    }

    public async Task EndReadAsync()
    {
        await _Read.WaitAsync();
        if (Interlocked.Decrement(ref _Readers) == 0)
        {
            _Write.Release();
        }
        _Read.Release();
    }

    public async Task EndReadAsync(CancellationToken cancellation)
    {
        await _Read.WaitAsync(cancellation);
        if (Interlocked.Decrement(ref _Readers) == 0)
        {
            _Write.Release();
        }
        _Read.Release();
    }

    public void BeginWrite()
    {
        _Write.Wait();
    }

    public void BeginWrite(CancellationToken cancellation)
    {
        _Write.Wait(cancellation);
    }

    public Task BeginWriteAsync()
    {
        return _Write.WaitAsync();
    }

    public Task BeginWriteAsync(
        CancellationToken cancellation)
    {
        return _Write.WaitAsync(cancellation);
    }

    public void EndWrite()
    {
        _Write.Release();
    }

    protected virtual void Dispose(bool disposing)
    {
        if (false == _Disposed)
        {
            if (disposing)
            {
                _Read.Dispose();
                _Write.Dispose();
            }

            _Disposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
