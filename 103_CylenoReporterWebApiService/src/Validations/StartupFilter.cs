/*
 * Adds ApiHashValidatorMiddleware before the middleware that the rest of startup configures
 * through next(app), so the hash check runs ahead of it.
 */
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;

namespace Cyleno.Reporter.WebApiService.Validations
{
    public class StartupFilter : IStartupFilter
    {
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
        {
            return app =>
            {
                app.UseMiddleware<ApiHashValidatorMiddleware>();
                next(app);
            };
        }
    }
}
