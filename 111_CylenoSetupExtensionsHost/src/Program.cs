/*
 * Entry point that takes one pipe name argument, connects to that local named pipe, reads one
 * fixed-size ConnectionMessage and then runs a generic host with HostWorker. The message is kept
 * in a static field so the worker can read it, and the logger factory is published to
 * ApplicationLogging after the host is built. The return value is the exit code: zero once the
 * host run ends, otherwise the HResult of the exception or of its inner exception.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Runtime.InteropServices;
using System.IO.Pipes;
using Cyleno.Setup.Extensions.Host.Log;

namespace Cyleno.Setup.Extensions.Host
{
    internal class Program
    {
        private static readonly CancellationTokenSource _tokenSource = new();
        /// <summary>
        /// Filled once from the pipe before the host is built; HostWorker reads its ports and
        /// entropy from it.
        /// </summary>
        internal static ConnectionMessage _connectionMessage;

        public static int Main(string[] args)
        {
            int error = -1;

            IHost host = null;
            ILogger<Program> logger = null;

            try
            {
                if (args.Length != 1)
                {
                    throw new ArgumentException(@"Failed to find synchronization object name in specified parameters.");
                }

                string id = args[0];
                using (NamedPipeClientStream callbackPipe = new(@".", id, PipeDirection.InOut, PipeOptions.WriteThrough))
                {
                    try
                    {
                        // Waits up to five minutes for the server side; a timeout exception
                        // becomes the exit code.
                        callbackPipe.Connect(new TimeSpan(0, 5, 0));
                        // The buffer is sized to the struct's unmanaged layout, and ReadExactly
                        // throws if the pipe ends before that many bytes arrive.
                        var buffer = new byte[Marshal.SizeOf(typeof(ConnectionMessage))];
                        callbackPipe.ReadExactly(buffer, 0, buffer.Length);
                        // Pinning keeps the buffer from moving while PtrToStructure reads from its
                        // address; the handle is freed even if marshaling throws.
                        var gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);

                        try
                        {
                            _connectionMessage = Marshal.PtrToStructure<ConnectionMessage>(gch.AddrOfPinnedObject());
                        }
                        finally
                        {
                            gch.Free();
                        }
                    }
                    finally
                    {
                        callbackPipe.Close();
                    }

                    HostApplicationBuilder builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder();

                    builder.Services.Configure<ConsoleLifetimeOptions>(options =>
                    {
                        options.SuppressStatusMessages = true;
                    });

                    builder.Logging.ClearProviders();
                    builder.Logging.AddDebug();
                    builder.Logging.AddFile(@"Cyleno.Setup.Extensions.Host", LogLevel.Information);

                    logger = host?.Services.GetRequiredService<ILogger<Program>>();
                    builder.Environment.ApplicationName = @"Cyleno.Setup.Extensions.Host";

                    logger?.LogInformation("Starting...");

                    builder.Services.AddHostedService<HostWorker>();

                    host = builder.Build();

                    // Set after Build but before Run: hosted services are created when the host
                    // starts, so HostWorker finds the factory.
                    ApplicationLogging.LoggerFactory = host.Services.GetRequiredService<ILoggerFactory>();

                    host?.Run();

                    host?.StopAsync(_tokenSource.Token);

                    error = 0;
                }
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, @"An exception occurred.");
                // Example: with no arguments, the ArgumentException above gives exit code
                // -2147024809 (0x80070057); an inner exception's HResult takes precedence.
                error = ex.HResult;
                if (ex.InnerException is not null)
                {
                    error = ex.InnerException.HResult;
                }
            }

            logger?.LogInformation("Closing application with exit code: {ret}.", error);

            return error;
        }

        internal static void Cancel()
        {
            _tokenSource.Cancel();
        }
    }
}
