/*
 * Writes log entries by appending text to one file that every HostLogger instance shares. The
 * first constructor call fixes two static values: the access token of the current Windows identity
 * and the log path under CommonApplicationData. Later instances reuse both values, whatever name
 * they are given. Log runs under impersonation of that token and serializes writes with a static
 * lock. Each entry becomes one line, followed by the exception type, message and stack when an
 * exception is given, and the same again for one level of inner exception.
 */
using System;
using System.Diagnostics;
using System.IO;

using Microsoft.Extensions.Logging;
using System.Globalization;
using Cyleno.Setup.Extensions.Host.Log;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

namespace Cyleno.Setup.Extensions.Host.Log
{
    /// <summary>
    /// https://learn.microsoft.com/en-us/aspnet/core/fundamentals/logging/?view=aspnetcore-7.0
    /// 2. File provider to handle log with type ILogger
    /// 2.1 Logger
    /// </summary>
    class HostLogger : ILogger
    {
        private static string _logName = string.Empty;
        private static readonly object _lock = new object();

        /// <summary>
        /// Captured once, so every later write runs as the identity that created the first logger,
        /// even if a different thread or identity calls Log.
        /// </summary>
        private static SafeAccessTokenHandle _safeAccessTokenHandle = null;

        public HostLogger(string logName)
        {
            if (_safeAccessTokenHandle == null)
            {
                _safeAccessTokenHandle = WindowsIdentity.GetCurrent().AccessToken;
            }

            // Only the first logName takes effect; the file name joins that name with the current
            // time, formatted as date, then minute, then hour.
            if (_logName.Length == 0)
            {
                // Temp dir since we copied msi to it and create log file there.
                _logName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create), @"Cyleno\Setup\Temp" + "\\" + logName + "_" + System.DateTime.Now.ToString("yyyy-MM-dd-mm-HH") + ".log");
            }
            string? directoryPath;

            // Check if the directory already exist
            FileInfo fi = new FileInfo(_logName);
            directoryPath = fi.DirectoryName;

            // A path with no directory part can't be created, so construction fails here instead
            // of on the first write.
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new InvalidOperationException("Directory name for log file is null.");
            }

            // A file that already exists under the directory's name would make
            // Directory.CreateDirectory fail, so this case is reported with a clearer message.
            if (File.Exists(directoryPath))
            {
                throw new InvalidOperationException($"The object {directoryPath} already exist.");
            }

            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return null!;
        }

        /// <summary>
        /// All levels count as enabled, so the level is only written as a prefix and never used to
        /// drop an entry.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // Impersonation wraps both the lock and the file append, so the file is opened with
            // the saved token's rights.
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                // With no formatter there is no message text, so nothing is written at all.
                if (formatter != null)
                {
                    // Holding the static lock keeps entries from concurrent callers from
                    // interleaving inside the shared file.
                    lock (_lock)
                    {
                        var nl = Environment.NewLine;
                        string stack = "";

                        if (exception != null)
                        {
                            stack = nl + exception.GetType()?.ToString() + ": " + exception.Message + nl + exception.StackTrace + nl;
                            File.AppendAllText(_logName, logLevel.ToString() + ": " + System.DateTime.Now.ToString(CultureInfo.InvariantCulture) + " " + formatter(state, exception) + nl + stack);

                            if (exception.InnerException != null)
                            {
                                stack = nl + exception.InnerException.GetType()?.ToString() + ": " + exception.InnerException.Message + nl + exception.InnerException.StackTrace + nl;
                                // The inner exception becomes a second entry, and the formatter is
                                // given the inner exception rather than the outer one. Deeper
                                // inner exceptions are not written.
                                File.AppendAllText(_logName, logLevel.ToString() + ": " + System.DateTime.Now.ToString(CultureInfo.InvariantCulture) + " " + formatter(state, exception.InnerException) + nl + stack);
                            }
                            // This return stops the plain entry below from being written again for
                            // an entry that has an exception.
                            return;
                        }

                        // In this path stack is still empty, so the entry is just the level, the
                        // invariant-culture time and the formatted message.
                        File.AppendAllText(_logName, logLevel.ToString() + ": " + System.DateTime.Now.ToString(CultureInfo.InvariantCulture) + " " + formatter(state, exception) + nl + stack);
                    }
                }

            });

        }
    }
}
