using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication
{
   /// <summary>
   /// Bearer tokens are the access tokens of CTokenProvider: signed with the security certificate,
   /// for the access audience, within their lifetime. The key is read from the certificate
   /// provider on each validation, so a changed certificate takes effect at once.
   /// </summary>
   public class ConfigureJwtBearerOptions : IConfigureNamedOptions<JwtBearerOptions>
   {
      private readonly IWebApiCertificateProvider _certificateProvider;

      public ConfigureJwtBearerOptions(IWebApiCertificateProvider certificateProvider)
      {
         _certificateProvider = certificateProvider;
      }

      public void Configure(string name, JwtBearerOptions options)
      {
         Configure(options);
      }

      public void Configure(JwtBearerOptions options)
      {
         options.TokenValidationParameters = new TokenValidationParameters
         {
            ValidateIssuerSigningKey = true,
            IssuerSigningKeyResolver = (token, securityToken, kid, parameters) =>
               new SecurityKey[] { new X509SecurityKey(_certificateProvider.GetSecurityCertificate()) },
            ValidateIssuer = false,
            ValidAudience = CTokenProvider.ACCESS_AUD,
            ValidateLifetime = true
         };
      }
   }
}
