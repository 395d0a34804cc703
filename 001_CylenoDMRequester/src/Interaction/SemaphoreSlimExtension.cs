/*
 * Extension that blocks until it acquires a SemaphoreSlim, then returns a handle whose disposal
 * releases it, so a using block holds the lock.
 */
using System;
using System.Threading;

namespace Cyleno.DM.Requester.Interaction;

internal static class SemaphoreSlimExtension
{
    public static IDisposable Disposable(this SemaphoreSlim semaphore)
    {
        // Waits synchronously before creating the handle; if Wait throws, no handle exists and
        // nothing is released.
        semaphore.Wait();
        return new Private.Disposable(semaphore);
    }
    private static class Private
    {
        public class Disposable(SemaphoreSlim semaphore) : IDisposable
        {
            private readonly SemaphoreSlim _Semaphore = semaphore;
            public void Dispose() { _Semaphore.Release(); }
        }
    }
}
