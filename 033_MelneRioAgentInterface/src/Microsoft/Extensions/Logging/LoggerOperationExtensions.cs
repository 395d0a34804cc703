using System;
using System.Diagnostics;
using System.Linq;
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
    /// logLevel: level of the start line and of a successful end line (default Information); writeFunctionLog:
    /// the lines carry the calling function's name; logStart: the start line is written; shortInfo: the end line
    /// leaves the message out (false: repeats it); name: the operation's name in place of the function's.
    /// </summary>
    public static LoggerOperation Operation(this ILogger logger, string? message = null, LogLevel? logLevel = null,
        bool writeFunctionLog = true, bool logStart = true, bool shortInfo = true, string? name = null,
        [CallerMemberName] string? caller = null)
    {
        return new LoggerOperation(logger, name ?? (writeFunctionLog ? caller : null), message, logLevel ?? LogLevel.Information, logStart, shortInfo);
    }

    public static void FunctionError(this ILogger logger, Exception ex, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Error, ex, "[" + caller + "]: " + ex.Message);
    }

    public static void FunctionWarning(this ILogger logger, string message, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Warning, null, "[" + caller + "]: " + message);
    }

    public static void FunctionError(this ILogger logger, string message, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Error, null, "[" + caller + "]: " + message);
    }

    public static void FunctionInfo(this ILogger logger, string? message = null, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Information, null, "[" + caller + "]: " + message);
    }

    public static void FunctionError(this ILogger logger, string message, Exception ex, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Error, ex, "[" + caller + "]: " + message + ": " + ex.Message);
    }

    public static void FunctionDebug(this ILogger logger, string message, [CallerMemberName] string? caller = null)
    {
        logger.WriteText(LogLevel.Debug, null, "[" + caller + "]: " + message);
    }

    /// <summary>
    /// Runs the action; an exception it throws is logged as the caller's error and goes no further.
    /// </summary>
    public static void Suppress(this ILogger logger, Action action, [CallerMemberName] string? caller = null)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            logger.FunctionError(ex, caller);
        }
    }

    public static void Information(this ILogger logger, string message)
    {
        logger.WriteText(LogLevel.Information, null, message);
    }

    /// <summary>
    /// Logs a message template with its arguments.
    /// </summary>
    public static void Information(this ILogger logger, string message, params object?[] args)
    {
        logger.LogInformation(message, args);
    }

    /// <summary>
    /// Logs a warning; details (e.g. an exception's full message) follow the message.
    /// </summary>
    public static void Warning(this ILogger logger, string message, string? details = null)
    {
        logger.WriteText(LogLevel.Warning, null, details == null ? message : message + " " + details);
    }

    /// <summary>
    /// Logs an error message without an exception (as 021's repositories call it).
    /// </summary>
    public static void Error(this ILogger logger, string message)
    {
        logger.WriteText(LogLevel.Error, null, message);
    }

    public static void Error(this ILogger logger, Exception ex, string message)
    {
        logger.WriteText(LogLevel.Error, ex, message);
    }

    /// <summary>
    /// Logs the exception as an error with its message as the text (as 052's LoopCollection calls it).
    /// </summary>
    public static void Error(this ILogger logger, Exception ex)
    {
        logger.WriteText(LogLevel.Error, ex, ex.Message);
    }

    /// <summary>
    /// Logs the exception as an error with its message as the text.
    /// </summary>
    public static void LogError(this ILogger logger, Exception ex)
    {
        logger.WriteText(LogLevel.Error, ex, ex.Message);
    }

    /// <summary>
    /// Same as Suppress (the agent host's name for it).
    /// </summary>
    public static void SuppressException(this ILogger logger, Action action, [CallerMemberName] string? caller = null)
    {
        logger.Suppress(action, caller);
    }

    /// <summary>
    /// Logs a message template with its arguments (the agent host's name for Information).
    /// </summary>
    public static void Info(this ILogger logger, string message, params object?[] args)
    {
        if (args.Length == 0)
            logger.WriteText(LogLevel.Information, null, message);
        else
            logger.LogInformation(message, args);
    }

    /// <summary>
    /// Logs a warning message template with its arguments.
    /// </summary>
    public static void Warning(this ILogger logger, string message, object? arg0, object? arg1, params object?[] args)
    {
        logger.LogWarning(message, new[] { arg0, arg1 }.Concat(args).ToArray());
    }

    public static void Warning(this ILogger logger, Exception ex, string message)
    {
        logger.WriteText(LogLevel.Warning, ex, message);
    }

    /// <summary>
    /// Logs an error message template with its arguments and the exception.
    /// </summary>
    public static void Error(this ILogger logger, Exception ex, string message, params object?[] args)
    {
        logger.LogError(ex, message, args);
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
    private readonly LogLevel _level;
    private readonly string? _endMessage;
    private string _resultText = string.Empty;
    private Exception? _error;
    private bool _failed;
    private bool _warned;
    private LogLevel? _resultLevel;
    private bool _disposed;

    public LoggerOperation(ILogger logger, string? name, string? message, LogLevel level = LogLevel.Information,
        bool logStart = true, bool shortInfo = true)
    {
        _logger = logger;
        _name = name;
        _level = level;
        _endMessage = shortInfo || string.IsNullOrWhiteSpace(message) ? null : message + " ";
        if (logStart)
            _logger.WriteText(level, null, string.IsNullOrWhiteSpace(message) ? $"-->{name}" : $"-->{name} {message}");
        _stopwatch = Stopwatch.StartNew();
    }

    /// <summary>
    /// The result set last, as the end line will carry it.
    /// </summary>
    public string ResultString => _resultText;

    /// <summary>
    /// Writes the start line, for an operation made with logStart false.
    /// </summary>
    public void LogStart(string? message = null)
    {
        _logger.WriteText(_level, null, string.IsNullOrWhiteSpace(message) ? $"-->{_name}" : $"-->{_name} {message}");
    }

    /// <summary>
    /// Lines written inside the operation, marked with its name.
    /// </summary>
    public void LogInformation(string text) => _logger.WriteText(LogLevel.Information, null, $"---{_name} {text}");

    public void LogWarning(string text) => _logger.WriteText(LogLevel.Warning, null, $"---{_name} {text}");

    public void LogError(string text) => _logger.WriteText(LogLevel.Error, null, $"---{_name} {text}");

    public void SetSuccessResult(string? text = null)
    {
        _failed = false;
        _warned = false;
        _error = null;
        _resultText = text ?? string.Empty;
    }

    public void SetErrorResult(Exception ex, string? text = null)
    {
        _failed = true;
        _warned = false;
        _error = ex;
        _resultText = text == null ? ex.Message : $"{text}. {ex.Message}";
    }

    public void SetErrorResult(string text)
    {
        _failed = true;
        _warned = false;
        _error = null;
        _resultText = text;
    }

    /// <summary>
    /// The operation went on despite a problem: its end line is logged as a warning.
    /// </summary>
    public void SetWarningResult(string text)
    {
        _failed = false;
        _warned = true;
        _error = null;
        _resultText = text;
    }

    /// <summary>
    /// The operation went on despite the exception: its end line is logged as a warning.
    /// </summary>
    public void SetWarningResult(Exception ex, string? text = null)
    {
        _failed = false;
        _warned = true;
        _error = ex;
        _resultText = text == null ? ex.Message : $"{text}. {ex.Message}";
    }

    /// <summary>
    /// The result in one call: with an exception it is an error result, else a success; level (when given) is
    /// the end line's level in place of the operation's.
    /// </summary>
    public void SetResult(Exception? ex, string? text, LogLevel? level = null)
    {
        if (ex != null)
            SetErrorResult(ex, text);
        else
            SetSuccessResult(text);
        _resultLevel = level;
    }

    public void Dispose()
    {
        if (_disposed)
            return;
        _disposed = true;
        _stopwatch.Stop();
        _logger.WriteText(_failed ? LogLevel.Error : _warned ? LogLevel.Warning : _resultLevel ?? _level, _error,
            $"<--{_name} (in {_stopwatch.Elapsed:g}) {_endMessage}{_resultText}");
    }
}
