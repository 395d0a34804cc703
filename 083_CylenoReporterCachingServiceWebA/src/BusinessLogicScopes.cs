/*
 * Registers in the dependency injection container the lazy container, the certificate provider
 * settings, the controller implementations and the report data provider, each with its own
 * lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public static class BusinessLogicScopes
    {
        public static void AddBusinessLogicScopes(this IServiceCollection services)
        {
            services.AddScoped(typeof(ILazyContainer<>), typeof(LazyExternallyOwnedObjectContainer<>));
            services.AddSingleton<ICertificateProviderSettings>(new CCertificateProviderSettings());

            // One token implementation instance serves every request, which works because it reads
            // the current request through its context accessor instead of holding per-request
            // state.
            services.AddSingleton<TokenControllerImpl>();
            services.AddScoped<AboutControllerImpl>();
            services.AddScoped<DataControllerImpl>();
            services.AddScoped<MaintenanceControllerImpl>();
            services.AddScoped<EventLogControllerImpl>();
            services.AddScoped<AsyncTaskControllerImpl>();
            // Transient, so every resolution creates a new provider.
            services.AddTransient<ReportDataProvider>();
        }
    }
}
