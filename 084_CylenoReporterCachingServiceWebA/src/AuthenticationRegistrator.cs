/*
 * Registers authentication in the dependency injection container: token provider and its settings,
 * user blocking, login provider, JWT bearer options, user identity provider and token extractor.
 * It also makes JWT bearer the default scheme for authenticating and for challenging. Register has
 * to run while services are being configured, before the service provider is built.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.AuthorizationCode;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.UserIdentity;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class AuthenticationRegistrator
   {
      private readonly IServiceCollection _service;

      public AuthenticationRegistrator(IServiceCollection service)
      {
         _service = service;
      }

      public void Register()
      {
         // Built eagerly rather than by the container, so the instance registered on the next
         // lines and the one handed to CLoginProvider are the same object and share their state.
         IUserBlockingService userBlockingService = new UserBlockingService(new CUserBlockingSettings());

         _service.AddSingleton<ITokenProviderSettings, CTokenProviderSettings>();
         _service.AddSingleton<ITokenProvider, CTokenProvider>();
         _service.AddSingleton<IUserBlockingService>(userBlockingService);
         // The factory resolves its dependencies when ILoginProvider is first requested.
         // IReporterAuthorizationManager is not registered here, and GetService returns null when
         // nothing registers it.
         _service.AddSingleton<ILoginProvider>(sp => new CLoginProvider(
            userBlockingService,
            sp.GetService<ITokenProvider>(),
            sp.GetService<IReporterAuthorizationManager>()
         ));
         // AddJwtBearer below is given no configure action, so the bearer options are set only
         // through this IConfigureOptions registration.
         _service.AddSingleton<IConfigureOptions<JwtBearerOptions>, ConfigureJwtBearerOptions>();
         _service.AddSingleton<IWebApiUserIdentityProvider, WebApiTokenUserIdentityProvider>();

         _service
            .AddAuthentication(x =>
            {
               // Must match the scheme name passed to AddJwtBearer; otherwise the default scheme
               // would name a handler that does not exist.
               x.DefaultAuthenticateScheme = "Bearer";
               x.DefaultChallengeScheme = "Bearer";
            })
            .AddJwtBearer("Bearer", null);

         _service.AddSingleton<ITokenParametersContextExtractor, BearerTokenParametersContextExtractor>();
      }
   }
}
