using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Foundation.Apus.Local.Log;
/// <summary>
/// Static holder for logger settings; every value starts null and must be assigned before
/// ThrowIfUninitialized or IsInitialized report success.
/// </summary>
public static class LogSettingsManager
{
    /// <summary>
    /// Gets or sets the base directory where log files are stored.
    /// </summary>
    public static string? BasePath { get; set; } = null;

    /// <summary>
    /// Gets or sets the maximum logging level.
    /// </summary>
    public static LogLevel? Level { get; set; } = null;

    /// <summary>
    /// Gets or sets the maximum allowed size of a single log file in bytes.
    /// </summary>
    public static long? FileSizeLimitBytes { get; set; } = null;

    /// <summary>
    /// Gets or sets the maximum number of log files to keep per day.
    /// </summary>
    public static int? FilesCountLimit { get; set; } = null;

    /// <summary>
    /// Gets or sets the maximum number of archived log files to retain.
    /// </summary>
    public static int? ArchivesCountLimit { get; set; } = null;

    /// <summary>
    /// Throws <see cref="InvalidOperationException"/> if the logger is not properly initialized.
    /// </summary>
    public static void ThrowIfUninitialized()
    {
        // Reuses the same ordered checks as IsInitialized, so both always agree on what counts as
        // configured.
        string? error = GetInitializationError();
        if (error != null)
            throw new InvalidOperationException(error);
    }

    /// <summary>
    /// Checks whether the logger is properly initialized.
    /// </summary>
    public static bool IsInitialized() => GetInitializationError() == null;

    /// <summary>
    /// Returns an error message if any required parameter is missing, or null if all parameters are set.
    /// </summary>
    private static string? GetInitializationError()
    {
        // Checks run in a fixed order and only the first missing setting is reported, so fixing
        // one may reveal the next.
        if (BasePath == null) return "Logger is not configured. Base directory is not set.";
        // Only presence is checked; zero or negative limits and an empty base path pass as
        // configured.
        if (!Level.HasValue) return "Logger is not configured. Log level is not set.";
        if (!FileSizeLimitBytes.HasValue) return "Logger is not configured. File size limit is not set.";
        if (!FilesCountLimit.HasValue)    return "Logger is not configured. Files count limit is not set.";
        if (!ArchivesCountLimit.HasValue)  return "Logger is not configured. Archives count limit is not set.";
        // Null here means every required setting has a value.
        return null;
    }
}
