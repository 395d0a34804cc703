/*
 * Builds the ASP.NET Core host for the reporter REST API, its SignalR notification hub and the
 * static single-page front end. ConfigureServices registers authentication under one custom
 * scheme, the global MVC filters, two JSON serializers, URL-segment API versioning, custom SignalR
 * hub services and, when enabled, Swagger generation. Configure then orders the middleware:
 * security headers on every response, audit events, error handling, an index.html fallback for
 * unmatched non-API routes, static files, CORS, routing, authentication, authorization, Swagger
 * and finally the controller and hub endpoints. Configure stores the API version descriptions that
 * the Swagger options read later, so they are built only after Configure has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Serialization;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Autofac;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Rewrite;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Primitives;
using Microsoft.Extensions.Options;
using Microsoft.Net.Http.Headers;
using Microsoft.OpenApi.Models;
using Serilog;
using Swashbuckle.AspNetCore.SwaggerGen;
using Swashbuckle.AspNetCore.SwaggerUI;
using MelneRio.GrpcContractsHandling;
using MelneRio.TokenProvider;
using Cyleno.Reporter.JsonSerialization;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;
using MelneRio.Enums;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.WebApiService.Converters;
using Cyleno.Reporter.WebApiService.Security;
using Cyleno.Reporter.WebApiService.Security.ApiKeyHandling;
using Cyleno.Reporter.WebApiService.Security.BasicHandling;
using Cyleno.Reporter.WebApiService.Security.JwtHandling;
using static Cyleno.Reporter.WebApiService.Security.JwtWithCookieHandler;
using Newtonsoft.Json.Serialization;
using Cyleno.Reporter.WebApiService.OperationFilters;
using Cyleno.Reporter.WebApiService.Notifications;
using System.IO;
using System.Net.WebSockets;
using Newtonsoft.Json;
using Cyleno.Reporter.DataFormatting;
using Microsoft.AspNetCore.HttpsPolicy;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService
{
   /// <summary>
   /// Startup class the web host builds; the host calls ConfigureServices before Configure.
   /// </summary>
   public class ReporterWebApiServiceStartup
   {
      /// <summary>
      /// Logger shared by every instance; Configure uses it to record a startup failure before
      /// rethrowing it.
      /// </summary>
      static readonly ILogger Log = LogProvider.GetLogger(null, null, 1);

      public ReporterWebApiServiceStartup(IWebHostEnvironment hostingEnvironment, IConfiguration configuration, IAccessTokenProvider tokenProvider)
      {
         Configuration      = configuration;
         HostingEnvironment = hostingEnvironment;
         TokenProvider      = tokenProvider;
      }

      /// <summary>
      /// Base title used for the Swagger documents and the Swagger UI page.
      /// </summary>
      static string WebApiName => "Cyleno ONE REST API";

      /// <summary>
      /// Suffix appended to the title of any API version marked deprecated.
      /// </summary>
      static string DeprecatedMessage => "(DEPRECATED)";

      /// <summary>
      /// Folder of the executing assembly; the Assets folder and the XML documentation files are
      /// resolved against it, and it falls back to an empty string when no folder can be taken from
      /// the location.
      /// </summary>
      string LocalDirectory => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;

      /// <summary>
      /// Set in Configure and read inside the AddSwaggerGen options lambda, which runs only when
      /// the Swagger options are first resolved.
      /// </summary>
      IReadOnlyList<ApiVersionDescription> ApiVersionDescriptions { get; set; }

      IAccessTokenProvider TokenProvider { get; }

      public IConfiguration Configuration { get; }

      public IWebHostEnvironment HostingEnvironment { get; }

      /// <summary>
      /// One name serves both as the default authentication scheme and as the key of the
      /// JwtWithCookieHandler registration, so both must change together.
      /// </summary>
      public static string AuthenticationScheme => "JwtWithCookie";

      public void ConfigureServices(IServiceCollection services)
      {
         // The API hash check runs ahead of the whole pipeline.
         services.AddSingleton<IStartupFilter, Validations.StartupFilter>();
         services.AddSingleton<SignalRTicketStore>();
         services.AddCors();
         services.AddResponseCompression();

         // The empty options lambda leaves JwtWithCookieOptions at its defaults.
         services.AddAuthentication(AuthenticationScheme)
            .AddScheme<JwtWithCookieOptions, JwtWithCookieHandler>(AuthenticationScheme, _ => { });
         services.AddAuthorization();
         // Registered after AddAuthorization, so this later registration is the one resolved for
         // IAuthorizationService.
         services.AddTransient<Microsoft.AspNetCore.Authorization.IAuthorizationService, AuthorizationService>();

         services.AddControllers(options =>
            {
               // Routes are api/v{version}/..., version-neutral controllers api/...
               options.UseRouteVersionPrefix();
               // The models' reference properties are optional (Filter, Sort, Select of the paging query, the
               // search strings): the build annotates them for nullability, which alone must not make them
               // required.
               options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true;
               // Adds an "api" route prefix to the controllers through the route convention.
               options.Conventions.Add(new Conventions.RouteConvention(new RouteAttribute("api")));
               // These three filters are global, so they run for every controller action in the
               // order they are added.
               options.Filters.Add(new LockAccessAttribute());
               options.Filters.Add(new CheckSyncAttribute());
               options.Filters.Add(new CheckSignatureAttribute());
            })
            .AddNewtonsoftJson(options =>
            {
               // Controllers serialize with Newtonsoft.Json, whereas the SignalR hub below uses
               // System.Text.Json, so enum or contract changes must be made for both serializers.
               options.SerializerSettings.ContractResolver = new JsonFormattedObjectContractResolver();
               options.SerializerSettings.Converters.Add(new JsonEnumConverter());
            });

         services.AddApiVersioning(options =>
            {
               // Requests that name no version are served as 2.3.
               options.DefaultApiVersion = new ApiVersion(2, 3);
               options.AssumeDefaultVersionWhenUnspecified = true;
               options.ReportApiVersions = true;
               // The version is read from the URL segment, matching the api/v{version}/... route
               // prefix.
               options.ApiVersionReader = new UrlSegmentApiVersionReader();
            })
            .AddMvc()
            .AddApiExplorer(options =>
            {
               // Group names take the form 'v' plus the version, so 2.3 becomes the group "v2.3",
               // which is also the Swagger document name and URL segment.
               options.GroupNameFormat = "'v'VVV";
               // Replaces the version placeholder in route templates with the concrete version in
               // the explored API descriptions.
               options.SubstituteApiVersionInUrl = true;
            });

         services.AddSignalR()
            .AddJsonProtocol(options => options.PayloadSerializerOptions.Converters.Add(new EnumTextConverter()));
         // These open-generic registrations come after AddSignalR, so the custom lifetime manager
         // and connection handler are the ones resolved for every hub.
         services.AddSingleton(typeof(HubLifetimeManager<>), typeof(HubCustomLifetimeManager<>));
         services.AddSingleton(typeof(HubConnectionHandler<>), typeof(HubCustomConnectionHandler<>));
         services.AddSingleton<IUserIdProvider, HubCustomUserIdProvider>();

         AddSwaggerGenIfEnabled(services);
      }

      /// <summary>
      /// Registration order here is the middleware order: each app.Use wraps every component
      /// registered after it.
      /// </summary>
      public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IApiVersionDescriptionProvider provider)
      {
         try
         {
            // Add custom headers:
            var headers = LoadHttpHeadersConfiguration();

            // Registered first, so every response, including static files, the index.html fallback
            // and error responses, carries the configured headers; they are added before next()
            // runs, while the response has not started.
            app.Use(async (context, next) =>
            {
               // The header list is computed once at startup and reused for every request.
               foreach (var (key, value) in headers)
               {
                  context.Response.Headers.Add(key, value);
               }

               await next();
            });

            app.UseAuditEventsMiddleware();

            ApiVersionDescriptions = provider.ApiVersionDescriptions;

            if (env.IsDevelopment())
            {
               // Development shows the detailed exception page; other environments send the HSTS
               // header.
               app.UseDeveloperExceptionPage();
            }
            else
            {
               app.UseHsts();
            }

            // The rewrite regex matches the path without its leading slash, so only an exact
            // request for /api is rewritten to welcome-api.html and then served by the file
            // server; the final true skips any further rewrite rules.
            var rewriteOption = new RewriteOptions().AddRewrite("^api$", "welcome-api.html", true);
            app.UseRewriter(rewriteOption);

            // Static files come from the Assets folder without file watching, and directory
            // requests get index.html as the default file.
            var fileOptions = new FileServerOptions
            {
               FileProvider = new PhysicalFileProvider(Path.Combine(LocalDirectory, "Assets"))
               {
                  UseActivePolling        = false,
                  UsePollingFileWatcher   = false
               },
               DefaultFilesOptions =
               {
                  DefaultFileNames = { "index.html" }
               },
               StaticFileOptions =
               {
                  ContentTypeProvider = new FileExtensionContentTypeProvider(),
                  OnPrepareResponse   = context =>
                  {
                     // Cache all files contents for 5 minutes. Same as "max-age = 5 minutes"
                     context.Context.Response.GetTypedHeaders().CacheControl = new CacheControlHeaderValue
                     {
                        Public = false,
                        MaxAge = TimeSpan.FromSeconds(300)
                     };
                  }
               }
            };

            // Registered before UseFileServer so it wraps the file server and all later middleware
            // and inspects the final status code after they return.
            app.Use(async (context, next) =>
            {
               await next();

               //SPA extension: standard file server (UseStaticFiles()) unable to correctly override 404 response (returns HTTP/1.1 200 OK instead)
               if (context.Response.StatusCode == StatusCodes.Status404NotFound)
               {
                  //SPA extension: the root request is left as is, only the other routes are overridden to index.html
                  if (!context.Request.Path.Equals("/", StringComparison.OrdinalIgnoreCase))
                  {
                     //SPA extension: don't override response to index.html for API calls, because they are supposed to return JSON and be processed by the JS code
                     //NOTE: we don't use "MapWhen" because it cannot be used with Use(...) which is more general
                     if (!context.Request.Path.StartsWithSegments("/api", StringComparison.OrdinalIgnoreCase))
                     {
                        // A client-side route such as /reports/5 that matched no file or
                        // controller thus gets index.html with status 200; if index.html itself is
                        // missing the response stays 404.
                        await OverrideResponseToFileOutput(context, fileOptions.FileProvider, fileOptions.StaticFileOptions, "index.html");
                     }
                  }
               }
            });

            //NOTE: Process request to the static files in Assets folder and it's subdirectories
            app.UseFileServer(fileOptions);

            // AllowCredentials requires explicit origins rather than any origin, so the configured
            // CorsOrigins list is used.
            if (ReporterSettings.EnableCors)
            {
               app.UseCors(o => o
                  .AllowAnyMethod()
                  .AllowAnyHeader()
                  .WithOrigins(ReporterSettings.CorsOrigins)
                  .AllowCredentials());
            }

            // Exceptions thrown by routing, authentication and the endpoints below are turned into
            // problem details responses.
            app.UseProblemDetailsExceptionHandler();

            app.UseRouting();

            app.UseAuthentication();

            app.UseAuthorization();

            app.UseResponseCompression();

            // Swagger middleware sits after authorization and before the endpoints, and is added
            // only when the Swagger UI setting is on.
            UseSwaggerIfEnabled(app, provider);
            
            app.UseEndpoints(endpoints =>
            {
               endpoints.MapControllers();

               endpoints.MapHub<NotificationHub>("/notifications"); // SignalR Hub
            });
         }
         catch (Exception e)
         {
            // Logs a startup failure and rethrows so the host still fails to start.
            Log.Error(e);
            throw;
         }
      }

      /// <summary>
      /// Returns the response headers applied to every request: either the complete set from the
      /// WebServerHeaders setting, or the built-in defaults.
      /// </summary>
      public IEnumerable<(string,string)> LoadHttpHeadersConfiguration()
      {
         if (CommonSettings.WebServerHeaders.NotEmpty())
         {
            // A non-empty setting must be a JSON object of header name to value, and it replaces
            // all the default headers below rather than adding to them.
            var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(CommonSettings.WebServerHeaders);
            return result.Select(p => (p.Key, p.Value)).ToList();
         }
         else
         { 
            var headers = new List<(string, string)>();

            // Headers that prevents attackers from injecting script: 
            headers.Add(("X-Content-Type-Options", "nosniff"));

            // Header that enables the Cross-site scripting (XSS) filter built into browsers with policy to block:
            headers.Add(("X-XSS-Protection", "1; mode=block"));


            // Removes 'self' and turns semicolons into spaces, leaving only extra ancestors; for
            // example "'self'; A B" becomes "A B" after trimming.
            var frameAnscetors = CommonSettings.WebServerFrameAncestors
               .Replace("'self'", "", StringComparison.OrdinalIgnoreCase)
               .Replace(';', ' ')
               .Trim();

            // With no extra ancestors the legacy X-Frame-Options header is also sent; with extra
            // ancestors it is left out so that only the CSP frame-ancestors list applies.
            if (frameAnscetors.IsEmpty())
            {
               // include X-Frame-Options to support browsers without complete CSP2 support
               headers.Add(("X-Frame-Options", "SAMEORIGIN"));
            }

            // Continuing the example, frame-ancestors becomes "'self' A B"; with no extras it is
            // just "'self'".
            var frameAnscetorsString = frameAnscetors.NotEmpty() ? "'self' " + frameAnscetors : "'self'";

            // The Uri constructor throws on a ChatbotApiUrl that cannot be parsed as an absolute
            // URI.
            var apiUrl = CommonSettings.ChatbotApiUrl.NotEmpty() ? new Uri(CommonSettings.ChatbotApiUrl) : null;

            string connectSrcString = apiUrl != null 
               ? $"'self' {apiUrl.Scheme}://{apiUrl.Host}:{apiUrl.Port} " + $"wss://{apiUrl.Host}:{apiUrl.Port}"
               : "'self'";
            
            //valid CSP values
            //https://developer.mozilla.org/en-US/docs/Web/HTTP/Headers/Content-Security-Policy

            headers.Add(("Content-Security-Policy", 
               "default-src 'self'; script-src 'self'; style-src 'unsafe-inline' 'self'; object-src 'none'; base-uri 'none'; img-src 'self' data: blob:; font-src 'self' data:; " + 
               $"frame-ancestors {frameAnscetorsString}; connect-src {connectSrcString};"));

            // disable or restrict browser features that your application does not need.
            var permissions =  
               "accelerometer=(), " +
               "ambient-light-sensor=(), " +
               "autoplay=()," +
               "battery=(), " +
               "camera=(), " +
               "cross-origin-isolated=(), " +
               "display-capture=(), " +
               "document-domain=()," +
               "encrypted-media=(), " +
               "execution-while-not-rendered=(), " +
               "execution-while-out-of-viewport=()," +
               "fullscreen=(), " +
               "geolocation=(), " +
               "gyroscope=(), " +
               "keyboard-map=(), " +
               "magnetometer=(), " +
               "microphone=()," +
               "midi=(), " +
               "navigation-override=(), " +
               "payment=(), " +
               "picture-in-picture=(), " +
               "publickey-credentials-get=()," +
               "screen-wake-lock=(), " +
               "sync-xhr=(), " +
               "usb=(), " +
               "web-share=(), " +
               "xr-spatial-tracking=()";

            // Every listed feature is set to an empty allow list, which turns it off for all
            // origins.
            headers.Add(("Permissions-Policy", permissions));

            headers.Add(("Referrer-Policy", "no-referrer"));

            return headers;
         }
      }

      /// <summary>
      /// Registers Swagger document generation only when the Swagger UI setting is on;
      /// UseSwaggerIfEnabled checks the same setting.
      /// </summary>
      void AddSwaggerGenIfEnabled(IServiceCollection services)
      {
         // NOTE: In IIS and network driver scenario won't have any access to the built-in SwaggerUI server @see https://github.com/domaindrivendev/Swashbuckle.AspNetCore
         if (!CommonSettings.WebServerEnableSwaggerUI)
         {
            return;
         }

         services.AddSwaggerGen(options =>
         {
            // One Swagger document per API version group, named by the group such as "v2.3", with
            // deprecated versions titled "Cyleno ONE REST API (DEPRECATED)".
            foreach (var description in ApiVersionDescriptions)
            {
               options.SwaggerDoc(
                  description.GroupName,
                  new()
                  {
                     Title   = description.IsDeprecated
                        ? string.Join(' ', WebApiName, DeprecatedMessage)
                        : WebApiName,
                     Version = description.ApiVersion.ToString()
                  });
            }

            // Enable swagger to use data annotations
            options.AddCustomSchemaGenerating();

            // Expects the XML documentation files of this service and of the shared assembly
            // beside the executing assembly, named after each assembly.
            options.IncludeXmlComments(Path.Combine(LocalDirectory, typeof(ReporterWebApiService).Assembly.GetName().Name + ".xml"));
            options.IncludeXmlComments(Path.Combine(LocalDirectory, typeof(Cyleno.Reporter.Shared.SharedConstants).Assembly.GetName().Name + ".xml"));
            options.UseAllOfToExtendReferenceSchemas();

            // The OAuth2 password flow definition, and its entry in the security requirement
            // below, are added only when EnableSwaggerOauth is set; both flows point at the
            // relative /api/token endpoint.
            if (ReporterSettings.EnableSwaggerOauth)
            {
               options.AddSecurityDefinition("Oauth2", new()
               {
                  Name = "Authorization",
                  In = ParameterLocation.Header,
                  Type = SecuritySchemeType.OAuth2,
                  Scheme = "bearer",
                  Flows = new()
                  {
                     Password = new()
                     {
                        RefreshUrl = new Uri("/api/token", UriKind.Relative),
                        TokenUrl = new Uri("/api/token", UriKind.Relative),
                        Scopes = null,
                     }
                  }
               });
            }

            // Declared as an API key in the Authorization header, so the Swagger UI sends the
            // typed value unchanged and the user must include the "Bearer " prefix.
            options.AddSecurityDefinition("Bearer", new()
            {
               Description = "JWT authorization header using the bearer scheme. Example: \"Authorization: Bearer {token}\"",
               Name = "Authorization",
               In = ParameterLocation.Header,
               Type = SecuritySchemeType.ApiKey,
               Scheme = "bearer",
            });

            var securityRequirement = new OpenApiSecurityRequirement
            {
               {
                  new()
                  {
                     // The Id must match the name given in AddSecurityDefinition, "Bearer" here
                     // and "Oauth2" below.
                     Reference = new()
                     {
                        Type = ReferenceType.SecurityScheme,
                        Id   = "Bearer"
                     }
                  },
                  new List<string>()
               },
            };

            if (ReporterSettings.EnableSwaggerOauth)
            {
               securityRequirement.Add(new()
               {
                  Reference = new()
                  {
                     Type = ReferenceType.SecurityScheme,
                     Id   = "Oauth2"
                  }
               }, new List<string>());
            }

            // Applies the requirement to the whole document; the operation filters registered next
            // can then adjust individual operations.
            options.AddSecurityRequirement(securityRequirement);
            options.OperationFilter<SwaggerAuthOperationFilter>();
            options.OperationFilter<SwashbuckleOperationFilter>();
            options.OperationFilter<SwaggerHideOperationFilter>();
            options.OperationFilter<SwaggerAvailableValuesOperationFilter>();

            options.EnableAnnotations();
            options.DocumentFilter<PublicApiDocumentAndOrderingFilter>();
            options.DocumentFilter<ProblemDetailsDocumentFilter>();
            options.DocumentFilter<SwaggerExamplesDocumentFilter>();
            options.SchemaFilter<SwaggerSchemaVersionFilter>();
         });
      }

      /// <summary>
      /// Serves the Swagger JSON and the Swagger UI only when the same setting checked in
      /// AddSwaggerGenIfEnabled is on.
      /// </summary>
      static void UseSwaggerIfEnabled(IApplicationBuilder app, IApiVersionDescriptionProvider provider)
      {
         // NOTE: In IIS and network driver scenario won't have any access to the built-in SwaggerUI server @see https://github.com/domaindrivendev/Swashbuckle.AspNetCore
         if (!CommonSettings.WebServerEnableSwaggerUI)
         {
            return;
         }

         app.UseSwagger();

         app.UseSwaggerUI(c =>
         {
            c.DocExpansion(DocExpansion.None);
            c.EnableDeepLinking();
            c.EnableFilter();
            c.ShowExtensions();
            c.EnableValidator();
            c.DocumentTitle = WebApiName;

            // Newest version first, so the UI lists, and opens first, the highest API version.
            var descriptions = provider.ApiVersionDescriptions.OrderByDescending(d => d.ApiVersion).ToList();

            foreach (var description in descriptions)
            {
               // For group "v2.3" the title is "Cyleno ONE REST API v2.3", with " (DEPRECATED)"
               // appended for deprecated versions.
               var title = description.IsDeprecated
                  ? string.Join(' ', WebApiName, description.GroupName, DeprecatedMessage)
                  : string.Join(' ', WebApiName, description.GroupName);

               // The endpoint path repeats the group name used as the document name in
               // AddSwaggerGen, so the two must stay in step.
               c.SwaggerEndpoint($"/swagger/{description.GroupName}/swagger.json", title);
            }

            c.OAuthUseBasicAuthenticationWithAccessCodeGrant();
         });
      }

      /// <summary>
      /// Overrides the contents of the response.
      /// </summary>
      /// <remarks>Developed to return content of the index file to the browser for any route not matching C# controllers. To support frontend routing in SPA </remarks>
      static async Task OverrideResponseToFileOutput(HttpContext context, IFileProvider fileProvider, StaticFileOptions staticFileOptions, string filename)
      {
         // The file is looked up in the same provider the file server uses, so the fallback serves
         // the Assets copy of index.html.
         var fileInfo = fileProvider.GetFileInfo(filename);
         if (!fileInfo.Exists)
         {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            return;
         }

         context.Response.StatusCode = StatusCodes.Status200OK;

         // set Content mime-type using the StaticFileOptions ContentTypeProvider (for example, by extension)
         string contentType = null;
         // The ?? binds before ?:, so a missing provider or an unknown extension gives
         // "text/html".
         context.Response.ContentType = staticFileOptions.ContentTypeProvider?.TryGetContentType(filename, out contentType) ?? false
            ? contentType
            : "text/html";


         // set all the typicall HTTP headers as in UseStaticFiles options:
         var headers = context.Response.GetTypedHeaders();
         var modified             = fileInfo.LastModified.ToUniversalTime();
         var size                 = fileInfo.Length;
         // The ETag is the file time XORed with the length, in hex and quoted; for example 0x10
         // XOR 0x3 gives "13".
         var entityTagHeaderValue = new EntityTagHeaderValue($"\"{Convert.ToString(modified.ToFileTime() ^ fileInfo.Length, 16)}\"");

         headers.LastModified          = modified;
         headers.ETag                  = entityTagHeaderValue;
         headers.Headers[HeaderNames.AcceptRanges] = "bytes";
         headers.ContentLength                     = size;

         // Both preparation callbacks run, so the fallback response gets the same Cache-Control
         // header set by the static file options.
         await staticFileOptions.OnPrepareResponseAsync(new StaticFileResponseContext(context, fileInfo));
         staticFileOptions.OnPrepareResponse(new StaticFileResponseContext(context, fileInfo));

         await context.Response.SendFileAsync(fileInfo);
      }
   }
}
