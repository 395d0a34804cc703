/*
 * Registers the file logger: AddFile hands the builder a HostLoggerProvider, which creates a
 * HostLogger for each category, all built with the same name.
 */
using Microsoft.Extensions.Logging;

namespace Cyleno.Setup.Extensions.Host.Log
{
    /// <summary>
    /// https://learn.microsoft.com/en-us/aspnet/core/fundamentals/logging/?view=aspnetcore-7.0
    /// Extensions methods
    /// </summary>
    static class HostLoggerExtensions
    {
        /// <summary>
        /// The string serves as a base file name, because HostLogger builds the full path itself
        /// under CommonApplicationData with a time stamp.
        /// </summary>
        public static ILoggingBuilder AddFile(this ILoggingBuilder builder, string logFilePath, LogLevel minLogLevel = LogLevel.Information)
        {
            return builder.AddProvider(CreateLoggerProvider(logFilePath, minLogLevel));
        }
        private static ILoggerProvider CreateLoggerProvider(string logFileBaseName, LogLevel minLogLevel)
        {
            return new HostLoggerProvider(logFileBaseName);
        }
    }
}
