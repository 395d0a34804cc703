using Microsoft.Extensions.DependencyInjection;

namespace Cyleno.MailService;

public static class MailServiceCollectionExtensions
{
    /// <summary>
    /// The container must already hold ISettingsPersistenceService, IHttpClientFactory, ILoggerFactory
    /// and (for SMTP certificate checks) INetSecPolicy.
    /// </summary>
    public static IServiceCollection AddMailService(this IServiceCollection services)
    {
        services.AddSingleton<OAuth2Service>();
        services.AddSingleton<IOAuth2Service>(x => x.GetRequiredService<OAuth2Service>());
        services.AddSingleton<IMailService, MailService>();
        return services;
    }
}
