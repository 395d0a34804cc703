/*
 * Registers the reporter client services with the dependency container and binds
 * ReporterClientConfiguration to the "ReporterClient" configuration section.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.ReporterClient.Factory;

namespace Cyleno.Reporter.CachingService.ReporterClient;

public static class InitializationExtension
{
    public static IServiceCollection AddReporterClient(this IServiceCollection services, IConfiguration configuration)
    {
        // Lifetimes differ: each resolution gets a new validator, the whole container shares one
        // client cache, and each scope gets one factory.
        return services
            .Configure<ReporterClientConfiguration>(configuration.GetSection("ReporterClient"))
            .AddTransient<IReporterCertificateValidator, ReporterCertificateValidator>()
            .AddSingleton<IClientCache, ClientCache>()
            .AddScoped<IReporterClientFactory, ReporterClientFactory>();
    }
}
