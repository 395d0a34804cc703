using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication
{
   /// <summary>
   /// Takes the identity from the claims of the user that the Bearer scheme authenticated; null
   /// when the request is anonymous or the token has no session identity.
   /// </summary>
   public class BearerTokenParametersContextExtractor : ITokenParametersContextExtractor
   {
      public UserSessionIdentity Extract(HttpContext context)
      {
         if (context?.User?.Identity == null || !context.User.Identity.IsAuthenticated)
         {
            return null;
         }

         return UserSessionIdentity.TryParse(context.User.Claims, out var identity) ? identity : null;
      }
   }
}
