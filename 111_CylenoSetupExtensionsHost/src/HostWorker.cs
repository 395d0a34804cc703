/*
 * Runs as a background worker of the host. It opens the client with the ports and entropy that
 * Program read from the pipe, then checks once a second and stops the application once neither of
 * two named global mutexes exists. Every exit path, whether cancellation, an error or a normal
 * stop, shuts the client down and stops the host.
 */
using Grpc.Net.Client;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Cyleno.Setup.Extensions.Host;
using Cyleno.Setup.Extensions.Host.Log;

namespace Cyleno.Setup.Extensions.Host;

internal sealed class HostWorker : BackgroundService
{
    private readonly ILogger<HostWorker> _logger;
    private readonly IHostApplicationLifetime _hostApplicationLifetime;

    public HostWorker(ILogger<HostWorker> logger, IHostApplicationLifetime hostApplicationLifetime)
    {
        // Takes its logger from the factory that Program stores before starting the host; if that
        // factory is null, the worker logs nothing.
        _logger = ApplicationLogging.LoggerFactory?.CreateLogger<HostWorker>();
        _hostApplicationLifetime = hostApplicationLifetime;
    }

    private bool IsMutexExist(string name)
    {
        // True only if a mutex with this name already exists; the out handle is discarded, so
        // nothing is created or held.
        return Mutex.TryOpenExisting(name, out _);
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        VmCallbackImpl.VmSetupExtensionsHost client = null;

        try
        {
            _logger?.LogInformation(@"Starting extensions host...");
            _logger?.LogInformation(@"This is " + (Environment.Is64BitProcess ? @"64-" : @"32-") + @" bit process.");

            client = new(
                _hostApplicationLifetime,
                Program._connectionMessage.hostPort,
                Program._connectionMessage.callbackPort,
                Program._connectionMessage.entropy);

            while (!stoppingToken.IsCancellationRequested)
            {
                // The host keeps running while at least one mutex exists; with both gone it asks
                // the lifetime to stop, which cancels stoppingToken and ends the loop through the
                // delay's TaskCanceledException.
                if (!IsMutexExist(@"Global\_MSIExecute") &&
                    !IsMutexExist(@"Global\_CylenoSetupFunctionExecute"))
                {
                    _hostApplicationLifetime.StopApplication();
                }
                await Task.Delay(1000, stoppingToken);
            }
        }
        catch (TaskCanceledException)
        {
            _logger?.LogInformation("The worker task was canceled.");
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, @"An exception occurred.");
            if (ex.InnerException is not null)
            {
                _logger?.LogError(ex.InnerException, @"An exception occurred.");
            }
        }
        finally
        {
            _logger?.LogInformation(@"Stopping extensions host...");
            client?.Shutdown();
            _logger?.LogInformation(@"Host stopped.");
            // Stopping here as well means an exception that ends the loop also ends the host.
            _hostApplicationLifetime.StopApplication();
        }
    }
}
