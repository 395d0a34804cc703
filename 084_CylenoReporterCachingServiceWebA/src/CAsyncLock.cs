using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   using SemaphoreScope = CSemaphoreScope;

   /// <summary>
   /// In-process async lock object for protecting code execution to the only one thread.
   /// </summary>
   public sealed class CAsyncLock : IDisposable
   {
      bool _disposed;
      /// <summary>
      /// Initial and maximum count are both one, so there is at most one holder. The scope from
      /// EnterAsync must be disposed to let the next caller in.
      /// </summary>
      readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

      /// <summary>
      /// Inits lock.
      /// </summary>
      public CAsyncLock() { }

      /// <summary>
      /// Locks code execution by semaphore.
      /// </summary>
      /// <param name="cancellationToken">Token for cancelling operation.</param>
      /// <returns>Task with semaphore scope result.</returns>
      public async Task<IDisposable> EnterAsync(CancellationToken cancellationToken = default)
      {
         return await SemaphoreScope.CreateInstanceAsync(_semaphore, cancellationToken);
      }

      /// <summary>
      /// Disposes all async lock resources.
      /// </summary>
      public void Dispose()
      {
         // A second Dispose returns early, so the semaphore is disposed only once.
         if (_disposed)
            return;

         _disposed = true;
         _semaphore.Dispose();
      }
   }
}
