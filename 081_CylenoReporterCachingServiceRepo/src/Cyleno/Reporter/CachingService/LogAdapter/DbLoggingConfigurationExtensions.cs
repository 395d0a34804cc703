using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.LogAdapter;

public static class DbLoggingConfigurationExtensions
{
    /// <summary>
    /// True when the log level configured for EF Core ("Logging:LogLevel:Microsoft.EntityFrameworkCore") is
    /// Debug or Trace.
    /// </summary>
    public static bool IsDbDebugLoggingEnabled(this IConfiguration configuration) =>
        configuration.GetValue<LogLevel?>("Logging:LogLevel:Microsoft.EntityFrameworkCore") is LogLevel.Trace or LogLevel.Debug;
}
