using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Http;
using MelneRio.Agent.Security.IdentityService;

namespace MelneRio.Agent.Deployment.Updater;

public static class CylenoUpdaterClientIoc
{
    /// <summary>
    /// Registers the HTTP services before the identity services that are registered under the
    /// "cyleno-one" name.
    /// </summary>
    public static IServiceCollection RegisterCylenoUpdaterServices(this IServiceCollection sc)
    {
        sc = sc.RegisterHttpServices();

        sc = sc.RegisterIdentityServiceServices("cyleno-one");

        return sc;
    }
}
