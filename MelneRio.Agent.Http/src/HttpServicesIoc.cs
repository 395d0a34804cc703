using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Http.Implementations;
using MelneRio.Agent.Http.Interfaces;

namespace MelneRio.Agent.Http;

public static class HttpServicesIoc
{
    public static IServiceCollection RegisterHttpServices(this IServiceCollection services)
    {
        // One provider is shared by the whole container.
        return services.AddSingleton<IHttpClientProvider, HttpClientProvider>();
    }
}
