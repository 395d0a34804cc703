/*
 * Contract for a service that can be started and stopped, returns the installed
 * MonitoredProductsInfo, and raises MonitoredProductsChanged when the monitored products change.
 */
using MelneRio.Agent.Interface.Models.Products;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace MelneRio.Agent.Core;

public interface IProductsMonitoringService
{
    Task StartAsync(CancellationToken cancellationToken);
    Task StopAsync(CancellationToken cancellationToken);
    Task<MonitoredProductsInfo> GetInstalledProductsAsync(CancellationToken cancellationToken);
    event EventHandler<MonitoredProductsChangedEventArgs> MonitoredProductsChanged;
}
