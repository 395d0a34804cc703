/*
 * Adds logging setup to the host builder. The event source provider is limited to Error and
 * Critical, then Serilog is configured and returns failLogger for reporting startup failures.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventSource;
using Cyleno.Reporter.CachingService.LogAdapter;

namespace Cyleno.Reporter.CachingService.Service;

internal static class LoggerInitializerExtension
{
    internal static HostApplicationBuilder InitializeLogging(this HostApplicationBuilder builder, IConfiguration configuration, out Action<Exception, string> failLogger)
    {
        builder.Logging.AddFilter<EventSourceLoggerProvider>(static x => x is LogLevel.Error or LogLevel.Critical);
        builder.InitializeWithSerilog(configuration, out failLogger);

        return builder;
    }
}
