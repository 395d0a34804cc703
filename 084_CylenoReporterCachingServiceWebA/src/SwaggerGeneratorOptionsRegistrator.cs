/*
 * Registers Swagger document generation, with ConfigureSwaggerOptions added as a transient
 * IConfigureOptions so the options system applies it whenever SwaggerGenOptions are built.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class SwaggerGeneratorOptionsRegistrator
    {
        private IServiceCollection _services;

        public SwaggerGeneratorOptionsRegistrator(IServiceCollection services)
        {
            _services = services;
        }

        public void Register()
        {
            _services.AddTransient<IConfigureOptions<SwaggerGenOptions>, ConfigureSwaggerOptions>();
            _services.AddSwaggerGen();
        }
    }
}
