/*
 * Static logging facade over a settable Microsoft.Extensions.Logging ILogger. Every method does
 * nothing while LoggerInstance is null. Messages are passed as message templates, so placeholders
 * such as {0} are filled in order from args.
 */
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Logging
{
   public class Log
   {
      public static ILogger LoggerInstance { get; set; }

      public static void Exception(System.Exception exception)
      {
         // The logger is read once into a local, so a concurrent change of LoggerInstance to null
         // between the check and the call cannot cause a NullReferenceException.
         var logger = LoggerInstance;
         // The message is empty, so only the exception itself is recorded.
         logger?.LogError(exception, string.Empty);
      }

      public static void Message(string message, params string[] args)
      {
         var logger = LoggerInstance;
         logger?.LogInformation(message, args);
      }

      /// <summary>
      /// The levels argument is ignored; this overload always logs at Information.
      /// </summary>
      public static void Message(LogLevels levels, string message)
      {
         var logger = LoggerInstance;
         logger?.LogInformation(message);
      }

      /// <summary>
      /// The levels argument is ignored here as well; the entry is logged at Information.
      /// </summary>
      public static void Message(LogLevels levels, string message, params string[] args)
      {
         var logger = LoggerInstance;
         logger?.LogInformation(message, args);
      }

      public static void Warning(string message, params string[] args)
      {
         var logger = LoggerInstance;
         logger?.LogWarning(message, args);
      }

      /// <summary>
      /// The levels argument is dropped; the entry is logged at Warning.
      /// </summary>
      public static void Warning(LogLevels levels, string message, params string[] args)
      {
         Warning(message, args);
      }

      public static void Error(string message, params string[] args)
      {
         var logger = LoggerInstance;
         logger?.LogError(message, args);
      }

      /// <summary>
      /// The levels argument is dropped; the entry is logged at Error.
      /// </summary>
      public static void Error(LogLevels levels, string message, params string[] args)
      {
         Error(message, args);
      }

      public static void Exception(System.Exception exception, string message, params string[] args)
      {
         var logger = LoggerInstance;
         logger?.LogError(exception, message, args);
      }
   }
}
