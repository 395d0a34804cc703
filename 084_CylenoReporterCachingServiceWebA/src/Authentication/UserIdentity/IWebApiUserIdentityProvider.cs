namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.UserIdentity
{
   /// <summary>
   /// The session identity of the request being handled, or null for an anonymous request.
   /// </summary>
   public interface IWebApiUserIdentityProvider
   {
      UserSessionIdentity GetUserIdentity();
   }
}
