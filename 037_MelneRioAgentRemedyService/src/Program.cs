/*
 * Entry point that builds a satellite host for the remedy package's satellite type and runs it. It
 * returns -1 when building yields no host, and otherwise the run's exit code. RegisterServices
 * wires the remedy service, the hosted BackgroundService that publishes it, and the agent status
 * container behind its three interfaces.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.RemedyService.Interface;

namespace MelneRio.Agent.RemedyService;

public static class Program
{
	static int Main(string[] args)
	{
		var builder = new HostBuilder().ConfigureSatellite<RemedyServiceConfig>(
			RemedyPackage.SatelliteType, args, RegisterServices, RegisterServicesForCleanUp);
		var host = builder.BuildSatelliteSafe();
		if (host == null) return -1;

		return host.RunSatelliteSafe();
	}

	static void RegisterServices(HostBuilderContext c, IServiceCollection s)
	{
		s.AddSingleton<IRemedyService, RemedyService>();
		s.AddSingleton<IHostedService, BackgroundService>();
        
        s.AddSingleton2<IAgentWorkModeObserver, IAgentStatusInfoObserver, IAgentStatusInfoNotifier, AgentStatusInfoContainer>();
	}

	static void RegisterServicesForCleanUp(HostBuilderContext c, IServiceCollection s)
	{
	}
}
