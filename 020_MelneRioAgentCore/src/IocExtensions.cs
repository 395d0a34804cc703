/*
 * Registers the static OneAgentLogProvider.LoggerFactory as the host's ILoggerFactory; the
 * property is read when ConfigureServices callbacks run during Build, and resolving a single
 * ILoggerFactory returns the last registration.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration.Logging;

namespace MelneRio.Agent.Core;

public static class IocExtensions
{
    public static IHostBuilder ConfigureCustomLogging(this IHostBuilder hostBuilder)
    {
        return hostBuilder
            .ConfigureServices((context, collection) =>
            {
                collection.AddSingleton<ILoggerFactory>(OneAgentLogProvider.LoggerFactory);
            });
    }
}
