/*
 * Runs a plain or task-returning factory once, on first access, through Task.Factory.StartNew;
 * task results are unwrapped, and GetAwaiter makes the instance directly awaitable.
 */
using System;
using System.Threading.Tasks;

namespace MelneRio.Collector.Common.Concurrency
{
   using System.Runtime.CompilerServices;

   class AsyncLazy<T> : Lazy<Task<T>>
   {
      public AsyncLazy(Func<T> factory) : base(() =>
         Task.Factory.StartNew(factory))
      {
      }

      public AsyncLazy(Func<Task<T>> factory) : base(() =>
         Task.Factory.StartNew(factory).Unwrap())
      { 
      }

      public TaskAwaiter<T> GetAwaiter()
      { 
         return Value.GetAwaiter();
      }
   }
}
