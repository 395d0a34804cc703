using System;
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Serilog;
using Serilog.Events;
using SelvoVio;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;
using LogLevel = Microsoft.Extensions.Logging.LogLevel; // This is intended to adapt Serilog logging to ILogger<T>

namespace Cyleno.Reporter.Email.MailServiceUtilities;

/// <summary>
/// Adapter from Serilog to ILoggerFactory. It's needed to support logging in mail service library.
/// </summary>
internal class MailServiceLoggingProvider : ILoggerFactory
{
   private const string ContextNamePrefix = "Microsoft.";
   private readonly Serilog.ILogger _logger;

   public MailServiceLoggingProvider(Serilog.ILogger logger)
   {
      this._logger = logger;
   }

   public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
   {
      categoryName ??= string.Empty;

      // The prefix is matched ignoring case, so "microsoft.Foo" also becomes "Foo". A category
      // that is exactly the prefix becomes empty and falls back to the plain logger without a
      // source context.
      if (categoryName.StartsWith(ContextNamePrefix, StringComparison.InvariantCultureIgnoreCase))
         categoryName = categoryName[ContextNamePrefix.Length..];

      return new MsLoggerAdapter(categoryName.NotEmpty()
         ? this._logger.ForSourceContext(categoryName)
         : this._logger);
   }

   public void AddProvider(ILoggerProvider provider)
   {
      // Not supported. Ignore
   }

   public void Dispose()
   {
      // Nothing to do
   }

   private class MsLoggerAdapter : Microsoft.Extensions.Logging.ILogger
   {
      private readonly Serilog.ILogger _logger;

      public MsLoggerAdapter(Serilog.ILogger logger)
      {
         this._logger = logger;
      }

      public void Log<TState>(
         LogLevel logLevel,
         Microsoft.Extensions.Logging.EventId eventId,
         TState state,
         Exception? exception,
         Func<TState, Exception?, string>? formatter)
      {
         try
         {
            var serilogLevel = this.ConvertLevel(logLevel);
            // Falls back to the state's ToString when no formatter is given, and to "N/A" when
            // both are null, so a message is always written.
            var message = formatter?.Invoke(state, exception) ?? state?.ToString() ?? "N/A";

            switch (exception)
            {
               // Logging token lifetime and authorization exceptions without exception details
               case SecurityTokenInvalidLifetimeException:
               // These two exception types are written with the message only, so their exception
               // details and stack never reach the log; any other exception, or none, goes through
               // the default branch with the exception attached.
               case UnauthorizedException:
                  this._logger.Write(serilogLevel, message);
                  break;
               default:
                  this._logger.Write(serilogLevel, exception, message);
                  break;
            }

            // Runs after the real write; the DEBUG condition removes the call entirely from
            // release builds.
            this.WriteDebugLog(logLevel, eventId, state, exception, formatter);
         }
         catch (Exception ex)
         {
            // Trap exceptions from the logger and pop them into the log
            this._logger.Write(LogEventLevel.Error, ex, "Unable to write log message");
         }
      }

      public bool IsEnabled(LogLevel logLevel)
      {
         // Debug is admitted only while debugging or with detailed logging on; otherwise only
         // Information and above pass. Trace always passes, since it ranks below Debug in neither
         // check.
         if (DebugChecker.IsDebugging || CommonSettings.DetailedLogging)
            return logLevel >= LogLevel.Debug;

         // I know it's not an optimal way of doing this but it's OK unless
         // we use this component for the cases it wasn't originally designed for
         return logLevel > LogLevel.Debug;
      }

      [Conditional("DEBUG")]
      private void WriteDebugLog<TState>(LogLevel logLevel, Microsoft.Extensions.Logging.EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string>? formatter)
      {
         try
         {
            // Just to be able to inspect for deadlocks, etc.
            var message = formatter?.Invoke(state, exception) ?? state?.ToString();
         }
         catch (Exception)
         {
         }
      }

      private LogEventLevel ConvertLevel(LogLevel logLevel)
      {
         return logLevel switch
         {
            LogLevel.Critical => LogEventLevel.Fatal,
            LogLevel.Error => LogEventLevel.Error,
            LogLevel.Warning => LogEventLevel.Warning,
            LogLevel.Information => LogEventLevel.Information,
            LogLevel.Debug => LogEventLevel.Debug,
            LogLevel.Trace => LogEventLevel.Verbose,
            LogLevel.None => LogEventLevel.Debug,
            _ => LogEventLevel.Debug
         };
      }

      public IDisposable? BeginScope<TState>(TState state)
      {
         // Scopes are not supported; callers get null.
         return null;
      }
   }
}
