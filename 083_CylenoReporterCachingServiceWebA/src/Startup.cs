/*
 * Registers services and builds the request pipeline for the internal web API host. The
 * constructor reads the default service settings once, and both ConfigureServices and Configure
 * check them, so CORS is registered and applied under the same flag. Configuration is the host's
 * configuration, and its WebApiHost section is bound here. Configure places logging, exception
 * handling, security headers, throttling and hash validation ahead of rewriting, routing, CORS,
 * authentication, authorization and the controller endpoints, so the earlier middleware wraps the
 * later ones.
 */
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.HttpsPolicy;
using Microsoft.AspNetCore.Rewrite;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.AspNetCore.SpaServices.StaticFiles;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.WebApi.Common.Middleware;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.Middleware;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public class Startup
    {
        /// <summary>
        /// Kept in a field so that the CORS decision made while registering services matches the
        /// one made while building the pipeline.
        /// </summary>
        private IWebApiServiceSettings _options;

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
            _options = SWebApiServiceSettingsFactory.GetDefault();
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            // Increase synchronous write limit to handle download scenarios (MUST stay to work on IIS and local kestrel)
            services.Configure<KestrelServerOptions>(options =>
            {
                options.AllowSynchronousIO = true;
            });

            services.Configure<WebApiHostConfiguration>(Configuration.GetSection("WebApiHost"));
            // Both settings types bind to subsections of WebApiHost that are named after the
            // types, for example WebApiHost:ThrottlingSettings.
            services.Configure<RequestLoggingSettings>(Configuration.GetSection("WebApiHost").GetSection(nameof(RequestLoggingSettings)));
            services.Configure<ThrottlingSettings>(Configuration.GetSection("WebApiHost").GetSection(nameof(ThrottlingSettings)));

            // CORS is enabled only when the same-origin policy is off, so the flag is inverted
            // here and checked again in Configure.
            CorsRegistrator corsRegistrator = new CorsRegistrator(services, !_options.UseSameOriginPolicy, _options.AllowedOrigins);
            corsRegistrator.Register();

            MvcConfigurationRegistrator mvcConfigurationRegistrator = new MvcConfigurationRegistrator(services, Assembly.GetExecutingAssembly());
            mvcConfigurationRegistrator.Register();

            VersioningRegistrator versioningRegistrator = new VersioningRegistrator(services);
            versioningRegistrator.Register();

            AutoMapperRegistrator autoMapperRegistrator = new AutoMapperRegistrator(services, Assembly.GetExecutingAssembly());
            autoMapperRegistrator.Register();



            AuthenticationRegistrator authenticationRegistrator = new AuthenticationRegistrator(services);
            authenticationRegistrator.Register();

            // dependency injection
            BusinessLogicScopes.AddBusinessLogicScopes(services);
            
            // Sets up the ClientApp folder provider that UseSpaStaticFiles serves from later in
            // Configure.
            services.AddSpaStaticFiles(configuration =>
            {
                configuration.RootPath = "ClientApp";
            });
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, Asp.Versioning.ApiExplorer.IApiVersionDescriptionProvider provider)
        {
            // Registered first, so it sees every request and the outcome of all the middleware
            // below it.
            app.UseRequestLogger();

            // configure exception handling middleware
            app.UseUnhandledOperationsWrapper();

            app.UseMiddleware<SecurityHeadersMiddleware>();

            app.UseMiddleware<ThrottlingMiddleware>();

            app.UseMiddleware<ApiHashValidatorMiddleware>();

            // legacy header setter
            app.UseDeafultHeaderSetterWrapper("/api/oauth2", "x-api-version", "1.0-rev0");

            // middleware to handle requests to old version API
            app.UseDeafultHeaderSetterWrapper("/api/v1", "x-api-version", "1.0-rev0");

            // Only production redirects to HTTPS; other environments serve HTTP requests without
            // redirecting.
            if (env.IsProduction())
            {
                app.UseHttpsRedirection();
            }

            // Paths containing .ico, .js or .json, or starting with static/, api/, swagger/,
            // licensing or synchronize, are left alone. Every other path is rewritten to
            // index.html, so reports/42 serves index.html while api/v1/about passes through. The
            // true flag skips any later rewrite rules.
            var options = new RewriteOptions()
                .AddRewrite("^(?!(.*\\.ico|.*\\.js|.*\\.json|static/|api/|swagger/|licensing|synchronize)).*$", "index.html", true);
            app.UseRewriter(options);

            app.UseDefaultFiles();

            app.UseRouting();

            CSwaggerUiRegistrator cSwaggerUiRegistrator = new CSwaggerUiRegistrator(app, provider, false, "specs");
            cSwaggerUiRegistrator.Register();

            app.UseSpaStaticFiles();

            if (!_options.UseSameOriginPolicy)
            {
                // CORS sits between routing and authorization, as ASP.NET Core requires, and looks
                // up this policy name among those registered with the service collection.
                app.UseCors("CorsSettings");
            }

            app.UseAuthentication();

            app.UseAuthorization();

            app.UseEndpoints(configure =>
            {
                // Every controller endpoint requires this named policy unless a controller or
                // action opts out with AllowAnonymous.
                configure.MapControllers().RequireAuthorization("RequireLoggedOnUsers");
            });
        }

        /// <summary>
        /// Serves files of any extension from a physical folder under a URL prefix, and maps .txt
        /// to UTF-8 plain text.
        /// </summary>
        private StaticFileOptions CreateStaticFileOptions(string physicalPath, string urlPath)
        {
            var options = new StaticFileOptions();
            options.FileProvider = new PhysicalFileProvider(physicalPath);
            options.RequestPath = urlPath;
            options.ServeUnknownFileTypes = true; // Serve unknown file types

            // Set content type for rendering as text instead of download
            var contentTypeProvider = new FileExtensionContentTypeProvider();
            contentTypeProvider.Mappings[".txt"] = "text/plain; charset=utf-8;";
            options.ContentTypeProvider = contentTypeProvider;
            return options;
        }
    }
}
