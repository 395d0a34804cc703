using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.AspNetCore.Mvc.Versioning;
using Microsoft.AspNetCore.Mvc.Versioning.Conventions;
using Microsoft.Extensions.DependencyInjection;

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
                // The version is read only from the x-api-version header, not from the query or
                // the URL.
                options.ApiVersionReader = new HeaderApiVersionReader("x-api-version");
                options.AssumeDefaultVersionWhenUnspecified = true;

                // A request with no version goes to the newest implemented version instead of
                // failing.
                options.ApiVersionSelector = new CurrentImplementationApiVersionSelector(options);
                // Each controller's version comes from its namespace.
                options.Conventions.Add(new VersionByNamespaceConvention());
                options.ErrorResponses = new CVersionErrorResponseProvider();
            });

            services.AddVersionedApiExplorer(options =>
            {
                // Must stay the same as the format in CSwaggerUiRegistrator so group names match
                // the spec folder keys.
                options.GroupNameFormat = "'v'VVV";
            });
        }
    }
}
