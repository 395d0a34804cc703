using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Cyleno.Reporter.CachingService.Logging;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Wrapper around <see cref="Mutex"/> class that handles opening with "Global\" prefix.
   /// Use it to avoid redundant boilerplate code in sub-services.
   /// Prefix is required by Mutex class in order to allow IPC synchronization.
   /// Mutexes with such prefix remain until machine reboot, so it's strongly recommended to release
   /// them after use.
   /// 
   /// Mutex instantiation has high cost, so it is recommended to create object only once for particular
   /// resource.
   /// </summary>
   public sealed class CMachineMutex : IDisposable
   {
      /// <summary>
      /// Null after Dispose, and after a constructor failure other than an abandoned mutex.
      /// </summary>
      Mutex _mutex;
      bool _disposed = false;

      public string MutexName { get; }

      /// <summary>
      /// Use this ctor only if object is guaranteed to be the only owner of the specified mutex.
      /// </summary>
      /// <param name="subSystem">Mutex SubSystem identifier</param>
      /// <param name="name">Mutex name</param>
      /// <param name="waitForRelease">If true the method will wait the timeout, if false it will immediately throw an exception.</param>
      /// <param name="waitSec">Timeout in seconds. Method will try 3 times to acquire the mutex for the specified time frame.</param>
      /// <exception cref="InvalidOperationException">If mutex is already occupied and waitForRelease == false.</exception>
      public CMachineMutex(string subSystem, string name, bool waitForRelease, int waitSec)
      {
         try
         {
            MutexName = name;
            this.Init(subSystem, name, waitForRelease, waitSec);

            Log.Message($"Mutex [{MutexName}] was acquired.");
         }
         catch(AbandonedMutexException)
         {
            Dispose();
            throw;
         }
         catch(Exception)
         {
            // Failures from Init here come before ownership is gained, so the handle is only
            // closed, not released.
            if(_mutex != null)
            {
               _mutex.Close();
               _mutex = null;
            }            
            throw;
         }  
      }

      private CMachineMutex(string name, Mutex mutex)
      {
         MutexName = name;
         _mutex = mutex;
      }
      /// <summary>
      /// Checks if mutex with particular name is already occupied, i.e. exist.
      /// </summary>
      /// <param name="subSystem">Mutex SubSystem identifier</param>
      /// <param name="name">Mutex name</param>
      /// <returns>True if mutex is occupied, otherwise, False.</returns>
      [DebuggerStepThrough]
      public static bool IsMutexExist(string subSystem, string name)
      {
         // Only checks existence. The handle is disposed at once and ownership is never taken.
         bool ret = TryOpenExisting(subSystem, name, out Mutex mutex);
         if(ret)
            mutex.Dispose();

         return ret;
      }

      /// <summary>
      /// Tries to release mutex right now.
      /// WARNING Lock mutex right before method invocation to prevent concurrency.
      /// Use with caution, only specific scenarios, e.g. immortal dead mutexes cleanup.
      /// </summary>
      /// <param name="subSystem">Mutex SubSystem identifier</param>
      /// <param name="name">Mutex</param>
      /// <returns>True if mutex exist, False if it does not exist.</returns>
      public static bool TryReleaseMutex(string subSystem, string name)
      {
         bool ret = TryOpenExisting(subSystem, name, out Mutex mutex);
         if(ret)
         {
            // ReleaseMutex succeeds only when the calling thread owns the mutex; otherwise it
            // throws ApplicationException.
            mutex.ReleaseMutex();
            mutex.Dispose();
         }

         return ret;
      }

      /// <summary>
      /// Tries opening existing global mutex.
      /// </summary>
      /// <param name="subSystem">Mutex SubSystem identifier</param>
      /// <param name="name">Name of Mutex - any string</param>
      /// <param name="mutex">Opened mutex</param>
      /// <returns>True if succeeded, otherwise false.</returns>
      static bool TryOpenExisting(string subSystem, string name, out Mutex mutex)
      {
         return Mutex.TryOpenExisting(FormatFullMutexNameForSubSystem(subSystem, name), out mutex);
      }

      /// <summary>
      /// Tries opening existing global mutex.
      /// </summary>
      /// <param name="subSystem">Mutex SubSystem identifier</param>
      /// <param name="name">Mutex name</param>
      /// <param name="mutex">Opened mutex</param>
      /// <returns>True if succeeded, otherwise false.</returns>
      public static bool TryOpenExisting(string subSystem, string name, out CMachineMutex mutex)
      {
         mutex = null;

         string fullName = FormatFullMutexNameForSubSystem(subSystem, name);

         Log.Message($"[MachineMutex] Trying to open existing mutex '{fullName}'.");

         if (!Mutex.TryOpenExisting(fullName, out Mutex osMutex))
         {
            Log.Message($"[MachineMutex] Mutex '{fullName}' was not found.");
            return false;
         }

         Log.Message($"[MachineMutex] Successfully found '{fullName}'.");
         // Wraps the opened handle without acquiring it, so call TryAcquire before relying on
         // ownership.
         mutex = new CMachineMutex(name, osMutex);

         return true;
      }

      private void Init(string subSystem, string name, bool waitForRelease, int waitSec)
      {
         string fullName = FormatFullMutexNameForSubSystem(subSystem, name);

         Log.Message($"[MachineMutex] Trying to create mutex '{fullName}'.");
         bool isMutexOwned;
         // With initiallyOwned true, ownership is granted at once only if this call created the
         // mutex; otherwise the call just opens it.
         _mutex = new Mutex(true, fullName, out isMutexOwned);

         if(isMutexOwned)
            return;

         if(waitForRelease == false)
            throw new InvalidOperationException("Mutex " + subSystem + name + " is already occupied.");

         bool ownerDone = false;

         // Up to three waits, so the total wait is up to 3 × waitSec. For example, waitSec 5 waits
         // up to 15 seconds.
         for(int i = 0; i < 3; ++i)
         {
            ownerDone = _mutex.WaitOne(waitSec * 1000, false);
            if(ownerDone == false)
               continue;

            break;
         }

         if(ownerDone == false)
            throw new Exception($"Failed to wait mutex {subSystem}{name}: timeout {waitSec} sec exceeded.");
      }

      public void Dispose()
      {
         if(_disposed)
            return;

         if(_mutex == null)
            return;

         // Release and close are attempted separately and their errors collected, so a failed
         // release still closes the handle. Errors are logged, not thrown.
         var exceptions = new List<Exception>();

         try
         {
            _mutex.ReleaseMutex();
            Log.Message($"Mutex [{MutexName}] was released.");
         }
         catch(Exception ex)
         {
            exceptions.Add(ex);
         }

         try
         {
            _mutex.Close();
         }
         catch(Exception ex)
         {
            exceptions.Add(ex);
         }
         finally
         {
            _mutex = null;
         }

         int i = 0;
         foreach(var ex in exceptions)
         {
            ++i;
            Log.Exception(ex, $"Failed to dispose mutex [{MutexName}]. Error {i} of {exceptions.Count}.");
         }

         // Reached only when a handle existed. When _mutex was already null, later calls still
         // return early on the null check.
         _disposed = true;
      }

      /// <summary>
      /// Tries to aquire mutex within specified seconds timeout and automatically recovers it when another
      /// process have died and left mutex unreleased.
      /// </summary>
      /// <param name="timeoutSec">Max timeout in seconds.</param>
      /// <returns>True if mutex was aquired, otherwise - false.</returns>
      [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity", Justification = "Mutex has no interprocess sync primitives available")]
      [DebuggerStepThrough]
      public bool TryAcquire(int timeoutSec)
      {
         try
         {
            bool hasMutex;

            // Zero polls once without blocking.
            if (timeoutSec == 0)
            {
               hasMutex = _mutex.WaitOne(0);
            }
            else
            {
               // Waits in slices of at most 10 seconds, so a 25-second timeout waits 10, then 10,
               // then 5. A negative timeout returns false without waiting.
               int windowSec = 10;

               while (timeoutSec > 0)
               {
                  int step = Math.Min(timeoutSec, windowSec);
                  if (_mutex.WaitOne(step * 1000))
                  {
                     return true;
                  }

                  timeoutSec -= step;
               }

               hasMutex = false;
            }

            return hasMutex;
         }
         catch(AbandonedMutexException)
         {
            // we do not care that we acquire abandoned mutex (that is released by dead process)
            return true;
         }
      }

      /// <summary>
      /// Releases mutex and logs any error instead of throwing it.
      /// </summary>
      public void ReleaseMutexSafe()
      {
         try
         {
            // After Dispose, _mutex is null, so the resulting exception is logged here rather than
            // thrown.
            _mutex.ReleaseMutex();
         }
         catch(Exception ex)
         {
            Log.Exception(ex);
         }
      }

      private static string FormatFullMutexNameForSubSystem(string subSystem, string name)
      {
         // "Global\" puts the name in the machine-wide namespace. Subsystem and name are joined
         // without a separator, so "ab" + "c" and "a" + "bc" name the same mutex.
         return "Global\\" + subSystem + name;
      }
   }
}
