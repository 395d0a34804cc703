/*
 * Polls the product detector on a periodic timer, caches the latest result and raises
 * MonitoredProductsChanged when a poll returns a value not equal to the cached one. StartAsync
 * enables the timer; StopAsync disables it and drops the cache. GetInstalledProductsAsync answers
 * from the cache when one exists and otherwise queries the detector directly. The _disposed and
 * _isNotifying flags make a tick return without polling after disposal or while a notification is
 * running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.MsLoggerExtensions;

namespace MelneRio.Agent.Discovery;

public record ProductsMonitoringServiceOptions(TimeSpan PollingInterval);


public class ProductsMonitoringService : IProductsMonitoringService, IDisposable
{
    /// <summary>
    /// Reads CurrentValue on each access, so a change to CollectRuntimeInfo applies to the next
    /// poll.
    /// </summary>
    private ProductsMonitoringConfig Config => _options.CurrentValue.ProductsMonitoring;

    private readonly ILogger _logger;
    private readonly ICylenoProductsDetector _productsDetector;
    private readonly PeriodicTimerWrapper _timer;

    public event EventHandler<MonitoredProductsChangedEventArgs>? MonitoredProductsChanged;
    private bool _disposed;
    /// <summary>
    /// Set while event handlers run. A tick that starts in that window skips its poll instead of
    /// re-entering the handlers.
    /// </summary>
    private bool _isNotifying;
    private MonitoredProductsInfo? _current;
    private readonly IOptionsMonitor<OneAgentConfig> _options;

    public ProductsMonitoringService(IOptionsMonitor<OneAgentConfig> options,
                                     ICylenoProductsDetector productsDetector,
                                     ILogger<ProductsMonitoringService> logger)
    {
        _logger = logger;
        _productsDetector = productsDetector;
        _options = options;

        // The polling interval is read from config once, here, and handed to the timer that
        // StartAsync enables.
        _timer = new PeriodicTimerWrapper(UpdateCurrentState, Config.PollingInterval);
    }

    private async Task UpdateCurrentState(CancellationToken cancellationToken)
    {
        if (_disposed || _isNotifying)
        {
            return;
        }

        using MsLogOperation logOp = _logger.Operation(message: null, logLevel: LogLevel.Trace, writeFunctionLog: false);
        try
        {
            MonitoredProductsInfo productsInfo = await _productsDetector.GetInstalledProductsAsync(Config.CollectRuntimeInfo, cancellationToken);
            // If the first result counts as a change, handlers receive null as the previous value.
            bool isChanged = !productsInfo.Equals(_current);
            if (isChanged)
            {
                MonitoredProductsInfo? previousProductsInfo = _current;
                // The cache is updated before handlers run. A handler that throws still leaves the
                // new value cached, so the same change is not raised again on the next tick.
                _current = productsInfo;

                _isNotifying = true;
                try
                {
                    MonitoredProductsChanged?.Invoke(this, new MonitoredProductsChangedEventArgs(previousProductsInfo, productsInfo));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to notify on monitored products state change. " + ex.Message);
                    // Rethrown only to the outer catch, which logs it a second time and records it
                    // on the operation; UpdateCurrentState itself completes without throwing.
                    throw;
                }
                finally
                {
                    _isNotifying = false;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to update current state of installed products. " + ex.Message);
            logOp.SetErrorResult(ex);
        }
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        using var _ = _logger.Operation();

        _timer.Enable = true;
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        using var _ = _logger.Operation();

        _timer.Enable = false;
        // With the cache cleared, GetInstalledProductsAsync queries the detector live until a poll
        // refills it. It also lets the first poll after a restart raise the event again.
        _current = null;

        return Task.CompletedTask;
    }

    public Task<MonitoredProductsInfo> GetInstalledProductsAsync(CancellationToken cancellationToken)
    {
        // A live query result is returned but not stored in the cache.
        return _current is not null
            ? Task.FromResult(_current)
            : _productsDetector.GetInstalledProductsAsync(Config.CollectRuntimeInfo, cancellationToken);
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        // Set before the timer is disposed, so any tick that starts after this returns early and
        // later Start or Stop calls throw ObjectDisposedException.
        _disposed = true;
        _timer.Dispose();
    }
}
