using System.IO;
using Serilog.Events;
using Cyleno.StructuredLogging;

namespace MelneRio.TokenProvider;

internal static class LogInitializer
{
    /// <summary>
    /// Writes the provider's log ("TokenProvider") to its own rolling file in the temp folder, with the
    /// size and count limits of the settings; detailed logging lowers the level to Verbose.
    /// </summary>
    public static void InitLogger(TokenSettings config)
    {
        var level = config.DetailedLogging ? LogEventLevel.Verbose : LogEventLevel.Information;
        LogProvider.SetConfig(TokenProviderLoggerConstants.LoggerId, c => c.MinimumLevel.Is(level)
            .WriteTo.RollingFile(Path.Combine(Path.GetTempPath(), TokenProviderLoggerConstants.LoggerId + ".log"), level,
                config.LogFileSizeLimitBytes, config.LogFilesCountLimit, config.LogArchivesCountLimit));
    }
}
