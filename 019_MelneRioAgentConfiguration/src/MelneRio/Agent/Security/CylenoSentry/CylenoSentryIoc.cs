using Microsoft.Extensions.DependencyInjection;

namespace MelneRio.Agent.Security.CylenoSentry;

public static class CylenoSentryIoc
{
    /// <summary>
    /// Each is registered as a singleton, so the container creates one checker and one initializer
    /// and shares them.
    /// </summary>
    public static IServiceCollection RegisterCylenoSentry(this IServiceCollection services)
    {
        return services.AddSingleton<ICylenoSentrySatelliteChecker, CylenoSentrySatelliteChecker>()
            .AddSingleton<ICylenoSentryInitializer, SharedCylenoSentryInitializer>();
    }
}
