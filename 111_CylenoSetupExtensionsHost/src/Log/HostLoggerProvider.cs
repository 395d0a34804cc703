using Microsoft.Extensions.Logging;


namespace Cyleno.Setup.Extensions.Host.Log
{
    /// <summary>
    /// https://learn.microsoft.com/en-us/aspnet/core/fundamentals/logging/?view=aspnetcore-7.0
    /// 2. File provider to handle log with type ILogger
    /// 2.2 Log provider
    /// </summary>
    /// 
    class HostLoggerProvider : ILoggerProvider
    {
        public HostLoggerProvider(string logName)
        {
            this._logName = logName;
        }
        /// <summary>
        /// Each category gets a new HostLogger, but all of them share one static file name and
        /// lock.
        /// </summary>
        public ILogger CreateLogger(string categoryName)
        {
            return new HostLogger(_logName);
        }

        public void Dispose()
        {
        }
        private string _logName;
    }
}
