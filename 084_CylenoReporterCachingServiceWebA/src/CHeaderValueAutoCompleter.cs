/*
 * Action filter that fills in a missing request header with a fixed default when the request path
 * starts with a given prefix. MvcConfigurationRegistrator registers it to set x-api-version to
 * 1.0-rev0 under /api/oauth2/.
 */
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CHeaderValueAutoCompleter : IActionFilter
   {
      private readonly string _path;
      private readonly string _header;
      private readonly string _defaultValue;

      public CHeaderValueAutoCompleter(string path, string header, string defaultValue)
      {
         _path = path;
         _header = header;
         _defaultValue = defaultValue;
      }

      public void OnActionExecuting(ActionExecutingContext context)
      {
            // StartsWith is case-sensitive here, so /API/oauth2/ does not match. A header that
            // already exists, even with an empty value, is left untouched.
            if (context.HttpContext.Request.Path.HasValue)
               if (context.HttpContext.Request.Path.Value.StartsWith(_path))
               {
                  if (!context.HttpContext.Request.Headers.ContainsKey(_header))
                  {
                     context.HttpContext.Request.Headers[_header] = _defaultValue;
                  }
               }                    
               
      }

      public void OnActionExecuted(ActionExecutedContext context)
      {
      }
   }
}
