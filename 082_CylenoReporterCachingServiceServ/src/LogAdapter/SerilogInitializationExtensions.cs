using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Serilog;
using Serilog.Events;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.LogAdapter;

public static class SerilogInitializationExtensions
{
    /// <summary>
    /// Adds a Serilog provider that writes the service log to Logs/CachingService.log beside the
    /// program, with the level, file size and file count set in "Logging:LogFiles". failLogger writes
    /// a start failure to that log.
    /// </summary>
    public static HostApplicationBuilder InitializeWithSerilog(this HostApplicationBuilder builder, IConfiguration configuration, out Action<Exception, string> failLogger)
    {
        var logFiles = configuration.GetSection("Logging").Get<LoggingConfiguration>()?.LogFiles ?? new LogFileConfiguration();
        var level = Enum.TryParse(logFiles.LogLevel, true, out LogEventLevel parsed) ? parsed : LogEventLevel.Information;

        var logger = new LoggerConfiguration()
            .MinimumLevel.Is(level)
            .WriteTo.File(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "CachingService.log"),
                fileSizeLimitBytes: logFiles.LogFileSizeLimitBytes ?? 10 * 1024 * 1024,
                rollOnFileSizeLimit: true,
                retainedFileCountLimit: logFiles.LogFilesCountLimit ?? 10)
            .CreateLogger();

        builder.Logging.AddSerilog(logger, dispose: true);
        failLogger = (exception, message) => logger.Fatal(exception, message);

        return builder;
    }
}
