/*
 * Configures an ASP.NET Core service that takes Windows-authenticated requests for API
 * controllers. ConfigureServices registers the logger, CORS, authentication, JSON and HSTS
 * services. Configure then assembles the middleware pipeline in the order that requests pass
 * through it.
 */
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Cors.Infrastructure;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.WebApiService.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Microsoft.AspNetCore.HttpsPolicy;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Configuration;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WinAuthService;

public class ReporterWinAuthServiceStartup
{
    /// <summary>
    /// The static logger is registered as a singleton below, so anything resolved from the
    /// container gets this same instance.
    /// </summary>
    private static readonly Serilog.ILogger Log = LogProvider.GetLogger();

    public ReporterWinAuthServiceStartup(IConfiguration configuration)
    {
        Configuration = configuration;
    }

    public IConfiguration Configuration { get; }

    public void ConfigureServices(IServiceCollection services)
    {
        services.AddSingleton(Log);
        services.AddCors();
        services.AddAuthentication("Windows");
        services.AddTransient<IAuthorizationService, WindowsAuthorizationService>();
        services.AddControllers().AddNewtonsoftJson(o =>
        {
            // Enums are written and read as their names instead of as integers.
            o.SerializerSettings.Converters.Add(new StringEnumConverter());
        }).AddControllersAsServices();
        
        services.AddHsts(options =>
        {
            options.IncludeSubDomains = true;
            // The header carries max-age=31536000 seconds, and browsers keep using HTTPS for
            // subdomains too; UseHsts sends it only outside Development.
            options.MaxAge = TimeSpan.FromDays(365);
        });
    }

    public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
    {
        if (env.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
        }
        else
        {
            app.UseHsts();
        }

        // Cross-origin requests only where the web API takes them too (ReporterSettings.EnableCors).
        if (ReporterSettings.EnableCors)
        {
            // AllowCredentials cannot be combined with any-origin, so origins are listed
            // explicitly.
            app.UseCors(o => o.
                AllowAnyMethod().
                AllowAnyHeader().
                WithOrigins(ReporterSettings.CorsOrigins).
                AllowCredentials());
        }
        // Registered before routing so that exceptions from later middleware and controllers are
        // caught.
        app.UseProblemDetailsExceptionHandler();
        app.UseRouting();
        // Must follow UseRouting and precede UseAuthorization, which needs the established
        // identity.
        app.UseAuthentication();
        app.UseAuthorization();

        app.UseEndpoints(endpoints =>
        {
            endpoints.MapControllers();
        });
    }
}
