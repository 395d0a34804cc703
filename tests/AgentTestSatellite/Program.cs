using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;

namespace AgentTestSatellite;

/// <summary>
/// A satellite for the agent tests: it joins the agent that started it as the real satellites do. With
/// TestExitAfter in its configuration it ends itself with exit code 3 that long after it has registered.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        var host = new HostBuilder().ConfigureSatellite<TestSatelliteConfig>(new SatelliteType("TestSatellite"), args,
            (_, s) => s.AddHostedService<AgentLink>(), (_, _) => { }).BuildSatelliteSafe();
        return host == null ? -1 : host.RunSatelliteSafe();
    }
}

public class TestSatelliteConfig : SatelliteConfig
{
    public TimeSpan? TestExitAfter { get; set; }
}

public class AgentLink(ISatelliteToAgentClient client, IOptions<TestSatelliteConfig> options) : IHostedService
{
    public async Task StartAsync(CancellationToken cancel)
    {
        var config = options.Value;
        await client.StartAsync(new SatelliteToAgentClientConfig
        {
            AgentId = config.AgentId,
            SatelliteType = config.SatelliteType,
            AgentPort = config.Connection.AgentPort ?? throw new InvalidOperationException("No agent port"),
            ReconnectDelay = config.Connection.ReconnectDelay
        }, null, cancel);

        if (config.TestExitAfter is { } exitAfter)
        {
            _ = Task.Delay(exitAfter).ContinueWith(_ => Environment.Exit(3));
        }
    }

    public Task StopAsync(CancellationToken cancel) => client.StopAsync(cancel);
}
