/*
 * Registers the "Authorization" configuration section and the reporter authorization manager with
 * the dependency injection container. A new manager is built for each resolution, so it keeps no
 * state between requests.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Authentication;

public static class InitializationExtension
{
    public static IServiceCollection AddAuthenticationManagement(this IServiceCollection services,
        IConfiguration configuration)
    {
        return services.Configure<AuthorizationConfiguration>(configuration.GetSection("Authorization"))
            .AddTransient<IReporterAuthorizationManager, ReporterAuthorizationManager>();
    }
}
