/*
 * Times an operation between construction and Dispose. It logs a start line when created and,
 * unless Error was called, a finish line with the elapsed time on Dispose. It is meant for a using
 * block.
 */
using System;
using System.Diagnostics;

namespace MelneRio.DataProvider.Api
{
   public class TimerLog : IDisposable
   {
      readonly IBaseLogger _log;
      readonly string _message;
      bool _logged = false;

      private readonly Stopwatch _timer = new Stopwatch();

      public TimerLog(string message, IBaseLogger log)
      {
         // A null logger falls back to SilentLogger, so later calls never need null checks.
         _log = log ?? SilentLogger.Instance;
         _message = message;
         _timer.Start();
         _log.Info("Operation: {" + message + "} started");
      }

      /// <summary>
      /// After this call, Dispose writes no finish line and leaves the stopwatch running.
      /// </summary>
      public void Error(Exception ex, String message)
      {
         _logged = true;
         _log.Error(ex, message);
      }

      public TimeSpan Elapsed
      {
         get { return _timer.Elapsed; }
      }

      public void Dispose()
      {
         if (!_logged)
         {
            _timer.Stop();
            // Example line: "Operation: {Load} finished. Performed in 00:00:01.2500000." using
            // TimeSpan's default format.
            _log.Info("Operation: {" + _message + "} finished. Performed in " + Elapsed + ".");
         }
      }
   }
}
