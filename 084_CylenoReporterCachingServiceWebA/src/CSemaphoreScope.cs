/*
 * Holds one slot of a SemaphoreSlim for as long as the scope lives. CreateInstanceAsync waits for
 * the slot, and Dispose gives it back once; CAsyncLock hands these scopes out from EnterAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public sealed class CSemaphoreScope : IDisposable
   {
      readonly SemaphoreSlim _semaphore;
      volatile bool _disposed;

      CSemaphoreScope(SemaphoreSlim semaphore)
      {
         _semaphore = semaphore;
      }

      public static async Task<CSemaphoreScope> CreateInstanceAsync(SemaphoreSlim semaphore, CancellationToken token)
      {
         var instance = new CSemaphoreScope(semaphore);

         // If the wait is cancelled, the exception escapes and the instance is never returned, so
         // nothing releases a slot that was never taken.
         await semaphore.WaitAsync(token);

         return instance;
      }

      public void Dispose()
      {
         // The flag stops a second Dispose from calling Release again, which would free an extra
         // slot.
         if (_disposed)
            return;

         _disposed = true;
         _semaphore.Release();
      }
   }
}
