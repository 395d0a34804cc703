using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Core;
using MelneRio.Agent.Discovery;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Enums;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent's product discovery (030) on this Linux machine: the products' services are looked up with systemd
/// (systemctl); neither product is installed here.
/// </summary>
public class DiscoveryTests
{
    /// <summary>
    /// Builds a real options monitor in which only the ProductsMonitoring section is changed by
    /// configure; every other setting keeps its default.
    /// </summary>
    private static IOptionsMonitor<OneAgentConfig> Options(Action<ProductsMonitoringConfig> configure) => new ServiceCollection()
        .Configure<OneAgentConfig>(c => configure(c.ProductsMonitoring))
        .BuildServiceProvider()
        .GetRequiredService<IOptionsMonitor<OneAgentConfig>>();

    [Fact]
    public async Task MicroCollector_FindsNeitherProductHere_AndTakesTheTestRoleFromTheSettings()
    {
        var detector = new MicroCollector(Options(p => p.VbrRoleTest = VbrHighAvailabilityRole.Secondary), NullLogger<MicroCollector>.Instance);

        var products = await detector.GetInstalledProductsAsync(collectRuntimeInfo: true, CancellationToken.None);

        // systemd either does not know the services or is not running: the state is unknown, and with no running
        // product nothing is asked of it.
        Assert.Equal(AgentMonitoredProductStatus.Unknown, products.Vbr.Status);
        Assert.Equal(AgentMonitoredProductStatus.Unknown, products.Em.Status);
        // Setting VbrRoleTest makes high availability report as enabled with that role, even
        // though the product is not found; without it the second test sees it disabled.
        Assert.True(products.Vbr.HighAvailability.HighAvailabilityEnabled);
        Assert.Equal(VbrHighAvailabilityRole.Secondary, products.Vbr.HighAvailability.Role);
        Assert.Null(products.Vbr.Version);
    }

    [Fact]
    public async Task ProductsMonitoring_ReportsTheFirstStateOnce_AndNotAnUnchangedOne()
    {
        var options = Options(p => p.PollingInterval = TimeSpan.FromMilliseconds(100));
        using var monitoring = new ProductsMonitoringService(options, new MicroCollector(options, NullLogger<MicroCollector>.Instance),
            NullLogger<ProductsMonitoringService>.Instance);
        var changes = new ConcurrentQueue<MonitoredProductsChangedEventArgs>();
        monitoring.MonitoredProductsChanged += (_, e) => changes.Enqueue(e);

        await monitoring.StartAsync(CancellationToken.None);
        var until = DateTime.UtcNow.AddSeconds(10);
        // Waits up to ten seconds for the first report; the loop may end with none, and the
        // single-item assert then fails.
        while (changes.IsEmpty && DateTime.UtcNow < until)
            await Task.Delay(50);
        // After the first report, about ten more 100 ms polls run, so a repeated report of the
        // unchanged state would show up as a second item.
        await Task.Delay(1000);
        await monitoring.StopAsync(CancellationToken.None);

        var change = Assert.Single(changes);
        // A null OldState marks the very first report.
        Assert.Null(change.OldState);
        Assert.Equal(AgentMonitoredProductStatus.Unknown, change.CurrentState.Vbr.Status);
        Assert.False(change.CurrentState.Vbr.HighAvailability.HighAvailabilityEnabled);
    }
}
