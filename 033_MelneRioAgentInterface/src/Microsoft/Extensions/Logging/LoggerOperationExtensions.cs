using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace
namespace Microsoft.Extensions.Logging;

/// <summary>
/// Operation and function logging on Microsoft loggers, as the agent parts call it. Messages are written as they
/// are (not as message templates), so braces in them are kept.
/// </summary>
public static class LoggerOperationExtensions
{
    /// <summary>
    /// Logs "-->caller message" now and "&lt;--caller (in elapsed) result" when the operation is disposed.
    /// </summary>
    public static LoggerOperation Operation(this ILogger logger, string? message = null, [CallerMemberName] string? caller = null)
    {
        return new LoggerOperation(logger, caller, message);
    }

    public static void FunctionError(this ILogger logger, Exception ex, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Error, ex, "[" + caller + "]: " + ex.Message);
    }

    public static void Information(this ILogger logger, string message)
    {
        logger.WriteText(LogLevel.Information, null, message);
    }

    internal static void WriteText(this ILogger logger, LogLevel level, Exception? ex, string text)
    {
        logger.Log(level, default, text, ex, (state, _) => state);
    }
}

/// <summary>
/// One logged operation: its end line carries the elapsed time and the result set last (an error result is logged
/// as an error with its exception).
/// </summary>
public sealed class LoggerOperation : IDisposable
{
    private readonly ILogger _logger;
    private readonly string? _name;
    private readonly Stopwatch _stopwatch;
    private string _resultText = string.Empty;
    private Exception? _error;
    private bool _failed;
    private bool _disposed;

    public LoggerOperation(ILogger logger, string? name, string? message)
    {
        _logger = logger;
        _name = name;
        _logger.WriteText(LogLevel.Information, null, string.IsNullOrWhiteSpace(message) ? $"-->{name}" : $"-->{name} {message}");
        _stopwatch = Stopwatch.StartNew();
    }

    public void SetSuccessResult(string? text = null)
    {
        _failed = false;
        _error = null;
        _resultText = text ?? string.Empty;
    }

    public void SetErrorResult(Exception ex, string? text = null)
    {
        _failed = true;
        _error = ex;
        _resultText = text == null ? ex.Message : $"{text}. {ex.Message}";
    }

    public void Dispose()
    {
        if (_disposed)
            return;
        _disposed = true;
        _stopwatch.Stop();
        _logger.WriteText(_failed ? LogLevel.Error : LogLevel.Information, _error,
            $"<--{_name} (in {_stopwatch.Elapsed:g}) {_resultText}");
    }
}
