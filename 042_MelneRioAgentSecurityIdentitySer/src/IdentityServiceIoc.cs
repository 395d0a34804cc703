/*
 * Registers one shared client factory in the container, built with the given client identifier (or
 * the default constant) and a logger from the container.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.IdentityService.Implementations;
using MelneRio.Agent.Security.IdentityService.Interfaces;

namespace MelneRio.Agent.Security.IdentityService;

public static class IdentityServiceIoc
{
    public static IServiceCollection RegisterIdentityServiceServices(this IServiceCollection services, string identityServiceServiceClientId = Constants.IdentityServiceClientId)
    {
       return services
           .AddSingleton<IIdentityServiceClientFactory>(sp =>
               new IdentityServiceClientFactory(identityServiceServiceClientId,sp.GetRequiredService<ILoggerFactory>().CreateLogger<IdentityServiceClientFactory>()));
    }
}
