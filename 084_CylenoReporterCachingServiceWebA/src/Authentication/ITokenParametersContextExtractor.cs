using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication
{
   /// <summary>
   /// Reads the session identity that the request's token carries.
   /// </summary>
   public interface ITokenParametersContextExtractor
   {
      UserSessionIdentity Extract(HttpContext context);
   }
}
