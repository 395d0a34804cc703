namespace Cyleno.ServiceNow.Client;

using Serilog;

using Cyleno.ServiceNow.Client.ImplSnow;
using Cyleno.ServiceNow.Client.ImplSnow.Rest;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;

public static class SNowRegistration
{
    /// <summary>
    /// Register ServiceNow client services in a service collection.
    /// </summary>
    /// <param name="services">IServiceCollection to register services in</param>
    /// <param name="options">Options for service configuration</param>
    /// <param name="logger">Serilog instance</param>
    /// <returns>The <see cref="IServiceCollection"/> so that additional calls can be chained.</returns>
    public static IServiceCollection AddServiceNowClient(
        this IServiceCollection services,
        SNowClientOptions options,
        Serilog.ILogger? logger = null)
    {
        // TryAdd keeps a Serilog logger the host already registered. Logger.None stands in when
        // none is given, so resolving never fails.
        services.TryAddSingleton(logger ?? Serilog.Core.Logger.None);

        // Several calls add this provider more than once, since AddSingleton does not check for
        // duplicates.
        services.AddSingleton<ILoggerProvider, SNowLoggerProvider>();
        services.AddLogging(s =>
        {
            // Holds the HTTP client factory at Information even when DetailedLogging lowers the
            // minimum level to Trace.
            s.AddFilter("Microsoft.Extensions.Http.DefaultHttpClientFactory", LogLevel.Information);
            s.SetMinimumLevel(options.DetailedLogging ? LogLevel.Trace : LogLevel.Information);
        });

        services.AddTransient<RestHttpMessageHandler>();
        services
            .AddHttpClient<IRestConnector, RestConnector>()
            .ConfigureHttpMessageHandlerBuilder(b => { b.PrimaryHandler = b.Services.GetRequiredService<RestHttpMessageHandler>(); });

        // TryAdd makes the first registered options win; options passed in a later call are
        // ignored.
        services.TryAddSingleton(_ => options);
        services.TryAddTransient<RestTableConnector>();
        services.TryAddTransient<ISNowClient, SNowClient>();

        return services;
    }
}
