/*
 * Registers API versioning. The version is read from the x-api-version header, and a request
 * without one gets the version chosen by CurrentImplementationApiVersionSelector. Controllers are
 * versioned by their namespace, and explorer groups are named with the same pattern
 * CSwaggerUiRegistrator uses for its spec folders.
 */
using Asp.Versioning;
using Asp.Versioning.Conventions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class VersioningRegistrator
    {
        private IServiceCollection services;

        public VersioningRegistrator(IServiceCollection services)
        {
            this.services = services;
        }

        public void Register()
        {
            services.AddApiVersioning(options =>
            {
                options.ApiVersionReader = new HeaderApiVersionReader("x-api-version");
                options.AssumeDefaultVersionWhenUnspecified = true;

                options.ApiVersionSelector = new CurrentImplementationApiVersionSelector(options);
            })
            // Asp.Versioning keeps the conventions in the MVC options and reports version errors as
            // problem details, which CVersionErrorResponseProvider writes as Error bodies.
            .AddMvc(options =>
            {
                options.Conventions.Add(new VersionByNamespaceConvention());
            })
            .AddApiExplorer(options =>
            {
                options.GroupNameFormat = "'v'VVV";
            });

            // TryAddEnumerable adds the writer only once, even if Register runs again.
            // AddProblemDetails then registers the problem details service that calls registered
            // writers.
            services.TryAddEnumerable(ServiceDescriptor.Singleton<IProblemDetailsWriter, CVersionErrorResponseProvider>());
            services.AddProblemDetails();
        }
    }
}
