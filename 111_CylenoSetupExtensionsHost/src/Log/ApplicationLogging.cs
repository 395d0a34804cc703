using Microsoft.Extensions.Logging;

namespace Cyleno.Setup.Extensions.Host.Log
{
    /// <summary>
    /// https://learn.microsoft.com/en-us/aspnet/core/fundamentals/logging/?view=aspnetcore-7.0
    /// Creating a static logger factory
    /// </summary>
    class ApplicationLogging
    {
        /// <summary>
        /// Must be set before any class with a static _logger is first used. Otherwise its logger
        /// stays null for the life of the process.
        /// </summary>
        public static ILoggerFactory? LoggerFactory { get; set; }
    }
}
