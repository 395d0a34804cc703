/*
 * Registers the package info provider and the package manager as singletons, so a single instance
 * of each serves every resolution from the container.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Deployment.Distribution.Implementations;
using MelneRio.Agent.Deployment.Distribution.Interfaces;

namespace MelneRio.Agent.Deployment.Distribution;

public static class DistributionIoc
{
    public static IServiceCollection RegisterDistributionPackageServices(this IServiceCollection services)
    {
        return services
            .AddSingleton<IDistributionPackageInfoProvider, DistributionPackageInfoProvider>()
            .AddSingleton<IDistributionPackageManager, DistributionPackageManager>();
    }
}
