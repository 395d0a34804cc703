/*
 * Registers the web API's MVC setup in a single Register call. It adds a Bearer policy that
 * requires an authenticated user, an in-memory cache, controllers with global filters and
 * Newtonsoft JSON settings. It also loads FluentValidation validators from the given API assembly
 * and turns off automatic model-state 400 responses. The custom DateTime binder, the DataMember
 * naming provider and the header filter are wired in here.
 */
using System.Reflection;
using FluentValidation.AspNetCore;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Formatters;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class MvcConfigurationRegistrator
   {
      private readonly IServiceCollection _services;
      private readonly Assembly _apiAssembly;

      /// <summary>
      /// Public name under which the policy requiring an authenticated Bearer user is registered.
      /// </summary>
      public const string AuthorizationPolicyName = "RequireLoggedOnUsers";

      public MvcConfigurationRegistrator(IServiceCollection services, Assembly assembly)
      {
         _services = services;
         _apiAssembly = assembly;
      }

      public void Register()
      {
         // Initialize a service provider for funcs resolving dependencies
         _services.BuildServiceProvider();

         /*************************************************************************      
         * Configure Dependencies  
         *************************************************************************/
         // Add authorization
         _services.AddAuthorization(o => ConfigureAuthorizationOptions(o));

         // Add caching
         _services.AddMemoryCache();

         // Add MVC framework
         _services.AddControllersWithViews(ConfigureMvcOptions)
                  .AddMvcOptions(options =>
                                 {
                                    // Replace default DateTimeModelBinderProvider with a custom one,
                                    // this is required because the default one produce the DateTimeKind = Local all the time
                                    options.ModelBinderProviders.Insert(0, new DateTimeModelBinderProvider());
                                 })
                  .AddNewtonsoftJson(ConfigureJsonOptions)          // for some reason, when binding filters in body converter couldn't convert it 
                  .AddFluentValidation(fv =>                        // for solution enumarations to int, so we need to change serializer options
                  {
                     // Validation comes only from FluentValidation validators found in the API
                     // assembly; data-annotation attributes are not checked.
                     fv.DisableDataAnnotationsValidation = true;
                     fv.RegisterValidatorsFromAssembly(_apiAssembly);
                  });


        // Without this, [ApiController] controllers would answer invalid model state with an
        // automatic 400 before any action filter runs. Suppressing it leaves invalid state to
        // ValidateModelStateAttribute and the actions.
        _services.Configure<ApiBehaviorOptions>(options => { options.SuppressModelStateInvalidFilter = true; });
      }

      private void ConfigureAuthorizationOptions(AuthorizationOptions o)
      {
         var authorizationPolicy = new AuthorizationPolicyBuilder("Bearer")
                                   .RequireAuthenticatedUser()
                                   .Build();

         o.AddPolicy(AuthorizationPolicyName, authorizationPolicy);
      }

      private void ConfigureMvcOptions(MvcOptions options)
      {
         // These are global filters. The exception filter turns thrown exceptions into Error
         // responses, and the header filter adds x-api-version 1.0-rev0 to requests under
         // /api/oauth2/ that lack it.
         options.Filters.Add(new CExceptionHandlerAttribute());
         options.Filters.Add(new CTokenSaverActionFilter());
         options.Filters.Add(typeof(ValidateModelStateAttribute));
         options.Filters.Add(new CHeaderValueAutoCompleter("/api/oauth2/", "x-api-version", "1.0-rev0"));
         options.ModelMetadataDetailsProviders.Add(new DataMemberBindingMetadataProvider());
      }

      private static void ConfigureJsonOptions(MvcNewtonsoftJsonOptions jsonOptions)
      {
         // Enums are written and read as names; with AllowIntegerValues = false, a numeric enum
         // value in a request body fails to deserialize.
         jsonOptions.SerializerSettings.Converters.Add(new StringEnumConverter
                                                       {
                                                          AllowIntegerValues = false
                                                       });
         // Null properties are left out of responses, and dates are written and read as UTC.
         jsonOptions.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
         jsonOptions.SerializerSettings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
      }
   }
}
