using System;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace MelneRio.Collector.Logging
{
   /// <summary>
   /// The collector's process-wide log: the engine's classes write through Instance to the logger the host gives
   /// the collector (Collector's constructor); until then nothing is written.
   /// </summary>
   public class CollectorLog
   {
      public static CollectorLog Instance { get; } = new();

      public ILogger Logger { get; set; } = NullLogger.Instance;

      public void Write(ELogEntry type, string message)
      {
         var level = type switch
         {
            ELogEntry.Error => LogLevel.Error,
            ELogEntry.Warning => LogLevel.Warning,
            ELogEntry.Debug => LogLevel.Debug,
            ELogEntry.Trace => LogLevel.Trace,
            ELogEntry.Silence => LogLevel.None,
            _ => LogLevel.Information,
         };
         Logger.Log(level, "{Message}", message);
      }

      public void WriteInfo(string message) => Write(ELogEntry.Info, message);

      public void WriteError(string message) => Write(ELogEntry.Error, message);
   }
}
