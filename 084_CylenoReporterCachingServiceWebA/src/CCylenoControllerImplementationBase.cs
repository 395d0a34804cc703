using Microsoft.AspNetCore.Http;
using Cyleno.Reporter.CachingService.WebApi.Framework.Models;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Base of the version-independent controller implementations: helpers for their error
   /// responses.
   /// </summary>
   public abstract class CCylenoControllerImplementationBase
   {
      /// <summary>
      /// Always answers 401 with the AccessDenied code.
      /// </summary>
      protected CylenoErrorResult Unauthorized(string message) =>
         new CylenoErrorResult(StatusCodes.Status401Unauthorized, new Error(Error.ErrorCodeEnum.AccessDenied, message));

      /// <summary>
      /// The message may be left null; the 404 then carries only the NotFound code.
      /// </summary>
      protected CylenoErrorResult NotFound(string message = null) =>
         new CylenoErrorResult(StatusCodes.Status404NotFound, new Error(Error.ErrorCodeEnum.NotFound, message));
   }
}
