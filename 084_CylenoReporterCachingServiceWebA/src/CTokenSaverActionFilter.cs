using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Saves the identity of the request's token in the call context before the action runs, so
   /// the implementations read it through IWebApiUserIdentityProvider. An anonymous request
   /// saves null, so no identity is left over from another request.
   /// </summary>
   public class CTokenSaverActionFilter : IActionFilter
   {
      public const string UserIdentityKey = "WebApiUserSessionIdentity";

      public void OnActionExecuting(ActionExecutingContext context)
      {
         var extractor = context.HttpContext.RequestServices?.GetService<ITokenParametersContextExtractor>();
         CallContext.SetData(UserIdentityKey, extractor?.Extract(context.HttpContext));
      }

      public void OnActionExecuted(ActionExecutedContext context)
      {
      }
   }
}
