using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Core.Utils;

using System.Threading;

/// <summary>
///     Represents a utility class responsible for handling global exceptions.
///     Intended for handling unobserved, unhandled exceptions.
/// </summary>
public static class GlobalExceptionHandler
{
    private static ILogger? _logger;
    private static int _registered;

    public static void SetLogger(ILogger logger) => _logger = logger;

    public static void Register(ILogger? logger = null)
    {
        // A new logger replaces the old one even when the handlers are already attached.
        if (logger != null)
            _logger = logger;
        // https://learn.microsoft.com/en-us/dotnet/api/system.appdomain.unhandledexception#remarks
        // There is no parent AppDomain in .NET Core so not-terminating 'warning' might be overrated
        // https://learn.microsoft.com/en-us/dotnet/api/system.threading.tasks.taskscheduler.unobservedtaskexception?view=net-6.0#remarks
        // Since .NET Framework 4.5 unobserved exceptions, by default, will not terminate the process
        if (Interlocked.CompareExchange(ref _registered, 1, 0) != 0)
            return;

        // The compare-exchange above makes repeated Register calls attach each handler only once.
        AppDomain.CurrentDomain.UnhandledException += OnExceptionHandler;
        TaskScheduler.UnobservedTaskException += OnTaskExceptionHandler;
    }

    /// <summary>
    ///     Handles unhandled exceptions within the application domain.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="args">The event data.</param>
    private static void OnExceptionHandler(object? sender, UnhandledExceptionEventArgs args)
    {
        // ExceptionObject need not be an Exception; then exception is null and the message parts
        // are empty.
        var exception = args.ExceptionObject as Exception;
        // A single wrapped exception is unwrapped so the log names the real type.
        if (exception is AggregateException aggregateException &&
            aggregateException.InnerExceptions?.Count == 1)
            exception = aggregateException.InnerException;

        var exceptionMessage = $"Unhandled {exception?.GetType().Name}: {exception?.GetFullMessage()}";
        // Console output still appears when no logger has been set.
        Console.WriteLine(exceptionMessage);
        _logger?.LogCritical(exception, exceptionMessage);

        // Loggers are disposed only when the process is ending; otherwise later logging still uses
        // them.
        if (args.IsTerminating)
        {
            // Dispose all loggers
            Cyleno.StructuredLogging.LogProvider.DisposeAll();
        }
    }

    /// <summary>
    ///     Handles unobserved task exceptions within the application domain.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="args">The event data.</param>
    private static void OnTaskExceptionHandler(object? sender, UnobservedTaskExceptionEventArgs args)
    {
        Exception? exception = args.Exception;
        if (exception is AggregateException aggregateException &&
            aggregateException.InnerExceptions?.Count == 1)
            exception = aggregateException.InnerException;

        var exceptionMessage = $"Unobserved task {exception?.GetType().Name}: {exception?.GetFullMessage()}";
        Console.WriteLine(exceptionMessage);
        _logger?.LogCritical(exception, exceptionMessage);
        // Marks the exception as handled so it is not escalated further.
        args.SetObserved();
    }
}
