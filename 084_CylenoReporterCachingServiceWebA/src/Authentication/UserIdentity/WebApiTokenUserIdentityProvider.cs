namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.UserIdentity
{
   /// <summary>
   /// Returns the identity that CTokenSaverActionFilter saved for the current request flow.
   /// </summary>
   public class WebApiTokenUserIdentityProvider : IWebApiUserIdentityProvider
   {
      public UserSessionIdentity GetUserIdentity()
      {
         return CallContext.GetData(CTokenSaverActionFilter.UserIdentityKey) as UserSessionIdentity;
      }
   }
}
