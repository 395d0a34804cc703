/*
 * Entry point that builds the satellite host with this service's config type and registrations. It
 * returns -1 when no host is built and otherwise the result of running the host. The contract,
 * manager, hosted service and work-mode observer are registered as singletons, so the observer and
 * any other consumer share one RuntimeServiceManager.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.VbrRuntimeService.Interface;

namespace MelneRio.Agent.VbrRuntimeService;

public static class Program
{
	private static int Main(string[] args)
	{
		var host = new HostBuilder()
					.ConfigureSatellite<VbrRuntimeServiceConfig>(
						VbrRuntimeServicePackage.SatelliteType, 
						args,
						RegisterServices,
						RegisterServicesForCleanUp
					).BuildSatelliteSafe();
		
		// A null host ends the process with exit code -1 without running anything.
		if (host == null)
			return -1;
			
		return host.RunSatelliteSafe();
	}

	private static void RegisterServices(HostBuilderContext c, IServiceCollection s)
	{
		s.AddSingleton<IVbrRuntimeServiceContract, VbrRuntimeServiceContract>();
		s.AddSingleton<IRuntimeServiceManager, RuntimeServiceManager>();
		//Background service
		s.AddSingleton<IHostedService, BackgroundService>();
		s.AddSingleton<IAgentWorkModeObserver, AgentWorkModeObserver>();
	}
		
	/// <summary>
	/// Nothing is registered for clean-up.
	/// </summary>
	private static void RegisterServicesForCleanUp(HostBuilderContext c, IServiceCollection s)
	{ }
}
