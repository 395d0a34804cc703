using System;
using Microsoft.Extensions.DependencyInjection;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Registers the "CorsSettings" policy that Startup applies when the same-origin policy is
   /// off. "*" allows any origin; otherwise the origins are a comma or semicolon separated list.
   /// </summary>
   public class CorsRegistrator
   {
      public const string PolicyName = "CorsSettings";

      private readonly IServiceCollection _services;
      private readonly bool _enabled;
      private readonly string _allowedOrigins;

      public CorsRegistrator(IServiceCollection services, bool enabled, string allowedOrigins)
      {
         _services = services;
         _enabled = enabled;
         _allowedOrigins = allowedOrigins;
      }

      public void Register()
      {
         if (!_enabled)
         {
            return;
         }

         _services.AddCors(options => options.AddPolicy(PolicyName, policy =>
         {
            string[] origins = (_allowedOrigins ?? "*").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (origins.Length == 0 || Array.IndexOf(origins, "*") >= 0)
            {
               policy.AllowAnyOrigin();
            }
            else
            {
               policy.WithOrigins(origins);
            }

            policy.AllowAnyHeader().AllowAnyMethod();
         }));
      }
   }
}
